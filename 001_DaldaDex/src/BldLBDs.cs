/*
 * Keeps a shared in-memory list of BldLBD measurement rows (item number, description, No, L, B, D,
 * quantity, remark) and mirrors it to the table dbo.PTM_PrjBldLBD1. Each row is keyed by floor,
 * work front and item id. DownLoadAll fills the list from the table. xSaveWS reads one key's rows
 * from a worksheet into the list and then UpLoad deletes and reinserts that key's rows in the
 * database. xPopWS writes one key's rows back onto a worksheet under the header from xPopWSHeader.
 * Most methods catch every exception and report failure only as false, an empty list or nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Text;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public class BldLBDs
    {
        /// <summary>
        /// Shared store for every static method here. DownLoadAll replaces the reference, while the
        /// save and delete methods edit it in place.
        /// </summary>
        static private List<BldLBD> mLst = new List<BldLBD>();
        /// <summary>
        /// Runs one parameterised text command on the caller's open connection. Any exception
        /// becomes a false result, so a failure is only noticed by callers that check the return
        /// value.
        /// </summary>
        static private bool ExeParamNonQuery(SqlConnection DBConn, string sSQL, List<SqlParameter> xParams)
        {
            try
            {
                using (SqlCommand oCmd = new SqlCommand(sSQL, DBConn))
                {
                    oCmd.CommandType = System.Data.CommandType.Text;
                    oCmd.Parameters.AddRange(xParams.ToArray());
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
        /// Writes the given rows as multi-row INSERT statements of at most 100 rows each. Every row
        /// in one call shares the same user id and a single yyyyMMddHHmmss timestamp taken before
        /// the first batch. The first failing batch returns false, and batches already inserted
        /// stay in the table. An empty list inserts nothing and returns true.
        /// </summary>
        static public bool ActualDBUpLoad(SqlConnection DBConn, List<BldLBD> xLst)
        {
            try
            {
                int xRow = 0;
                int i = 0;
                string TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool CanSaveToDB = false;
                    System.Text.StringBuilder SbInsert = new System.Text.StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // xCol is the slot inside the current batch and xRow is the list index. For
                    // example, 250 rows give batch 0 (rows 0–99), batch 1 (100–199) and batch 2
                    // (200–249). After batch 2, xRow reaches 299, which is not below 250, so the
                    // loop ends.
                    for (int xCol = 0; xCol < 100; xCol++)
                    {
                        xRow = i * 100 + xCol;
                        if (xRow < xLst.Count)
                        {
                            // Parameter names carry the slot number so they are unique within one
                            // statement. There are 14 per row plus the shared @U and @T, which is
                            // at most 1402 per batch and stays under SQL Server's limit of 2100
                            // parameters.
                            string n = xCol.ToString();
                            SbInsert.Append(",(@F" + n + ",@W" + n + ",@I" + n + ",@S" + n + ",@N" + n + ",@De" + n + ",@L" + n + ",@B" + n
                                + ",@D" + n + ",@No" + n + ",@Q" + n + ",@R" + n + ",@V" + n + ",@X" + n + ",@U,@T)");
                            xParams.Add(new SqlParameter("@F" + n, xLst[xRow].xFloorId9 ?? ""));
                            xParams.Add(new SqlParameter("@W" + n, xLst[xRow].xWFId9 ?? ""));
                            xParams.Add(new SqlParameter("@I" + n, xLst[xRow].xItemId9Or12 ?? ""));
                            xParams.Add(new SqlParameter("@S" + n, xLst[xRow].SeqNo));
                            xParams.Add(new SqlParameter("@N" + n, xLst[xRow].xItemNo ?? ""));
                            xParams.Add(new SqlParameter("@De" + n, xLst[xRow].xDescription ?? ""));
                            xParams.Add(new SqlParameter("@L" + n, xLst[xRow].L));
                            xParams.Add(new SqlParameter("@B" + n, xLst[xRow].B));
                            xParams.Add(new SqlParameter("@D" + n, xLst[xRow].D));
                            xParams.Add(new SqlParameter("@No" + n, xLst[xRow].xNo));
                            xParams.Add(new SqlParameter("@Q" + n, xLst[xRow].Qty));
                            xParams.Add(new SqlParameter("@R" + n, xLst[xRow].xRemark ?? ""));
                            xParams.Add(new SqlParameter("@V" + n, xLst[xRow].xV ?? ""));
                            // The text-row flag is stored as the string "True" or "False".
                            // ActualDBDownLoad reads it back with Convert.ToBoolean.
                            xParams.Add(new SqlParameter("@X" + n, Convert.ToBoolean(xLst[xRow].xTextRow).ToString()));
                            CanSaveToDB = true;
                        }
                    }
                    i++;
                    if (CanSaveToDB)
                    {
                        xParams.Add(new SqlParameter("@U", "" + CQBClasses.GVar.ConnString.UserID));
                        xParams.Add(new SqlParameter("@T", TimeStamp));
                        // Substring(1) drops the comma in front of the first value tuple.
                        string sSQL = "INSERT INTO dbo.PTM_PrjBldLBD1 (xFloorId9,xWFId9,xItemId9Or12,SeqNo,xItemNo,xDescription,L,B,D,xNo,Qty,xRemark,xV,xTextRow,xUserId,xTimeStamp) VALUES" + SbInsert.ToString().Substring(1);
                        if (!ExeParamNonQuery(DBConn, sSQL, xParams)) return false;
                    }
                } while (xRow < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the whole table and then reinserts the entire in-memory list. If an insert batch
        /// fails, the table is left holding only the batches written before the failure.
        /// </summary>
        static public bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldLBD1", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces one floor, work-front and item key in the database with the matching rows from
        /// the list. The result of the delete is not checked, so the insert runs even when the
        /// delete failed.
        /// </summary>
        static public bool UpLoad(SqlConnection DBConn, string xFloorID9, string xWFID9, string xItemID9)
        {
            try
            {
                List<SqlParameter> xParams = new List<SqlParameter>();
                xParams.Add(new SqlParameter("@F", xFloorID9 ?? ""));
                xParams.Add(new SqlParameter("@W", xWFID9 ?? ""));
                xParams.Add(new SqlParameter("@I", xItemID9 ?? ""));
                ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldLBD1 WHERE "
                    + "xFloorId9 = @F AND xWFId9 = @W AND "
                    + "xItemId9Or12 = @I", xParams);
                // The filter compares against the original arguments. A null argument matches only
                // null fields here, even though the delete above searched for "".
                List<BldLBD> xLst = mLst.FindAll(p => (p.xFloorId9 == xFloorID9 && p.xWFId9 == xWFID9 && p.xItemId9Or12 == xItemID9));
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        static public List<BldLBD> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.BldLBD> xLst = new List<BldLBD>();
                while (oReader.Read())
                {
                    CQBClasses.BldLBD T = new CQBClasses.BldLBD();
                    T.xFloorId9 = oReader["xFloorId9"].ToString().Trim();
                    T.xWFId9 = oReader["xWFId9"].ToString().Trim();
                    T.xItemId9Or12 = oReader["xItemId9Or12"].ToString().Trim();
                    T.SeqNo = Convert.ToInt32((oReader["SeqNo"]).ToString());
                    T.xItemNo = oReader["xItemNo"].ToString().Trim();
                    T.xDescription = oReader["xDescription"].ToString().Trim();
                    T.L = Convert.ToDouble((oReader["L"]).ToString());
                    T.B = Convert.ToDouble((oReader["B"]).ToString());
                    T.D = Convert.ToDouble((oReader["D"]).ToString());
                    T.xNo = Convert.ToDouble((oReader["xNo"]).ToString());
                    T.Qty = Convert.ToDouble((oReader["Qty"]).ToString());
                    T.xRemark = oReader["xRemark"].ToString().Trim();
                    T.xV = oReader["xV"].ToString().Trim();
                    T.xTextRow = Convert.ToBoolean(oReader["xTextRow"].ToString().Trim());

                    xLst.Add(T);
                }
                return xLst;
            }
            catch
            {
                return new List<BldLBD>();
            }
        }
        /// <summary>
        /// Replaces the store with the whole table. If reading or converting fails, the store ends
        /// up empty. If the query itself throws, the previous contents stay.
        /// </summary>
        static public void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBldLBD1", DBConn); oCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.Clear();
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch
            {
            }
        }

        //Save
        static public void xSaveWS(SqlConnection DBConn, Worksheet xWS, string FloorID9, string xWFID9, string xItemID9)
        {
            try
            {
                // Row 0 is the header, so data is read from row 1 down to the last used row. Every
                // row whose parse does not throw is kept, including blank rows.
                int Z = xWS.GetUsedRange().BottomRowIndex;
                List<CQBClasses.BldLBD> xList = new List<CQBClasses.BldLBD>();
                for (int i = 1; i <= Z; i++)
                {
                    CQBClasses.BldLBD T = new CQBClasses.BldLBD();
                    // The worksheet row index i is passed through as the first constructor
                    // argument of the new BldLBD.
                    if (xSaveRow(xWS.Rows[i], i, FloorID9, xWFID9, xItemID9, out T))
                    {
                        xList.Add(T);
                    }
                }
                // The rows for this key in memory are swapped for the parsed ones before the
                // upload, so the list changes even if the upload fails. The upload result is
                // ignored.
                mLst.RemoveAll(p => p.xFloorId9 == FloorID9 && p.xWFId9 == xWFID9 &&
                        p.xItemId9Or12 == xItemID9);
                mLst.AddRange(xList);
                UpLoad(DBConn, FloorID9, xWFID9, xItemID9);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Parses one worksheet row using the column layout from xPopWSHeader. Columns 2–6 (No, L,
        /// B, D, Qty) are numeric, and a successful parse of any of them clears xTextRow. When Qty
        /// does not parse and the row is not a text row, Qty becomes L*B*D*No. For example, No 2, L
        /// 3, B 0.5 and D 0.2 give 0.6. A factor that fails to parse is 0, so it makes Qty 0.
        /// </summary>
        static public bool xSaveRow(DevExpress.Spreadsheet.Row xRow, int i, string FloorID9, string xWFID9, string xItemID9, out CQBClasses.BldLBD T)
        {
            // The out parameter must be assigned before the try block so that the catch path can
            // return false.
            T = new CQBClasses.BldLBD();
            try
            {
                T = new CQBClasses.BldLBD(i, FloorID9, xWFID9, xItemID9);
                if (Double.TryParse(xRow[2].Value.ToString(), out T.xNo))
                {
                    T.xTextRow = false;
                }
                if (Double.TryParse(xRow[3].Value.ToString(), out T.L))
                {
                    T.xTextRow = false;
                }
                if (Double.TryParse(xRow[4].Value.ToString(), out T.B))
                {
                    T.xTextRow = false;
                }
                if (Double.TryParse(xRow[5].Value.ToString(), out T.D))
                {
                    T.xTextRow = false;
                }
                if (Double.TryParse(xRow[6].Value.ToString(), out T.Qty))
                {
                    T.xTextRow = false;
                }
                else
                {
                    if (!T.xTextRow) T.Qty = T.L * T.B * T.D * T.xNo;
                }
                // Text columns take DisplayText, the formatted text shown in the cell, rather than
                // the raw value.
                T.xItemNo = xRow[0].DisplayText;
                T.xDescription = xRow[1].DisplayText;
                T.xRemark = xRow[7].DisplayText;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row for a work front from both the table and the list. The list is trimmed
        /// even when the database delete failed.
        /// </summary>
        static public void xDelForWFID6(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                List<SqlParameter> xParams = new List<SqlParameter>();
                xParams.Add(new SqlParameter("@W", xWFID9 ?? ""));
                ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldLBD1 WHERE xWFID9 = @W ", xParams);
                mLst.RemoveAll(p => p.xWFId9 == xWFID9);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Unlike xDelForWFID6, this trims the list only after the database delete succeeded, so
        /// the two stay matched on failure.
        /// </summary>
        static public void xDelAllForItemID(SqlConnection DBConn, string xItemID)
        {
            try
            {
                List<SqlParameter> xParams = new List<SqlParameter>();
                xParams.Add(new SqlParameter("@I", xItemID ?? ""));
                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldLBD1 WHERE  xItemId9Or12 = @I ", xParams))
                {
                    return;
                }
                mLst.RemoveAll(p => p.xItemId9Or12 == xItemID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does nothing when the in-memory list is empty. Otherwise it deletes by the xStId column
        /// in the database only and leaves the list unchanged.
        /// </summary>
        static public void xDelAllForStr(SqlConnection DBConn, string xSTID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return;
                }
                List<SqlParameter> xParams = new List<SqlParameter>();
                xParams.Add(new SqlParameter("@S", xSTID ?? ""));
                ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldLBD1 WHERE xStId = @S ", xParams);
            }
            catch
            {
            }
        }
        static internal void xDeleteCell(string xStId, string xItemId9Or12, string xWFID9)
        {

        }

        /// <summary>
        /// Returns a new list, so callers can add or remove entries without changing the store.
        /// </summary>
        static public List<CQBClasses.BldLBD> GetListAll()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.BldLBD>();
            }
        }
        /// <summary>
        /// Returns the same content as GetListAll, because the code applies no phase filter.
        /// </summary>
        static public List<CQBClasses.BldLBD> GetListCurPhase()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.BldLBD>();
            }
        }
        static internal List<CQBClasses.BldLBD> GetListByPhase()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.BldLBD>();
            }
        }

        /// <summary>
        /// Matches on the item id alone, across all floors and work fronts.
        /// </summary>
        static internal List<BldLBD> GetListByPhaseAndItem(string xItemID)
        {
            return mLst.FindAll(p => p.xItemId9Or12 == xItemID).ToList();
        }
        /// <summary>
        /// Filters by item and work front across all floors.
        /// </summary>
        static public List<CQBClasses.BldLBD> GetListWFItemQty(string xItemID, string xWF6)
        {
            try
            {
                return mLst.FindAll(p => p.xItemId9Or12 == xItemID && p.xWFId9 == xWF6).ToList();
            }
            catch
            {
                return new List<CQBClasses.BldLBD>();
            }
        }

        //xPopWS
        static internal void xPopWS(Worksheet xWS, string xFloorID, string xWFID9, string xItemID9, Style BoldStyle)
        {
            try
            {
                // Clears the sheet, writes the header and freezes the top row. It then writes the
                // key's rows in SeqNo order from row 1 down, which is the same row range xSaveWS
                // reads back.
                xWS.GetUsedRange().Clear();
                xPopWSHeader(xWS, BoldStyle);
                xWS.FreezeRows(0);

                // The mix of && and & gives the same result here, because all operands are bools.
                List<CQBClasses.BldLBD> xList1 = mLst.FindAll(p => p.xFloorId9 == xFloorID &&
                    p.xWFId9 == xWFID9 & p.xItemId9Or12 == xItemID9).OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < xList1.Count; i++)
                {
                    // The offset of 1 skips the header row.
                    Row xRow = xWS.Rows[i + 1];
                    CQBClasses.BldLBD T = xList1[i];
                    xRow[0].Value = T.xItemNo;
                    xRow[1].Value = T.xDescription;
                    xRow[2].Value = T.xNo;
                    xRow[3].Value = T.L;
                    xRow[4].Value = T.B;
                    xRow[5].Value = T.D;
                    xRow[6].Value = T.Qty;
                    xRow[7].Value = T.xRemark;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the eight column titles. Their order matches the column indices used by xSaveRow
        /// and xPopWS. Description (column 1) and B (column 4) get twice the default width, and the
        /// title row takes the bold style.
        /// </summary>
        static internal void xPopWSHeader(Worksheet xWS, Style BoldStyle)
        {
            try
            {
                xWS.FreezeRows(0);
                xWS.Rows[0][0].Value = "Item No";
                xWS.Rows[0][1].Value = "Description";
                xWS.Rows[0][2].Value = "No";
                xWS.Rows[0][3].Value = "L";
                xWS.Rows[0][4].Value = "B";
                xWS.Rows[0][5].Value = "D";
                xWS.Rows[0][6].Value = "Qty";
                xWS.Rows[0][7].Value = "Remark";
                xWS.DefaultColumnWidth = 300;

                xWS.Columns[1].Width = 600;
                xWS.Columns[4].Width = 600;
                xWS.Rows[0].Style = BoldStyle;
            }
            catch
            {
            }
        }
    }
}
