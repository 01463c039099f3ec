/*
 * Holds a static in-memory list of item quantity rows, each tying an item ID and an xWFID9 to a
 * chainage range, its RD values and a quantity, and keeps it in step with
 * dbo.PTM_PrjItemQuantity1. Download methods read table rows through ActualDBDownLoad, while
 * upload methods delete one scope of the table, take the same scope from mLst and re-insert it
 * through ActualDBUpLoad. CSV and worksheet readers replace a scope of mLst before uploading it;
 * writers, worksheet fillers and quantity calculations read from it. gCur.WFID3 is shared state
 * read by DL_ByAln, xWriteBlank_SWF9 and xPopWSUsedQty. Every method catches its own exceptions.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all callers share the one mLst and whatever state the last load
    /// or edit left in it.
    /// </summary>
    public class ItemQuantitys
    {
        /// <summary>
        /// The shared in-memory copy of the quantity rows. The upload methods take their rows from
        /// it after the matching database delete, so it has to hold a scope's full set of rows
        /// before any UL_ call for that scope. SelLst swaps in a whole new list object.
        /// </summary>
        static List<ItemQuantity> mLst = new List<ItemQuantity>();        
        public static bool mDataDL = false;


        /// <summary>
        /// Tranfer Data From dbo.PTM_PrjItemQuantity To dbo.PTM_PrjItemQuantity1
        /// </summary>
        public static void TransferDataToNew(SqlConnection DBConn)
        {
            try
            {
                // COUNT over xWFID9 counts non-null values; any such row already in the new table
                // stops the transfer, so rows are copied only into an empty table and a second
                // call does nothing.
                string xSql = "SELECT COUNT(xWFID9) FROM dbo.PTM_PrjItemQuantity1";

                if (CQSQL.ExeScaler(DBConn, xSql, false) > 0) { return; }

                xSql = "INSERT INTO dbo.PTM_PrjItemQuantity1(xItemID,xWFID9,xKMtr1,xKMtr2,xQuantity,xTLength,xComp,xV1,xUserId,xTimeStamp)";
                // Each old row keeps its columns except xWFID9, which is built by putting the
                // literal '101' in front of the old xWFID6 value; the copy runs as one INSERT ...
                // SELECT on the server.
                xSql += " SELECT xItemID,'101' + xWFID6,xKMtr1,xKMtr2,xQuantity,xTLength,xComp,xV1,xUserId,xTimeStamp  FROM dbo.PTM_PrjItemQuantity";

                // The result of ExeNonQuery is ignored and any exception is swallowed, so callers
                // get no sign of whether rows were copied.
                CQSQL.ExeNonQuery(DBConn, xSql, false);

            }
            catch { }
        }

        #region "DataBase Access"

        /// <summary>
        /// Runs one parameterised text command and reports success as true and any exception as
        /// false. A closed connection is opened here and left open afterwards; the command is
        /// disposed but the connection is not.
        /// </summary>
        private static bool ExeParamNonQuery(SqlConnection DBConn, string xSql, params SqlParameter[] xParams)
        {
            try
            {
                if (DBConn.State != ConnectionState.Open) { DBConn.Open(); }

                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn) { CommandType = CommandType.Text })
                {
                    oCmd.Parameters.AddRange(xParams);
                    oCmd.ExecuteNonQuery();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Insert to dbo.PTM_PrjItemQuantity1. Does not Delete Before Insert
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ItemQuantity> xLst)
        {
            // Inserts xLst in batches of up to 100 rows per INSERT statement, each row taking 10
            // parameters, so one statement carries at most 1000 parameters. That stays under SQL
            // Server's limit of 2100 parameters per request and its 1000-row limit for a VALUES
            // list; a batch size above 210 rows would break the parameter limit.
            try
            {
                // _Curcnt is the absolute index into xLst of the last slot tried and drives the
                // do-while exit; rtr counts the batches.
                Int64 _Curcnt = 0;
                int rtr = 0;

                // One timestamp string in yyyyMMddHHmmss form is taken before the loop, so every
                // row inserted by this call gets the same xTimeStamp.
                string TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool _DidInst = false;

                    StringBuilder stb = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();

                    // Worked example with 250 rows: batch 0 covers indexes 0-99, batch 1 covers
                    // 100-199, batch 2 covers 200-249, and its last slot index 299 ends the loop.
                    // With exactly 200 rows a third pass runs, adds nothing and sends no INSERT
                    // because _DidInst stays false. An empty list sends nothing and returns true.
                    for (int xCurCnt = 0; xCurCnt < 100; xCurCnt++)
                    {
                        _Curcnt = rtr * 100 + xCurCnt;

                        if (_Curcnt < xLst.Count)
                        {
                            ItemQuantity IQ = xLst[Convert.ToInt32(_Curcnt)];

                            // The values follow the column order of the INSERT list. Quantity and
                            // length are sent as strings, and the user ID comes from
                            // GVar.ConnString.UserID for every row.
                            string[] xVals = new string[] { IQ.xItemID,
                                                            IQ.xWFID9,
                                                            IQ.xKMtr1,
                                                            IQ.xKMtr2,
                                                            IQ.xQuantity.ToString(),
                                                            IQ.xTLength.ToString(),
                                                            IQ.xComp,
                                                            IQ.xV1,
                                                            Convert.ToString(GVar.ConnString.UserID),
                                                            TimeStamp };

                            List<string> xNames = new List<string>();

                            for (int k = 0; k < xVals.Length; k++)
                            {
                                // Names are unique per slot and column; for example, slot 7 column
                                // 3 is @P7_3. They restart with each batch because each batch
                                // builds its own parameter list.
                                string xName = "@P" + xCurCnt.ToString() + "_" + k.ToString();
                                xNames.Add(xName);
                                // A null value is sent as an empty string, so every parameter has
                                // a value.
                                xParams.Add(new SqlParameter(xName, xVals[k] ?? ""));
                            }

                            // Each row adds a ',(...)' group; the leading comma of the first group
                            // is cut off by Substring(1) when the statement is built.
                            stb.Append(",(" + string.Join(",", xNames) + ")");
                            _DidInst = true;
                        }
                    }
                    rtr++;
                    // _DidInst is false only on a pass that starts past the end of xLst, so no
                    // empty INSERT is ever sent.
                    if (_DidInst)
                    {
                        // The VALUES list is the accumulated groups without their first comma, for
                        // example '(@P0_0,...),(@P1_0,...)'.
                        string xSql = "INSERT INTO dbo.PTM_PrjItemQuantity1 " +
                                      "(xItemID,xWFID9,xKMtr1,xKMtr2,xQuantity,xTLength,xComp,xV1,xUserId,xTimeStamp) VALUES" + (stb.ToString()).Substring(1);

                        // A failed batch stops the upload and false is returned. Batches already
                        // inserted stay in the table.
                        if (!ExeParamNonQuery(DBConn, xSql, xParams.ToArray())) { return false; }

                    }
                }
                while (_Curcnt < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delete From dbo.PTM_PrjItemQuantity1 & Insert To dbo.PTM_PrjItemQuantity1
        /// </summary>
        public static bool UL_All(SqlConnection DBConn)
        {
            try
            {
                // The whole table is emptied before mLst is written back, so on success the table
                // matches mLst. If the delete fails, nothing is inserted and false is returned; if
                // an insert batch fails, the table keeps only the earlier batches.
                string xSql = "DELETE FROM dbo.PTM_PrjItemQuantity1";

                if (!CQSQL.ExeNonQuery(DBConn, xSql, false)) { return false; }

                return ActualDBUpLoad(DBConn, mLst);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delete From dbo.PTM_PrjItemQuantity1 & Insert To dbo.PTM_PrjItemQuantity1
        /// </summary>
        public static void UL_Ph(SqlConnection DBConn)
        {
            try
            {
                // Same sequence as UL_All, but the upload result is dropped, so callers can't tell
                // a partial write from a full one. The upload receives a separate list object
                // holding the same rows.
                string xSql = "DELETE FROM dbo.PTM_PrjItemQuantity1 ";
                if (!CQSQL.ExeNonQuery(DBConn, xSql, false)) { return; }

                ActualDBUpLoad(DBConn, mLst.ToList());


            }
            catch
            {

            }
        }

        /// <summary>
        /// Delete From dbo.PTM_PrjItemQuantity1 where xWFID9 & Insert To dbo.PTM_PrjItemQuantity1
        /// </summary>
        public static bool UL_WF6(SqlConnection DBConn, string xWFID9)
        {

            try
            {
                string xSql = "DELETE FROM dbo.PTM_PrjItemQuantity1 WHERE " +
                              " xWFID9 = @WFID9 ";

                // Only rows with this exact xWFID9 are deleted and then re-inserted from mLst, so
                // mLst must already hold that scope's final rows. Rows of other xWFID9 values in
                // the table are left as they are.
                if (!ExeParamNonQuery(DBConn, xSql, new SqlParameter("@WFID9", xWFID9 ?? ""))) { return false; }

                List<ItemQuantity> xLstIQ9 = mLst.FindAll(p => p.xWFID9 == xWFID9);

                return ActualDBUpLoad(DBConn, xLstIQ9);

            }
            catch { return false; }
        }

        /// <summary>
        /// Delete From dbo.PTM_PrjItemQuantity1 where xItemId & xWFId9 & Update
        /// </summary>
        public static bool UL_SWF6_SI(SqlConnection DBConn, string xWFID9, string xItemID9)
        {

            try
            {
                string xSql = "DELETE FROM dbo.PTM_PrjItemQuantity1 WHERE " +
                              " xWFID9 = @WFID9 " +
                              " AND  xItemID  = @ItemID ";

                // The scope is one xWFID9 plus one item ID, and the delete must succeed before the
                // matching mLst rows are inserted. xRead_SWF6, xRead_SWF6_SI, xSave_WS and
                // xMergeSelected call this after changing mLst for that scope.
                if (!ExeParamNonQuery(DBConn, xSql, new SqlParameter("@WFID9", xWFID9 ?? ""), new SqlParameter("@ItemID", xItemID9 ?? ""))) { return false; }

                List<ItemQuantity> xLstIQ = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID9);

                return ActualDBUpLoad(DBConn, xLstIQ);

            }
            catch { return false; }
        }


        public static void UL_SWF3_SI(SqlConnection DBConn, string xWFID3, string xItemID9, List<ItemQuantity> xLst)
        {

            try
            {
                // The table scope is every xWFID9 whose first three characters equal xWFID3,
                // limited to one item.
                string xSql = "DELETE FROM dbo.PTM_PrjItemQuantity1 WHERE " +
                              " LEFT(xWFID9,3) = @WFID3 " +
                              " AND  xItemID  = @ItemID ";

                if (!ExeParamNonQuery(DBConn, xSql, new SqlParameter("@WFID3", xWFID3 ?? ""), new SqlParameter("@ItemID", xItemID9 ?? ""))) { return; }

                // mLst is trimmed the same way, which needs every xWFID9 in mLst to have at least
                // three characters; otherwise Substring throws, and that exception is caught after
                // the database delete has already run. Only xLst is uploaded, so it has to hold
                // all rows of the scope.
                mLst.RemoveAll(p => p.xWFID9.Substring(0,3) == xWFID3 && p.xItemID == xItemID9);
                mLst.AddRange(xLst);
                ActualDBUpLoad(DBConn, xLst);

            }
            catch { }
        }


        /// <summary>
        /// Reads the rows and keeps those with a positive length
        /// </summary>
        /// <param name="oReader"></param>
        /// <returns></returns>
        public static List<ItemQuantity> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ItemQuantity> xLstTemp = new List<ItemQuantity>();

                while (oReader.Read())
                {
                    ItemQuantity IQ = new ItemQuantity();

                    IQ.xItemID = oReader["xItemID"].ToString().Trim();
                    IQ.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    IQ.xKMtr1 = oReader["xKMtr1"].ToString().Trim();
                    IQ.xKMtr2 = oReader["xKMtr2"].ToString().Trim();
                    IQ.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString());
                    IQ.xTLength = Convert.ToDouble(oReader["xTLength"].ToString());
                    IQ.xComp = oReader["xComp"].ToString().Trim();
                    IQ.xV1 = oReader["xV1"].ToString().Trim();

                    xLstTemp.Add(IQ);

                }

                List<ItemQuantity> xLst = new List<ItemQuantity>();

                // Rows are grouped by the first three characters of xWFID9, which is the value
                // passed as the first argument to KMs.xGetRD. Groups are processed in order of
                // first appearance.
                List<string> xLstWFID3 = xLstTemp.Select(p => p.xWFID9.Substring(0,3)).Distinct().ToList();

                string xWFID3;

                for (int i = 0; i < xLstWFID3.Count; i++)
                { 
                    List<ItemQuantity> xLstIQAln = xLstTemp.FindAll(p => p.xWFID9.Substring(0, 3) == xLstWFID3[i] );

                    xWFID3 = xLstWFID3[i];

                    for (int j = 0; j < xLstIQAln.Count; j++)
                    {
                        ItemQuantity IQ = xLstIQAln[j];

                        // The out arguments write straight into IQ.xxRD1 and IQ.xxRD2. The bool
                        // result is not checked, so whatever value xGetRD leaves there is what the
                        // span test below uses.
                        KMs.xGetRD(xWFID3, IQ.xKMtr1, out IQ.xxRD1);
                        KMs.xGetRD(xWFID3, IQ.xKMtr2, out IQ.xxRD2);

                        // Only rows whose end RD is above their start RD are kept. RD1 1200 with
                        // RD2 1250 is kept, while equal or reversed RDs drop the row from the
                        // result and so from mLst.
                        if (IQ.xxRD2 - IQ.xxRD1 > 0)
                        {
                            xLst.Add(IQ);
                        }

                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ItemQuantity>();
            }
        }

        /// <summary>
        /// Loads dbo.PTM_PrjItemQuantity1 for every alignment
        /// </summary>
        public static bool DL_All(SqlConnection DBConn)
        {
            try
            {
                // All of the project's alignments replace the list, rows of an earlier project included.
                mLst.Clear();
                // gCur.WFID3 is set to each alignment in turn because DL_ByAln reads its scope
                // from it. After the loop, gCur.WFID3 is left at the last alignment. DL_ByAln's
                // false results are ignored, so true comes back even if one alignment failed to
                // load.
                List<WorkFront> xLstWF3 = WorkFronts.xGetList3();

                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    gCur.WFID3 = xLstWF3[i].xID;
                    DL_ByAln(DBConn);
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        public static bool DL_ByAln(SqlConnection DBConn)
        {
            try
            {
                // Replaces the rows of alignment gCur.WFID3 only. The old rows are removed before
                // the query, so a failing query leaves that alignment empty in mLst and returns
                // false.
                mLst.RemoveAll(p => p.xWFID9.Substring(0,3) == gCur.WFID3);

                // Unlike ExeParamNonQuery, this does not open the connection; ExecuteReader needs
                // DBConn to be open already.
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjItemQuantity1 WHERE " +
                                                 " LEFT (xWFID9,3) = @WFID3", DBConn) { CommandType = CommandType.Text };
                oCmd.Parameters.AddWithValue("@WFID3", gCur.WFID3 ?? "");

                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    // ActualDBDownLoad drops rows without a positive RD span, so the table can
                    // hold rows that never reach mLst.
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        public static void SelLst(List<ItemQuantity> xLst)
        {
            try
            {
                // The caller's list becomes mLst itself, not a copy, so later edits made through
                // either reference affect both.
                mLst = xLst;
            }
            catch { }
        }

        /// <summary>
        /// Loads all of dbo.PTM_PrjItemQuantity1
        /// </summary>
        public static List<ItemQuantity> DL_Ph(SqlConnection DBConn)
        {
            try
            {
                // mLst is emptied first, so on a failed read it stays empty and an empty list is
                // returned.
                mLst.Clear();
                List<ItemQuantity> xLstIQ = new List<ItemQuantity>();

                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjItemQuantity1 ", DBConn) { CommandType = CommandType.Text };

                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    xLstIQ = ActualDBDownLoad(oReader);
                }

                mLst.AddRange(xLstIQ);

                // The returned list is a different list object from mLst but holds the same row
                // objects, so editing a returned row also edits mLst.
                return xLstIQ;
            }
            catch
            {
                return new List<ItemQuantity>();
            }

        }
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                // Copies back every row stored in dbo.xDel_PTM_PrjItemQuantity with the given
                // DelTimeStamp, keeping the original user and timestamp. Nothing is deleted first
                // and mLst is not touched, so a DL_ call is needed before the recovered rows show
                // in memory.
                string x = "INSERT INTO dbo.PTM_PrjItemQuantity1 (" +
                            "xItemID,xWFID9,xKMtr1,xKMtr2,xQuantity,xTLength,xComp,xV1,xUserId,xTimeStamp)" +
                            "SELECT xItemID,xWFID9,xKMtr1,xKMtr2,xQuantity,xTLength,xComp,xV1,xUserId,xTimeStamp " +
                            "FROM dbo.xDel_PTM_PrjItemQuantity WHERE DelTimeStamp = @DelTimeStamp";

                return ExeParamNonQuery(DBConn, x, new SqlParameter("@DelTimeStamp", xDelTimeStamp ?? ""));
            }
            catch
            {
                return false; ;
            }
        }
        #endregion

        #region "File ExpIns"

        public static void xWrite_SWF6_SI(string WFID9, string xItemID, string xFileName, bool xOpen = true)
        {
            try
            {
                // Any existing file of that name is deleted before writing.
                if (File.Exists(xFileName)) { File.Delete(xFileName); }

                StringBuilder stb = new StringBuilder();

                // The header is KMFrom, KMTo and the item's name, matching the three columns that
                // xRead_SWF6_SI reads back.
                stb.AppendLine("KMFrom,KMTo," + Resources.xGetNameFromID(xItemID));

                // Takes the rows for one xWFID9 and item, in order of start RD.
                List<ItemQuantity> xLstFromML = mLst.FindAll(p => p.xWFID9 == WFID9 && p.xItemID == xItemID).OrderBy(p => p.xxRD1).ToList();

                for (int i = 0; i < xLstFromML.Count; i++)
                {
                    string xKMFm = xLstFromML[i].xKMtr1;
                    string xKMTo = xLstFromML[i].xKMtr2;
                    // A chainage starting with -0 is wrapped in parentheses, so -0+050 becomes
                    // (-0+050). xRead_SWF6_SI, xRead_SWF6_ColName, xReadAllAln and xSave_WS strip
                    // the parentheses again.
                    if (xKMFm.StartsWith("-0")) { xKMFm = "(" + xKMFm + ")"; }
                    if (xKMTo.StartsWith("-0")) { xKMTo = "(" + xKMTo + ")"; }

                    stb.AppendLine(xKMFm + "," + xKMTo + "," + xLstFromML[i].xQuantity.ToString());
                }

                StreamWriter sWrit = new StreamWriter(xFileName);

                sWrit.Write(stb);

                sWrit.Close();

                // With xOpen set, the finished file is handed to the shell, which opens it in the
                // application associated with its extension.
                if (xOpen) { System.Diagnostics.Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true }); } ;
            }
            catch
            {

            }
        }


        public static bool xWrite_SWF9(WorkFront xWF9, bool xOpen)
        {
            try
            {
                // The file name carries the work front name and the current time to the second, so
                // calls in different seconds write different files under GVar.Path.DataFile.
                string xFileName = GVar.Path.DataFile + "241_" + xWF9.xName + "_ItemQty-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder stb = new StringBuilder();

                List<WFItem> xLstNonLBDItemID = WFItems.GetListByWFID9(xWF9.xID).ToList();

                // With no items assigned, the method returns false and shows a message only when
                // xOpen is set, so silent callers just see false.
                if (xLstNonLBDItemID.Count == 0)
                {

                    if (xOpen)
                    {
                        MessageBox.Show("No Items Found");
                    }
                    return false;

                }

                // The header is KMFrom, KMTo, then one column per assigned item in WFItems order;
                // the data cells below follow the same order.
                stb.Append("KMFrom,KMTo");

                for (int i = 0; i < xLstNonLBDItemID.Count; i++)
                {
                    stb.Append("," + Resources.xGetNameFromID(xLstNonLBDItemID[i].ItemId));
                }

                stb.Append("\n");

                // Only rows of this xWFID9 whose item is assigned to it are taken.
                List<ItemQuantity> xLstFromML = mLst.FindAll(p => p.xWFID9 == xWF9.xID && xLstNonLBDItemID.Select(q => q.ItemId).Contains(p.xItemID)).OrderBy(p => p.xxRD1).ToList();

                List<string> xLstDistKMFrom = xLstFromML.Select(p => p.xKMtr1).Distinct().ToList();

                List<KeyValuePair<string, double>> xxLstDistKMFrom = new List<KeyValuePair<string, double>>();


                string xWF3 = xWF9.xID.Substring(0, 3);

                // Distinct start chainages are paired with their RD so that rows can be ordered by
                // RD rather than by text.
                foreach (string xCHFrom in xLstDistKMFrom)
                {
                    xxLstDistKMFrom.Add(new KeyValuePair<string, double>(xCHFrom, KMs.xGetRD(xWF3, xCHFrom)));
                }

                xxLstDistKMFrom = xxLstDistKMFrom.OrderBy(p => p.Value).ToList();

                for (int i = 0; i < xxLstDistKMFrom.Count; i++)
                {
                    List<ItemQuantity> xLstKMFrom = xLstFromML.FindAll(p => p.xKMtr1 == xxLstDistKMFrom[i].Key);

                    List<string> xLstDistKMTo = xLstKMFrom.Select(p => p.xKMtr2).Distinct().ToList();
                    // End chainages under one start chainage are sorted as strings, not by RD.
                    xLstDistKMTo.Sort();

                    for (int j = 0; j < xLstDistKMTo.Count; j++)
                    {
                        List<ItemQuantity> xLstKMTo = xLstKMFrom.FindAll(p => p.xKMtr2 == xLstDistKMTo[j]);

                        KeyValuePair<string, double> xKVP = xxLstDistKMFrom[i];

                        string xKMFm = xKVP.Key;
                        string xKMTo = xLstDistKMTo[j];

                        if (xKMFm.StartsWith("-0")) { xKMFm = "(" + xKMFm + ")"; }
                        if (xKMTo.StartsWith("-0")) { xKMTo = "(" + xKMTo + ")"; }

                        stb.Append(xKMFm + "," + xKMTo);

                        // One cell per item holds the quantity of the row with this start and end,
                        // or stays empty when that item has none, so the columns stay aligned with
                        // the header.
                        for (int k = 0; k < xLstNonLBDItemID.Count; k++)
                        {
                            ItemQuantity IQ = xLstKMTo.Find(p => p.xKMtr1 == xxLstDistKMFrom[i].Key && p.xKMtr2 == xLstDistKMTo[j] && p.xItemID == xLstNonLBDItemID[k].ItemId);
                            if (IQ == null) { stb.Append(","); }
                            else stb.Append("," + IQ.xQuantity.ToString());
                        }
                        // Rows end with the string "\n" here, whereas the other writers use
                        // AppendLine.
                        stb.Append("\n");
                    }
                }

                StreamWriter sWrit = new StreamWriter(xFileName);

                sWrit.Write(stb);

                sWrit.Close();

                if (xOpen) { System.Diagnostics.Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true }); } ;

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }

        }

        public static void xWriteBlank_SWF9(string WFID9, string xFileName, bool xOpen = true)
        {
            try
            {
                if (File.Exists(xFileName)) { File.Delete(xFileName); }

                StringBuilder stb = new StringBuilder();

                // Writes a template with empty quantities: one row per pair of consecutive base
                // chainages inside each WFCH range of WFID9.
                stb.AppendLine("KMFrom,KMTo,Quantity");

                string xWFID3 = WFID9.Substring(0, 3);
                // The WFCH list is fetched for gCur.WFID3, not for the prefix of WFID9, so
                // gCur.WFID3 has to name the alignment of WFID9 before this call.
                List<WFCH> xLstFromDS = WFCHs.xGetListByAln(gCur.WFID3).FindAll(p => p.xWFId9 == WFID9).OrderBy(p => p.RDFrom).ToList();

                // With no ranges, the method returns here without writing, after any old file of
                // that name has already been deleted.
                if (xLstFromDS.Count == 0) { return; }

                for (int i = 0; i < xLstFromDS.Count; i++)
                {
                    double RD1 = 0;
                    double RD2 = 0;

                    // A range is used only when both of its chainages resolve to RDs.
                    if (KMs.xGetRD(xWFID3, xLstFromDS[i].KMtrFrom, out RD1) && KMs.xGetRD(xWFID3, xLstFromDS[i].KMtrTo, out RD2))
                    {
                        // Distinct base RDs between RD1 and RD2 form the row breaks; for example,
                        // base RDs 0, 20 and 40 give the rows 0 to 20 and 20 to 40, written as
                        // chainages. An empty result makes xLstRD[0] throw, and the catch then
                        // leaves no file written.
                        List<double> xLstRD = BaseCHS.xGetLstInRDRange(xWFID3, RD1, RD2, true).Select(p => p.xRD).Distinct().ToList();

                        string xKMFrom = "";
                        if (KMs.xGetKMtrFromRD(xWFID3, xLstRD[0], out xKMFrom))
                        {
                            if (xKMFrom.StartsWith("-0")) { xKMFrom = "(" + xKMFrom + ")"; }

                            for (int j = 1; j < xLstRD.Count; j++)
                            {
                                string xKMTo = "";
                                if (KMs.xGetKMtrFromRD(xWFID3, xLstRD[j], out xKMTo))
                                {
                                    if (xKMTo.StartsWith("-0")) { xKMTo = "(" + xKMTo + ")"; }

                                    stb.AppendLine(xKMFrom.ToString() + "," + xKMTo.ToString());
                                    // Each written end becomes the next row's start, so rows chain
                                    // without gaps. An RD that does not convert is skipped, and
                                    // the next row spans over it.
                                    xKMFrom = xKMTo;
                                }
                            }
                        }
                    }

                }

                StreamWriter sWrit = new StreamWriter(xFileName);

                sWrit.Write(stb);

                sWrit.Close();

                if (xOpen) { System.Diagnostics.Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true }); } ;
            }
            catch
            {

            }
        }

        public static void xRead_SWF6(SqlConnection DBConn, string WFID9, string xFileName)
        {
            try
            {
                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not Found : " + xFileName);
                    return;

                }

                // Item i of the work front's list is read from file column i + 1, with column 0
                // holding the chainage; the file is read again for each item.
                List<WFItem> xLstItemID = WFItems.GetListByWFID9(WFID9);

                if (xLstItemID.Count == 0)
                {
                    MessageBox.Show("No Items Found");
                    return;
                }

                for (int i = 0; i < xLstItemID.Count; i++)
                {
                    // The first item that fails stops the import. Items before it have already
                    // been replaced in mLst and uploaded, while later items are left untouched.
                    if (!xRead_SWF6(DBConn, xFileName, xLstItemID[i].ItemId, WFID9, i + 1))
                    {
                        WorkFront xWF = new WorkFront();
                        if (WorkFronts.xGetByID(WFID9, out xWF))
                        {
                            MessageBox.Show("Error : Reading WF : " + xWF.xName);
                        }
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


        public static bool xRead_SWF6(SqlConnection DBConn, string xFileName, string xItemID, string xWFID9, int xColLoc)
        {
            try
            {
                List<ItemQuantity> xLst = new List<ItemQuantity>();

                // The project's CHIntervalMinor is passed as the last ItemQuantity constructor
                // argument for every row read here.
                double xInterval = GVar.PTM.Prj.CHIntervalMinor;

                double xQty = 0.0;

                StreamReader reader = new StreamReader(xFileName);

                string? xLine;

                // The first line is a header and is skipped. The second line supplies only the
                // starting chainage in column 0; its quantity cell is never read.
                var x = reader.ReadLine();

                xLine = reader.ReadLine();
                if (xLine == null)
                {
                    MessageBox.Show("InValid First CH");
                    return false;
                }

                string[] xLst3 = xLine.Split(',');


                string xPrevKMtr = xLst3[0];
                double xPrevRD = 0;
                // An unresolvable starting chainage makes the method return false without a
                // message. Unlike the other readers, this one passes cells to KMs.xCheckKM without
                // first stripping parentheses.
                if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xPrevKMtr, out xPrevRD)) { return false; }

                // Each later line closes a segment that runs from the previous accepted chainage
                // to the line's own column-0 chainage. Worked example with xColLoc 1: the lines
                // '0+000', '0+020,5' and '0+040,7' give 0+000 to 0+020 with quantity 5 and 0+020
                // to 0+040 with quantity 7.
                do
                {
                    xLine = reader.ReadLine();
                    if (xLine == null) { break; }

                    xLst3 = xLine.Split(',');

                    if (xLst3.Length >= xColLoc)
                    {
                        string SKMFrom = xLst3[0];
                        double xSKMFrom = 0;
                        // A line with a bad chainage is skipped entirely and does not move the
                        // start point.
                        if (KMs.xCheckKM(xWFID9.Substring(0, 3), ref SKMFrom, out xSKMFrom))
                        {
                            // A valid chainage with a missing or non-numeric quantity adds no row
                            // but still becomes the next start, so that stretch is left without a
                            // quantity.
                            if (xLst3.Length > xColLoc && double.TryParse(xLst3[xColLoc], out xQty))
                            {
                                xLst.Add(new ItemQuantity(xItemID, xWFID9, xPrevKMtr, SKMFrom, xPrevRD, xSKMFrom, xQty, xInterval));
                            }
                            xPrevRD = xSKMFrom;
                            xPrevKMtr = SKMFrom;
                        }
                    }

                }
                while (xLine != null);

                // Overlapping segments reject the whole column before mLst is touched;
                // xCheckForOverLap shows which rows overlap.
                if (!xCheckForOverLap(xLst)) { return false; }

                // The item's rows for this xWFID9 are replaced in memory and then in the table.
                // The upload's result is not checked, so true means the file was parsed, not that
                // it was stored.
                mLst.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9);

                mLst.AddRange(xLst);

                UL_SWF6_SI(DBConn, xWFID9, xItemID);

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;

            }

        }

        public static bool xRead_SWF6_SI(SqlConnection DBConn, string xFileName, string xItemID, string xWFID9)
        {
            try
            {
                List<ItemQuantity> xLst = new List<ItemQuantity>();

                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not Found : " + xFileName);
                    return false;
                }

                double xInterval = GVar.PTM.Prj.CHIntervalMinor;

                StreamReader reader = new StreamReader(xFileName);

                string? xLine;

                // Expects the three-column layout written by xWrite_SWF6_SI: the header line is
                // skipped, and each later line gives start, end and quantity.
                var x = reader.ReadLine();

                do
                {
                    xLine = reader.ReadLine();
                    if (xLine == null) { break; }

                    string[] xLst3 = xLine.Split(',');


                    if (xLst3.Length >= 3)
                    {
                        // Parentheses around the chainages are removed before they are checked.
                        string SKMFrom = xLst3[0].Replace("(", "").Replace(")", ""); ;
                        string SKMTo = xLst3[1].Replace("(", "").Replace(")", ""); ;

                        double xQty = 0.0;

                        // Lines whose quantity does not parse, or whose two chainages do not both
                        // resolve, are dropped without notice.
                        if (double.TryParse(xLst3[2], out xQty))
                        {
                            double xSKMRDFrom = 0;
                            double xSKMRDTo = 0;

                            if (KMs.xCheckKM(xWFID9.Substring(0, 3), ref SKMFrom, out xSKMRDFrom) && KMs.xCheckKM(xWFID9.Substring(0, 3), ref SKMTo, out xSKMRDTo))
                            {
                                xLst.Add(new ItemQuantity(xItemID, xWFID9, SKMFrom, SKMTo, xSKMRDFrom, xSKMRDTo, xQty, xInterval));
                            }

                        }
                    }
                }
                while (xLine != null);

                // An empty result passes the overlap check, so a file holding only a header
                // removes every row of this item and work front from both mLst and the table.
                if (!xCheckForOverLap(xLst)) { return false; }

                mLst.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9);

                mLst.AddRange(xLst);

                UL_SWF6_SI(DBConn, xWFID9, xItemID);

                return true;
            }
            catch
            {
                return false;

            }

        }

        public static bool xRead_SWF6_ColName(SqlConnection DBConn, string xWFID9, string xFileName)
        {
            List<ItemQuantity> xLst = new List<ItemQuantity>();

            try
            {
                double xInterval = GVar.PTM.Prj.CHIntervalMinor;

                List<short> xLstVal = new List<short>();

                if (!File.Exists(xFileName))
                {
                    MessageBox.Show("File Not found In." + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                StreamReader reader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                // The header row gives item names after the first two columns. A missing header
                // line leaves a as null, a.ToString() throws, and the catch returns false.
                var a = reader.ReadLine();

                List<string> xLstItemsInFile = a.ToString().Trim().Split(',').ToList();
                xLstItemsInFile.Reverse();
                for (int i = 0; i < xLstItemsInFile.Count; i++)
                {
                    if (xLstItemsInFile.Count == 0)
                    {
                        MessageBox.Show("InValid Title Row.");
                        return false;
                    }
                    if (xLstItemsInFile[i].Trim() != "")
                    {
                        break;
                    }
                    else
                    {
                        xLstItemsInFile.RemoveAt(0);
                        i = 0;
                    }
                }

                xLstItemsInFile.Reverse();

                // Fewer than two header cells means there are no KMFrom and KMTo columns, so the
                // file is refused.
                if (xLstItemsInFile.Count < 2)
                {
                    MessageBox.Show("InValid Columns");
                    return false;
                }

                // The two chainage headers are dropped, so index i in xLstItemsInFile matches data
                // column i + 2.
                xLstItemsInFile.RemoveAt(0);
                xLstItemsInFile.RemoveAt(0);

                List<string> xLstItemID = WFItems.GetLstItemIDForWFID9(xWFID9);

                // Each header name is replaced by its resource ID. xLstVal holds 1 where the name
                // resolves and the item is assigned to this xWFID9, and 0 otherwise, so unknown or
                // unassigned columns are read past.
                for (int i = 0; i < xLstItemsInFile.Count; i++)
                {
                    Resource xItem = new Resource();

                    if (Resources.xGetByName(xLstItemsInFile[i], out xItem))
                    {

                        xLstItemsInFile[i] = xItem.xID;
                        if (xLstItemID.Contains(xLstItemsInFile[i]))
                        {
                            xLstVal.Add(1);
                        }
                        else
                        {
                            xLstVal.Add(0);
                        }
                    }
                    else
                    {
                        xLstVal.Add(0);
                    }
                }

                while (!reader.EndOfStream)
                {
                    string[] xLstS = reader.ReadLine().ToString().Trim().Split(',');
                    // Rows need more than two cells; shorter rows are ignored.
                    if (xLstS.Length > 2)
                    {
                        double xxKMFrom;
                        double xxKMTo;

                        string xKMFrom = xLstS[0].Trim().ToString().Replace("(", "").Replace(")", ""); ;

                        string xKMTo = xLstS[1].Trim().ToString().Replace("(", "").Replace(")", ""); ;
                        // One bad chainage aborts the whole import with a message. mLst is only
                        // changed after the loop, so nothing has been altered at that point.
                        if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMFrom, out xxKMFrom))
                        {
                            MessageBox.Show("Invalid Ch : " + xKMFrom);
                            return false;
                        }

                        if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMTo, out xxKMTo))
                        {
                            MessageBox.Show("Invalid Ch : " + xKMTo);
                            return false;
                        }

                        // Cells beyond the header's item count are ignored, and cells that don't
                        // parse as numbers are skipped.
                        for (int i = 0; i + 2 < xLstS.Length; i++)
                        {
                            if (i < xLstItemsInFile.Count && xLstVal[i] == 1)
                            {

                                string ss = xLstS[i + 2];

                                double d1;

                                if (double.TryParse(ss, out d1))
                                {
                                    // As in xRead_SWF6, the last argument is CHIntervalMinor,
                                    // whereas xSave_WS and xReadAllAln pass the RD length.
                                    xLst.Add(new ItemQuantity(xLstItemsInFile[i],
                                                              xWFID9,
                                                              xKMFrom,
                                                              xKMTo,
                                                              xxKMFrom,
                                                              xxKMTo,
                                                              d1,
                                                              xInterval)
                                             );
                                }
                            }
                        }

                    }
                }

                // All rows of this xWFID9 are replaced, including those of items that had no
                // column in the file, and no overlap check runs on this path. UL_WF6 then rewrites
                // the same scope in the table.
                mLst.RemoveAll(p => p.xWFID9 == xWFID9);

                mLst.AddRange(xLst);

                reader.Close();
                return UL_WF6(DBConn, xWFID9);
            }
            catch
            {
                return false;

            }

        }


        public static bool xSave_WS(SqlConnection DBConn, IWorkbook xWB, string xItemID, string xWFID9)
        {
            try
            {
                List<ItemQuantity> xLst = new List<ItemQuantity>();
                // BeginUpdate is paired with EndUpdate in the finally block, so the workbook
                // leaves batch update mode even when saving fails.
                xWB.BeginUpdate();

                Worksheet WS = xWB.Worksheets.ActiveWorksheet;

                // Every used row is scanned, header included; rows whose column 5 is not a number,
                // such as the header, are skipped. Columns 0, 1 and 5 match the chainage and
                // quantity columns that xPopWS_SingleItem fills.
                int RwCnt = WS.GetUsedRange().BottomRowIndex;

                for (int i = 0; i <= RwCnt; i++)
                {
                    Row xRw = WS.Rows[i];

                    string xKMtrFrom = xRw[0].Value.ToString().Replace("(", "").Replace(")", ""); ;
                    string xKMtrTo = xRw[1].Value.ToString().Replace("(", "").Replace(")", ""); ;


                    double xQuantity = 0;
                    if (double.TryParse(xRw[5].Value.ToString(), out xQuantity))
                    {
                        double RD1 = 0;
                        double RD2 = 0;

                        // A row whose chainage does not resolve is coloured red and left out, so
                        // saving removes it from the scope; valid rows are set back to black.
                        if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMtrFrom, out RD1))
                        {
                            xRw.Font.Color = Color.Red;
                        }
                        else if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMtrTo, out RD2))
                        {
                            xRw.Font.Color = Color.Red;
                        }
                        else
                        {
                            // The last argument here is the RD length, RD2 - RD1.
                            xLst.Add(new ItemQuantity(xItemID, xWFID9, xKMtrFrom, xKMtrTo, RD1, RD2, xQuantity, RD2 - RD1));
                            xRw.Font.Color = Color.Black;
                        }
                    }

                }

                // Replaces the item's rows for this xWFID9 in mLst, then in the table through
                // UL_SWF6_SI, whose result becomes the return value.
                mLst.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9);

                mLst.AddRange(xLst);

                return UL_SWF6_SI(DBConn, xWFID9, xItemID);
            }
            catch
            {
                return false;

            }
            finally
            {
                xWB.EndUpdate();
            }

        }




        public static bool xWriteAllAln()
        {
            try
            {
                // Writes one CSV of all of mLst under GVar.Path.DataFile with a time-stamped name;
                // the file is not opened afterwards.
                string FName = GVar.Path.DataFile + "241_ItemQty_All_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StringBuilder stb = new StringBuilder();
                stb.AppendLine("WF,Item,KMFrom,KMTo,Qty");

                // Work fronts and items are each sorted by ID. Rows whose work front or item ID
                // does not resolve to a name are left out of the file.
                List<string> xLstWF9 = mLst.Select(p => p.xWFID9).Distinct().OrderBy(p => p).ToList();

                for (int i = 0; i < xLstWF9.Count; i++)
                {
                    WorkFront xWF9 = new WorkFront();

                    if (WorkFronts.xGetByID(xLstWF9[i], out xWF9))
                    {
                        List<ItemQuantity> xLst = mLst.FindAll(p => p.xWFID9 == xLstWF9[i]);
                        List<string> xLstItem9 = xLst.Select(p => p.xItemID).Distinct().OrderBy(p => p).ToList();

                        for (int j = 0; j < xLstItem9.Count; j++)
                        {
                            Resource xItem = new Resource();
                            if (Resources.xGetByID(xLstItem9[j], out xItem))
                            {
                                // Within an item, rows are ordered by the start chainage text, not
                                // by RD.
                                List<ItemQuantity> xLstCHItem = xLst.FindAll(p => p.xItemID == xLstItem9[j]).OrderBy(p => p.xKMtr1).ToList();
                                for (int k = 0; k < xLstCHItem.Count; k++)
                                {
                                    // The columns hold names rather than IDs, which is the form
                                    // xReadAllAln looks up. Chainages are written without the
                                    // parentheses the other writers add.
                                    stb.AppendLine(xWF9.xName + "," + xItem.xName + "," + xLstCHItem[k].xKMtr1 + "," + xLstCHItem[k].xKMtr2 + "," + xLstCHItem[k].xQuantity);
                                }
                            }
                        }
                    }
                }

                StreamWriter sWrit = new StreamWriter(FName);
                sWrit.Write(stb);
                sWrit.Close();

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        public static bool xReadAllAln(SqlConnection DBConn, string xFileName)
        {
            List<ItemQuantity> xLst = new List<ItemQuantity>();

            try
            {
                StreamReader reader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string s = "";
                // The header line is skipped. An empty file makes ReadLine return null, ToString
                // throws, and the method returns false with mLst unchanged.
                s = reader.ReadLine().ToString().Trim();

                while (!reader.EndOfStream)
                {
                    string[] xLstS = reader.ReadLine().ToString().Trim().Split(',');
                    if (xLstS.Length > 4)
                    {
                        WorkFront xWF9 = new WorkFront();

                        Resource xItem = new Resource();
                        // A row is kept only when the work front name and item name both resolve
                        // and that item is assigned to that work front.
                        if (WorkFronts.xGetByName(xLstS[0], out xWF9) && Resources.xGetByName(xLstS[1], out xItem) && WFItems.xExists(xWF9.xID, xItem.xID))
                        {

                            double xKMFrom;
                            double xKMTo;


                            string xCHFrom = xLstS[2].Trim().ToString().Replace("(", "").Replace(")", ""); ;

                            string xCHTo = xLstS[3].Trim().ToString().Replace("(", "").Replace(")", ""); ;

                            if (KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref xCHFrom, out xKMFrom) && KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref xCHTo, out xKMTo))
                            {
                                // The start RD must be strictly below the end RD; equal or
                                // reversed ranges are dropped.
                                if (xKMFrom < xKMTo)
                                {
                                    double xQty = 0;

                                    if (double.TryParse(xLstS[4], out xQty))
                                    {
                                        xLst.Add(new ItemQuantity(xItem.xID,
                                                                  xWF9.xID,
                                                                  xCHFrom,
                                                                  xCHTo,
                                                                  xKMFrom,
                                                                  xKMTo,
                                                                  xQty,
                                                                  xKMTo - xKMFrom));
                                    }
                                }

                            }
                        }
                    }
                }

                // All of mLst is replaced with the file's rows, so work fronts absent from the
                // file lose their rows, and UL_All then empties and refills the whole table.
                // UL_All's result is ignored, so true means the file was parsed.
                mLst.Clear();
                mLst.AddRange(xLst);

                UL_All(DBConn);

                reader.Close();
                return true;
            }
            catch
            {
                return false;

            }

        }
        #endregion


        public static List<ItemQuantity> xGetList()
        {
            try
            {
                // Returns a new list holding the same row objects, so adding or removing entries
                // does not change mLst, but editing a row does.
                return mLst.ToList();
            }
            catch
            {
                return new List<ItemQuantity>();
            }
        }

        public static List<ItemQuantity> xGetList_AllPh()
        {
            try
            {
                // Same shallow copy as xGetList.
                return mLst.ToList();
            }
            catch
            {
                return new List<ItemQuantity>();
            }
        }

        public static List<ItemQuantity> xGetListByItemID(string xItemID, string xWFID9)
        {
            try
            {
                // Returns the rows for one item and xWFID9, ordered by end RD.
                return mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID).OrderBy(p => p.xxRD2).ToList();
            }
            catch
            {
                return new List<ItemQuantity>();
            }
        }


        public static double xGetQtyWF9(string xWFID9, Resource xItem)
        {
            try
            {

                // Adds up the quantity over each WFCH range of this xWFID9 through xCalculateQty.
                // For example, ranges RD 0-100 and 200-300 for an item not completed by quantity
                // give 100 + 100 = 200.
                List<WFCH> xLstCH9 = WFCHs.xGetListByWFId9(xWFID9);

                double xQuantity = 0;

                for (int i = 0; i < xLstCH9.Count; i++)
                {
                    double xQty = 0;
                    // xCalculateQty's success flag is ignored; a failure contributes 0 because
                    // xQty starts at 0.
                    xCalculateQty(xWFID9, xItem, xLstCH9[i].RDFrom, xLstCH9[i].RDTo, out xQty);

                    xQuantity += xQty;
                }


                return xQuantity;
            }
            catch
            {
                return 0;
            }

        }


        public static double xGetQtyWF3(string xWFID3, Resource xItem)
        {

            try
            {

                // Sums xGetQtyWF9 over the work fronts that WorkFronts.xGetList9By6 returns for
                // xWFID3.
                List<WorkFront> xLstWF9 = WorkFronts.xGetList9By6(xWFID3);

                double xQuantity = 0;

                for (int i = 0; i < xLstWF9.Count; i++)
                {
                    xQuantity += xGetQtyWF9(xLstWF9[i].xID, xItem);
                }

                return xQuantity;
            }
            catch
            {
                return 0;
            }
        }

        public static double xGetQtyAllAln(Resource xItem)
        {
            try
            {

                double xQuantity = 0;

                // For every alignment, each work front that WFItems lists for this item adds its
                // xGetQtyWF9 total.
                List<WorkFront> xLstWF = WorkFronts.xGetList3();

                for (int i = 0; i < xLstWF.Count; i++)
                {
                    List<WFItem> xLstWFItem = WFItems.GetListByItemID9(xLstWF[i].xID, xItem.xID);

                    for (int j = 0; j < xLstWFItem.Count; j++)
                    {
                        xQuantity += xGetQtyWF9(xLstWFItem[j].WFId9, xItem);
                    }

                }

                return xQuantity;
            }
            catch
            {
                return 0;
            }
        }

        public static void xAdd(string xWFID9,
                                string xItemID,
                                string xKMtr1,
                                string xKMtr2,
                                double xRD1,
                                double xRD2,
                                double xQuantity,
                                double xTLength)
        {
            try
            {
                // Adds the row to memory only; nothing is written to the table until an upload
                // method runs for that scope.
                mLst.Add(new ItemQuantity(xItemID, xWFID9, xKMtr1, xKMtr2, xRD1, xRD2, xQuantity, xTLength));
            }
            catch
            {

            }
        }

        public static void xClearList()
        {
            try
            {
                // Clears memory only; the table keeps its rows.
                mLst.Clear();
            }
            catch { }
        }

        public static void xDel_SWF3_AllPh(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                // Deletes this exact xWFID9 in the table first and removes it from mLst only if
                // that succeeded, so a failed delete leaves both unchanged.
                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemQuantity1 WHERE xWFID9 = @WFID9 ", new SqlParameter("@WFID9", xWFID9 ?? ""))) return;

                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
            }
            catch { }
        }

        public static void xDel_SI_AllPh(SqlConnection DBConn, string xItemID)
        {
            try
            {
                // Same order of steps, scoped to one item ID across all work fronts.
                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemQuantity1 WHERE xItemID = @ItemID ", new SqlParameter("@ItemID", xItemID ?? ""))) return;

                mLst.RemoveAll(p => p.xItemID == xItemID);
            }
            catch { }
        }

        public static void xDel_SWF6(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                string xSql = "DELETE FROM dbo.PTM_PrjItemQuantity1 WHERE " +
                              " xWFID9 = @WFID9 ";

                // Same steps as xDel_SWF3_AllPh, scoped by exact xWFID9.
                if (!ExeParamNonQuery(DBConn, xSql, new SqlParameter("@WFID9", xWFID9 ?? ""))) { return; }

                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
            }
            catch { }
        }

        public static void xDel_SWF3_SI(SqlConnection DBConn, string xItemID, string xWFID9)
        {
            try
            {
                string xSql = "DELETE FROM dbo.PTM_PrjItemQuantity1 WHERE " +
                              " xWFID9 = @WFID9 " + "AND xItemID = @ItemID ";

                // Scoped to one item within one xWFID9; memory is updated only after a successful
                // delete.
                if (!ExeParamNonQuery(DBConn, xSql, new SqlParameter("@WFID9", xWFID9 ?? ""), new SqlParameter("@ItemID", xItemID ?? ""))) { return; }

                mLst.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9);
            }
            catch { }
        }

        public static void Add_All_Ph(SqlConnection DBConn, List<ItemQuantity> xLst, bool xClear)
        {
            try
            {
                // With xClear false the rows are appended to mLst, and UL_All still empties and
                // rewrites the whole table from mLst, not just the new rows.
                if (xClear) { mLst.Clear(); }
                mLst.AddRange(xLst);
                // A null connection updates memory only.
                if (DBConn == null) { return; }
                UL_All(DBConn);
            }
            catch
            {

            }
        }

        public static void AddRange(SqlConnection DBConn, List<ItemQuantity> xLst, bool xClear = true)
        {
            try
            {
                // Behaves like Add_All_Ph, with xClear defaulting to true.
                if (xClear) { mLst.Clear(); }
                mLst.AddRange(xLst);
                if (DBConn == null) { return; }
                UL_All(DBConn);
            }
            catch
            {

            }
        }

        public static void xPopWSByKM(IWorkbook xWB, string xPhId, string xKMFrom, string xKMTo, string xWFID9)
        {
            try
            {

                // BeginUpdate is paired with the EndUpdate in the finally block, which also runs
                // on the early returns below.
                xWB.BeginUpdate();
                Worksheet _WS = xWB.Worksheets.ActiveWorksheet;
                // The sheet is cleared before any check, so an early return leaves it empty.
                _WS.GetUsedRange().Clear();

                List<WFItem> xLstItemID = WFItems.GetListByWFID9(xWFID9);
                if (xLstItemID.Count == 0) { return; }


                string xWFID3 = xWFID9.Substring(0, 3);

                double xKMFromRD = 0; double xKMToRD = 0;

                xKMFromRD = KMs.xGetRD(xWFID3, xKMFrom);
                xKMToRD = KMs.xGetRD(xWFID3, xKMTo);

                // Row breaks are the distinct base RDs lying between the RDs of the two chainages.
                List<double> xLstBaseRD = BaseCHS.xGetLstInRDRange(xWFID3, xKMFromRD, xKMToRD, false).Select(p => p.xRD).Distinct().ToList();

                if (xLstBaseRD.Count == 0) { return; }

                // Makes sure a BOLD style exists before it is applied to the header row.
                DevExp.CheckWBStyle(xWB, "BOLD");

                _WS.Rows[0].Style = xWB.Styles["BOLD"];
                _WS.FreezeRows(0);
                Row xRw = _WS.Rows[0];
                xRw[0].Value = "KMtr";

                // Column 0 holds the chainage and item i goes in column i + 1. An item whose ID
                // does not resolve leaves its header blank but keeps its column.
                for (int i = 0; i < xLstItemID.Count; i++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xLstItemID[i].ItemId, out xRes))
                    {
                        xRw[i + 1].Value = xRes.xName;
                    }

                }

                int RwCtr = 0;

                List<ItemQuantity> xLstFromMl = mLst.FindAll(p => p.xWFID9 == xWFID9);


                for (int i = 0; i < xLstBaseRD.Count; i++)
                {
                    // A row is matched to a base RD by exact equality of its end RD, so each sheet
                    // row shows the quantities of segments ending at that chainage.
                    List<ItemQuantity> xLstFromMlCH = xLstFromMl.FindAll(p => p.xxRD2 == xLstBaseRD[i]);

                    // The row counter moves on for every base RD, so base RDs with no matching row
                    // leave blank sheet rows.
                    RwCtr++;

                    if (xLstFromMlCH.Count > 0)
                    {
                        xRw = _WS.Rows[RwCtr];
                        xRw[0].Value = KMs.xGetKMtrFromRD(xWFID3, xLstBaseRD[i]);


                        for (int j = 0; j < xLstItemID.Count; j++)
                        {
                            List<ItemQuantity> xLstFromMlCHit = xLstFromMlCH.FindAll(p => p.xItemID == xLstItemID[j].ItemId);

                            ItemQuantity IQ = xLstFromMlCH.Find(p => p.xItemID == xLstItemID[j].ItemId);
                            if (IQ != null)
                            {
                                // Zero or negative quantities leave the cell empty.
                                if (IQ.xQuantity > 0)
                                {
                                    xRw[j + 1].Value = IQ.xQuantity;
                                }
                            }
                        }
                    }

                }

            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }

        }


        public static void xPopWS_SingleItem(Worksheet xWS, StyleCollection xStyles, string xItemId, string xWFID9)
        {
            try
            {
                // Rows are sorted by start RD before ChkItemQty runs, because its overlap pass
                // depends on that order. Its return value is ignored; only the xxInValid flags it
                // sets are used, for colouring.
                List<ItemQuantity> xLst = mLst.FindAll(p => p.xItemID == xItemId && p.xWFID9 == xWFID9).OrderBy(p => p.xxRD1).ToList();
                ChkItemQty(xLst, xWFID9);

                xWS.Clear(xWS.GetUsedRange());
                Row xRw = xWS.Rows[0];
                xWS.FreezeRows(0);

                xRw[0].Value = "KMtr From";
                xRw[1].Value = "KMtr To";
                xRw[2].Value = "RD From";
                xRw[3].Value = "RD To";
                xRw[4].Value = "Len";                

                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;

                // Columns 2 and 3 hold the RDs but are hidden.
                xWS.Columns[2].Visible = false;
                xWS.Columns[3].Visible = false;

                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 500;

                xRw[5].Value = Resources.xGetNameFromID(xItemId);
                // xPopWSByKM calls DevExp.CheckWBStyle for BOLD before using it, whereas this
                // method takes xStyles["BOLD"] as given, so the caller has to supply that style.
                xRw.Style = xStyles["BOLD"];

                double xQtyAll = 0;

                List<WFItem> xLstItm = WFItems.GetListByWFID9(xWFID9);

                WFItem xWFItm = xLstItm.Find(p => p.ItemId == xItemId);

                int RwCtr = 0;

                for (int i = 0; i < xLst.Count; i++)
                {
                    RwCtr++;
                    xRw = xWS.Rows[RwCtr];

                    xRw[0].Value = xLst[i].xKMtr1;
                    xRw[1].Value = xLst[i].xKMtr2;
                    xRw[2].Value = xLst[i].xxRD1;
                    xRw[3].Value = xLst[i].xxRD2;
                    xRw[4].Value = (xLst[i].xxRD2 - xLst[i].xxRD1).ToString();
                    xRw[5].Value = xLst[i].xQuantity;

                    // Rows flagged by ChkItemQty, because they overlap or don't fill their WFCH
                    // range, are shown in red; the rest are black.
                    if (xLst[i].xxInValid) { xRw.Font.Color = Color.Red; } else { xRw.Font.Color = Color.Black; }

                    xQtyAll += xLst[i].xQuantity;
                }

                xRw = xWS.Rows[RwCtr + 1];
                // The total goes one row below the last data row, in the quantity column, rounded
                // to a whole number; for example, 1234.6 shows as 1235.
                xRw[5].Value = xQtyAll.ToString("###########0");


            }
            catch { }

        }

        public static void xPopWSSingleWFAllItems(Worksheet xWS, StyleCollection xStyles, string xWFID9)
        {
            try
            {
                xWS.Clear(xWS.GetUsedRange());

                List<WFItem> xLstItemIDs = WFItems.GetListByWFID9(xWFID9);

                // Only rows of items assigned to this xWFID9 are shown.
                List<ItemQuantity> xLst = mLst.FindAll(p => p.xWFID9 == xWFID9 && xLstItemIDs.Select(q => q.ItemId).Contains(p.xItemID));

                // Cells 0 to 2 of the range hold the chainages and the length, and cell k + 3
                // holds item k.
                CellRange xRg = xWS.Range.FromLTRB(0, 0, xLstItemIDs.Count + 4, 0);
                xRg[0].Value = "KMtrFrom";
                xRg[1].Value = "KMtrTo";
                xRg[2].Value = "Len";
                xRg.Style = xStyles["BOLD"];
                xWS.FreezeRows(0);

                // With no items, the header has already been written before the message and
                // return.
                if (xLstItemIDs.Count == 0) { MessageBox.Show("No Items Found"); return; }

                for (int i = 0; i < xLstItemIDs.Count; i++)
                {
                    xRg[i + 3].Value = Resources.xGetNameFromID(xLstItemIDs[i].ItemId);
                }

                List<string> xLstDistKMFrom = xLst.Select(p => p.xKMtr1).Distinct().ToList();
                // Start and end chainages are sorted as strings, so row order follows the text,
                // whereas xWrite_SWF9 orders start chainages by RD.
                xLstDistKMFrom.Sort();

                int RwCtr = 0;

                string xWFID3 = xWFID9.Substring(0, 3);


                for (int i = 0; i < xLstDistKMFrom.Count; i++)
                {
                    double xKMFrom = KMs.xGetRD(xWFID3, xLstDistKMFrom[i]);

                    List<ItemQuantity> xLstKMFrom = xLst.FindAll(p => p.xKMtr1 == xLstDistKMFrom[i]);
                    List<string> xLstDistKMTo = xLstKMFrom.Select(p => p.xKMtr2).Distinct().ToList();
                    xLstDistKMTo.Sort();

                    for (int j = 0; j < xLstDistKMTo.Count; j++)
                    {
                        double xKMTo = KMs.xGetRD(xWFID3, xLstDistKMTo[j]);

                        List<ItemQuantity> xLstKMTo = xLstKMFrom.FindAll(p => p.xKMtr2 == xLstDistKMTo[j]);

                        RwCtr++;
                        xRg = xWS.Range.FromLTRB(0, RwCtr, xLstItemIDs.Count + 4, RwCtr);

                        xRg[0].Value = xLstDistKMFrom[i];
                        xRg[1].Value = xLstDistKMTo[j];
                        // Len is the RD of the end minus the RD of the start, as KMs.xGetRD
                        // returns them.
                        xRg[2].Value = (xKMTo - xKMFrom).ToString();

                        for (int k = 0; k < xLstItemIDs.Count; k++)
                        {
                            // Cells for items with no row over this exact start and end stay
                            // empty.
                            ItemQuantity ItmQty = xLstKMTo.Find(p => p.xKMtr1 == xLstDistKMFrom[i] && p.xKMtr2 == xLstDistKMTo[j] && p.xItemID == xLstItemIDs[k].ItemId);
                            if (ItmQty != null)
                            {
                                xRg[k + 3].Value = ItmQty.xQuantity;
                            }
                        }

                    }
                }

            }
            catch
            {

            }

        }

        public static bool xGetUnUsedQty(string xItemId, out double xValQty, out double xInValQty)
        {
            xValQty = 0;
            xInValQty = 0;

            try
            {
                // Loops over every xWFID9 present in mLst, not only those holding this item; work
                // fronts without the item add nothing.
                List<string> xLstWFIDs = mLst.Select(p => p.xWFID9).Distinct().ToList();

                List<ItemQuantity> xLst = mLst.FindAll(p => p.xItemID == xItemId).OrderBy(p => p.xxRD1).ToList();

                for (int i = 0; i < xLstWFIDs.Count; i++)
                {
                    string xWFID9 = xLstWFIDs[i];
                    // Each quantity is measured against the merged WFCH list of its work front.
                    List<WFCH> xLstWF3CH = WFCHs.xGetMergedListByWFID9(xWFID9);

                    List<ItemQuantity> xLstIQ = xLst.FindAll(p => p.xWFID9 == xWFID9).OrderBy(p => p.xxRD1).ToList();

                    for (int j = 0; j < xLstIQ.Count; j++)
                    {
                        double xValQtyRd = 0;
                        double xInValQtyRd = 0;
                        // Rows for which xGetValidQty fails are left out of both totals, and the
                        // method still returns true.
                        if (xGetValidQty(xLstWF3CH, xLstIQ[j], out xValQtyRd, out xInValQtyRd))
                        {
                            xValQty += xValQtyRd;
                            xInValQty += xInValQtyRd;
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        public static bool xGetValidQty(List<WFCH> xLstWF3CH, ItemQuantity IQ, out double xValQty, out double xInValQty)
        {
            xValQty = 0;
            xInValQty = 0;

            try
            {
                double IQxRD1 = IQ.xxRD1;
                double IQxRD2 = IQ.xxRD2;

                // The quantity's range and each WFCH range are put in ascending order first, so
                // reversed RDs give the same result.
                if (IQxRD1 > IQxRD2)
                {
                    double xValQ = IQxRD1;
                    IQxRD1 = IQxRD2;
                    IQxRD2 = xValQ;

                }


                List<WFCH> xLstValinterval = xLstWF3CH.ToList();

                // Ranges lying wholly before or wholly after the quantity's range are dropped.
                // Ranges that only touch an end stay and add zero; for example, WFCH 0-100 against
                // a quantity over 100-200 adds (100 - 100) × q / 100 = 0.
                xLstValinterval.RemoveAll(p => p.RDFrom < IQxRD1 && p.RDTo < IQxRD1);
                xLstValinterval.RemoveAll(p => p.RDFrom > IQxRD2 && p.RDTo > IQxRD2);

                for (int i = 0; i < xLstValinterval.Count; i++)
                {
                    double xWFRD1 = xLstValinterval[i].RDFrom;
                    double xWFRD2 = xLstValinterval[i].RDTo;

                    if (xWFRD1 > xWFRD2)
                    {
                        double xValQ = xWFRD1;
                        xWFRD1 = xWFRD2;
                        xWFRD2 = xValQ;
                    }

                    // Each remaining range adds the part of the quantity that matches its share of
                    // the overlap. For a quantity of 50 over RD 100-200, range 50-300 adds all 50,
                    // range 50-120 adds (120 - 100) × 50 / 100 = 10, range 150-300 adds (200 -
                    // 150) × 50 / 100 = 25, and range 120-180 adds (180 - 120) × 50 / 100 = 30.
                    if (xWFRD1 <= IQxRD1 && IQxRD2 <= xWFRD2)
                    {
                        xValQty += IQ.xQuantity;                     
                    }
                    else if (xWFRD1 <= IQxRD1 && xWFRD2 <= IQxRD2)
                    {
                        xValQty += (xWFRD2 - IQxRD1) * (IQ.xQuantity) / (IQxRD2 - IQxRD1);                        
                    }
                    else if (IQxRD1 <= xWFRD1 && IQxRD2 <= xWFRD2)
                    {
                        xValQty += (IQxRD2 - xWFRD1) * (IQ.xQuantity) / (IQxRD2 - IQxRD1);
                    }
                    else
                    {
                        xValQty += (xWFRD2 - xWFRD1) * (IQ.xQuantity) / (IQxRD2 - IQxRD1);

                    }
                }


                // Whatever is not covered counts as invalid; for example, with only the 150-300
                // range the valid part is 25 and the invalid part is 50 - 25 = 25.
                xInValQty = IQ.xQuantity - xValQty;

                return true;

            }
            catch
            {
                return false;
            }

        }




        public static void xPopWSUsedQty(Worksheet xWS, string xItemId, string xWFID9)
        {
            try
            {
                // Takes the rows for one item and xWFID9 in start-RD order. The header goes in row
                // 0 and the sheet is not cleared first, so leftover rows below the new ones stay.
                List<ItemQuantity> xLst = mLst.FindAll(p => p.xItemID == xItemId && p.xWFID9 == xWFID9).OrderBy(p => p.xxRD1).ToList();


                Row xRw = xWS.Rows[0];

                xRw[0].Value = "KMtr From";
                xRw[1].Value = "KMtr To";
                xRw[2].Value = "Length";                
                xRw[3].Value = "Quantity";
                xRw[4].Value = "Used";
                xRw[5].Value = "UnUsed";

                int RwCtr = 0;

                double xQtyAll = 0.0;
                double xUsedAll = 0.0;
                double xUnUsedAll = 0.0;

                // Holds xWFID9 only when WFItems lists this item for it under gCur.WFID3, so
                // gCur.WFID3 has to be the alignment of xWFID9; otherwise every row counts as
                // fully unused.
                List<string> xLstWFID9 = WFItems.GetListByItemID9(gCur.WFID3, xItemId).FindAll(p => p.WFId9 == xWFID9).Select(p => p.WFId9).Distinct().ToList();


                for (int i = 0; i < xLst.Count; i++)
                {
                    RwCtr++;
                    xRw = xWS.Rows[RwCtr];

                    xRw[0].Value = xLst[i].xKMtr1;
                    xRw[1].Value = xLst[i].xKMtr2;
                    double xLength = xLst[i].xxRD2 - xLst[i].xxRD1;
                    double xQtyAll1 = xLst[i].xQuantity;
                    xQtyAll += xQtyAll1;

                    xRw[2].Value = xLength;
                    xRw[3].Value = xQtyAll1;

                    List<WFCH> xLstWFch = new List<WFCH>();
                    // The WFCH ranges that GetByRDFromRDTo returns for the row's RDs are measured
                    // by their total length; when it returns false, the whole quantity is unused.
                    if (WFCHs.GetByRDFromRDTo(xWFID9, xLst[i].xxRD1, xLst[i].xxRD2, out xLstWFch))
                    {
                        xLstWFch = xLstWFch.FindAll(p => xLstWFID9.Contains(p.xWFId9));

                        double xLengthUsed = 0;

                        foreach (WFCH IQ in xLstWFch)
                        {
                            xLengthUsed += IQ.RDTo - IQ.RDFrom;
                        }

                        // The used quantity scales with the covered length: a quantity of 40 over
                        // length 100 with 25 covered gives 40 × 25 / 100 = 10 used and 30 unused.
                        double xUsedQty = xQtyAll1 * xLengthUsed / xLength;
                        double xUnUsedQty = xQtyAll1 - xUsedQty;

                        xUsedAll += xUsedQty;
                        xUnUsedAll += xUnUsedQty;

                        xRw[4].Value = Math.Round(xUsedQty, 3);
                        xRw[5].Value = Math.Round(xUnUsedQty, 3);

                    }
                    else
                    {
                        xRw[4].Value = "0";
                        xRw[5].Value = Math.Round(xQtyAll1, 3);
                    }
                }
                // A totals row follows the last data row, holding the quantity, used and unused
                // sums, each rounded to three decimals.
                RwCtr++;
                xRw = xWS.Rows[RwCtr];

                xRw[3].Value = Math.Round(xQtyAll, 3);
                xRw[4].Value = Math.Round(xUsedAll, 3);
                xRw[5].Value = Math.Round(xUnUsedAll, 3);

            }
            catch { }

        }

        private static void PopInValidItemQty(Worksheet xWS, List<ItemQuantity> xLst, string xRemark)
        {
            try
            {
                // Appends one row per entry below the sheet's used range, filling columns 2 to 14
                // with IDs, names, chainages, RDs, values and the remark; columns 0 and 1 stay
                // empty.
                int RwCtr = xWS.GetUsedRange().BottomRowIndex + 1;

                for (int i = 0; i < xLst.Count; i++)
                {
                    Row xRw = xWS.Rows[RwCtr + i];
                    xRw[2].Value = xLst[i].xItemID;
                    xRw[3].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    xRw[4].Value = xLst[i].xWFID9;
                    xRw[5].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    xRw[6].Value = xLst[i].xKMtr1;
                    xRw[7].Value = xLst[i].xKMtr2;
                    xRw[8].Value = xLst[i].xxRD1;
                    xRw[9].Value = xLst[i].xxRD2;
                    xRw[10].Value = xLst[i].xQuantity;
                    xRw[11].Value = xLst[i].xTLength;
                    xRw[12].Value = xLst[i].xComp;
                    xRw[13].Value = xLst[i].xV1;
                    xRw[14].Value = xRemark;
                }
            }
            catch
            {

            }

        }

        public static bool xCalCHQtyByRD(string xWFID9, string xItemID, double RDFrom, double RDTo, out double xRetQuantity)
        {
            xRetQuantity = 0;

            try
            {
                double xCHFrom = RDFrom;
                double xCHTo = RDTo;

                // Reversed arguments are swapped so that the range runs from low to high.
                if (RDTo < RDFrom)
                {
                    xCHFrom = RDTo;
                    xCHTo = RDFrom;
                }

                // Only positive quantities take part.
                List<ItemQuantity> xLstIQ = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xQuantity > 0);


                if (xLstIQ.Count > 0)
                {
                    //To Remove Past and Futyre Qty
                    xLstIQ.RemoveAll(p => p.xxRD2 <= xCHFrom);
                    // After these two removals, every remaining row overlaps the open range and
                    // falls into exactly one of the four groups below, so no row is counted twice.
                    xLstIQ.RemoveAll(p => p.xxRD1 >= xCHTo);

                    List<ItemQuantity> xLstBet = xLstIQ.FindAll(p => p.xxRD1 <= xCHFrom && xCHTo <= p.xxRD2);
                    for (int i = 0; i < xLstBet.Count; i++)
                    {
                        // A row covering the whole range contributes its share for the range
                        // length. Worked example for range 150-350: a row over 100-400 with
                        // quantity 30 gives (350 - 150) × 30 / 300 = 20.
                        xRetQuantity += (xCHTo - xCHFrom) * xLstBet[i].xQuantity / (xLstBet[i].xxRD2 - xLstBet[i].xxRD1);
                    }

                    xLstIQ.RemoveAll(p => p.xxRD1 <= xCHFrom && xCHTo <= p.xxRD2);

                    List<ItemQuantity> xLstAfter = xLstIQ.FindAll(p => p.xxRD1 < xCHFrom && p.xxRD2 < xCHTo);
                    for (int i = 0; i < xLstAfter.Count; i++)
                    {
                        // A row starting before the range and ending inside it contributes the
                        // part from the range start to its own end: a row over 100-200 with
                        // quantity 10 gives (200 - 150) × 10 / 100 = 5.
                        xRetQuantity += (xLstAfter[i].xxRD2 - xCHFrom) * xLstAfter[i].xQuantity / (xLstAfter[i].xxRD2 - xLstAfter[i].xxRD1);
                    }

                    xLstIQ.RemoveAll(p => p.xxRD1 < xCHFrom && p.xxRD2 < xCHTo);

                    List<ItemQuantity> xLstInBtwn = xLstIQ.FindAll(p => xCHFrom < p.xxRD1 && xCHTo < p.xxRD2);
                    for (int i = 0; i < xLstInBtwn.Count; i++)
                    {
                        // A row starting inside the range and ending past it contributes the part
                        // from its own start to the range end: a row over 300-400 with quantity 20
                        // gives (350 - 300) × 20 / 100 = 10.
                        xRetQuantity += (xCHTo - xLstInBtwn[i].xxRD1) * xLstInBtwn[i].xQuantity / (xLstInBtwn[i].xxRD2 - xLstInBtwn[i].xxRD1);
                    }

                    // Rows lying wholly inside count in full; for example, 200-300 with quantity 8
                    // adds 8, and together with the two previous rows the total for 150-350 is 5 +
                    // 8 + 10 = 23.
                    xRetQuantity += xLstIQ.FindAll(p => xCHFrom <= p.xxRD1 && p.xxRD2 <= xCHTo).Select(p => p.xQuantity).Sum();


                    // True is returned here even when no row overlaps, which gives 0 without the
                    // fallback.
                    return true;
                }
                else
                {
                    if (xRetQuantity > 0)
                    {
                        return true;
                    }
                    else
                    {
                        List<ItemQuantity> xLstItmQ = new List<ItemQuantity>();
                        // The fallback runs only when mLst has no positive quantity for this item
                        // and xWFID9. xRetQuantity is still 0 in this branch, so
                        // QtByLBDs.xGetQtyForRDRange decides both the quantity and the result, and
                        // it receives RDFrom and RDTo in their original order.
                        return QtByLBDs.xGetQtyForRDRange(RDFrom, RDTo, xItemID, xWFID9, out xRetQuantity, out xLstItmQ);
                    }

                }
            }
            catch
            {
                return false;
            }
        }


        public static bool xCalCHQtyByRDDtl(Task T, out double xRetQty, out List<ItemQuantity> xLstIQ)
        {
            xLstIQ = new List<ItemQuantity>();
            xRetQty = 0;

            try
            {
                // Uses the same grouping as xCalCHQtyByRD but without the positive-quantity
                // filter, and each contribution is also returned as an ItemQuantity clipped to the
                // part of the range it covers.
                double xRDFrom = T.xRDFrom;
                double xRDTo = T.xRDTo;


                if (xRDTo < xRDFrom)
                {
                    xRDFrom = T.xRDTo;
                    xRDTo = T.xRDFrom;
                }

                // Chainage text for the clipped range ends, used on detail rows that are cut at
                // the range start or end.
                string xKMFrom = KMs.xGetKMtrFromRD(T.xWFID9.Substring(0, 3), xRDFrom);
                string xKMTo = KMs.xGetKMtrFromRD(T.xWFID9.Substring(0, 3), xRDTo);

                List<ItemQuantity> xLstIQ1 = mLst.FindAll(p => p.xWFID9 == T.xWFID9 && p.xItemID == T.xItemID);


                if (xLstIQ1.Count > 0)
                {
                    //To Remove Past and Futyre Qty
                    xLstIQ1.RemoveAll(p => p.xxRD2 <= xRDFrom);
                    xLstIQ1.RemoveAll(p => p.xxRD1 >= xRDTo);

                    List<ItemQuantity> xLstBet = xLstIQ1.FindAll(p => p.xxRD1 <= xRDFrom && xRDTo <= p.xxRD2);
                    for (int i = 0; i < xLstBet.Count; i++)
                    {
                        double xQty = (xRDTo - xRDFrom) * xLstBet[i].xQuantity / (xLstBet[i].xxRD2 - xLstBet[i].xxRD1);
                        xRetQty += xQty;

                        xLstIQ.Add(new ItemQuantity(xLstBet[i], xQty, xKMFrom, xKMTo, xRDFrom, xRDTo));
                    }

                    xLstIQ1.RemoveAll(p => p.xxRD1 <= xRDFrom && xRDTo <= p.xxRD2);

                    List<ItemQuantity> xLstAfter = xLstIQ1.FindAll(p => p.xxRD1 < xRDFrom && p.xxRD2 < xRDTo);
                    for (int i = 0; i < xLstAfter.Count; i++)
                    {
                        double xQty = (xLstAfter[i].xxRD2 - xRDFrom) * xLstAfter[i].xQuantity / (xLstAfter[i].xxRD2 - xLstAfter[i].xxRD1);
                        xRetQty += xQty;
                        // The detail row keeps the source row's end chainage and starts at the
                        // range start; for example, a row over 100-200 against range 150-350
                        // becomes 150-200 with its prorated quantity.
                        xLstIQ.Add(new ItemQuantity(xLstAfter[i], xQty, xKMFrom, xLstAfter[i].xKMtr2, xRDFrom, xLstAfter[i].xxRD2));
                    }

                    xLstIQ1.RemoveAll(p => p.xxRD1 < xRDFrom && p.xxRD2 < xRDTo);

                    List<ItemQuantity> xLstInBtwn = xLstIQ1.FindAll(p => xRDFrom < p.xxRD1 && xRDTo < p.xxRD2);
                    for (int i = 0; i < xLstInBtwn.Count; i++)
                    {
                        double xQty = (xRDTo - xLstInBtwn[i].xxRD1) * xLstInBtwn[i].xQuantity / (xLstInBtwn[i].xxRD2 - xLstInBtwn[i].xxRD1);
                        xRetQty += xQty;
                        // The detail row starts at the source row's start and is cut at the range
                        // end; for example, 300-400 becomes 300-350.
                        xLstIQ.Add(new ItemQuantity(xLstInBtwn[i], xQty, xLstInBtwn[i].xKMtr1, xKMTo, xLstInBtwn[i].xxRD1, xRDTo));
                    }

                    xLstInBtwn = xLstIQ1.FindAll(p => xRDFrom <= p.xxRD1 && p.xxRD2 <= xRDTo);
                    for (int i = 0; i < xLstInBtwn.Count; i++)
                    {
                        double xQty = xLstInBtwn[i].xQuantity;
                        xRetQty += xQty;
                        xLstIQ.Add(new ItemQuantity(xLstInBtwn[i], xQty, xLstInBtwn[i].xKMtr1, xLstInBtwn[i].xKMtr2, xLstInBtwn[i].xxRD1, xLstInBtwn[i].xxRD2));
                    }

                    // The total is rounded to three decimals; the detail quantities are not.
                    xRetQty = Math.Round(xRetQty,3);

                }

                if (xRetQty > 0)
                {
                    return true;
                }

                // A total of 0 or less, whether from no rows or from rows with zero quantity,
                // passes the work to QtByLBDs with the swapped range, and its output replaces the
                // detail list built above.
                return QtByLBDs.xGetQtyForRDRange(xRDFrom, xRDTo, T.xItemID, T.xWFID9, out xRetQty, out xLstIQ);
              
            }
            catch
            {
                return false;
            }
        }



        public static double xCalculateTaskQuantity1(Task xTask)
        {
            try
            {
                double xQty = 0;

                // Uses the task's own RD range; the success flag is ignored and a failure gives 0.
                xCalCHQtyByRD(xTask.xWFID9, xTask.xItemID, xTask.xRDFrom, xTask.xRDTo, out xQty);

                return xQty;
            }
            catch
            {
                return 0;
            }
        }

        public static bool xGetQuantityForRD2(string xPhID, string xWFID9, string xItemID, double xRD2, out double xQty, out string xKMtr1)
        {
            xQty = 0;
            // On a miss, the defaults are returned: quantity 0 and chainage 0+000.
            xKMtr1 = "0+000";
            try
            {
                // Matches on exact double equality of the end RD; the first matching row wins.
                ItemQuantity xItM = mLst.Find(p => p.xWFID9 == xWFID9 && p.xxRD2 == xRD2 && p.xItemID == xItemID);

                if (xItM == null) { return false; }

                xQty = xItM.xQuantity;
                xKMtr1 = xItM.xKMtr1;

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool xCheckForOverLap(List<ItemQuantity> xLst)
        {
            try
            {

                if (xLst.Count == 0) { return true; }

                List<string> xMsg = new List<string>();

                // The sorted list is assigned to the local parameter, so the caller's list keeps
                // its order.
                xLst = xLst.OrderBy(p => p.xxRD1).ToList();

                double xPrv = 0;

                xPrv = xLst[0].xxRD2;

                // xPrv tracks the furthest end seen so far, and a row starting before it overlaps
                // an earlier row. For 0-100, 50-150 and 150-200, the second row is reported and
                // the third is not, since touching ends are allowed.
                for (int i = 1; i < xLst.Count; i++)
                {

                    if (xLst[i].xxRD1 < xPrv)
                    {
                        xMsg.Add(Resources.xGetNameFromID(xLst[i].xItemID) + " , " + WorkFronts.xGetNameFromID(xLst[i].xWFID9) + " , " + xLst[i].xKMtr1 + " : " + xLst[i].xKMtr2);
                    }

                    if (xLst[i].xxRD2 > xPrv) { xPrv = xLst[i].xxRD2; }

                }

                if (xMsg.Count == 0) { return true; }


                // Every overlap found is shown in one error log before false is returned.
                PTMFunctions.xShowErrorLog(xMsg, "Item Quantities OverLap");

                return false;
            }
            catch
            {
                return false;
            }

        }




        public static List<double> xGetBreakCHForZeroQty(string xWFID9, string xItemID, double xRDFrom, double xRDTo)
        {
            try
            {

                List<double> xLstBreakCH = new List<double>();

                // Takes rows with a quantity of exactly 0 that touch or overlap the range, with
                // both ends inclusive.
                List<ItemQuantity> xLst = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xQuantity == 0).OrderBy(p => p.xxRD1).ToList();

                xLst.RemoveAll(p => p.xxRD2 < xRDFrom || p.xxRD1 > xRDTo);

                if (xLst.Count == 0) { return new List<double>(); }

                // Starts and ends are collected separately, and each set is made distinct on its
                // own, so a point that is both an end and a start appears twice. For range 0-500
                // with zero rows 100-200 and 200-300, the result is 100, 200, 200, 300.
                xLstBreakCH.AddRange(xLst.Select(p => p.xxRD1).Distinct().ToList());
                xLstBreakCH.AddRange(xLst.Select(p => p.xxRD2).Distinct().ToList());

                xLstBreakCH.RemoveAll(p => p < xRDFrom || p > xRDTo);

                return xLstBreakCH.OrderBy(p => p).ToList();
            }
            catch
            {
                return new List<double>();
            }

        }

        public static double xCalcDesQty(Task T)
        {
            try
            {
                // Uses the RD range stored on T; the success flag of xCalCHQtyByRD is ignored.
                string wFID9 = T.xWFID9;
                string xItemID = T.xItemID;
                double RDFrom = T.xRDFrom;
                double RDTo = T.xRDTo;

                double xQty = 0;

                ItemQuantitys.xCalCHQtyByRD(wFID9, xItemID, RDFrom, RDTo, out xQty);

                return xQty;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The range comes from the arguments rather than from T's own RDs.
        /// </summary>
        public static double xCalcDesQty(Task T, double xRDFrom, double xRDTo)
        {
            try
            {
                string wFID9 = T.xWFID9;
                string xItemID = T.xItemID;

                double xQty = 0;

                ItemQuantitys.xCalCHQtyByRD(wFID9, xItemID, xRDFrom, xRDTo, out xQty);

                T.xAQuantity = xQty; // A crude method to udate xAQty in the object

                return xQty;
            }
            catch
            {
                return 0;
            }
        }

        public static bool xCalculateQty(string xWFID9, Resource xItem, double xRDFrom, double xRDTo, out double xQty)
        {
            xQty = 0;

            try
            {

                string xItemID = xItem.xID;
                // An item completed by quantity takes the stored quantities over the range. Any
                // other item's quantity is the RD length; for example, RDs 250 and 100 give 150.
                if (xItem.xCompletionBy == 'Q')
                {
                    ItemQuantitys.xCalCHQtyByRD(xWFID9, xItemID, xRDFrom, xRDTo, out xQty);
                    // True is returned whether or not xCalCHQtyByRD succeeded.
                    return true;
                }

                xQty = Math.Abs(xRDTo - xRDFrom);

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool xMergeSelected(SqlConnection DBConn, string xWFID9, string xItemID9, Worksheet WS, int TopRowIndex, int BotRowIndex)
        {
            try
            {
                double xQuantitySum = 0;

                double xMinRD = 0;
                double xMaxRD = 0;

                bool xFirstCH = true;

                string WFId3 = xWFID9.Substring(0, 3);

                // Rows TopRowIndex to BotRowIndex are read in the xPopWS_SingleItem layout:
                // chainages in columns 0 and 1, quantity in column 5.
                for (int i = TopRowIndex; i <= BotRowIndex; i++)
                {
                    Row xRw = WS.Rows[i];

                    double RD1 = 0;
                    double RD2 = 0;

                    string xKMtrFrom = xRw[0].Value.ToString();
                    string xKMtrTo = xRw[1].Value.ToString();

                    // A chainage that does not resolve returns false at once, but rows handled in
                    // earlier iterations have already been removed from mLst, and nothing is
                    // uploaded.
                    if (!KMs.xGetRD(WFId3, xKMtrFrom, out RD1)) { return false; }
                    if (!KMs.xGetRD(WFId3, xKMtrTo, out RD2)) { return false; }

                    // The merged range runs from the smallest start RD to the largest end RD of
                    // the selection.
                    if (xFirstCH)
                    {
                        xFirstCH = false;
                        xMinRD = RD1;
                        xMaxRD = RD2;
                    }
                    else
                    {
                        if (RD1 < xMinRD)
                        {
                            xMinRD = RD1;
                        }
                        if (xMaxRD < RD2)
                        {
                            xMaxRD = RD2;
                        }

                    }

                    double xQty = 0.0;

                    // A quantity cell that does not parse counts as 0.
                    double.TryParse(xRw[5].Value.ToString(), out xQty);

                    xQuantitySum += xQty;

                    // Source rows are matched by exact chainage text, so the sheet values must
                    // equal the stored xKMtr1 and xKMtr2.
                    mLst.RemoveAll(p => p.xItemID == xItemID9 && p.xWFID9 == xWFID9 && p.xKMtr1 == xKMtrFrom && p.xKMtr2 == xKMtrTo);

                }

                string xKMFrom = "";
                string xKMTo = "";
                KMs.xGetKMtrFromRD(WFId3, xMinRD, out xKMFrom);
                KMs.xGetKMtrFromRD(WFId3, xMaxRD, out xKMTo);

                // Worked example: RD 0-20 with quantity 5 and RD 20-40 with quantity 7 become one
                // row over RD 0-40 with quantity 12 and length 40. Any gap within the selection is
                // included in the merged range.
                mLst.Add(new ItemQuantity(xItemID9, xWFID9, xKMFrom, xKMTo, xMinRD, xMaxRD, xQuantitySum, xMaxRD - xMinRD));

                // The upload result is not checked; true is returned regardless.
                UL_SWF6_SI(DBConn, xWFID9, xItemID9);

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void RemoveOutOfWFCHQtyPh(SqlConnection DBCon)
        {
            try
            {
                // Reloads the whole table into mLst first, so unsaved changes in memory are
                // discarded.
                List<ItemQuantity> xLstIQ = DL_Ph(DBCon);

                List<string> xLstWF6 = xLstIQ.Select(p => p.xWFID9).Distinct().ToList();



                List<ItemQuantity> xLstIQ9 = new List<ItemQuantity>();

                for (int i = 0; i < xLstWF6.Count; i++)
                {
                    List<WFCH> xLstWF9CH = WFCHs.xGetListByWFId9(xLstWF6[i]);

                    List<ItemQuantity> xLstIQ6 = xLstIQ.FindAll(p => p.xWFID9 == xLstWF6[i]);

                    // Only items that WFItems assigns to the work front are kept. Rows of other
                    // items are left out of the rebuilt list and so are deleted from the table by
                    // UL_Ph.
                    List<Resource> xResources = WFItems.xGetItemsForWF9(xLstWF6[i]);

                    for (int j = 0; j < xResources.Count; j++)
                    {
                        List<ItemQuantity> xLst = xLstIQ6.FindAll(p => p.xItemID == xResources[j].xID).OrderBy(p => p.xxRD2).ToList();

                        if (xLst.Count == 0) { continue; }

                        // In end-RD order, a row with the same end RD as the row before it is
                        // removed, which keeps the first row of each such group.
                        for (int k = 1; k < xLst.Count; k++)
                        {
                            if (xLst[k].xxRD2 == xLst[k - 1].xxRD2)
                            {
                                xLst.RemoveAt(k);
                                k--;
                            }
                        }


                        // A row survives if its start lies in some WFCH range [RDFrom, RDTo) or
                        // its end lies in some range (RDFrom, RDTo]. With a range 100-200, a row
                        // over 150-250 stays and a row over 200-300 is removed.
                        for (int k = 0; k < xLst.Count; k++)
                        {
                            if (!xLstWF9CH.Exists(p => p.RDFrom <= xLst[k].xxRD1 && xLst[k].xxRD1 < p.RDTo))
                            {
                                if (!xLstWF9CH.Exists(p => p.RDFrom < xLst[k].xxRD2 && xLst[k].xxRD2 <= p.RDTo))
                                {
                                    xLst.RemoveAt(k);
                                    k--;
                                }
                            }
                        }

                        xLstIQ9.AddRange(xLst);
                    }
                }

                // mLst is replaced with the filtered rows, and UL_Ph empties and rewrites the
                // whole table; its failures are not reported.
                mLst.Clear();
                mLst.AddRange(xLstIQ9);

                UL_Ph(DBCon);

            }
            catch
            {

            }

        }

        public static bool xCompactAll(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                List<string> xLstI9 = WFItems.GetLstItemIDForWFID9(xWFID9);

                // Compacts each assigned item in mLst. The first failure returns false before
                // anything is written; otherwise UL_All rewrites the whole table from mLst.
                for (int i = 0; i < xLstI9.Count; i++)
                {
                    if (!xCompactCH_Ph_SWF6_SI(xLstI9[i], xWFID9)) { return false; }

                }
                UL_All(DBConn);

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool xCompactCH_Ph_SWF6_SI(string xItemID, string xWFID9)
        {
            try
            {
                List<ItemQuantity> xLst = mLst.ToList().FindAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9);

                List<ItemQuantity> xLstRet = new List<ItemQuantity>();

                // An empty scope makes xCompactCH_SP_SWF6_SI return false; mLst is then left alone
                // and true is still returned.
                if (xCompactCH_SP_SWF6_SI(xLst, out xLstRet))
                {
                    mLst.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9);
                    mLst.AddRange(xLstRet);
                }
                return true;
            }
            catch
            {
                return false; ;
            }
        }

        public static bool xCompactCH_SP_SWF6_SI(List<ItemQuantity> xLst, out List<ItemQuantity> xRetLst)
        {
            xRetLst = new List<ItemQuantity>();

            try
            {
                if (xLst.Count == 0) { return false; }

                string xItmID = xLst[0].xItemID;
                string xWF9 = xLst[0].xWFID9;

                // Rows are merged in start-RD order.
                xLst = xLst.OrderBy(p => p.xxRD1).ToList();

                string xKMFrom = xLst[0].xKMtr1;
                double xRDFrom = xLst[0].xxRD1;
                string xKMTo = xLst[0].xKMtr2;
                double xRDTo = xLst[0].xxRD2;

                double xQty = xLst[0].xQuantity;
                double xTlen = xLst[0].xTLength;

                for (int j = 1; j < xLst.Count; j++)
                {
                    // A row joins the running group when it starts exactly where the previous row
                    // ends and both rows have the same quantity per xTLength. Example: 0-20 with
                    // quantity 4 and length 20, followed by 20-40 with quantity 4 and length 20,
                    // become 0-40 with quantity 8 and length 40; with quantity 6 on the second row
                    // (0.3 against 0.2) they stay apart.
                    if (xLst[j].xxRD1 == xLst[j - 1].xxRD2 && xLst[j - 1].xQuantity / xLst[j - 1].xTLength == xLst[j].xQuantity / xLst[j].xTLength)
                    {
                        xKMTo = xLst[j].xKMtr2;
                        xRDTo = xLst[j].xxRD2;
                        xQty += xLst[j].xQuantity;
                        xTlen += xLst[j].xTLength;
                    }
                    else
                    {
                        // The finished group becomes a new row holding only the IDs, chainages,
                        // RDs, the quantity rounded to three decimals and the summed length; xComp
                        // and xV1 are not carried over.
                        ItemQuantity IQI = new ItemQuantity();

                        IQI.xWFID9 = xWF9;
                        IQI.xItemID = xItmID;

                        IQI.xKMtr1 = xKMFrom;
                        IQI.xKMtr2 = xKMTo;

                        IQI.xxRD1 = xRDFrom;
                        IQI.xxRD2 = xRDTo;

                        IQI.xQuantity = Math.Round(xQty,3);
                        IQI.xTLength = xTlen;

                        xRetLst.Add(IQI);

                        xKMFrom = xLst[j].xKMtr1;
                        xRDFrom = xLst[j].xxRD1;
                        xKMTo = xLst[j].xKMtr2;
                        xRDTo = xLst[j].xxRD2;
                        xQty = xLst[j].xQuantity;
                        xTlen = xLst[j].xTLength;
                    }
                }

                // The last open group is written after the loop, so a single input row comes back
                // as one row.
                ItemQuantity IQ = new ItemQuantity();

                IQ.xWFID9 = xWF9;
                IQ.xItemID = xItmID;

                IQ.xKMtr1 = xKMFrom;
                IQ.xKMtr2 = xKMTo;

                IQ.xxRD1 = xRDFrom;
                IQ.xxRD2 = xRDTo;

                IQ.xQuantity = Math.Round(xQty, 3);
                IQ.xTLength = xTlen;

                xRetLst.Add(IQ);


                return true;
            }
            catch
            {
                return false;
            }
        }


        public static void xHighliteTV(TreeView TV)
        {
            try
            {
                // Expects three node levels: top nodes, then children named by xWFID9, then
                // grandchildren named by item ID. An item node turns blue when mLst has any row
                // for that item and work front, and black otherwise.
                foreach (TreeNode xNodeWF3 in TV.Nodes)
                {
                    foreach (TreeNode xNodeWF9 in xNodeWF3.Nodes)
                    {

                        List<string> xLstIM9 = mLst.FindAll(p => p.xWFID9 == xNodeWF9.Name).Select(p => p.xItemID).Distinct().ToList();

                        foreach (TreeNode xNode in xNodeWF9.Nodes)
                        {
                            if (xLstIM9.Contains(xNode.Name))
                            {
                                xNode.ForeColor = System.Drawing.Color.Blue;
                            }
                            else
                            {
                                xNode.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                }



            }
            catch
            {
            }


        }

        public static bool ChkItemQty(List<ItemQuantity> xLst, string WFID9)
        {
            try
            {
                // An empty list returns false and sets no flags.
                if (xLst.Count == 0) { return false; }

                foreach (ItemQuantity IQ in xLst)
                {
                    // Flags are reset first so that earlier results do not linger. The list is
                    // expected in start-RD order, as xPopWS_SingleItem passes it.
                    IQ.xxInValid = false;
                }

                double xPrv = 0;

                xPrv = xLst[0].xxRD2;

                // A row ending before the furthest end so far lies inside an earlier row and is
                // flagged without moving xPrv. A row that only starts before it is flagged and
                // moves xPrv on. For 0-100, 50-80, 90-150 and 150-200, the middle two rows are
                // flagged.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xxRD2 < xPrv)
                    {
                        xLst[i].xxInValid = true;
                    }
                    else if (xLst[i].xxRD1 < xPrv)
                    {
                        xLst[i].xxInValid = true;
                        xPrv = xLst[i].xxRD2;
                    }
                    else
                    {
                        xPrv = xLst[i].xxRD2;
                    }
                }

                // Any overlap ends the check before the WFCH pass.
                if (xLst.FindAll(p => p.xxInValid).OrderBy(p => p.xxRD1).ToList().Count > 0) { return false; }

                List<WFCH> xLstWFCH = WFCHs.xGetListByWFId9(WFID9).OrderBy(p => p.RDFrom).ToList();

                // Rows lying wholly inside a WFCH range must add up to its exact length; for
                // example, range 0-100 with rows 0-40 and 40-90 sums to 90, so both rows are
                // flagged. Rows crossing a range boundary fall in no range and are not checked by
                // this pass.
                for (int i = 0; i < xLstWFCH.Count; i++)
                {
                    double xWF3CHDiff = xLstWFCH[i].RDTo - xLstWFCH[i].RDFrom;

                    List<ItemQuantity> xLstIQ = xLst.FindAll(p => p.xxRD1 >= xLstWFCH[i].RDFrom && p.xxRD2 <= xLstWFCH[i].RDTo);

                    double xLengthFromBasedOnQty = xLstIQ.ToList().Select(p => p.xxRD2 - p.xxRD1).Sum();

                    // The comparison is exact, with no tolerance.
                    if (xWF3CHDiff != xLengthFromBasedOnQty)
                    {
                        for (int j = 0; j < xLstIQ.Count; j++)
                        {
                            xLstIQ[j].xxInValid = true;
                        }
                    }
                }

                if (xLst.FindAll(p => p.xxInValid).OrderBy(p => p.xxRD1).ToList().Count > 0) { return false; }



                return true;
            }
            catch
            {
                return false;
            }

        }

    }
}
