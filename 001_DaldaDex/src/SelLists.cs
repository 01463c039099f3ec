/*
 * Keeps the selected records (type, ID, sequence number) in one static in-memory list and mirrors
 * it to the dbo.PTM_PrjSelList table. DownLoad refills the list from the table. AddRange and
 * UpLoad replace the whole table with the list, while xAdd appends one entry and writes only that
 * row through UpLoadSingle. Both write paths end in ActualDBUpLoad, which inserts rows in batches
 * of 100, stamping each row with the current user ID and one shared timestamp.
 * xCheckDefaultSelection adds a Phase, work-front and Item entry when no entry of that type is
 * present.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Text;
using System.Linq;

using CQBClasses;

namespace DaldaDex
{
    public class SelLists
    {
        

        /// <summary>
        /// Shared by every caller in the process; xGetList hands out a copy, so outside code cannot
        /// change this list directly.
        /// </summary>
        private static  List<SelList> mLst = new List<SelList>();

        

        /// <summary>
        /// Sends one multi-row INSERT per block of 100 entries and returns false if any block or
        /// the setup fails; blocks already sent are not undone here, because each ExecuteNonQuery
        /// runs on its own.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn,List<SelList> xLst)
        {
            try
            {
                int I = 0;
                int BN = 0;
                bool xOK = true;
                // Computed once, so every row written by this call carries the same timestamp,
                // formatted as yyyyMMddHHmmss.
                string xDateTime=System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do {
                    bool IsContinue = false;
                    StringBuilder sb = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i <= 100-1; i++)
                    {
                        I = BN * 100 + i;
                        if (I < xLst.Count)
                        {
                            SelList xP = xLst[I];
                            // The suffix i keeps parameter names unique within a block, giving at
                            // most 300 row parameters plus @u and @ts, far below SQL Server's
                            // 2100-parameter limit.
                            sb.Append(",(@t" + i + ",@id" + i + ",@s" + i + ",@u,@ts)");
                            xParams.Add(new SqlParameter("@t" + i, xP.xType ?? ""));
                            xParams.Add(new SqlParameter("@id" + i, xP.xID ?? ""));
                            // The sequence number is sent as a string, so the server converts it
                            // to the column's type.
                            xParams.Add(new SqlParameter("@s" + i, xP.xSeqNo.ToString()));
                            IsContinue = true;
                        }
                    }
                    BN++;
                    // A pass that finds no index inside the list sends nothing. This happens for
                    // an empty list, and for the extra pass when the count is an exact multiple of
                    // 100 (for 100 entries, the second pass looks at 100–199).
                    if (IsContinue==true)
                    {
                        // Substring(1) drops the leading comma that each appended row tuple starts
                        // with.
                        String SQL = "INSERT INTO dbo.PTM_PrjSelList (xType,xID,xSeqNo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        try
                        {
                            SqlCommand Cmd = new SqlCommand(SQL, DBConn);
                            Cmd.Parameters.AddRange(xParams.ToArray());
                            Cmd.Parameters.AddWithValue("@u", "" + GVar.ConnString.UserID);
                            Cmd.Parameters.AddWithValue("@ts", xDateTime);
                            Cmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            // The failure is recorded, but the loop still goes on to the next
                            // block.
                            xOK = false;
                        }
                    }
                    
                } while (I < xLst.Count);
                return xOK;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Rewrites the table from mLst; if the full-table DELETE reports failure, the insert is
        /// skipped so old rows are not duplicated. ActualDBUpLoad's result is ignored.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSelList",false)==false)
                    return;
                ActualDBUpLoad(DBConn, mLst);
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes any row with the same type and ID before inserting, so uploading the same
        /// selection again leaves one row rather than two.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, SelList xNew)
        {
            try
            {
                SqlCommand Cmd = new SqlCommand("DELETE FROM dbo.PTM_PrjSelList WHERE xType = @xType AND xID = @xID", DBConn);
                Cmd.Parameters.AddWithValue("@xType", xNew.xType ?? "");
                Cmd.Parameters.AddWithValue("@xID", xNew.xID ?? "");
                Cmd.ExecuteNonQuery();

                ActualDBUpLoad(DBConn, (new List<SelList>() { xNew }));

            }
            catch
            {

            }
        }

        /// <summary>
        /// The list is cleared before reading, so an error part-way through leaves it empty or only
        /// partly filled.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjSelList", DBConn);
                Cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader R = Cmd.ExecuteReader())
                {
                    while (R.Read())
                    {
                        SelList xNew = new SelList();
                        xNew.xType = R["xType"].ToString().Trim();
                        xNew.xID = R["xID"].ToString().Trim();
                        // A value that does not parse as an integer throws here; the catch below
                        // then stops the load at that row.
                        xNew.xSeqNo =Convert.ToInt32(R["xSeqNo"].ToString());
                        mLst.Add(xNew);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Replaces both the in-memory list and the table contents with xLst.
        /// </summary>
        public static void AddRange(SqlConnection DBConn,List<SelList> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            UpLoad(DBConn);
        }

        /// <summary>
        /// A pair (type, ID) already present is ignored; with a null connection only the in-memory
        /// list changes.
        /// </summary>
        public static void xAdd(SqlConnection DBConn,string xType, string xID)
        {
            try
            {
                SelList xNew = new SelList();
                SelList xFndMatch = mLst.Find(p => p.xType == xType && p.xID == xID);
                if (xFndMatch != null)
                    return;
                xNew.xType = xType;
                xNew.xID = xID;
                // Computed before the entry is added, so the new entry gets the next free number.
                xNew.xSeqNo = xGetNewSeqNo();
                mLst.Add(xNew);
                if (DBConn != null)
                    UpLoadSingle(DBConn, xNew); 
            }
            catch
            {

            }
        }
       

        private static void xAddViewRecords(SqlConnection DBConn)
        {
            List<Phase> xGotList = Phases.xGetList6();
            if (xGotList.Count == 0)
                return;
            xAdd(DBConn,"Phase", xGotList[0].xID);
        }

        private static void xAddWFLinRecords(SqlConnection DBConn)
        {
            // Takes work fronts whose ID starts with "1" and selects the first one found.
            List<WorkFront> xGotList = WorkFronts.xGet9All("0").FindAll(p => p.xID.Substring(0, 1) == "1");
            if (xGotList.Count == 0)
                return;
            xAdd(DBConn,"WF", xGotList[0].xID);
        }


        /// <summary>
        /// Same as the linear case but for IDs starting with "2"; both add type "WF", so up to two
        /// WF entries can result.
        /// </summary>
        private static void xAddWFNonLinRecords(SqlConnection DBConn)
        {
            List<WorkFront> xGotList = WorkFronts.xGet9All("0").FindAll(p => p.xID.Substring(0, 1) == "2");
            if (xGotList.Count == 0)
                return;
            xAdd(DBConn,"WF", xGotList[0].xID);
        }

        private static void xAddBOQItemRecords(SqlConnection DBConn)
        {
            List<Resource> xGotList = Resources.xGetItemList();
            if (xGotList.Count == 0)
                return;
            xAdd(DBConn,"Item", xGotList[0].xID);
        }

        
        

        /// <summary>
        /// Returns the highest sequence number plus one; for existing numbers 3, 7 and 5 the result
        /// is 8, and for an empty list it is 1.
        /// </summary>
        private static int xGetNewSeqNo()
        {
                if (mLst.Count == 0)
                    return 1;
                List<SelList> xLstData = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLstData.Count == 0)
                    return 1;
                return xLstData[0].xSeqNo + 1;
        }

        public static List<SelList> xGetList()
        {
            return mLst.ToList();
        }


        /// <summary>
        /// Each type is checked on its own, so only the missing defaults are added; the WF check
        /// adds both work-front variants together.
        /// </summary>
        public static void xCheckDefaultSelection(SqlConnection DBConn)
        {
            var x = mLst.FindAll(p => p.xType == "Phase").ToList();
            if (x.Count == 0)
            {
                xAddViewRecords(DBConn);
            }

            var y = mLst.FindAll(p => p.xType == "WF").ToList();
            if (y.Count == 0)
            {
                xAddWFLinRecords(DBConn);
                xAddWFNonLinRecords(DBConn);
            }

            var z = mLst.FindAll(p => p.xType == "Item").ToList();
            if (z.Count == 0)
            {
                xAddBOQItemRecords(DBConn);
            }
        }
    }
}
