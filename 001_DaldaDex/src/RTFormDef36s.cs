/*
 * Keeps a static in-memory list of form definitions and mirrors it to the SQL table
 * dbo.PTM_RTFormDef36. An id of three characters marks a group, and an id of six characters marks
 * a child whose first three characters name its group. DownLoad fills the list from the table,
 * then CheckDefault adds any missing built-in groups; the lookup, tree and combo methods read only
 * that list, so it must be loaded, or set through AddRange, before they are used. The add, update,
 * move and delete handlers take input from WinForms controls, change the list first, and then
 * delete and re-insert the matching table rows, while children can also be exported to a
 * timestamped CSV file, read back, or listed on a spreadsheet when their group is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Data;

namespace DaldaDex
{
    public class RTFormDef36s
    {
        /// <summary>
        /// Shared cache of all loaded forms, groups and children together. UpLoad, the lookups and
        /// the tree fillers read it, and DownLoad replaces it with a new list object rather than
        /// refilling this one.
        /// </summary>
        private static List<RTFormDef36> mLst = new List<RTFormDef36>();

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each apostrophe, so it's
        /// becomes it''s. Null becomes an empty string, which lets the insert builders pass unset
        /// values without a check.
        /// </summary>
        private static string xEsc(string xStr)
        {
            return xStr == null ? "" : xStr.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given forms in multi-row INSERT statements of up to 100 rows. Each row is
        /// stamped with the current user id and one timestamp taken at the start of the call, so a
        /// whole upload shares the same xTimeStamp. It returns false if a batch fails or if
        /// building a row throws, for example on a null column object; batches already sent stay in
        /// the table.
        /// </summary>
        static public bool ActualDBUpLoad(SqlConnection DBConn,List<RTFormDef36> xLst)
        {
            try
            {
                // i is the absolute index into xLst and iIni the batch number. i is set even when
                // it runs past the end, and the do-while stops once the last slot of a batch is at
                // or beyond Count. With 250 forms the batches cover 0-99, 100-199 and 200-249, and
                // i ends at 299. An empty list makes one pass with no query and returns true.
                int i = 0;
                int iIni = 0;
                bool xOk = true;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xFound = false;
                    var xQry = new StringBuilder();
                    for (int j = 0; j < 100; j++)
                    {
                        i = iIni * 100 + j;
                        if (i < xLst.Count)
                        {
                            RTFormDef36 p = xLst[i];
                            // Each row starts with a comma so rows can be appended without a
                            // check; Substring(1) below cuts the leading comma of the whole batch.
                            // Values come from xName1 of each column object, and xSeqNo is written
                            // unquoted as a number. The order of values must match the column list
                            // in the INSERT.
                            string xStr = ",('" + xEsc(p.xId6) + "','" + xEsc(p.xName)
                            + "','" + xEsc(p.xProc1.xName1)
                            + "','" + xEsc(p.xProc2.xName1)
                            + "','" + xEsc(p.xProc3.xName1)
                            + "','" + xEsc(p.xResID.xName1)
                            + "','" + xEsc(p.xResComp.xName1)
                            + "','" + xEsc(p.xQuantity.xName1)
                            + "','" + xEsc(p.xWFID9.xName1)
                            + "','" + xEsc(p.xItemID.xName1)
                            + "','" + xEsc(p.xItemComp.xName1)
                            + "','" + xEsc(p.xKmStr.xName1)
                            + "','" + xEsc(p.xSTID.xName1)
                            + "','" + xEsc(p.xTranResID.xName1)
                            + "','" + xEsc(p.xTransQty.xName1)
                            + "','" + xEsc(p.xProc11.xName1)
                            + "','" + xEsc(p.xProc12.xName1)
                            + "','" + xEsc(p.xProc13.xName1)
                            + "','" + xEsc(p.xDefRemark) 
                            + "'," + p.xSeqNo.ToString()

                            + ",'" + xEsc(p.xRate.xName1)
                            + "','" + xEsc(p.xWBExtention.xName1)
                            + "','" + xEsc(p.xVehicleNo.xName1)
                            + "','" + xEsc(p.xSecQty.xName1)
                            + "','" + xEsc(p.xSrcQty.xName1)
                            + "','" + xEsc(p.xGrossWt.xName1)
                            + "','" + xEsc(p.xTareWt.xName1)
                            + "','" + xEsc(p.xODFrom.xName1)
                            + "','" + xEsc(p.xODTo.xName1)
                            + "','" + xEsc(p.xTimeFrom.xName1)
                            + "','" + xEsc(p.xTimeTo.xName1)
                            + "','" + xEsc(p.xBatchNo.xName1)
                            + "','" + xEsc(p.xTime.xName1)
                            + "','" + xEsc(p.xInvoiceNo.xName1)
                            + "','" + xEsc(p.xRoyaltyNo.xName1)
                            + "','" + xEsc(p.xChallanNo.xName1)
                            + "','" + xEsc(p.xTicketNo.xName1)
                            + "','" + xEsc(p.xL.xName1)
                            + "','" + xEsc(p.xB.xName1)
                            + "','" + xEsc(p.xD.xName1)
                            + "','" + xEsc(p.xNo.xName1)
                            + "','" + xEsc(p.xRemark1.xName1)
                            + "','" + xEsc(p.xRemark2.xName1)
                            + "','" + xEsc(p.xAutoCon.xName1)
                            + "','" + xEsc(p.V1.xName1)
                            + "','" + xEsc(p.V2.xName1)
                            + "','" + xEsc(p.V3.xName1)
                            + "','" + xEsc(p.V4.xName1)
                            + "','" + xEsc(p.V5.xName1)
                            + "','" + xEsc(p.V6.xName1)
                            + "','" + xEsc(p.V7.xName1)
                            + "','" + xEsc(p.V8.xName1)
                            + "','" + xEsc(GVar.ConnString.UserID) + "','" + xTimeStamp
                            + "')";
                            xQry.Append(xStr);
                            xFound = true;
                        }
                    }
                    iIni++;
                    // A batch with no rows sends nothing. This happens on the extra pass that
                    // follows a list whose size is an exact multiple of 100.
                    if (xFound)
                    {
                        string xQry1 = "INSERT INTO dbo.PTM_RTFormDef36 "
                        + "(xId,xName,xProc1,xProc2,xProc3,xResID,xResComp,xQuantity,xWFID9,xItemID,xItemComp,xKmStr,xSTID,xTranResID,xTransQty,xProc11,xProc12,xProc13,xRemark,"
                        + "xSeqNo,xRate,xWBExtention,xVehicleNo,xSecQty,xSrcQty,xGrossWt,xTareWt,xODFrom,xODTo,xTimeFrom,xTimeTo,xBatchNo,xTime,xInvoiceNo,xRoyaltyNo,xChallanNo,xTicketNo,xL,xB,xD,xNo,"
                        + "xRemark1,xRemark2,xAutoCon,V1,V2,V3,V4,V5,V6,V7,V8,"
                        + "xUserId,xTimeStamp"
                        + ") VALUES" + xQry.ToString().Substring(1);
                        // Every batch is sent; a failed one makes the method return false.
                        if (!CQSQL.ExeNonQuery(DBConn, xQry1, false)) xOk = false;
                    }
                } while (i < xLst.Count);
                return xOk;
            }
            catch { return false; }
        } 
        /// <summary>
        /// Replaces the child forms in the table with lines read from a CSV file and leaves the
        /// three-character group rows in place. Each line becomes its own INSERT, and a failed line
        /// only makes the result false; xUserId and xTimeStamp are not written here. A thrown error
        /// returns false, possibly after the delete and some inserts have already run.
        /// </summary>
        static public bool DBUpLoadForFile(SqlConnection DBConn, List<string> xxLst)
        {
            try
            {
                // LEN(xId) > 3 selects only the child rows, so group rows and their order survive
                // a file load.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTFormDef36 WHERE LEN(xId) > 3", false)) { return false; }
                bool xOk = true;

                for (int k = 0; k < xxLst.Count; k++)
                {
                    // Splits on plain commas and escapes each field at once, so the fields used
                    // below are ready for quoting. Quoted CSV fields are not recognised.
                    List<string> xLst = xxLst[k].Split(',').Select(p => xEsc(p)).ToList();
                    // A line is inserted only if it has at least 44 fields and a first field of
                    // six or more characters; shorter lines, blank lines and group ids are skipped
                    // silently. Fields 0 to 43 map in order onto the columns from xId to xAutoCon,
                    // the layout xWrite produces.
                    if (xLst.Count > 43 && xLst[0].Length >= 6)
                    {
                        string xStr = ",('" + xLst[0] + "','" + xLst[1] + "','" + xLst[2] + "','" + xLst[3] + "','" + xLst[4]
                        + "','" + xLst[5] + "','" + xLst[6] + "','" + xLst[7]
                        + "','" + xLst[8] + "','" + xLst[9] + "','" + xLst[10] + "','" + xLst[11] + "','" + xLst[12]
                        + "','" + xLst[13] + "','" + xLst[14] + "','" + xLst[15]
                        + "','" + xLst[16] + "','" + xLst[17] + "','" + xLst[18] + "','" + xLst[19]
                        + "','" + xLst[20] + "','" + xLst[21] + "','" + xLst[22] + "','" + xLst[23]
                        + "','" + xLst[24] + "','" + xLst[25] + "','" + xLst[26] + "','" + xLst[27]
                        + "','" + xLst[28] + "','" + xLst[29] + "','" + xLst[30] + "','" + xLst[31]
                        + "','" + xLst[32] + "','" + xLst[33] + "','" + xLst[34] + "','" + xLst[35]
                        + "','" + xLst[36] + "','" + xLst[37] + "','" + xLst[38] + "','" + xLst[39]
                        + "','" + xLst[40] + "','" + xLst[41] + "','" + xLst[42] + "','" + xLst[43] + "'";
                        // A line with at least 52 fields carries V1 to V8 in fields 44 to 51. A
                        // line with 44 to 51 fields gets '-' for all eight, and its fields from 44
                        // onward are ignored.
                        if (xLst.Count > 51)
                        {
                            xStr += ",'" + xLst[44] + "','" + xLst[45] + "','" + xLst[46] + "','" + xLst[47] + "','" + xLst[48] + "','" + xLst[49] + "','" + xLst[50] + "','" + xLst[51]+"'";
                        }
                        else
                        {
                            xStr += ",'-','-','-','-','-','-','-','-'"; 
                        }
                        xStr += ")";
                        string xQry1 = "INSERT INTO dbo.PTM_RTFormDef36 "
                        + "(xId,xName,xProc1,xProc2,xProc3,xResID,xResComp,xQuantity,xWFID9,xItemID,xItemComp,xKmStr,xSTID,xTranResID,xTransQty,xProc11,xProc12,xProc13,xRemark, "
                        + "xSeqNo,xRate,xWBExtention,xVehicleNo,xSecQty,xSrcQty,xGrossWt,xTareWt,xODFrom,xODTo,xTimeFrom,xTimeTo,xBatchNo,xTime,xInvoiceNo,xRoyaltyNo,xChallanNo,xTicketNo,xL,xB,xD,xNo,"
                        + "xRemark1,xRemark2,xAutoCon,V1,V2,V3,V4,V5,V6,V7,V8) "
                        + "VALUES" + xStr.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xQry1, false)) xOk = false;
                    }       
                }
                return xOk;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces the whole table with the in-memory list. It returns true only if the delete
        /// and every insert succeed.
        /// </summary>
        static public bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The full delete runs before the re-insert. If ActualDBUpLoad then fails partway,
                // the table holds only the batches that went in.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTFormDef36", false)) { return false; }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch { return false; }
        }

        /// <summary>
        /// Rewrites the table row of one form from the cache: the row is deleted first, then the
        /// cached form with that id is inserted. It returns false when the delete fails or the id
        /// is not cached, in which case the row is already gone. Otherwise it returns true, because
        /// the result of the insert is not checked.
        /// </summary>
        static public bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTFormDef36 WHERE xId = '" + xEsc(xID) + "' ", false)) { return false; }
                int xInd = mLst.FindIndex(p => p.xId6 == xID);
                if (xInd == -1) return false;
                RTFormDef36 xFormDef = mLst[xInd];
                List<RTFormDef36> xLst = new List<RTFormDef36>() { xFormDef };
                ActualDBUpLoad(DBConn, xLst);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Rewrites the group row and all children whose id starts with xID3, because LEFT(xId,3)
        /// and Substring(0,3) match the three-character group id itself as well as its
        /// six-character children. xMoveUpDown6 uses it to store changed sequence numbers. Like
        /// UpLoadSingle, it reports the result of the delete, not of the insert.
        /// </summary>
        static public bool UpLoadByID3(SqlConnection DBConn, string xID3)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTFormDef36 WHERE LEFT(xId,3) = '" + xEsc(xID3) + "' ", false)) { return false; }
                // A cached id shorter than three characters makes Substring throw here, so the
                // method returns false after the delete has already run.
                List<RTFormDef36> xLst = mLst.FindAll(p => p.xId6.Substring(0, 3) == xID3);
                ActualDBUpLoad(DBConn, xLst);
                return true;
            }
            catch { return false; }
        }   

        /// <summary>
        /// Rewrites only the three-character group rows from the cache and leaves children
        /// untouched; xMoveUpDown3 calls it after renumbering groups. The insert result is not
        /// checked.
        /// </summary>
        static public bool UpLoad3(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTFormDef36 WHERE LEN(xId) = " + 3.ToString(), false)) { return false; }
                List<RTFormDef36> xLst = mLst.FindAll(p => p.xId6.Length == 3); ;
                ActualDBUpLoad(DBConn, xLst);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Maps every row of the reader to a form. Text fields are trimmed, so the id length tests
        /// (3 for a group, 6 for a child) work on the stored values. Any failure while reading
        /// is passed on to the caller.
        /// </summary>
        static public List<RTFormDef36> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<RTFormDef36> xLst = new List<RTFormDef36>(); 
                while (oReader.Read())
                {
                    RTFormDef36 xRT = new RTFormDef36();
                    xRT.xId6 = (oReader["xId"].ToString()).Trim();
                    xRT.xName = (oReader["xName"].ToString()).Trim();
                    xRT.xDefRemark = (oReader["xRemark"].ToString()).Trim();
                    // A NULL xSeqNo makes Convert.ToInt32 throw, which ends the whole read.
                    xRT.xSeqNo = Convert.ToInt32(oReader["xSeqNo"]); 
                    // xID and xDate are not stored in the table. Every loaded form gets the same
                    // two fixed column objects, whose names carry 00 and 01 prefixes in the style
                    // xAddUpdate uses for the names it builds.
                    xRT.xID = new RTColumn("00xID", "xID");
                    xRT.xDate = new RTColumn("01xDate", "xDate");
                    xRT.xProc1 = new RTColumn(oReader["xProc1"].ToString().Trim(), "xProc1");
                    xRT.xProc2 = new RTColumn(oReader["xProc2"].ToString().Trim(), "xProc2");
                    xRT.xProc3 = new RTColumn(oReader["xProc3"].ToString().Trim(), "xProc3");
                    xRT.xResID = new RTColumn(oReader["xResID"].ToString().Trim(), "xResID");
                    xRT.xResComp = new RTColumn(oReader["xResComp"].ToString().Trim(), "xResComp");
                    xRT.xQuantity = new RTColumn(oReader["xQuantity"].ToString().Trim(), "xQuantity");
                    xRT.xWFID9 = new RTColumn(oReader["xWFID9"].ToString().Trim(), "xWFID");
                    xRT.xItemID = new RTColumn(oReader["xItemID"].ToString().Trim(), "xItemID");
                    xRT.xItemComp = new RTColumn(oReader["xItemComp"].ToString().Trim(), "xItemComp");
                    xRT.xKmStr = new RTColumn(oReader["xKmStr"].ToString().Trim(), "xKmStr");
                    xRT.xSTID = new RTColumn(oReader["xSTID"].ToString().Trim(), "xSTID");
                    xRT.xTranResID = new RTColumn(oReader["xTranResID"].ToString().Trim(), "xTranResID");
                    xRT.xTransQty = new RTColumn(oReader["xTransQty"].ToString().Trim(), "xTransQty");

                    xRT.xProc11 = new RTColumn(oReader["xProc11"].ToString().Trim(), "xProc11");
                    xRT.xProc12 = new RTColumn(oReader["xProc12"].ToString().Trim(), "xProc12");
                    xRT.xProc13 = new RTColumn(oReader["xProc13"].ToString().Trim(), "xProc13");
                    xRT.xRate = new RTColumn(oReader["xRate"].ToString().Trim(), "xRate");
                    xRT.xWBExtention = new RTColumn(oReader["xWBExtention"].ToString().Trim(), "xWBExtention");
                    xRT.xVehicleNo = new RTColumn(oReader["xVehicleNo"].ToString().Trim(), "xVehicleNo");
                    xRT.xSecQty = new RTColumn(oReader["xSecQty"].ToString().Trim(), "xSecQty");
                    xRT.xSrcQty = new RTColumn(oReader["xSrcQty"].ToString().Trim(), "xSrcQty");
                    xRT.xGrossWt = new RTColumn(oReader["xGrossWt"].ToString().Trim(), "xGrossWt");
                    xRT.xTareWt = new RTColumn(oReader["xTareWt"].ToString().Trim(), "xTareWt");
                    xRT.xODFrom = new RTColumn(oReader["xODFrom"].ToString().Trim(), "xODFrom");
                    xRT.xODTo = new RTColumn(oReader["xODTo"].ToString().Trim(), "xODTo");
                    xRT.xTimeFrom = new RTColumn(oReader["xTimeFrom"].ToString().Trim(), "xTimeFrom");
                    xRT.xTimeTo = new RTColumn(oReader["xTimeTo"].ToString().Trim(), "xTimeTo");
                    xRT.xBatchNo = new RTColumn(oReader["xBatchNo"].ToString().Trim(), "xBatchNo");
                    xRT.xTime = new RTColumn(oReader["xTime"].ToString().Trim(), "xTime");
                    xRT.xInvoiceNo = new RTColumn(oReader["xInvoiceNo"].ToString().Trim(), "xInvoiceNo");
                    xRT.xRoyaltyNo = new RTColumn(oReader["xRoyaltyNo"].ToString().Trim(), "xRoyaltyNo");
                    xRT.xChallanNo = new RTColumn(oReader["xChallanNo"].ToString().Trim(), "xChallanNo");
                    xRT.xTicketNo = new RTColumn(oReader["xTicketNo"].ToString().Trim(), "xTicketNo");
                    xRT.xL = new RTColumn(oReader["xL"].ToString().Trim(), "xL");
                    xRT.xB = new RTColumn(oReader["xB"].ToString().Trim(), "xB");
                    xRT.xD = new RTColumn(oReader["xD"].ToString().Trim(), "xD");
                    xRT.xNo = new RTColumn(oReader["xNo"].ToString().Trim(), "xNo");
                    xRT.xRemark1 = new RTColumn(oReader["xRemark1"].ToString().Trim(), "xRemark1");
                    xRT.xRemark2 = new RTColumn(oReader["xRemark2"].ToString().Trim(), "xRemark2");
                    xRT.xAutoCon = new RTColumn(oReader["xAutoCon"].ToString().Trim(), "xAutoCon");
                    xRT.V1 = new RTColumn(oReader["V1"].ToString().Trim(), "V1");
                    xRT.V2 = new RTColumn(oReader["V2"].ToString().Trim(), "V2");
                    xRT.V3 = new RTColumn(oReader["V3"].ToString().Trim(), "V3");
                    xRT.V4 = new RTColumn(oReader["V4"].ToString().Trim(), "V4");
                    xRT.V5 = new RTColumn(oReader["V5"].ToString().Trim(), "V5");
                    xRT.V6 = new RTColumn(oReader["V6"].ToString().Trim(), "V6");
                    xRT.V7 = new RTColumn(oReader["V7"].ToString().Trim(), "V7");
                    xRT.V8 = new RTColumn(oReader["V8"].ToString().Trim(), "V8");
                    xLst.Add(xRT);
                }
                return xLst;
            }
            catch { throw; }
        }

        /// <summary>
        /// Reloads the cache from the whole table, then runs CheckDefault, which may add built-in
        /// groups and upload the table again. Errors are swallowed: because the cache is cleared
        /// first, a failed query leaves it empty and CheckDefault is skipped.
        /// </summary>
        static public void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_RTFormDef36", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
                CheckDefault(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Reads one form straight from the table with a parameterised query and does not touch the
        /// cache. xDef starts as an empty form and is replaced only when exactly one row matches;
        /// no row, several rows or an error return false. A null id is sent as an empty string.
        /// </summary>
        static public bool DL_Single(SqlConnection DBConn,string xID6, out RTFormDef36 xDef)
        {
            xDef = new RTFormDef36();
            try
            {
                List<RTFormDef36> xLst = new List<RTFormDef36>();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_RTFormDef36 WHERE xId = @xId", DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xId", xID6 ?? "");
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(oReader);
                }
                if (xLst.Count != 1) return false;
                xDef = xLst[0];
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Copies into the live table the rows of dbo.xDel_PTM_RTFormDef36 whose DelTimeStamp
        /// equals the given value, keeping their stored xUserId and xTimeStamp. Existing rows are
        /// not deleted first and the cache is not refreshed, so the restored rows appear in the
        /// lists only after the next DownLoad.
        /// </summary>
        static public bool Recover(SqlConnection DBConn,string xDelTimeStamp)
        {
            try
            {
                string xQry = "INSERT INTO dbo.PTM_RTFormDef36 " +
                " (xId,xName,xProc1,xProc2,xProc3,xResID,xResComp,xQuantity,xWFID9,xItemID,xItemComp,xKmStr,xSTID,xTranResID,xTransQty,xProc11,xProc12,xProc13,xRemark," +
                " xSeqNo,xRate,xWBExtention,xVehicleNo,xSecQty,xSrcQty,xGrossWt,xTareWt,xODFrom,xODTo,xTimeFrom,xTimeTo,xBatchNo,xTime,xInvoiceNo,xRoyaltyNo,xChallanNo,xTicketNo,xL,xB,xD,xNo," +
                " xRemark1,xRemark2,xAutoCon,V1,V2,V3,V4,V5,V6,V7,V8,xUserId,xTimeStamp)" +
                " SELECT xId,xName,xProc1,xProc2,xProc3,xResID,xResComp,xQuantity,xWFID9,xItemID,xItemComp,xKmStr,xSTID,xTranResID,xTransQty,xProc11,xProc12,xProc13,xRemark," +
                " xSeqNo,xRate,xWBExtention,xVehicleNo,xSecQty,xSrcQty,xGrossWt,xTareWt,xODFrom,xODTo,xTimeFrom,xTimeTo,xBatchNo,xTime,xInvoiceNo,xRoyaltyNo,xChallanNo,xTicketNo,xL,xB,xD,xNo," +
                " xRemark1,xRemark2,xAutoCon,V1,V2,V3,V4,V5,V6,V7,V8,xUserId,xTimeStamp" +
                " FROM dbo.xDel_PTM_RTFormDef36" +
                " WHERE DelTimeStamp = '" + xEsc(xDelTimeStamp) + "'";
                return CQSQL.ExeNonQuery(DBConn, xQry, false);
            }
            catch { return false; }
        }
     
        /// <summary>
        /// Gives the next child id for a group by taking the highest existing six-character child
        /// id and adding one as a number. The string sort matches numeric order because these ids
        /// all have six characters. For group 102 with children 102101 and 102105 the result is
        /// 102106; with no children it is 102101. A non-numeric id makes Convert throw, and the
        /// method returns an empty string.
        /// </summary>
        static private string xGetNewID6(string xID)
        {
            try
            {
                var xLst1 = mLst.FindAll(p => p.xId6.Length == 6 && p.xId6.Substring(0, 3) == xID);
                var xLst2 = xLst1.Select(p => p.xId6).ToList();
                var xLst3 = xLst2.OrderByDescending(p => p).Select(p => p).ToList();
                if (xLst3.Count == 0) return xID + "101";
                return Convert.ToString(Convert.ToInt64(xLst3[0]) + 1);
            }
            catch { return ""; }
        }

        /// <summary>
        /// Returns one more than the largest xSeqNo across the whole cache, groups included, or 1
        /// for an empty cache, and 0 if an error occurs. With the built-in groups numbered up to
        /// 142 and no larger value, a new form gets 143.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 1;
                var xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) return 1;
                return xLst[0].xSeqNo + 1;
            }
            catch { return 0; }
        }


        /// <summary>
        /// Returns a new list holding the same form objects. Callers can add or remove entries
        /// without changing the cache, but edits to a form object change the cached one.
        /// </summary>
        static public List<RTFormDef36> xGetList()
        {
            try { return mLst.Select(p => p).ToList(); }
            catch { return new List<RTFormDef36>(); }
        }
        
        /// <summary>
        /// The Substring test runs before the length test, so a cached id shorter than three
        /// characters throws and the result is an empty list. The length check excludes the
        /// three-character group row itself.
        /// </summary>
        static public List<string> xGetChildIDList(string xGroupID)
        {
            try { return mLst.FindAll(p=>p.xId6.Substring(0,3)==xGroupID && p.xId6.Length == 6).Select(p => p.xId6).ToList(); }
            catch { return new List<string>(); }
        }
        
        /// <summary>
        /// Groups sorted by xSeqNo, the order the tree views and xGetList6 use.
        /// </summary>
        static public List<RTFormDef36> xGetList3()
        {
            try { return mLst.FindAll(p => p.xId6.Length == 3).OrderBy(p => p.xSeqNo).ToList(); }
            catch { return new List<RTFormDef36>(); }
        }
        
        /// <summary>
        /// Children of one group in xSeqNo order; an unknown group gives an empty list.
        /// </summary>
        static public List<RTFormDef36> xGetList6(string xID3)
        {
            try { return mLst.FindAll(p => p.xId6.Length == 6 && p.xId6.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList(); }
            catch { return new List<RTFormDef36>(); }
        }
        
        /// <summary>
        /// Lists children group by group in group order, and within each group in child order.
        /// Children whose group row is missing from the cache are left out, because only ids from
        /// xGetList3 are visited.
        /// </summary>
        static public List<RTFormDef36> xGetList6()
        {
            try
            {
                List<RTFormDef36> xOver = new List<RTFormDef36>();
                List<RTFormDef36> xLst3 = xGetList3();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xOver.AddRange(xGetList6(xLst3[i].xId6));
                }
                return xOver;
            }
            catch { return new List<RTFormDef36>(); }
        }

        /// <summary>
        /// Looks up a form by exact, case-sensitive name and returns its id, or -9999 when the
        /// cache is empty or no name matches. With duplicate names, the first cached match wins.
        /// </summary>
        static public string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0) return "-9999";
                RTFormDef36 xOvr = mLst.Find(p => p.xName == xName);
                if (xOvr == null) return "-9999";
                return xOvr.xId6; 
            }
            catch{return "-9999";}
        }         

        /// <summary>
        /// Returns the cached form object itself, so changes to it change the cache. When nothing
        /// matches it returns a new empty form instead of null, so a miss cannot be detected by
        /// testing for null.
        /// </summary>
        static public RTFormDef36 xGetByID(string xId6)
        {
            try
            {
                if (mLst.Count == 0) return new RTFormDef36();
                RTFormDef36 xOvr = mLst.Find(p => p.xId6 == xId6);
                if (xOvr == null) return new RTFormDef36();
                return xOvr;
            }
            catch { return new RTFormDef36(); }
        }

        /// <summary>
        /// Unlike the one-argument version, this match ignores case and trims the argument, but not
        /// the stored name. A null argument throws inside and gives false, with xID left as -9999.
        /// </summary>
        static public bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-9999";
            try
            {
                if (mLst.Count == 0) return false;
                RTFormDef36 xOvr = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xOvr == null) return false;
                xID = xOvr.xId6;
                return true;
            }
            catch { return false; }
        }
        
        /// <summary>
        /// Returns the name for an id, or -9999 when nothing matches. The xPopCmbList3 family uses
        /// this value as the label of a group.
        /// </summary>
        static public string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) return "-9999";
                RTFormDef36 xOvr = mLst.Find(p => p.xId6 == xID);
                if (xOvr == null) return "-9999";
                return xOvr.xName;
            }
            catch { return "-9999"; }
        }        

        /// <summary>
        /// Same lookup as above, but a miss gives false and an empty name instead of the -9999
        /// text.
        /// </summary>
        static public bool xGetNameFromID(string xID, out string xName)
        {
            xName = "";
            try
            {
                if (mLst.Count == 0) return false;
                RTFormDef36 xOvr = mLst.Find(p => p.xId6 == xID);
                if (xOvr == null) return false;
                xName = xOvr.xName;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Maps a category word to a fixed list of group ids. The comparison is case-sensitive, and
        /// any other word, including null, gives an empty list. Ids 102 and 123 each appear in two
        /// lists.
        /// </summary>
        static public List<string> xGetFormList(string xFlag)
        {
            try
            {
                if (xFlag == "Supply")
                {
                    return new List<string> { "102", "104", "105", "106" };
                }
                else if (xFlag == "Production")
                {
                    return new List<string> { "121", "122", "123", "124", "125", "126" };
                }
                else if (xFlag == "Consumption")
                {
                    return new List<string> { "102", "113", "123", "131" };
                } 
                else
                {
                    return new List<string>();
                }
            }
            catch { return new List<string>(); }
        }
      
        /// <summary>
        /// Counts the columns a form shows. Three are counted for any form that is found, and each
        /// listed optional column whose xIsAlive is set adds one. A form with only xProc1 and xRate
        /// alive gives 1 + 3 + 1 = 5; an unknown id gives 0.
        /// </summary>
        static public int xGetColCount(string xRTFormID)
        {
            int xCount = 0;
            try
            {
                RTFormDef36 x = mLst.Find(p => p.xId6 == xRTFormID);
                if (x == null) return 0;
                if (x.xProc1.xIsAlive) xCount++;
                if (x.xProc3.xIsAlive) xCount++;
                xCount++;
                xCount++;
                xCount++;
                if (x.xTransQty.xIsAlive) xCount++;
                if (x.xProc11.xIsAlive) xCount++;
                if (x.xProc12.xIsAlive) xCount++;
                if (x.xProc13.xIsAlive) xCount++;
                if (x.xRate.xIsAlive) xCount++;
                
                if (x.xRoyaltyNo.xIsAlive) xCount++;
                if (x.xInvoiceNo.xIsAlive) xCount++;
                if (x.xRemark1.xIsAlive) xCount++;
                if (x.xRemark2.xIsAlive) xCount++;
                if (x.xBatchNo.xIsAlive) xCount++;
                if (x.xTime.xIsAlive) xCount++;
                if (x.xVehicleNo.xIsAlive) xCount++;
                if (x.xL.xIsAlive) xCount++;
                if (x.xB.xIsAlive) xCount++;
                if (x.xD.xIsAlive) xCount++;
                if (x.xNo.xIsAlive) xCount++;

                if (x.xSrcQty.xIsAlive) xCount++;
                if (x.xSecQty.xIsAlive) xCount++;
                if (x.xODFrom.xIsAlive) xCount++;
                if (x.xODTo.xIsAlive) xCount++;
                if (x.xTimeFrom.xIsAlive) xCount++;
                if (x.xTimeTo.xIsAlive) xCount++;
                if (x.xWBExtention.xIsAlive) xCount++;
                if (x.xGrossWt.xIsAlive) xCount++;
                if (x.xTareWt.xIsAlive) xCount++;
                if (x.xChallanNo.xIsAlive) xCount++;
                if (x.xTicketNo.xIsAlive) xCount++;
                if (x.V1.xIsAlive) xCount++;
                if (x.V2.xIsAlive) xCount++;
                if (x.V3.xIsAlive) xCount++;
                if (x.V4.xIsAlive) xCount++;
                if (x.V5.xIsAlive) xCount++;
                if (x.V6.xIsAlive) xCount++;
                if (x.V7.xIsAlive) xCount++;
                if (x.V8.xIsAlive) xCount++;
                return xCount;
            }
            catch { return 0; }
        }
        
        /// <summary>
        /// Deletes the row with this exact id and removes it from the cache only if the delete
        /// succeeds, so a refused delete leaves both unchanged. Deleting a group id this way does
        /// not touch its children.
        /// </summary>
        static public void xDelete(SqlConnection DBConn, string xId)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTFormDef36 WHERE xId = '" + xEsc(xId) + "' ", false)) return;
                mLst.RemoveAll(p => p.xId6 == xId);
            }
            catch { }
        }
       
        /// <summary>
        /// Save handler for an edited child form: the selected tree node names the form, and the
        /// controls and grid rows give its new settings. A new form object is built, checked
        /// against the old one for processor changes, put into the cache in place of the old one,
        /// and written to the table. The tree is then rebuilt with the form reselected. A failing
        /// step returns false, and no duplicate-name check is made here, unlike in xAdd.
        /// </summary>
        static public bool xUpdateClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtProc1, TextBox txtProc2, TextBox txtProc3,TextBox txtQty, CheckBox chkAutoCon, TextBox txtRemark, CheckBox chkTransporter, DataGridView DGV)
        {
            try
            {
                txtName.Text = PTMFunctions.xRemoveUnwantedChar(txtName.Text);
                if (txtName.Text.Trim()=="") return false;
                // Level 0 nodes are groups, so only a child can be updated. Passing its
                // six-character id into xAddUpdate keeps the same id instead of generating a new
                // one.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) return false;

                string xID6 = TV.SelectedNode.Name;
                string xID3 = xID6.Substring(0, 3);

                // If the id is not cached, xOld is null and ChkForStyle fails on it, so the update
                // stops with false.
                var xOld = mLst.Find(p => p.xId6 == xID6);
            
                // xAddUpdate gives the rebuilt form a fresh xSeqNo, one above the highest in the
                // cache. After an update, the form therefore sorts last among its siblings.
                RTFormDef36 xRTNew = xAddUpdate(xID6, txtName.Text, txtProc1.Text, txtProc2.Text, txtProc3.Text, txtQty.Text, chkAutoCon.Checked, txtRemark.Text,chkTransporter.Checked, DGV); 
                if (xRTNew == null) return false;

                // If the user declines the processor change, nothing is cached or saved.
                if (!ChkForStyle(DBConn, xRTNew, xOld)) return false;

                // The cache is changed before UpLoadSingle because that method reads the form to
                // insert from the cache by id.
                mLst.RemoveAll(p => p.xId6 == xRTNew.xId6);   
                mLst.Add(xRTNew);
                if (!UpLoadSingle(DBConn,xRTNew.xId6)) return false;
                xPopTV(TV);
                // Node keys are form ids, so the group node is found by the three-character id and
                // the child node by the six-character id.
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xRTNew.xId6];
                TV.SelectedNode.Expand();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Compares the old and new names of xProc1, xProc2 and xProc3 by length only. A length
        /// difference asks the user to confirm and, on Yes, calls ResTransfers.xUpDateStyleID6 for
        /// the form before it is saved; No returns false, which stops xUpdateClick. For example,
        /// renaming Crusher to Loader (7 to 6 characters) asks, but Crusher to Grinder (7 to 7)
        /// does not.
        /// </summary>
        static public bool ChkForStyle(SqlConnection DBConn, RTFormDef36 xRTNew , RTFormDef36 xRTOld)
        {
            try
            {
                string xMsg = "There is a change in processor selection\n";
                xMsg += "Existing styles for this type will be deleted.\n";
                xMsg += "Are you sure ?";

                if (xRTNew.xProc1.xName.Length != xRTOld.xProc1.xName.Length || xRTNew.xProc2.xName.Length != xRTOld.xProc2.xName.Length || xRTNew.xProc3.xName.Length != xRTOld.xProc3.xName.Length)
                {
                    if (MessageBox.Show(xMsg, "Delete", MessageBoxButtons.YesNo) == DialogResult.No) return false;
                    ResTransfers.xUpDateStyleID6(DBConn, xRTNew.xId6);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Delete handler for the selected child form after a Yes answer. xDelete removes the row
        /// and, if that worked, the cache entry; the dependent deletes through RTFormDef912s, and
        /// for group 191 through ResStockFormDefs, run either way. The tree is rebuilt and the
        /// form's group expanded; xPopTV keeps childless groups by default, so that node still
        /// exists after its last child is deleted.
        /// </summary>
        static public void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) return;
                string xName = xGetNameFromID(TV.SelectedNode.Name);
                if (MessageBox.Show("Are You Sure You Want To Delete " + xName + " ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No) return;
                string xId = TV.SelectedNode.Name; 
                xDelete(DBConn, xId);
                RTFormDef912s.xDel_ByID6(DBConn, xId);
                if (xId.Substring(0,3) == "191")
                {
                    ResStockFormDefs.xDel_ByID6(DBConn, xId);
                }
                xPopTV(TV);
                TV.Nodes[xId.Substring(0, 3)].Expand();
            }
            catch { }
        }

        /// <summary>
        /// Add handler: the cleaned name must be non-blank and must differ, ignoring case and
        /// surrounding spaces, from every cached name. The first three characters of the selected
        /// node, whether group or child, choose the group. xAddUpdate gets that three-character id
        /// so it generates the next child id, and the new form is cached, inserted and selected in
        /// the rebuilt tree.
        /// </summary>
        static public bool xAdd(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtProc1, TextBox txtProc2, TextBox txtProc3, TextBox txtQty, CheckBox chkAutoCon, TextBox txtRemark,CheckBox ChkTransporter, DataGridView DGV)
        {
            try
            {
                txtName.Text = PTMFunctions.xRemoveUnwantedChar(txtName.Text);
                if (TV.SelectedNode == null) return false;
                if (txtName.Text.Trim()=="") return false;
                if (mLst.Exists(p => p.xName.ToLower().Trim() == txtName.Text.ToLower().Trim()))
                {
                    MessageBox.Show("Duplicate Name");
                    return false;
                }

                string xID3 = TV.SelectedNode.Name.Substring(0,3);
                RTFormDef36 xRTNew = xAddUpdate(xID3, txtName.Text, txtProc1.Text, txtProc2.Text, txtProc3.Text, txtQty.Text, chkAutoCon.Checked, txtRemark.Text,ChkTransporter.Checked, DGV); 
                if (xRTNew==null) return false;
                mLst.Add(xRTNew);
                if (!UpLoadSingle(DBConn,xRTNew.xId6)) return false;

                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xRTNew.xId6];
                TV.SelectedNode.Expand();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Moves the selected child one place up or down among its siblings. Siblings are first
        /// renumbered 0 to n-1 in their current order, then the chosen one trades numbers with its
        /// neighbour: with A=5, B=9, C=12, moving B up gives B=0, A=1, C=2. The objects are the
        /// cached ones, so the cache changes at once, and UpLoadByID3 then rewrites the group. At
        /// either end it returns false with the renumbering already applied to the cache but not
        /// stored.
        /// </summary>
        static public bool xMoveUpDown6(SqlConnection DBConn, TreeView TV,bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level==0) return false;
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                string xID6 = TV.SelectedNode.Name;
                var xRTs = mLst.FindAll(p => p.xId6.Length == 6 && p.xId6.Substring(0, 3) == xID3).OrderBy(p=>p.xSeqNo).ToList();
                if (xRTs.Count < 2) return false;

                for (int i = 0; i < xRTs.Count; i++)
                {
                    xRTs[i].xSeqNo = i;
                }
                // If the selected id is not among the siblings, xInd is -1 and the indexing below
                // throws, so the method returns false.
                var xInd = xRTs.FindIndex(p => p.xId6 == xID6);
                if (MoveUp)
                {
                    if (xInd == 0) return false; 
                    xRTs[xInd].xSeqNo = xInd-1;
                    xRTs[xInd-1].xSeqNo= xInd;
                }
                else
                {
                    if (xInd == xRTs.Count-1) return false;
                    xRTs[xInd].xSeqNo = xInd+1;
                    xRTs[xInd+1].xSeqNo= xInd;
                }
                if (!UpLoadByID3(DBConn,xID3)) return false;
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xID6];
                TV.SelectedNode.Expand();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Applies the same renumber-and-swap as xMoveUpDown6 to the group rows, which are the
        /// level 0 nodes, and stores them through UpLoad3.
        /// </summary>
        static public bool xMoveUpDown3(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 0) return false;
                string xID3 = TV.SelectedNode.Name;
                var xRTs = mLst.FindAll(p => p.xId6.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                if (xRTs.Count < 2) return false;

                for (int i = 0; i < xRTs.Count; i++)
                {
                    xRTs[i].xSeqNo = i;
                }
                var xInd = xRTs.FindIndex(p => p.xId6 == xID3);
                if (MoveUp)
                {
                    if (xInd == 0) return false;
                    xRTs[xInd].xSeqNo = xInd - 1;
                    xRTs[xInd - 1].xSeqNo = xInd;
                }
                else
                {
                    if (xInd == xRTs.Count - 1) return false;
                    xRTs[xInd].xSeqNo = xInd + 1;
                    xRTs[xInd + 1].xSeqNo = xInd;
                }
                if (!UpLoad3(DBConn)) return false;
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID3];
                return true;
            }
            catch { return false; }
        }



        /// <summary>
        /// Assigns display positions to the columns of a new form. Fixed columns get consecutive
        /// numbers in a set order, and dead optional ones among them are skipped; xItemComp follows
        /// xItemID's flag and xTranResID follows xProc3's. The other optional columns are sorted by
        /// their entered numbers; live ones continue the count and dead ones get 99. Example: with
        /// only xProc1 alive among the gated columns, xProc1=2, xResID=3, xResComp=4, xQuantity=5.
        /// Then, if xRate (entered 1) and xRemark1 (entered 3) are the only live optional columns,
        /// they get 6 and 7.
        /// </summary>
        private static void xReorderRTCol(RTFormDef36 xRT)
        {
            try
            {
                // Counting starts at 1 and uses pre-increment, so the first numbered column gets
                // 2.
                int xSeq = 1;
                if (xRT.xProc1.xIsAlive) xRT.xProc1.xSeqNo = ++xSeq;
           
                if (xRT.xItemID.xIsAlive) xRT.xItemID.xSeqNo = ++xSeq;
                if (xRT.xItemID.xIsAlive) xRT.xItemComp.xSeqNo = ++xSeq;

                xRT.xResID.xSeqNo = ++xSeq;
                xRT.xResComp.xSeqNo = ++xSeq;
                xRT.xQuantity.xSeqNo = ++xSeq;

                if (xRT.xProc2.xIsAlive) xRT.xProc2.xSeqNo = ++xSeq;
                if (xRT.xProc3.xIsAlive) xRT.xProc3.xSeqNo = ++xSeq;

                if (xRT.xProc3.xIsAlive) xRT.xTranResID.xSeqNo = ++xSeq;

                if (xRT.xWFID9.xIsAlive) xRT.xWFID9.xSeqNo = ++xSeq;
                if (xRT.xKmStr.xIsAlive) xRT.xKmStr.xSeqNo = ++xSeq;
                if (xRT.xSTID.xIsAlive) xRT.xSTID.xSeqNo = ++xSeq;

                if (xRT.xTransQty.xIsAlive) xRT.xTransQty.xSeqNo = ++xSeq;

                List<RTColumn> xLst = new List<RTColumn>();
                xLst.Add(xRT.xProc11);
                xLst.Add(xRT.xProc12);
                xLst.Add(xRT.xProc13);
                xLst.Add(xRT.xRemark1);
                xLst.Add(xRT.xRemark2);
                xLst.Add(xRT.xBatchNo);
                xLst.Add(xRT.xTime);
                xLst.Add(xRT.xRate);
                xLst.Add(xRT.xVehicleNo);
                xLst.Add(xRT.xODFrom);
                xLst.Add(xRT.xODTo);
                xLst.Add(xRT.xTimeFrom);
                xLst.Add(xRT.xTimeTo);
                xLst.Add(xRT.xInvoiceNo);
                xLst.Add(xRT.xRoyaltyNo);
                xLst.Add(xRT.xChallanNo);
                xLst.Add(xRT.xL);
                xLst.Add(xRT.xB);
                xLst.Add(xRT.xD);
                xLst.Add(xRT.xNo);
                xLst.Add(xRT.xSecQty);
                xLst.Add(xRT.xSrcQty);
                xLst.Add(xRT.xWBExtention);
                xLst.Add(xRT.xGrossWt);
                xLst.Add(xRT.xTareWt);
                xLst.Add(xRT.xTicketNo);
                xLst.Add(xRT.V1);
                xLst.Add(xRT.V2);
                xLst.Add(xRT.V3);
                xLst.Add(xRT.V4);
                xLst.Add(xRT.V5);
                xLst.Add(xRT.V6);
                xLst.Add(xRT.V7);
                xLst.Add(xRT.V8);
                // OrderBy is stable, so columns with equal entered numbers, such as several left
                // at 0, keep the order of this list.
                xLst = xLst.OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xIsAlive)
                    {
                        xLst[i].xSeqNo = ++xSeq; 
                    }
                    else
                    {
                        xLst[i].xSeqNo = 99;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a new form from editor input. A three-character id means a new child in that
        /// group; a six-character id is kept. Processors, transporter, quantity, AutoCon and grid
        /// settings are applied, then the third id character adds fixed columns and xReorderRTCol
        /// numbers them. It returns null if anything throws, including when xGetNewID6 gives an
        /// empty id and the Substring on xRT.xId6 below fails.
        /// </summary>
        static public RTFormDef36 xAddUpdate(string xID3or6, string xName, string xProc1, string xProc2, string xProc3, string xQty, bool AutoCon,string xRemark,bool xTransporter,DataGridView DGV)
        {
            try
            {
                RTFormDef36 xRT = new RTFormDef36();
                string xID6 = xID3or6;
                if (xID3or6.Length == 3)
                {
                    xID6 = xGetNewID6(xID3or6);
                }
                xRT.xId6 = xID6;                
                xRT.xName = xName.Trim();
                xRT.xDefRemark = xRemark.Trim();
                // The sequence number is global, not per group; see xGetNewSeqNo.
                xRT.xSeqNo = xGetNewSeqNo();
                // For group 131 the xProc1 column is left as the constructor created it. The test
                // reads the first three characters of the argument, so three- and six-character
                // input behave alike.
                if (xID3or6.Substring(0,3) == "131")
                {
                    xProc1 = "-";
                }
                else
                {
                    if (xProc1 == "" || xProc1 == "-") xProc1 = "Processor 1";
                    xRT.xProc1 = new RTColumn("00" + xProc1.Trim(), "xProc1");
                }
                // Only these groups get a second processor column, named Processor 2 when the
                // input is blank or '-'; other groups get an empty column.
                if ((new List<string> { "102","112","113", "122","123","131", "142" }.Contains(xRT.xId6.Substring(0, 3))))
                {
                    if (xProc2.Trim() == "" || xProc2.Trim() == "-") xProc2 = "Processor 2";
                    xRT.xProc2 = new RTColumn("00" + xProc2, "xProc2");
                }
                else
                {
                    xRT.xProc2 = new RTColumn();
                }                              
                // With a transporter, the xProc3 and xTranResID columns are created and the
                // processor name defaults to Transporter; without one, both are empty columns.
                if (xTransporter)
                {

                    xRT.xProc3.xName = "Transporter";
                    if (xProc3.Trim() == "" || xProc3.Trim() == "-") xProc3 = "Transporter";
                    xRT.xProc3 = new RTColumn("00" + xProc3.Trim(), "xProc3");
                    xRT.xTranResID = new RTColumn("00TranRes","xTranResID");
                }
                else
                {
                    xRT.xProc3 = new RTColumn();
                    xRT.xTranResID = new RTColumn();
                }



                xRT.xResID = new RTColumn("00Resource", "xRes");
                xRT.xResComp = new RTColumn("00ResComp", "xResComp");                
                if (xQty.Trim() == "" || xQty.Trim() == "-") xQty = "Qty";
                xRT.xQuantity = new RTColumn("00" + xQty, "xQty");
                // AutoCon is honoured only for groups listed in the comma-separated
                // RTCalc.mStrProdForms; for other groups the checkbox is ignored.
                if (!RTCalc.mStrProdForms.Split(',').ToList().Contains(xID6.Substring(0, 3)))
                {
                    AutoCon = false;
                }
                if (AutoCon)
                {
                    xRT.xAutoCon.xName = "AutoCon";
                }
      
                // Grid rows set optional column names and their entered order through xSetParam,
                // whose return value is not used.
                for (int i = 0; i < DGV.Rows.Count; i++)
                {
                    xSetParam(xRT, DGV.Rows[i]);
                }

                // This runs after the grid, so a TransQty row ticked in the grid is discarded when
                // there is no transporter.
                if (!xTransporter)
                {
                    xRT.xTransQty.xIsAlive = false; xRT.xTransQty = new RTColumn();
                }

                // The character at index 2 of the id picks extra fixed columns. 4 adds xWFID9,
                // xItemID, xItemComp and xKmStr; 5 adds the same first three with xSTID instead of
                // xKmStr; 6 adds only the first three. For id 105101 the character is 5.
                string x4th = xID6.Substring(2, 1);                
                if (x4th == "4")
                {
                    xRT.xWFID9 = new RTColumn("00WorkFront", "xWF");
                    xRT.xItemID = new RTColumn("00Item", "xItem");
                    xRT.xItemComp = new RTColumn("00ItemComp", "xItemComp");
                    xRT.xKmStr = new RTColumn("00CH", "xCH");
                }
                else if (x4th == "5")
                {
                    xRT.xWFID9 = new RTColumn("00WorkFront", "xWF");
                    xRT.xItemID = new RTColumn("00Item", "xItem");
                    xRT.xItemComp = new RTColumn("00ItemComp", "xItemComp");
                    xRT.xSTID = new RTColumn("00Structure", "xST");
                }
                else if (x4th == "6")
                {
                    xRT.xWFID9 = new RTColumn("00WorkFront", "xWF");
                    xRT.xItemID = new RTColumn("00Item", "xItem");
                    xRT.xItemComp = new RTColumn("00ItemComp", "xItemComp");
                }
                xReorderRTCol(xRT);
                return xRT;
            }
            catch { return null; }
        }
        
        /// <summary>
        /// Replaces the cache with the given list, holding the same form objects rather than
        /// copies. When a connection is given, UpLoad then rewrites the whole table and its result
        /// is discarded.
        /// </summary>
        static public void AddRange(List<RTFormDef36> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoad(DBConn);
            }
            catch { }
        }
   
        /// <summary>
        /// Adds each built-in group the cache lacks, with xSeqNo equal to its id number, then drops
        /// groups and children starting with 181 or 191. The table is rewritten in full only when
        /// the count has grown overall, so removing as many forms as were added triggers no upload.
        /// Groups 107-109, 117-119 and 127-129 reuse the remark set just before them, because
        /// xRemark is not reassigned for them.
        /// </summary>
        static public void CheckDefault(SqlConnection DBConn)
        {
            try
            {
                string xRemark = "Received From Supplier And Consumed By Plant";
                int xInitCount = mLst.Count;
                if (!mLst.Exists(p => p.xId6 == "101")) mLst.Add(new RTFormDef36("101", "Supply_Transfer", 101, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "102")) mLst.Add(new RTFormDef36("102", "Supply_Consumption", 102, new RTColumn(), new RTColumn(), xRemark));
                xRemark = "Received From Supplier And Issued To Site/OH";
                if (!mLst.Exists(p => p.xId6 == "104")) mLst.Add(new RTFormDef36("104", "Supply_Issued_Road", 104, new RTColumn(), new RTColumn(), xRemark));
                if (!mLst.Exists(p => p.xId6 == "105")) mLst.Add(new RTFormDef36("105", "Supply_Issued_STR", 105, new RTColumn(), new RTColumn(), xRemark));
                if (!mLst.Exists(p => p.xId6 == "106")) mLst.Add(new RTFormDef36("106", "Supply_Issued_IDC", 106, new RTColumn(), new RTColumn(), xRemark));

                if (!mLst.Exists(p => p.xId6 == "107")) mLst.Add(new RTFormDef36("107", "Supply_Site_DPR_Road", 107, new RTColumn(), new RTColumn(), xRemark));
                if (!mLst.Exists(p => p.xId6 == "108")) mLst.Add(new RTFormDef36("108", "Supply_Site_DPR_STR", 108, new RTColumn(), new RTColumn(), xRemark));
                if (!mLst.Exists(p => p.xId6 == "109")) mLst.Add(new RTFormDef36("109", "Supply_Site_DPR_IDC", 109, new RTColumn(), new RTColumn(), xRemark));

                if (!mLst.Exists(p => p.xId6 == "112"))
                {
                    xRemark = "Simple Transfer Between Two Processors";
                    mLst.Add(new RTFormDef36("112", "Transfer", 112, new RTColumn(), new RTColumn(),xRemark));
                }
                if (!mLst.Exists(p => p.xId6 == "113")) mLst.Add(new RTFormDef36("113", "Transfer_Consumption", 113, new RTColumn(), new RTColumn(), "Transfer And Consumption By Plant"));
                xRemark = "Transfer And Issued To Site/OH";
                if (!mLst.Exists(p => p.xId6 == "114")) mLst.Add(new RTFormDef36("114", "Transfer_Issued_Road", 114, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "115")) mLst.Add(new RTFormDef36("115", "Transfer_Issued_STR", 115, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "116")) mLst.Add(new RTFormDef36("116", "Transfer_Issued_IDC", 116, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "117")) mLst.Add(new RTFormDef36("117", "Transfer_Site_DPR_Road", 117, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "118")) mLst.Add(new RTFormDef36("118", "Transfer_Site_DPR_STR", 118, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "119")) mLst.Add(new RTFormDef36("119", "Transfer_Site_DPR_IDC", 119, new RTColumn(), new RTColumn(),xRemark));
               
                if (!mLst.Exists(p => p.xId6 == "121")) {
                    xRemark = "Simple Production";
                    mLst.Add(new RTFormDef36("121", "Production", 121, new RTColumn(), new RTColumn(), xRemark));
                }
                if (!mLst.Exists(p => p.xId6 == "122")) {
                    xRemark = "Plant Production And Transfer";
                    mLst.Add(new RTFormDef36("122", "Production_Transfer", 122, new RTColumn(), new RTColumn(), xRemark));
                }

                if (!mLst.Exists(p => p.xId6 == "123")) {
                    xRemark = "Plant Production And Consumption";
                    mLst.Add(new RTFormDef36("123", "Production_Consumption", 123, new RTColumn(), new RTColumn(),xRemark));
                }
                xRemark = "Plant Production And Issued To Site/OH";
                if (!mLst.Exists(p => p.xId6 == "124")) mLst.Add(new RTFormDef36("124", "Production_Issue_Road", 124, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "125")) mLst.Add(new RTFormDef36("125", "Production_Issue_STR", 125, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "126")) mLst.Add(new RTFormDef36("126", "Production_Issue_IDC", 126, new RTColumn(), new RTColumn(),xRemark));

                if (!mLst.Exists(p => p.xId6 == "127")) mLst.Add(new RTFormDef36("127", "Production_Site_DPR_Road", 127, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "128")) mLst.Add(new RTFormDef36("128", "Production_Site_DPR_STR", 128, new RTColumn(), new RTColumn(),xRemark));
                if (!mLst.Exists(p => p.xId6 == "129")) mLst.Add(new RTFormDef36("129", "Production_Site_DPR_IDC", 129, new RTColumn(), new RTColumn(),xRemark));
                    
                if (!mLst.Exists(p => p.xId6 == "131")) {
                    xRemark = "Simple Consumption";
                    mLst.Add(new RTFormDef36("131", "Consumption", 131, new RTColumn(), new RTColumn(), xRemark));
                }
                if (!mLst.Exists(p => p.xId6 == "142")) {
                    xRemark = "Simple Supply Between Two Processorcessor";
                    mLst.Add(new RTFormDef36("142", "Supply", 142, new RTColumn(), new RTColumn(),xRemark));
                }
                mLst.RemoveAll(p => p.xId6.Substring(0,3) == "181" || p.xId6.Substring(0,3) == "191");// RM33s+Stock are disabled.
                
                if (mLst.Count>xInitCount) UpLoad(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Applies one grid row to the form; a row whose cell 0 is false or null changes nothing.
        /// Cell 1 is the key, cell 2 the display name (replaced by the key when blank or '-'), and
        /// cell 3 an optional order number. Unknown keys are ignored and still return true, while a
        /// null key or name cell throws and returns false.
        /// </summary>
        private static bool xSetParam(RTFormDef36 xRT, DataGridViewRow xRow)
        {
            try
            {
                if (!Convert.ToBoolean(xRow.Cells[0].Value)) return true;

                string xVariable = xRow.Cells[1].Value.ToString();
                string xName = (xRow.Cells[2].Value.ToString()).Trim();
                string xSeqNo = "";
                if (xRow.Cells[3].Value != null)
                {
                    xSeqNo = (xRow.Cells[3].Value.ToString()).Trim();
                }
                if (xName == "-" || xName == "")
                {
                    xName = xVariable;
                }
                if (xVariable == "TransQty")
                {
                    xRT.xTransQty.xName = xName;
                    // int.TryParse sets the field to 0 when cell 3 is empty or not a whole number,
                    // replacing any earlier value. Every branch below does the same.
                    int.TryParse(xSeqNo, out xRT.xTransQty.xSeqNo);
                }
                else if (xVariable == "Proc11")
                {
                    xRT.xProc11.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xProc11.xSeqNo);
                }
                else if (xVariable == "Proc12")
                {
                    xRT.xProc12.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xProc12.xSeqNo);
                }
                else if (xVariable == "Proc13")
                {
                    xRT.xProc13.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xProc13.xSeqNo);
                }
                
                else if (xVariable == "Rate")
                {
                    xRT.xRate.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xRate.xSeqNo);
                }
                else if (xVariable == "WB")
                {
                    xRT.xWBExtention.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xWBExtention.xSeqNo);
                }
                else if (xVariable == "VehicleNo")
                {
                    xRT.xVehicleNo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xVehicleNo.xSeqNo);
                }
                else if (xVariable == "SecQty")
                {
                    xRT.xSecQty.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xSecQty.xSeqNo);
                }
                else if (xVariable == "SourceQty")
                {
                    xRT.xSrcQty.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xSrcQty.xSeqNo);
                }
                else if (xVariable == "GrossWt")
                {
                    xRT.xGrossWt.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xGrossWt.xSeqNo);
                }
                else if (xVariable == "TareWt")
                {
                    xRT.xTareWt.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xTareWt.xSeqNo);
                }
                else if (xVariable == "ODFrom")
                {
                    xRT.xODFrom.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xODFrom.xSeqNo);
                }
                else if (xVariable == "ODTo")
                {
                    xRT.xODTo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xODTo.xSeqNo);
                }
                else if (xVariable == "TimeFrom")
                {
                    xRT.xTimeFrom.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xTimeFrom.xSeqNo);
                }
                else if (xVariable == "TimeTo")
                {
                    xRT.xTimeTo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xTimeTo.xSeqNo);
                }
                else if (xVariable == "BatchNo")
                {
                    xRT.xBatchNo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xBatchNo.xSeqNo);
                }
                else if (xVariable == "Time")
                {
                    xRT.xTime.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xTime.xSeqNo);
                }
                else if (xVariable == "InvoiceNo")
                {
                    xRT.xInvoiceNo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xInvoiceNo.xSeqNo);
                }
                else if (xVariable == "RoyaltyNo")
                {
                    xRT.xRoyaltyNo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xRoyaltyNo.xSeqNo);
                }
                else if (xVariable == "ChallanNo")
                {
                    xRT.xChallanNo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xChallanNo.xSeqNo);
                }
                else if (xVariable == "TicketNo")
                {
                    xRT.xTicketNo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xTicketNo.xSeqNo);
                }
                else if (xVariable == "L")
                {
                    xRT.xL.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xL.xSeqNo);
                }
                else if (xVariable == "B")
                {
                    xRT.xB.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xB.xSeqNo);
                }
                else if (xVariable == "D")
                {
                    xRT.xD.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xD.xSeqNo);
                }
                else if (xVariable == "Trips")
                {
                    xRT.xNo.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xNo.xSeqNo);
                }
                else if (xVariable == "Remark1")
                {
                    xRT.xRemark1.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xRemark1.xSeqNo);
                }
                else if (xVariable == "Remark2")
                {
                    xRT.xRemark2.xName = xName;
                    int.TryParse(xSeqNo, out xRT.xRemark2.xSeqNo);
                }
                else if (xVariable == "V1")
                {
                    xRT.V1.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V1.xSeqNo);
                }
                else if (xVariable == "V2")
                {
                    xRT.V2.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V2.xSeqNo);
                }
                else if (xVariable == "V3")
                {
                    xRT.V3.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V3.xSeqNo);
                }
                else if (xVariable == "V4")
                {
                    xRT.V4.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V4.xSeqNo);
                }
                else if (xVariable == "V5")
                {
                    xRT.V5.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V5.xSeqNo);
                }
                else if (xVariable == "V6")
                {
                    xRT.V6.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V6.xSeqNo);
                }
                else if (xVariable == "V7")
                {
                    xRT.V7.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V7.xSeqNo);
                }
                else if (xVariable == "V8")
                {
                    xRT.V8.xName = xName;
                    int.TryParse(xSeqNo, out xRT.V8.xSeqNo);
                }
                return true;
            }
            catch { return false; }
        }
      
        /// <summary>
        /// Rebuilds the sheet as a report of orphan children: it clears the sheet, writes headings,
        /// and reloads the cache from the table. It then lists six-character forms whose group id
        /// is not among the cached groups, removes them from the cache, and rewrites the whole
        /// table. Forms starting with 181 or 191, which CheckDefault drops during the reload, leave
        /// the table through that final upload without being listed.
        /// </summary>
        static public void xDelGarbage(Worksheet xWS,SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                // The heading range spans eight cells, columns 0 to 7, of which seven are filled;
                // PopInValidResTraForm writes rows of the same width below.
                var xHeadingRange = xWS.Range.FromLTRB(0, 0, 7, 0);
                xHeadingRange[0].Value = "Id";
                xHeadingRange[1].Value = "Name";
                xHeadingRange[2].Value = "FileName";
                xHeadingRange[3].Value = "SeqNo";
                xHeadingRange[4].Value = "Transporter";
                xHeadingRange[5].Value = "WB";
                xHeadingRange[6].Value = "Remark";
                DownLoad(dbConn);
                List<string> xLst3 = xGetList3().Select(p => p.xId6).ToList();
                // An orphan is a six-character id whose first three characters match no cached
                // group row.
                List<RTFormDef36> xLst4 = mLst.FindAll(p => p.xId6.Length == 6 && !xLst3.Contains(p.xId6.Substring(0, 3)));
                PopInValidResTraForm(xWS, xLst4, "Invalid ResTran");
                mLst.RemoveAll(p => p.xId6.Length == 6 && !xLst3.Contains(p.xId6.Substring(0, 3)));
                UpLoad(dbConn); 
            }
            catch { }
        }

        /// <summary>
        /// Performs no work and returns true.
        /// </summary>
        static public bool DeleteDependencyAll(SqlConnection DBConn)
        {
            try
            {
                return true;
            }
            catch { return false; }
        }
     
        /// <summary>
        /// Fills the tree with the groups whose third id character is in xLst, each with its
        /// children as child nodes, both in xSeqNo order. Node keys are ids and texts read id:name,
        /// for example 102:Supply_Consumption. Groups left without children are removed, so only
        /// groups with at least one child show.
        /// </summary>
        static public void xPopTV(TreeView TV, List<string> xLst)
        {
            try
            {
                TV.Nodes.Clear();
                var xLst3 = mLst.FindAll(p => p.xId6.Length == 3 && xLst.Contains(p.xId6.Substring(2, 1))).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTN3 = TV.Nodes.Add(xLst3[i].xId6, xLst3[i].xId6 + ":" + xLst3[i].xName);

                    var xLst6 = mLst.FindAll(p => p.xId6.Length == 6 && p.xId6.Substring(0, 3) == xLst3[i].xId6).OrderBy(p => p.xSeqNo).ToList();

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xTN3.Nodes.Add(xLst6[j].xId6, xLst6[j].xId6 + ":" + xLst6[j].xName);
                    }
                    if (xTN3.Nodes.Count == 0) TV.Nodes.Remove(xTN3);
                }

            }
            catch { }
        }        
        
        /// <summary>
        /// Fills the tree with the cached groups in xSeqNo order and their children under them,
        /// keyed by id with id:name texts. The handlers above rely on these keys to reselect nodes,
        /// and childless groups are kept unless xRemoveChildLess is true.
        /// </summary>
        static public void xPopTV(TreeView TV, bool xRemoveChildLess=false)
        {
            try
            {
                TV.Nodes.Clear();
                var xLst3 = mLst.FindAll(p => p.xId6.Length == 3).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTN3 = TV.Nodes.Add(xLst3[i].xId6, xLst3[i].xId6+":"+ xLst3[i].xName);
                    var xLst6 = mLst.FindAll(p => p.xId6.Length == 6 && p.xId6.Substring(0, 3) == xLst3[i].xId6).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xTN3.Nodes.Add(xLst6[j].xId6, xLst6[j].xId6 + ":" +xLst6[j].xName);
                    }
                    if (xRemoveChildLess && xTN3.Nodes.Count == 0) TV.Nodes.Remove(xTN3);
                }
            }
            catch { }
        }

        /// <summary>
        /// Variant that keeps groups in cache order rather than by xSeqNo, shows group texts as
        /// name:id and child texts as the name alone, and keeps childless groups.
        /// </summary>
        static public void xPopTV1(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                var xLst3 = mLst.FindAll(p => p.xId6.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTN3 = TV.Nodes.Add(xLst3[i].xId6, xLst3[i].xName + ":" + xLst3[i].xId6);
                    var xLst6 = mLst.FindAll(p => p.xId6.Length == 6 && p.xId6.Substring(0,3)== xLst3[i].xId6).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xTN3.Nodes.Add(xLst6[j].xId6, xLst6[j].xName);
                    }
                }
            }
            catch { }
        }
     
        /// <summary>
        /// Fills a flat tree with one group's children, keyed by id and showing only names.
        /// </summary>
        static public void xPopTV6(TreeView TV,string xID3)
        {
            try
            {
                TV.Nodes.Clear();
                var xLst6 = mLst.FindAll(p => p.xId6.Length == 6 && p.xId6.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < xLst6.Count; j++)
                {
                    TV.Nodes.Add(xLst6[j].xId6, xLst6[j].xName);
                }
            }
            catch { }
        }


        /// <summary>
        /// Puts the default description of a group into the text box, matching the remarks
        /// CheckDefault gives those groups. For other ids the box is left unchanged.
        /// </summary>
        static public void xPopRemark(string xID3,TextBox txtRemark)
        {
            try
            {
                if (xID3 == "102")
                {
                    txtRemark.Text = "Received From Supplier And Consumed By Plant";
                }
                else if (xID3 == "104" || xID3 == "105" || xID3 == "106")
                {
                    txtRemark.Text = "Received From Supplier And Issued To Site/OH";
                }
                else if (xID3 == "112")
                {
                    txtRemark.Text = "Simple Transfer Between Two Processors";
                }
                else if (xID3 == "113")
                {
                    txtRemark.Text = "Transfer And Consumption By Plant";
                }
                else if (xID3 == "114" || xID3 == "115" || xID3 == "116")
                {
                    txtRemark.Text = "Transfer And Issued To Site/OH";
                }
                else if (xID3 == "121")
                {
                    txtRemark.Text = "Simple Production";
                }
                else if (xID3 == "122")
                {
                    txtRemark.Text = "Plant Production And Transfer";
                }
                else if (xID3 == "123")
                {
                    txtRemark.Text = "Plant Production And Consumption";
                }
                else if (xID3 == "124" || xID3 == "125" || xID3 == "126")
                {
                    txtRemark.Text = "Plant Production And Issued To Site/OH";
                }
                else if (xID3 == "131")
                {
                    txtRemark.Text = "Simple Consumption";
                }
                else if (xID3 == "142")
                {
                    txtRemark.Text = "Simple Supply Between Two Processorcessor";
                }
           }
            catch { }
        }

        /// <summary>
        /// Appends one row per form below the sheet's used range. Column 2 is left blank, and the
        /// given remark goes in column 6.
        /// </summary>
        private static void PopInValidResTraForm(Worksheet xWS, List<RTFormDef36> xLst, string xRemark)
        {
            try
            {
                // BottomRowIndex is zero-based, so adding one gives the first row below the
                // headings or earlier rows.
                int xInitRow = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    var xValueRange = xWS.Range.FromLTRB(0, xInitRow + i, 7, xInitRow + i);
                    xValueRange[0].Value = xLst[i].xId6;
                    xValueRange[1].Value = xLst[i].xName;
                    xValueRange[3].Value = xLst[i].xSeqNo;
                    xValueRange[4].Value = xLst[i].xProc3.xName;
                    xValueRange[5].Value = xLst[i].xWBExtention.xName;
                    xValueRange[6].Value = xRemark;
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the combo with the names of children in tree order (groups by xSeqNo, then
        /// children by xSeqNo), leaving out orphans as xGetList6 does.
        /// </summary>
        static public void xPopCmb(ComboBox Cmb)
        {
            try
            {
                Cmb.Items.Clear();
                var xLst = xGetList6(); 
                for (int i = 0; i < xLst.Count; i++)
                {
                    Cmb.Items.Add(xLst[i].xName);
                }
            }
            catch { }
        }
       
        /// <summary>
        /// Lists, as key/value pairs of group id and group name, the groups that have at least one
        /// child and whose third id digit is below 4; the selected item's Key gives the group id. A
        /// non-digit third character makes Convert throw before anything is added, which leaves the
        /// combo empty.
        /// </summary>
        static public void xPopCmbList3_123(ComboBox xCmb)
        {
            try
            {
                xCmb.DisplayMember = "Value"; xCmb.ValueMember = "Key"; xCmb.Items.Clear(); xCmb.Text = "";
                List<string> xLst3 = xGetList6().FindAll(p => Convert.ToInt32(p.xId6.Substring(2, 1)) < 4).Select(p => p.xId6.Substring(0, 3)).Distinct().ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    xCmb.Items.Add(new KeyValuePair<string, string>(xLst3[i], xGetNameFromID(xLst3[i])));
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Same as xPopCmbList3_123, but for groups whose third digit is 4 or higher.
        /// </summary>
        static public void xPopCmbList3_456(ComboBox xCmb)
        {
            try
            {
                xCmb.DisplayMember = "Value"; xCmb.ValueMember = "Key"; xCmb.Items.Clear(); xCmb.Text = "";
                List<string> xLst3 = xGetList6().FindAll(p => Convert.ToInt32(p.xId6.Substring(2, 1)) >= 4).Select(p => p.xId6.Substring(0, 3)).Distinct().ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    xCmb.Items.Add(new KeyValuePair<string, string>(xLst3[i], xGetNameFromID(xLst3[i])));
                }
            }
            catch { }
        }
      
        /// <summary>
        /// Same pairs for each group that has at least one child, with no digit filter.
        /// </summary>
        static public void xPopCmbList3(ComboBox xCmb)
        {
            try
            {
                xCmb.DisplayMember = "Value"; xCmb.ValueMember = "Key"; xCmb.Items.Clear(); xCmb.Text = "";
                List<string> xLst3 = xGetList6().Select(p => p.xId6.Substring(0, 3)).Distinct().ToList();
                
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xCmb.Items.Add(new KeyValuePair<string, string>(xLst3[i], xGetNameFromID(xLst3[i])));
                }
            }
            catch { }
        }

        /// <summary>
        /// Lists one group's children as id/name pairs in xSeqNo order.
        /// </summary>
        static public void xPopCmbList6(ComboBox xCmb, string xID3)
        {
            try
            {
                xCmb.DisplayMember = "Value"; xCmb.ValueMember = "Key"; xCmb.Items.Clear(); xCmb.Text = "";
                var xLst1 = xGetList6(xID3).ToList();

                for (int i = 0; i < xLst1.Count; i++)
                {
                    xCmb.Items.Add(new KeyValuePair<string, string>(xLst1[i].xId6, xLst1[i].xName));
                }
            }
            catch { }
        }

   
        

        /// <summary>
        /// Builds a tree of the child forms compatible with xID6From, for picking a target. The
        /// tree starts from xPopTV with childless groups removed. Nodes are dropped when they are
        /// the source itself or fail the rules below, and each kept node gets sub-nodes from
        /// RTFormDef912s.xPopTVNode. Groups emptied by the filtering are removed too.
        /// </summary>
        static public void xPopTVForSplit(string xID6From,TreeView TVTo)
        {
            try
            {
                List<string> xLst = new List<string> { "7", "8", "9" };
                RTFormDef36 xRTFrom = xGetByID(xID6From);
                xPopTV(TVTo, true);
                for (int i = 0; i < TVTo.Nodes.Count; i++)
                {
                    TreeNode xNodeTo3 = TVTo.Nodes[i];
                    for (int j = 0; j < xNodeTo3.Nodes.Count; j++)
                    {
                        TreeNode xNodeTo6 = xNodeTo3.Nodes[j];
                        RTFormDef36 xRTTo = xGetByID(xNodeTo6.Name);
                        bool xRemove = false;
                        if (xRTFrom.xId6 == xRTTo.xId6) xRemove = true;
                        // Third id characters 7, 8 and 9 form a separate class. A form in that
                        // class matches only another form in it with the same xSTID state, and
                        // never a form outside it.
                        if (xLst.Contains(xRTFrom.xId6.Substring(2, 1)) || xLst.Contains(xRTTo.xId6.Substring(2, 1)))
                        {
                            if (xLst.Contains(xRTFrom.xId6.Substring(2, 1)) && xLst.Contains(xRTTo.xId6.Substring(2, 1)))
                            {
                                if (xRTFrom.xSTID.xIsAlive != xRTTo.xSTID.xIsAlive) xRemove = true;
                            }
                            else
                            {
                                xRemove = true;
                            }
                        }
                        else
                        {
                            // Outside that class, the two forms must agree on whether xProc1,
                            // xProc2, xProc3, xItemID and xSTID are alive; a single difference
                            // removes the node.
                            if (xRTFrom.xProc1.xIsAlive != xRTTo.xProc1.xIsAlive) xRemove = true;
                            if (xRTFrom.xProc2.xIsAlive != xRTTo.xProc2.xIsAlive) xRemove = true;
                            if (xRTFrom.xProc3.xIsAlive != xRTTo.xProc3.xIsAlive) xRemove = true;
                            if (xRTFrom.xItemID.xIsAlive != xRTTo.xItemID.xIsAlive) xRemove = true;
                            if (xRTFrom.xSTID.xIsAlive != xRTTo.xSTID.xIsAlive) xRemove = true;
                        }
                        if (xRemove)
                        {
                            // The index steps back after RemoveAt so the node that moves into this
                            // slot is still checked. Groups get the same treatment below.
                            xNodeTo3.Nodes.RemoveAt(j);
                            j--;
                        }
                        else
                        {
                            RTFormDef912s.xPopTVNode(xNodeTo6, "Gen");
                        }
                    }
                    if (xNodeTo3.Nodes.Count == 0) { TVTo.Nodes.RemoveAt(i); i--; }
                }
            }
            catch { }
        }
    
        /// <summary>
        /// Exports child forms, not groups, to a CSV in GVar.Path.DataFile named with the current
        /// time. It uses the 52-column layout DBUpLoadForFile reads back: 44 columns up to
        /// xAutoCon, then V1 to V8. Values are joined with plain commas and are not quoted. When
        /// xOpenFile is true the file is opened with its associated program, and an error is shown
        /// in a message box and returns false.
        /// </summary>
        static public bool xWrite(bool xOpenFile)
        {
            try
            {
                // The timestamp goes down to the second, so two exports within the same second use
                // the same name and the later one replaces the earlier.
                string xOutputFileName = GVar.Path.DataFile + "501_ResTracking_FormDef_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(xOutputFileName)) File.Delete(xOutputFileName);

                StringBuilder sb = new StringBuilder();
                var xLst = xGetList6();

                // The header has 52 names, several of which differ from the table's column names
                // (xRes, xQty, xWF, xTrips and others). DBUpLoadForFile skips the header and maps
                // fields by position.
                sb.AppendLine("xId,xName,xProc1,xProc2,xProc3,xRes,xResComp,xQty,xWF,xItem,xItemComp,xCH,xST,xTranResID,xTransQty,xProc11,xProc12,xProc13,xRemark, "
                + "xSeqNo,xRate,xWB,xVehicleNo,xSecQty,xSourceQty,xGrossWt,xTareWt,xODFrom,xODTo,xTimeFrom,xTimeTo,xBatchNo,xTime,xInvoiceNo,xRoyaltyNo,xChallanNo,xTicketNo,xL,xB,xD,xTrips,"
                + "xRemark1,xRemark2,xAutoCon,V1,V2,V3,V4,V5,V6,V7,V8");
                for (int i = 0; i < xLst.Count; i++)
                {
                    sb.AppendLine(xLst[i].xId6 + "," + xLst[i].xName + "," + xLst[i].xProc1.xName1 + "," + xLst[i].xProc2.xName1 + "," + xLst[i].xProc3.xName1
                        + "," + xLst[i].xResID.xName1 + "," + xLst[i].xResComp.xName1 + "," + xLst[i].xQuantity.xName1 + "," + xLst[i].xWFID9.xName1
                        + "," + xLst[i].xItemID.xName1 + "," + xLst[i].xItemComp.xName1 + "," + xLst[i].xKmStr.xName1 + "," + xLst[i].xSTID.xName1 + "," + xLst[i].xTranResID.xName1 + "," + xLst[i].xTransQty.xName1
                     + "," + xLst[i].xProc11.xName1 + "," + xLst[i].xProc12.xName1 + "," + xLst[i].xProc13.xName1+ "," + xLst[i].xDefRemark
                    + "," + xLst[i].xSeqNo.ToString()

                    + "," + xLst[i].xRate.xName1 + "," + xLst[i].xWBExtention.xName1
                    + "," + xLst[i].xVehicleNo.xName1
                    + "," + xLst[i].xSecQty.xName1 + "," + xLst[i].xSrcQty.xName1
                    + "," + xLst[i].xGrossWt.xName1 + "," + xLst[i].xTareWt.xName1
                    + "," + xLst[i].xODFrom.xName1 + "," + xLst[i].xODTo.xName1
                    + "," + xLst[i].xTimeFrom.xName1 + "," + xLst[i].xTimeTo.xName1
                    + "," + xLst[i].xBatchNo.xName1
                    + "," + xLst[i].xTime.xName1 + "," + xLst[i].xInvoiceNo.xName1 + "," + xLst[i].xRoyaltyNo.xName1
                    + "," + xLst[i].xChallanNo.xName1 + "," + xLst[i].xTicketNo.xName1
                    + "," + xLst[i].xL.xName1 + "," + xLst[i].xB.xName1 + "," + xLst[i].xD.xName1
                    + "," + xLst[i].xNo.xName1
                    + "," + xLst[i].xRemark1.xName1 + "," + xLst[i].xRemark2.xName1
                    + "," + xLst[i].xAutoCon.xName1
                    + "," + xLst[i].V1.xName + "," + xLst[i].V2.xName + "," + xLst[i].V3.xName + "," + xLst[i].V4.xName
                    + "," + xLst[i].V5.xName + "," + xLst[i].V6.xName + "," + xLst[i].V7.xName + "," + xLst[i].V8.xName
                    );
                }
                StreamWriter OutPut = new StreamWriter(xOutputFileName);
                OutPut.Write(sb);
                OutPut.Close();
                if (xOpenFile) Process.Start(new ProcessStartInfo(xOutputFileName) { UseShellExecute = true });
                return true;
            }
            catch (Exception e) { MessageBox.Show(e.Message); return false; }
        }

        /// <summary>
        /// Reads a CSV written by xWrite back in. The header line is skipped, cached children are
        /// dropped, the table's children are replaced through DBUpLoadForFile, and DownLoad reloads
        /// the cache. It returns true whenever no exception occurs, even if DBUpLoadForFile reports
        /// a failed line.
        /// </summary>
        static public bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try 
            {
                System.IO.StreamReader OutFile = new System.IO.StreamReader(xFileName);
                string line = OutFile.ReadLine();
                List<string> xxLst = new List<string>();
                // Only children are removed from the cache, matching the delete in
                // DBUpLoadForFile, so groups stay both cached and in the table.
                mLst.RemoveAll(p => p.xId6.Length > 3);
                do
                {
                    line = OutFile.ReadLine();
                    if (line != null)
                    {
                        xxLst.Add(line);
                    };
                }
                while (line != null);

                DBUpLoadForFile(DBConn, xxLst);
                DownLoad(DBConn);
                return true;
            }
            catch
            {
                return false; 
            }       
        }


    }
}
