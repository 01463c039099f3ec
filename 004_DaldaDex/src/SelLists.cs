/*
 * Keeps one process-wide selection list of type, ID and sequence number in the static mLst and
 * mirrors it to the PTM_PrjSelList table. DownLoad refills the list from the table; AddRange and
 * UpLoad rewrite the whole table from the list, while xAdd appends one entry and, given a
 * connection, replaces just that type and ID in the table. ActualDBUpLoad is the shared writer,
 * and xCheckDefaultSelection seeds Phase, WF and Item entries when a type has none.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data;
using System.Data.SqlClient; 
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraSpreadsheet;
using DevExpress.Printing;
using DevExpress.XtraPrinting;
using DevExpress.Spreadsheet;
using System.Net.Mail;
using DevExpress.XtraGantt.Services;
using DevExpress.XtraGantt.Commands;
using DevExpress.XtraScheduler.Commands;
using DevExpress.Xpo.DB;
using DevExpress.XtraSpreadsheet.Commands;

using PTM_DLL;
using CQDataAccess;
using CQBClasses;
using CQDataAccess.Gantt;

namespace DaldaDex
{
    public class SelLists
    {   
        /// <summary>
        /// Duplicate checks in xAdd and numbering in xGetNewSeqNo see only what DownLoad or earlier
        /// calls have put here.
        /// </summary>
        private static List<SelList> mLst = new List<SelList>();

        /// <summary>
        /// Sends rows in batches of 100, one INSERT per batch with five parameters per row, 500 per
        /// command. With 250 items, passes 0, 1 and 2 cover indexes 0-99, 100-199 and 200-299, the
        /// last inserting only 200-249; sInd ends at 299 and the loop stops. With exactly 200 items
        /// a third pass adds nothing and sends no command, and an empty list sends nothing yet
        /// returns true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<SelList> xLst)
        {
            try
            {
                Int32 sInd, xLp;

                sInd = 0; xLp = 0;
                // Computed once, so every row from one call carries the same stamp across all
                // batches.
                string tStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool valueInsert = false;

                    StringBuilder sb = new StringBuilder();
                    SqlCommand cmdIns = new SqlCommand();

                    for (int ix = 0; ix < 100; ix++)
                    {
                        sInd = xLp * 100 + ix;
                        if (sInd < xLst.Count)
                        {
                            var val = xLst[sInd];
                            // Each row starts with a comma, and Substring(1) below drops the first
                            // one to form a valid VALUES list; parameter names restart at @t0 in
                            // each batch's new command.
                            sb.Append($",(@t{ix},@i{ix},@s{ix},@u{ix},@d{ix})");
                            cmdIns.Parameters.AddWithValue($"@t{ix}", val.xType ?? "");
                            cmdIns.Parameters.AddWithValue($"@i{ix}", val.xID ?? "");
                            cmdIns.Parameters.AddWithValue($"@s{ix}", val.xSeqNo.ToString());
                            cmdIns.Parameters.AddWithValue($"@u{ix}", Convert.ToString(GVar.ConnString.UserID) ?? "");
                            cmdIns.Parameters.AddWithValue($"@d{ix}", tStamp);
                            valueInsert = true;
                        }
                    }
                    xLp++;

                    if (valueInsert)
                    {
                        cmdIns.CommandText = "INSERT INTO dbo.PTM_PrjSelList (xType,xID,xSeqNo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        cmdIns.Connection = DBConn;
                        // A failing batch stops the upload, later batches are not sent, and the
                        // method returns false.
                        try { cmdIns.ExecuteNonQuery(); } catch { return false; }
                    }  

                } while (sInd < xLst.Count);

                return true;
            }
            catch
            {
            }

            return false;
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Removes every row in the table, whatever its xUserId, and skips the insert when
                // this delete reports failure.
                if (!CQSQL.ExeNonQuery( DBConn, "DELETE FROM dbo.PTM_PrjSelList", false)) { return; }

                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
            }
        }

        public static void UpLoadSingle(SqlConnection DBConn, SelList xNew)
        {
            try
            {
                // Deleting the matching type and ID first keeps a single row for that pair.
                SqlCommand cmdDel = new SqlCommand("DELETE FROM dbo.PTM_PrjSelList WHERE xType = @xType AND xID = @xID", DBConn);
                cmdDel.Parameters.AddWithValue("@xType", xNew.xType ?? "");
                cmdDel.Parameters.AddWithValue("@xID", xNew.xID ?? "");
                cmdDel.ExecuteNonQuery();

                ActualDBUpLoad(DBConn, new List<SelList> { xNew });
            }
            catch
            {
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Cleared before reading, so if the query fails part way the list keeps only the
                // rows read so far.
                mLst.Clear();

                SqlCommand cmdB = new SqlCommand("SELECT * FROM dbo.PTM_PrjSelList", DBConn);
                cmdB.CommandType = CommandType.Text;

                using (SqlDataReader readerB = cmdB.ExecuteReader())
                {
                    while (readerB.Read())
                    {
                        SelList tList = new SelList();
                        tList.xType = readerB["xType"].ToString().Trim();
                        tList.xID = readerB["xID"].ToString().Trim();
                        tList.xSeqNo = Convert.ToInt32(readerB["xSeqNo"].ToString());
                        mLst.Add(tList);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the in-memory list wholesale and rewrites the table from it.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<SelList> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            UpLoad(DBConn);
        }

        public static void xAdd(SqlConnection DBConn, string xType, string xID)
        {   
            try
            {
                SelList tList = new SelList();

                // A pair already present leaves both the list and the table unchanged.
                if (mLst.Find(p => p.xType == xType && p.xID == xID) != null) 
                { 
                    return;
                }
                                
                tList.xType = xType;
                tList.xID = xID;
                tList.xSeqNo = xGetNewSeqNo();
                mLst.Add(tList);
                // With a null connection the entry lives in memory only, until a later UpLoad
                // writes it.
                if( DBConn != null)
                {
                    UpLoadSingle(DBConn, tList);
                }
              

            }
            catch
            {
            }
        }
        
        private static void xAddViewRecords( SqlConnection DBConn)
        {
            List<Phase> xPhs = Phases.xGetList6();
            if (xPhs.Count == 0) { return; }

            xAdd( DBConn, "Phase", xPhs[0].xID);
        }

        private static void xAddWFLinRecords(SqlConnection DBConn)
        {
            // IDs starting with 1 feed this pick and those starting with 2 the next one, each
            // taking the first match in xGet9All order.
            List<WorkFront> xWFs = WorkFronts.xGet9All("0").FindAll( p => p.xID.Substring(0, 1) == "1");
            if (xWFs.Count == 0) { return; }

            xAdd(DBConn, "WF", xWFs[0].xID);
        }

        private static void xAddWFNonLinRecords(SqlConnection DBConn)
        {
            List<WorkFront> xWFs = WorkFronts.xGet9All("0").FindAll(p => p.xID.Substring(0, 1) == "2");
            if (xWFs.Count == 0) { return; }

            xAdd(DBConn, "WF", xWFs[0].xID);
        }
        
        private static void xAddBOQItemRecords(SqlConnection DBConn)
        {
            List<Resource> xRess = Resources.xGetItemList();
            if (xRess.Count == 0) { return; }

            xAdd(DBConn, "Item", xRess[0].xID);            
        }

        private static int xGetNewSeqNo()
        {
            // Returns one above the highest number present rather than the count: with 1 and 3 the
            // next is 4, and an empty list starts at 1.
            if (mLst.Count == 0) { return 1; }

            var xNew = mLst.OrderByDescending(p => p.xSeqNo).ToList();
            if (xNew.Count == 0) { return 1; }
            
            return xNew[0].xSeqNo + 1;
        }

        public static List<SelList> xGetList()
        {
            // A new list is returned, so callers can't add to or remove from mLst, though the
            // SelList objects are shared.
            return mLst.ToList();
        }

        public static void xCheckDefaultSelection(SqlConnection DBConn)
        {
            // A type is seeded only when it has no entry; WF gets up to two, one from each ID
            // group, since their differing IDs pass the duplicate check in xAdd.
            if (mLst.FindAll( p => p.xType == "Phase").ToList().Count == 0)
            {
                xAddViewRecords(DBConn);
            }

            if (mLst.FindAll( p => p.xType == "WF").ToList().Count == 0)
            {
                xAddWFLinRecords(DBConn);
                xAddWFNonLinRecords(DBConn);
            }

            if (mLst.FindAll(p => p.xType == "Item").ToList().Count == 0)
            {
                xAddBOQItemRecords(DBConn);
            }
        }
    }
}
