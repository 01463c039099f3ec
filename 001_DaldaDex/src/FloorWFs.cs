/*
 * Keeps a shared in-memory list of links from floors to work fronts, each with a sequence number,
 * and mirrors it to dbo.PTM_PrjBldFloorWF. xSave rebuilds one floor's links from a worksheet row
 * of work-front names, using DaldaDex.WorkFronts to turn names into ids. xPopRow and xPopNode go
 * the other way and show the names in a row or in tree nodes. xSave changes only memory, so
 * UpLoadAll or UpLoadByBuilding has to run afterwards to persist the change. Uploads go in INSERT
 * batches of up to 100 rows.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public class FloorWFs
    {
        /// <summary>
        /// Shared store. DownLoadAll replaces the reference, and xSave edits it in place.
        /// </summary>
        static private List<FloorWF> mLst = new List<FloorWF>();
        /// <summary>
        /// Runs one parameterised text command. Any exception is turned into false.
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
        static public bool ActualDBUpLoad(SqlConnection DBConn, List<FloorWF> xLst)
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
                    for (int xCol = 0; xCol < 100; xCol++)
                    {
                        xRow = i * 100 + xCol;
                        if (xRow < xLst.Count)
                        {
                            SbInsert.Append(",(@F" + xCol + ",@W" + xCol + ",@S" + xCol + ",@U,@T)");
                            xParams.Add(new SqlParameter("@F" + xCol, xLst[xRow].xFloorId9 ?? ""));
                            xParams.Add(new SqlParameter("@W" + xCol, xLst[xRow].xWFID9 ?? ""));
                            xParams.Add(new SqlParameter("@S" + xCol, xLst[xRow].xSeqNo));
                            CanSaveToDB = true;
                        }
                    }
                    i++;
                    if (CanSaveToDB)
                    {
                        xParams.Add(new SqlParameter("@U", "" + CQBClasses.GVar.ConnString.UserID));
                        xParams.Add(new SqlParameter("@T", TimeStamp));
                        // Substring(1) removes the comma before the first tuple.
                        string sSQL = "INSERT INTO dbo.PTM_PrjBldFloorWF (xFloorId9,xWFID9,xSeqNo,xUserId,xTimeStamp) VALUES" + SbInsert.ToString().Substring(1);
                        // A failed batch insert stops the upload and this method returns false.
                        if (!ExeParamNonQuery(DBConn, sSQL, xParams))
                        {
                            return false;
                        }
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
        /// Empties the table and then reinserts the whole list. A failed batch leaves only the
        /// earlier batches in the table.
        /// </summary>
        static public bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldFloorWF", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A building is identified by the first three characters of the floor id. SQL
        /// LEFT(xFloorId9,3) and Substring(0,3) select the same rows in the table and in memory. If
        /// the delete fails, the method returns false before any insert.
        /// </summary>
        static public bool UpLoadByBuilding(SqlConnection DBConn, string xxId3)
        {
            try
            {
                List<SqlParameter> xParams = new List<SqlParameter>();
                xParams.Add(new SqlParameter("@Id3", xxId3 ?? ""));
                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldFloorWF WHERE LEFT (xFloorId9,3) = @Id3", xParams))
                {
                    return false;
                }
                List<CQBClasses.FloorWF> xList = mLst.FindAll(p => p.xFloorId9.Substring(0, 3) == xxId3);
                return ActualDBUpLoad(DBConn, xList);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads all remaining rows. If any field fails to convert, the rows read so far are
        /// discarded and an empty list is returned.
        /// </summary>
        static public List<CQBClasses.FloorWF> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.FloorWF> xLst = new List<CQBClasses.FloorWF>();
                while (oReader.Read())
                {
                    CQBClasses.FloorWF T = new CQBClasses.FloorWF();
                    T.xFloorId9 = oReader["xFloorId9"].ToString().Trim();
                    T.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    T.xSeqNo = Convert.ToInt32((oReader["xSeqNo"]).ToString());

                    xLst.Add(T);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.FloorWF>();
            }
        }
        /// <summary>
        /// If conversion fails, ActualDBDownLoad returns an empty list and the store ends up empty.
        /// </summary>
        static public void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared only after the query has run, so a failed select leaves the
                // store holding the previous data.
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBldFloorWF", DBConn); oCmd.CommandType = System.Data.CommandType.Text;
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

        //xSave
        static public bool xSave(DevExpress.Spreadsheet.Row xRow, string xFloorId9, int MaxColIndex)
        {
            try
            {
                // Work-front names are read from column 3 up to MaxColIndex inclusive. Sequence
                // numbers count only names that resolve, so blank or unknown cells leave no gaps.
                // For example, "A", blank, "B" become sequence numbers 0 and 1. A row with no
                // resolvable names removes all of the floor's links and still returns true.
                int xSeqNo = 0;
                List<FloorWF> xLst1 = new List<FloorWF>();
                for (int xCol = 3; xCol <= MaxColIndex; xCol++)
                {
                    if (xRow[xCol].Value != null && xRow[xCol].Value.ToString() != "")
                    {
                        string xWFName = xRow[xCol].Value.ToString();
                        string xWFID9;
                        if (DaldaDex.WorkFronts.xGetID9FromName(xWFName, out xWFID9))
                        {
                            xLst1.Add(new FloorWF(xFloorId9, xWFID9, xSeqNo++));
                        }
                    }
                }
                mLst.RemoveAll(p => p.xFloorId9 == xFloorId9);
                mLst.AddRange(xLst1);
                return true;
            }
            catch
            {
                return false;
            }
        }
        //xPopRow
        static public void xPopRow(DevExpress.Spreadsheet.Row xRow, string xFloorId9)
        {
            // Column 3 matches the column where xSave starts reading. The row is not cleared
            // first, so a link whose work front cannot be found leaves its cell with whatever it
            // already held.
            int ColIndex = 3;
            try
            {
                List<CQBClasses.FloorWF> xLst = mLst.FindAll(p => p.xFloorId9 == xFloorId9).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    DrareRel.WorkFront xWF = new DrareRel.WorkFront();
                    if (DaldaDex.WorkFronts.xGetByID(xLst[i].xWFID9, out xWF))
                    {
                        xRow[i + ColIndex].Value = xWF.xName;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one child node per link in sequence order. The node key is the floor id followed by
        /// the work-front xID, and the node text is "floor : work front". Links that do not resolve
        /// are skipped.
        /// </summary>
        static public void xPopNode(TreeNode xNode, CQBClasses.Floor xFloor)
        {
            try
            {
                List<FloorWF> xLst = mLst.FindAll(p => p.xFloorId9 == xFloor.xId9).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    DrareRel.WorkFront xWF = new DrareRel.WorkFront();
                    if (DaldaDex.WorkFronts.xGetByID(xLst[i].xWFID9, out xWF))
                    {
                        xNode.Nodes.Add(xFloor.xId9 + xWF.xID, xFloor.xName + " : " + xWF.xName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the floor's links in store order, not sorted by sequence number.
        /// </summary>
        static public List<FloorWF> xGetListByFloorID9(string xFloorId9)
        {
            try
            {
                return mLst.FindAll(p => p.xFloorId9 == xFloorId9).ToList();
            }
            catch
            {
                return new List<FloorWF>();
            }
        }

        /// <summary>
        /// True only when a link for exactly this floor and work front exists in memory.
        /// </summary>
        static public bool xCheckForFloorId9AndWFID9(string xFloorId9, string xWFID9)
        {
            try
            {
                return mLst.Exists(p => p.xFloorId9 == xFloorId9 && p.xWFID9 == xWFID9);
            }
            catch
            {
                return false;
            }
        }
    }
}
