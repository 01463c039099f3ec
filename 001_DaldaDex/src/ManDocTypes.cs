/*
 * Manages a three-level tree of document-type records held in dbo.PTM_ManDocType, where the length
 * of the numeric-looking xID gives the level: three characters for a group, six for a sub-group
 * whose first three characters are its group's id, and nine for an item whose first six are its
 * sub-group's id. Rows are read through ActualDBDownLoad and written through ActualDBUpLoad,
 * mostly as delete-then-insert replacements of a whole level or branch, and several of those paths
 * also patch the static mLst cache. WinForms helpers take the id from the selected TreeView node's
 * Name, check TextBox input, write the database and redraw the tree, usually from mLst via
 * xPopTV36. DevExpress worksheets and CSV files provide import and export of the same rows. Most
 * methods catch their own exceptions and report failure as an empty list, false, "-" or a message
 * box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DaldaDex;
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Diagnostics;
using System.Data.Common;

namespace DaldaDex
{
    /// <summary>
    /// Static-only holder of every operation on the table; it has no instance state, and the mLst
    /// cache below is shared by all callers and forms in the process.
    /// </summary>
    public class ManDocTypes
    {
        /// <summary>
        /// In-memory copy of the table's rows. DownLoadAll replaces it wholesale and returns this
        /// same list, so callers that change its items change the cache. DownLoadSingle,
        /// UpLoadSingle, UpLoad3 and UpLoad6 patch single entries or one level in place. UpLoad,
        /// UpLoad9, xDeleteByID6 and DeleteSingle leave it as it was, so readers such as
        /// GetList9By6, xGetByID, xPopTV36 and xGetList3 see the earlier rows until a download
        /// runs.
        /// </summary>
        private static List<ManDocType> mLst = new List<ManDocType>();

        /// <summary>
        /// Fetches from the database the nine-character rows under one six-character parent: xID6
        /// "101102" matches "101102101" but neither "101103101" nor the parent row. Unlike
        /// GetList9By6 it ignores mLst and leaves it unchanged. The connection must already be
        /// open; any failure, a closed connection included, returns an empty list, so an empty
        /// result cannot tell "no children" from "query failed".
        /// </summary>
        public static List<ManDocType> DLLst9ByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                
                string xStr = "SELECT * FROM dbo.PTM_ManDocType WHERE LEN(xID) = 9 AND LEFT(xID,6) = @xID6 ";

                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                // xParam turns a null xID6 into an empty string, which no nine-character row can
                // match.
                xCmd.Parameters.Add(xParam("@xID6", xID6));
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    // ActualDBDownLoad reads the reader to its end; disposing it afterwards frees
                    // the connection for its next command, since a connection can have only one
                    // open reader unless multiple active result sets are enabled.
                    xLst = ActualDBDownLoad(reader);
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Shared mapper from a SELECT * result to ManDocType objects, used by every download
        /// method. Columns are read by name and trimmed, so the query must return xSeqNo, xID,
        /// xCode, xName, xNo and xV1 to xV5. A database NULL becomes an empty string because
        /// DBNull.ToString() is empty, except in xSeqNo, where Convert.ToInt32 of that empty string
        /// throws. Any exception on any row discards the rows read so far and returns an empty
        /// list.
        /// </summary>
        public static List<ManDocType> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                while (oReader.Read())
                {
                    ManDocType oItem = new ManDocType();
                    oItem.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    oItem.xID = oReader["xID"].ToString().Trim();
                    oItem.xCode = oReader["xCode"].ToString().Trim();
                    oItem.xName = oReader["xName"].ToString().Trim();

                    oItem.xNo = oReader["xNo"].ToString().Trim();
                    oItem.xV1 = oReader["xV1"].ToString().Trim();
                    oItem.xV2 = oReader["xV2"].ToString().Trim();
                    oItem.xV3 = oReader["xV3"].ToString().Trim();
                    oItem.xV4 = oReader["xV4"].ToString().Trim();
                    oItem.xV5 = oReader["xV5"].ToString().Trim();

                    xLst.Add(oItem);
                }
                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Reloads the whole table, stores the result in mLst and returns that same list instance.
        /// If reading fails part-way, ActualDBDownLoad hands back an empty list and the cache is
        /// emptied; if ExecuteReader itself throws, mLst keeps its old rows and the caller receives
        /// a separate empty list.
        /// </summary>
        public static List<ManDocType> DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                string xStr = "SELECT * FROM dbo.PTM_ManDocType";

                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(reader);
                }

                return mLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Group rows only (three-character ids), read from the database without touching mLst;
        /// xMoveUpOrDown reorders groups from this list.
        /// </summary>
        public static List<ManDocType> DownLoad3(SqlConnection DBConn)
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                string xStr = "SELECT * FROM dbo.PTM_ManDocType  WHERE LEN(xID) = 3";

                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(reader);
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Six-character rows whose first three characters equal xID3: "103" returns "103101" and
        /// "103107" but not "103" itself. Used by xMoveUpOrDown for sub-group reordering; mLst is
        /// not changed.
        /// </summary>
        public static List<ManDocType> DownLoad6By3(SqlConnection DBConn, string xID3)
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                string xStr = "SELECT * FROM dbo.PTM_ManDocType  WHERE LEN(xID) = 6  AND LEFT(xID,3) = @xID3 ";

                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.Add(xParam("@xID3", xID3));
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(reader);
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Returns every row whose id is shorter than seven characters, which covers the group and
        /// sub-group levels; xAdd3 and xAdd6 filter the result by length themselves before
        /// validating. The string is interpolated but has no placeholders, so no value is spliced
        /// in.
        /// </summary>
        public static List<ManDocType> DownLoad3And6(SqlConnection DBConn)
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                string xStr = $"SELECT * FROM dbo.PTM_ManDocType WHERE LEN(xID) < 7 ";

                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(reader);
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Cache-side counterpart of DLLst9ByID6: filters mLst for nine-character ids starting with
        /// xID6 with no database round trip. Results are only as current as the last DownLoadAll or
        /// single-row patch, and the returned list shares item objects with mLst, so edits to those
        /// items reach the cache.
        /// </summary>
        public static List<ManDocType> GetList9By6(string xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// All nine-character rows under a whole group, matched on the first three characters only,
        /// so for "101" it returns both "101101101" and "101104103". Reads the database and leaves
        /// mLst alone.
        /// </summary>
        public static List<ManDocType> DownLoad9ByID3(SqlConnection DBConn, string xID3)
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                string xStr = "SELECT * FROM dbo.PTM_ManDocType WHERE LEN(xID) = 9 AND LEFT(xID,3) = @xID3 ";

                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.Add(xParam("@xID3", xID3));
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(reader);

                }

                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Every nine-character row in the table, read from the database; mLst is not touched.
        /// </summary>
        public static List<ManDocType> DownLoad9(SqlConnection DBConn)
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                string xStr = "SELECT * FROM dbo.PTM_ManDocType WHERE LEN(xID) = 9  ";


                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(reader);

                }

                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Re-reads one row by exact xID and swaps it into mLst: every cached entry with that id is
        /// removed and the fresh row appended, so the cache ends with one copy at the end of the
        /// list. When the id is missing from the table or the query fails, it returns false and
        /// leaves mLst as it was, including any stale entry for that id. xUpDate and xPopInRev36
        /// use it to bring the cache in line after an edit.
        /// </summary>
        public static bool DownLoadSingle(SqlConnection DBConn, string xID)
        {
            ManDocType oItem = new ManDocType();
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();
                string xStr = "SELECT * FROM dbo.PTM_ManDocType WHERE xID = @xID ";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.Add(xParam("@xID", xID));
                ManDocType xT = new ManDocType();
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(reader);
                }

                if (xLst.Count == 0)
                {
                    return false;
                }

                // Only the first row is kept when the table holds more than one row with this id.
                oItem = xLst[0];
                mLst.RemoveAll(p => p.xID == xID);
                mLst.Add(oItem);

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the entire table with xLst: a delete of all rows, then batched inserts through
        /// ActualDBUpLoad. The two steps are separate commands, so if the inserts fail after the
        /// delete succeeded the table is left empty or partly filled and false is returned. An
        /// empty xLst simply clears the table and returns true. mLst keeps its previous rows until
        /// DownLoadAll runs.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<ManDocType> xLst)
        {
            try
            {
                // Delete From Database 
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType ") == false)
                {
                    // When the delete reports false nothing is inserted, so the table keeps its
                    // previous content.
                    return false;
                }

                return ActualDBUpLoad(DBConn, xLst);
                 
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Rewrites the group level: deletes every three-character row, inserts xLst3, then mirrors
        /// the same change in mLst. mLst is updated whatever ActualDBUpLoad returns; only a failed
        /// delete skips both the insert and the cache update. Every existing group is deleted
        /// first, so a group missing from xLst3 disappears from the table while its sub-groups and
        /// items remain.
        /// </summary>
        public static void UpLoad3(SqlConnection DBConn, List<ManDocType> xLst3)
        {
            try
            {
                // Delete From Database 
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType WHERE LEN(xID) = 3 ") == false)
                {
                    return;
                }

                ActualDBUpLoad(DBConn, xLst3);

                mLst.RemoveAll(p => p.xID.Length == 3);
                mLst.AddRange(xLst3);
            }
            catch
            {

            }
          
        }

        /// <summary>
        /// Same delete, insert and cache-mirror order as UpLoad3, limited to the six-character rows
        /// under one group. All of that group's sub-groups are deleted first, so xLst6 has to carry
        /// every one to keep; their nine-character children are untouched because the delete
        /// filters on length 6.
        /// </summary>
        public static void UpLoad6(SqlConnection DBConn, List<ManDocType> xLst6, string xID3)
        {
            try
            {
                // Delete From Database 
                if (xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType  WHERE LEN(xID) = 6  AND LEFT(xID,3) = @xID3  ", xParam("@xID3", xID3)) == false)
                {
                    return;
                }

                ActualDBUpLoad(DBConn, xLst6);

                mLst.RemoveAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                mLst.AddRange(xLst6);
            }
            catch
            {

            }
            
        }

        

        /// <summary>
        /// Replaces all nine-character items under one sub-group: deletes them, inserts xLst9 and
        /// returns the insert result. mLst is not updated, so GetList9By6 and xPopWS keep showing
        /// the previous items until a download refreshes the cache. Ids in xLst9 are inserted as
        /// given; SaveAll and SaveSB9 build them as xID6 followed by three digits, so they fall
        /// under the deleted prefix on the next save.
        /// </summary>
        public static bool UpLoad9(SqlConnection DBConn, List<ManDocType> xLst9 , string xID6)
        {
            try
            {
                // Delete From Database 
                if (xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType WHERE LEN(xID) = 9 AND LEFT(xID,6) = @xID6 ", xParam("@xID6", xID6)) == false)
                {
                    return false;
                }

                return ActualDBUpLoad(DBConn, xLst9);

            }
            catch
            {
                return false;
            }
   
        }
        /// <summary>
        /// Stores one row by deleting its id and inserting it again. The cache is patched between
        /// the two database steps, so if the insert fails mLst holds the new item while the table
        /// has lost the old row, and false is returned. Every row sharing the id is removed by the
        /// delete.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, ManDocType xT)
        {
            try
            {
                // Delete From Database 
                if (xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType WHERE xID = @xID ", xParam("@xID", xT.xID)) == false)
                {
                    return false;
                }

                mLst.RemoveAll(p => p.xID == xT.xID);
                mLst.Add(xT);
                return ActualDBUpLoad(DBConn, new List<ManDocType> { xT });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts xLst in batches of up to 100 rows, one multi-row INSERT ... VALUES statement per
        /// batch with nine parameters per row, so each command carries at most 900 parameters,
        /// below SQL Server's limits of 2100 parameters and 1000 row constructors. Batches are sent
        /// one by one, so a failure in a later batch returns false with the earlier batches already
        /// stored. It never deletes; callers clear the target rows first.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ManDocType> xLst)
        {
            try
            {
                // j is the absolute list index of the last slot tried, xCt the batch number. With
                // 250 items, batch 0 covers indexes 0-99, batch 1 covers 100-199, batch 2 covers
                // 200-249 and ends with j = 299, so the loop stops. With exactly 200 items a third
                // pass finds no rows, Data_OK stays false and nothing is sent; an empty list takes
                // one pass and returns true.
                int j = 0;
                int xCt = 0;
                do
                {
                    bool Data_OK = false;
                    StringBuilder oSB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    // Parameter names reuse i from 0 to 99 in every batch, which works because
                    // each batch builds a new parameter list and a new command.
                    for (int i = 0; i < 100; i++)
                    {
                        j = xCt * 100 + i;
                        if (j < xLst.Count)
                        {
                            // Each tuple is prefixed with a comma and the first comma is dropped
                            // below by Substring(1). xSeqNo is an int written into the SQL text;
                            // every string column goes through a parameter.
                            oSB.Append($",(@ID{i},@Code{i},@Name{i},@No{i},{xLst[j].xSeqNo.ToString()},@V1_{i},@V2_{i},@V3_{i},@V4_{i},@V5_{i})");
                            xParams.Add(xParam("@ID" + i, xLst[j].xID));
                            xParams.Add(xParam("@Code" + i, xLst[j].xCode));
                            xParams.Add(xParam("@Name" + i, xLst[j].xName));
                            xParams.Add(xParam("@No" + i, xLst[j].xNo));
                            xParams.Add(xParam("@V1_" + i, xLst[j].xV1));
                            xParams.Add(xParam("@V2_" + i, xLst[j].xV2));
                            xParams.Add(xParam("@V3_" + i, xLst[j].xV3));
                            xParams.Add(xParam("@V4_" + i, xLst[j].xV4));
                            xParams.Add(xParam("@V5_" + i, xLst[j].xV5));
                            Data_OK = true;
                        }
                    }

                    xCt++;


                    if (Data_OK)
                    {
                        // The column list must follow the order of values in each tuple: xID,
                        // xCode, xName, xNo, xSeqNo, then xV1 to xV5.
                        string xSQL = "INSERT INTO dbo.PTM_ManDocType (xID,xCode, xName,xNo,xSeqNo,xV1,xV2,xV3,xV4,xV5) VALUES " + oSB.ToString().Substring(1);
                        if (xExeNonQuery(DBConn, xSQL, xParams.ToArray()) == false)
                        {
                            return false;
                        }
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
        /// Next group id: scans every three-character xID in the table, keeps the largest numeric
        /// value with 100 as the floor, and returns it plus one. An empty level therefore yields
        /// "101", and existing 101, 102 and 107 yield "108"; gaps are not reused. A non-numeric
        /// three-character id makes Convert.ToInt64 throw, and the method returns "-". It reads the
        /// database, not mLst.
        /// </summary>
        public static string xGetNewID3(SqlConnection DBCQConn)
        {
            try
            {
                long xID = 100;

                string xStr = "SELECT xID FROM dbo.PTM_ManDocType WHERE LEN(xID) = 3  ";
                SqlCommand xCmd = new SqlCommand(xStr, DBCQConn);
                xCmd.CommandType = CommandType.Text;
                ManDocType xT = new ManDocType();
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(reader);
                        foreach (DataRow row in dt.Rows)
                        {
                            if (Convert.ToInt64(row["xID"].ToString()) > xID)
                            {
                                xID = Convert.ToInt64(row["xID"].ToString());
                            }

                        }
                    }
                }
                return (xID + 1).ToString();
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// Next sub-group id from the given siblings rather than from the database: the largest
        /// numeric id plus one, or xID3 followed by "101" when there are none. For "103" with
        /// children 103101 and 103105 the result is 103106; with none it is 103101. Every xID in
        /// xLst6 must parse as a number or Convert.ToInt64 throws, which xAdd6 catches.
        /// </summary>
        public static long xGetNewID6(List<ManDocType> xLst6 , string xID3)
        {
            if(xLst6.Count == 0)
            {
                return Convert.ToInt64( xID3 + "101");
            }

            xLst6 = xLst6.OrderByDescending(p => Convert.ToInt64(p.xID)).ToList();

            return Convert.ToInt64(xLst6.First().xID) + 1;
        }

        /// <summary>
        /// Next item id under xID6: with no siblings it is xID6 followed by "101", so "101102"
        /// gives 101102101; otherwise the largest id plus one. The ordering is done on the id
        /// strings, which matches numeric order while all ids have the same nine-character length,
        /// as GetList9By6 ensures for its results.
        /// </summary>
        public static long xGetNewID9(List<ManDocType> xLst9, string xID6)
        {
            if (xLst9.Count == 0)
            {
                return Convert.ToInt64(xID6 + "101");
            }

            return Convert.ToInt64(xLst9.Select(p => p.xID).OrderByDescending(p => p).Select(p => p).ToList()[0]) + 1;

        }

        /// <summary>
        /// Returns one more than the table-wide maximum xSeqNo, so a number from here is above
        /// every sequence number on all levels at the moment of reading. On an empty table MAX
        /// yields NULL, its ToString() is empty, Convert.ToInt32 throws and the catch returns 100;
        /// the same 100 comes back when the query fails.
        /// </summary>
        public static int xGetNewSeqNo(SqlConnection DBCQConn)
        {
            try
            {
                int xSeqNo = 100;
                string xStr = "SELECT MAX(xSeqNo) FROM dbo.PTM_ManDocType  ";
                SqlCommand xCmd = new SqlCommand(xStr, DBCQConn);
                xCmd.CommandType = CommandType.Text;
                ManDocType xT = new ManDocType();
                using (SqlDataReader reader = xCmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        xSeqNo = Convert.ToInt32(reader[0].ToString()) + 1;
                    }
                }
                return xSeqNo;
            }
            catch
            {
                return 100;
            }
        }

        /// <summary>
        /// Builds a folder path by appending the two codes to GVar.Path.Documents, with a backslash
        /// after each code and none added before the first. For "Survey" and "TOPO" the result is
        /// the Documents value followed by "Survey\TOPO\". Nothing is checked on disk and no id is
        /// read, so it returns true unless the concatenation throws.
        /// </summary>
        public static bool xGetPathById9(string xT3Code ,string xT6Code , out string xFolderPath)
        {
            xFolderPath = "";
            try
            {
                xFolderPath  = CQBClasses.GVar.Path.Documents + xT3Code + "\\" ;

                xFolderPath = xFolderPath + xT6Code + "\\";


                return true;
            }
            catch
            {
                return false;
            }
        }

         
        /// <summary>
        /// Looks up an id in mLst only. On a miss Find returns null, so xT comes back null, not the
        /// fresh object created above, together with false; callers must test the result before
        /// using xT. With duplicate cached ids the first match wins.
        /// </summary>
        public static bool xGetByID(string xID, out ManDocType xT)
        {
            xT = new ManDocType();
            try
            {
                xT = mLst.Find(p => p.xID == xID);
                if(xT != null)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        #region XLS WorkSheet Functions

        /// <summary>
        /// Compares the Name column of every data row, from row 1 to the last used row, with every
        /// other row, case-insensitively after trimming. Two names clash when they are equal or one
        /// begins with the other, as "Pipe" and "Pipeline" do; both cells are painted red and false
        /// is returned, but the scan continues so all clashes get marked. Row 0, the header, is not
        /// checked, and any exception, such as from a cell read, returns false.
        /// </summary>
        public static bool ValidateAll(Worksheet xWS)
        {
            try
            {
                CellRange xRange = xWS.GetUsedRange();
                bool ValidateOk = true;
                for (int i = 1; i <= xRange.BottomRowIndex; i++)
                {
                    for (int j = 1; j <= xRange.BottomRowIndex; j++)
                    {
                        if (i != j)
                        {
                            // Indexes are relative to the used range's top-left cell; for a sheet
                            // filled by xPopWS that is A1, so column 2 is the name.
                            string xName_I = xRange[i, 2].Value.ToString().Trim().ToLower();
                            string xName_J = xRange[j, 2].Value.ToString().Trim().ToLower();

                            // Blank rows are skipped by GetRowData, so they take no part in the check.
                            if (xName_I == "" || xName_J == "")
                            {
                                continue;
                            }

                            // Both (i, j) and (j, i) are visited, so this branch catches a prefix
                            // in either direction: with "Pipe" in row 3 and "Pipeline" in row 5 it
                            // fires when i = 5 and j = 3.
                            if (xName_I.Length > xName_J.Length)
                            {
                                if (xName_I.Substring(0, xName_J.Length) == xName_J)
                                {
                                    ValidateOk = false;
                                    xRange[i, 2].Fill.BackgroundColor = Color.Red;
                                    xRange[j, 2].Fill.BackgroundColor = Color.Red;
                                }
                                continue;
                            }

                            if (xName_I.Length > xName_J.Length)
                            {
                                if (xName_J.Substring(0, xName_I.Length) == xName_I)
                                {
                                    ValidateOk = false;
                                    xRange[i, 2].Fill.BackgroundColor = Color.Red;
                                    xRange[j, 2].Fill.BackgroundColor = Color.Red;
                                }
                                continue;

                            }

                            // Reached when row i's name is not longer than row j's; identical
                            // names are flagged here.
                            if (xName_I == xName_J)
                            {
                                ValidateOk = false;
                                xRange[i, 2].Fill.BackgroundColor = Color.Red;
                                xRange[j, 2].Fill.BackgroundColor = Color.Red;
                            }
                        }

                    }
                }
                return ValidateOk;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks one new or edited entry against its siblings in xLst9, skipping the entry whose
        /// id equals xCurID. It fails when either name is a case-insensitive prefix of the other,
        /// so with an existing "Pipe" both a new "Pipeline" and a new "pip" are refused. SaveRow
        /// passes "-" as xCurID, so every sibling is compared. Any exception, for example from a
        /// null name, also yields false.
        /// </summary>
        public static bool ValidateSingle(List<ManDocType> xLst9 , string xCurID, ManDocType xT)
        {
            try
            {
                for (int i = 0; i < xLst9.Count; i++)
                {
                    if (xLst9[i].xID != xCurID)
                    {
                        // When the existing name is at least as long, its first xT.xName.Length
                        // characters are compared with the whole new name; otherwise the whole
                        // existing name is compared with the same-length start of the new one.
                        if (xLst9[i].xName.Length >= xT.xName.Length)
                        {
                            int xLength = xT.xName.Length;
                            if (xLst9[i].xName.Substring(0, xLength).ToLower() == xT.xName.ToLower())
                            {
                                return false;
                            }
                            continue;
                        }

                        int xLength1 = xLst9[i].xName.Length;
                        if (xLst9[i].xName.ToLower() == xT.xName.Substring(0, xLength1).ToLower())
                        {
                            return false;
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


        #endregion


        #region Form Functions

        /// <summary>
        /// Rebuilds a hierarchy-consistent list: each three-character id that parses as an integer
        /// above 99 is kept with its numeric six-character children and their numeric
        /// nine-character children, while rows whose parent is absent or rejected are left out. A
        /// group "099" parses as 99 and is dropped with all its children. Output order is a group,
        /// then each sub-group followed by its items. The input list is changed as well: the
        /// descendants of every accepted group are removed from it.
        /// </summary>
        public static List<ManDocType> xValidateID369(List<ManDocType> xLst369)
        {
            try
            {
                int xI;
                List<ManDocType> xRetLst369 = new List<ManDocType>();
                List<ManDocType> xLst3 = xLst369.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    if (int.TryParse(xLst3[i].xID , out xI) && xI > 99)
                    {
                        ManDocType xID3 = xLst3[i];
                        xRetLst369.Add(xID3);

                        List<ManDocType> xLst69 = xLst369.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xLst3[i].xID);

                        List<ManDocType> xLst6 = xLst69.FindAll(p => p.xID.Length == 6);
                        for (int j = 0; j < xLst6.Count; j++)
                        {
                            if (int.TryParse(xLst6[j].xID, out xI))
                            {
                                xRetLst369.Add(xLst6[j]);

                                List<ManDocType> xLst9 = xLst69.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                                for (int k = 0; k < xLst9.Count; k++)
                                {
                                    if (int.TryParse(xLst9[k].xID, out xI))
                                    {
                                        xRetLst369.Add(xLst9[k]);
                                    }

                                }
                            }
                        }

                        // Because this group's descendants are now gone from the input, a later
                        // three-character row with the same id is returned without children
                        // instead of repeating them.
                        xLst369.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    }

                }
                return xRetLst369;
            }
            catch
            {
                return new List<ManDocType>();
            }

        }


        /// <summary>
        /// Form-side check before an insert: both boxes must be non-empty, and neither the code nor
        /// the name may equal, ignoring case, one already in xLst. The caller sets the scope by
        /// what it passes, the groups for xAdd3 or one group's sub-groups for xAdd6, so the same
        /// code can exist under another parent. Text is compared as typed without trimming, so " X"
        /// and "X" differ. Each failure shows a message box and returns false.
        /// </summary>
        public static bool xValidation(  List<ManDocType> xLst  , TextBox  txtCode, TextBox txtName)
        {
            
            if (txtCode.Text == "")
            {
                MessageBox.Show("Enter Valid Code");
                return false;
            }

            if (txtName.Text == "")
            {
                MessageBox.Show("Enter Valid Name");
                return false;
            }

            if (xLst.Exists(p => p.xCode.ToLower() == txtCode.Text.ToLower()))
            {
                MessageBox.Show("Code Exists");
                return false;
            }

            if (xLst.Exists(p => p.xName.ToLower() == txtName.Text.ToLower()))
            {
                MessageBox.Show("Name Exists");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update variant that only checks both boxes are non-empty; uniqueness among siblings is
        /// not tested here.
        /// </summary>
        public static bool xValidationUpdate3(TextBox txtCode, TextBox txtName)
        {
            if (txtCode.Text == "")
            {
                MessageBox.Show("Enter Valid Code");
                return false;
            }

            if (txtName.Text == "")
            {
                MessageBox.Show("Enter Valid Name");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a group: validates the boxes against the current groups read from the database,
        /// takes the next id from xGetNewID3 and the next table-wide sequence number, stores the
        /// row through UpLoadSingle, which also adds it to mLst, and redraws the tree. Validation
        /// compares the box text as typed, while the stored code and name first go through
        /// PTMFunctions.xRemoveUnwantedChar. Apart from xValidation's messages, failures return
        /// silently.
        /// </summary>
        public static void xAdd3(SqlConnection DBCQConn, TreeView TV, TextBox txtCode, TextBox txtName )
        {
            try
            {
                //Download
                List<CQBClasses.ManDocType> xLst69 = ManDocTypes.DownLoad3And6(DBCQConn);

                if (ManDocTypes.xValidation(xLst69.FindAll(p => p.xID.Length == 3), txtCode, txtName) == false)
                {
                    return;
                }
                // Both values come from the database rather than mLst, so an id held by a row
                // missing from the cache is still avoided.
                string xID3 = ManDocTypes.xGetNewID3(DBCQConn);
                int xSeqNo = ManDocTypes.xGetNewSeqNo(DBCQConn);

                ManDocType oItem = new ManDocType();
                oItem.xID = xID3;
                oItem.xSeqNo = xSeqNo;

                oItem.xCode = PTMFunctions.xRemoveUnwantedChar(txtCode.Text);
                oItem.xName = PTMFunctions.xRemoveUnwantedChar(txtName.Text);

                if(ManDocTypes.UpLoadSingle(DBCQConn , oItem) == false)
                {
                    return;
                }

                // xPopTV36 draws from mLst, which UpLoadSingle has just patched; the new group has
                // no children, so no child named "999999" exists and SetNodeByID3And6 selects the
                // group node itself.
                xPopTV36(TV, xID3, "999999");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a sub-group under the group of the selected node: a level-0 node is the group
        /// itself, a level-1 node stands for its parent. The new id is the sibling maximum plus
        /// one, or xID3 followed by "101", and validation covers only that group's sub-groups, so
        /// codes may repeat across groups. After UpLoadSingle the tree is redrawn from mLst with
        /// the new sub-group selected.
        /// </summary>
        public static void xAdd6(SqlConnection DBCQConn, TreeView TV, TextBox txtCode, TextBox txtName)
        {
            try
            {
                if(TV.SelectedNode == null)
                {
                    return;
                }

                string xID3 = TV.SelectedNode.Name;

                if(TV.SelectedNode.Level == 1)
                {
                    xID3 = TV.SelectedNode.Parent.Name;
                }

                List<CQBClasses.ManDocType> xLst69 = ManDocTypes.DownLoad3And6(DBCQConn);

                List<CQBClasses.ManDocType> xLst6 = xLst69.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);

                if (ManDocTypes.xValidation(xLst6, txtCode, txtName) == false)
                {
                    return;
                }

                string xID6 = ManDocTypes.xGetNewID6(xLst6 , xID3).ToString()  ;
                int xSeqNo = ManDocTypes.xGetNewSeqNo(DBCQConn);

                ManDocType oItem = new ManDocType();
                oItem.xID = xID6;
                oItem.xSeqNo = xSeqNo;

                oItem.xCode = PTMFunctions.xRemoveUnwantedChar(txtCode.Text);
                oItem.xName = PTMFunctions.xRemoveUnwantedChar(txtName.Text);

                if (ManDocTypes.UpLoadSingle(DBCQConn, oItem) == false)
                {
                    return;
                }

                xPopTV36(TV, xID3, xID6);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Renames the selected entry in place with an UPDATE of xCode and xName by the node's id,
        /// leaving id and xSeqNo unchanged. On success DownLoadSingle re-reads the row into mLst
        /// before the redraw, so the node shows the new code; a failed update returns silently. The
        /// text is stored as typed, without passing through xRemoveUnwantedChar.
        /// </summary>
        public static void xUpDate(SqlConnection DBCQConn, TreeView TV, TextBox txtCode, TextBox txtName)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                if(xValidationUpdate3(txtCode, txtName) == false)
                {
                    return;
                }

                // The node's Name is the row id assigned when the tree was drawn.
                string xID = TV.SelectedNode.Name;

                string xStr = " UPDATE dbo.PTM_ManDocType SET xCode = @xCode,xName = @xName WHERE xID = @xID ";

                if (xExeNonQuery(DBCQConn, xStr, xParam("@xCode", txtCode.Text), xParam("@xName", txtName.Text), xParam("@xID", xID)) == true)
                {
                    DownLoadSingle(DBCQConn, xID);
                    // Substring(0, 3) takes the group part; an id shorter than three characters
                    // throws here and the catch leaves the tree as it was drawn.
                    xPopTV36(TV, xID.Substring(0, 3), xID);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the whole sheet as the item list of sub-group xID6. Ids and sequence numbers come
        /// from row positions, not from existing data: row i gets xID6 * 1000 + 100 + i and
        /// sequence i, and a blank row still uses up its number. For "101102", rows 1 and 3 with
        /// row 2 blank become 101102101 and 101102103 with sequence 1 and 3. ValidateAll runs
        /// first, and nothing is written while any names clash.
        /// </summary>
        public static bool SaveAll(SqlConnection DBConn, string xID6, Worksheet xWS)
        {
            try
            {
                CellRange xRange = xWS.GetUsedRange();
                long xID9 = Convert.ToInt64(xID6) * 1000 + 100;
                // Up Load All
                List<ManDocType> xLst = new List<ManDocType>();
                int xSeqNo = 0;

                if (ValidateAll(xWS) == false)
                {
                    MessageBox.Show("Invalid Names");
                    return false;
                }

                for (int i = 1; i <= xRange.BottomRowIndex; i++)
                {
                    xSeqNo++;
                    xID9++;

                    ManDocType oItem;
                    if (GetRowData(xWS.Rows[i], xID9, xSeqNo, out oItem))
                    {
                        xLst.Add(oItem);
                    }
                }

                // UpLoad9 deletes all existing items of xID6 first, so rows removed from the sheet
                // also disappear from the table.
                return UpLoad9(DBConn, xLst, xID6);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends one sheet row as a new item under xID6, taking id and sequence from the cached
        /// siblings of GetList9By6, so the result depends on how current mLst is. xGetNewID9
        /// already returns the next id, and both values are raised once more before use: with
        /// siblings up to 101102104 and top sequence 4 the row is saved as 101102106 with sequence
        /// 6; with no siblings it becomes 101102102 with sequence 2.
        /// </summary>
        public static bool SaveRow(SqlConnection DBConn, string xID6, Row xRow)
        {
            try
            {
                List<CQBClasses.ManDocType> xLst9 = ManDocTypes.GetList9By6(xID6);

                long xID9 = ManDocTypes.xGetNewID9(xLst9, xID6);

                int xSeqNo = 1;

                if (xLst9.Count > 0)
                {
                    // The highest sequence among the cached siblings, not the table-wide maximum
                    // that xGetNewSeqNo uses.
                    xSeqNo = xLst9.OrderByDescending(p => p.xSeqNo).First().xSeqNo + 1;
                }

                xID9++;
                xSeqNo++;

                ManDocType xNew;
                if (GetRowData(xRow, xID9, xSeqNo, out xNew) == false)
                {
                    return false;
                }

                if (ValidateSingle(xLst9 , "-" , xNew) == false)
                {
                    MessageBox.Show("Invalid Name");
                    return false;
                }


                // UpLoadSingle also adds the item to mLst, so a following SaveRow sees it among
                // the siblings.
                return UpLoadSingle(DBConn, xNew);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps one sheet row in the layout xPopWS writes: column 0, the hidden id, is ignored, and
        /// columns 1 to 8 are code, name, number and V1 to V5. A row whose trimmed name is empty
        /// returns false and is skipped by both callers. Single quotes are removed from the name
        /// and V1 to V5 but not from code or number; id and sequence come from the caller. A cell
        /// read that throws also returns false, leaving xNew a blank object.
        /// </summary>
        public static bool GetRowData(Row xRow , long xID9 , int xSeqNo  , out ManDocType  xNew)
        {
            xNew = new ManDocType();
            try
            {
                string xCode = xRow[1].Value.ToString().Trim();
                string xName = xRow[2].Value.ToString().Trim();
                string xNo = xRow[3].Value.ToString().Trim();
                string xV1 = xRow[4].Value.ToString();
                string xV2 = xRow[5].Value.ToString();
                string xV3 = xRow[6].Value.ToString();
                string xV4 = xRow[7].Value.ToString();
                string xV5 = xRow[8].Value.ToString();

                if (xName == "")
                {
                    return false;
                }

                xNew.xID = xID9.ToString();
                xNew.xSeqNo = xSeqNo;

                xNew.xCode = xCode;
                xNew.xName = xName.Trim().Replace("'", "");

                xNew.xNo = xNo;
                xNew.xV1 = xV1.Trim().Replace("'", "");
                xNew.xV2 = xV2.Trim().Replace("'", "");
                xNew.xV3 = xV3.Trim().Replace("'", "");
                xNew.xV4 = xV4.Trim().Replace("'", "");
                xNew.xV5 = xV5.Trim().Replace("'", "");

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Moves the selected group or sub-group one place by swapping its xSeqNo with its
        /// neighbour's. Siblings are read from the database and sorted by sequence; for a move down
        /// the list is reversed so the same swap-with-previous step moves it toward the end. With
        /// A, B, C at 1, 2, 3, moving B up gives B = 1 and A = 2, and moving B down gives B = 3 and
        /// C = 2. Nothing happens with fewer than two siblings, for an entry already first in that
        /// direction, or for a deeper node.
        /// </summary>
        public static void xMoveUpOrDown(SqlConnection DBCQConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                if (TV.SelectedNode.Level == 0)
                {
                    //Download
                    string xID3 = TV.SelectedNode.Name;
                    List<CQBClasses.ManDocType> xLst3 = ManDocTypes.DownLoad3(DBCQConn);
                    if (xLst3.Count < 2)
                    {
                        return;
                    }

                    xLst3 = xLst3.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                    if (MoveUp == false)
                    {
                        xLst3.Reverse();
                    }

                    if (xLst3[0].xID == xID3)
                    {
                        return;
                    }



                    // If the id is not among the siblings, FindIndex returns -1, the indexing
                    // below throws and the outer catch absorbs it.
                    int xI = xLst3.FindIndex(p => p.xID == xID3);

                    int xSeqNo = xLst3[xI].xSeqNo;
                    xLst3[xI].xSeqNo = xLst3[xI - 1].xSeqNo;
                    xLst3[xI - 1].xSeqNo = xSeqNo;

                    // UpLoad3 deletes every group row before inserting, which is why the full
                    // sorted list and not just the two swapped entries is passed; it also mirrors
                    // the list into mLst for the redraw.
                    ManDocTypes.UpLoad3(DBCQConn, xLst3);
                    xPopTV36(TV, xID3, "999999");

                }
                else if (TV.SelectedNode.Level == 1)
                {
                    //Download
                    string xID3 = TV.SelectedNode.Parent.Name;
                    string xID6 = TV.SelectedNode.Name;
                    List<CQBClasses.ManDocType> xLst6 = ManDocTypes.DownLoad6By3(DBCQConn, xID3);
                    if (xLst6.Count < 2)
                    {
                        return;
                    }

                    xLst6 = xLst6.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                    if (MoveUp == false)
                    {
                        xLst6.Reverse();
                    }

                    if (xLst6[0].xID == xID6)
                    {
                        return;
                    }

                    int xI = xLst6.FindIndex(p => p.xID == xID6);

                    int xSeqNo = xLst6[xI].xSeqNo;
                    xLst6[xI].xSeqNo = xLst6[xI - 1].xSeqNo;
                    xLst6[xI - 1].xSeqNo = xSeqNo;

                    // UpLoad6 rewrites all sub-groups of xID3 and mirrors them into mLst, so the
                    // redraw below shows the new order.
                    ManDocTypes.UpLoad6(DBCQConn, xLst6, xID3);

                    xPopTV36(TV, xID6.Substring(0, 3), xID6);

                }


            }
            catch
            {

            }
        }

        /// <summary>
        /// After a Yes/No prompt, deletes the selected entry with everything below it: a
        /// three-character id removes every row whose first three characters match, that is the
        /// group, its sub-groups and their items; a six-character id removes the sub-group and its
        /// items. ManDocTypeDtls.xDBDeleteByID is then called with the same id, mLst is reloaded
        /// and the tree redrawn. For an id of any other length no row of this table is deleted, yet
        /// the later steps still run.
        /// </summary>
        public static void xDelete3or6(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Ask Once More
                if (MessageBox.Show("Are You Sure ? Do You Want To Delete Selected Drawing Type?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;
                if (xID.Length == 3)
                {
                    if (xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType WHERE LEFT(xID,3 ) = @xID ", xParam("@xID", xID)) == false)
                    {
                        return;
                    }
                }

                if (xID.Length == 6)
                {
                    if (xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType WHERE LEFT(xID,6 ) = @xID ", xParam("@xID", xID)) == false)
                    {
                        return;
                    }

                }

                ManDocTypeDtls.xDBDeleteByID(DBConn, xID);

                // Down Laod All
                DownLoadAll(DBConn);

                // The deleted id is passed as the selection target; its node no longer exists, so
                // after deleting a sub-group its group is selected, and after deleting a group no
                // node is matched.
                xPopTV36(TV, xID.Substring(0, 3), xID);

                if (xID.Length == 6)
                {
                    // TV.Nodes[key] finds a node by Name, which xPopTV36 set to the id.
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }


            }
            catch
            {
            }

        }

        /// <summary>
        /// Removes every nine-character item under one sub-group and ignores whether the command
        /// succeeded; the sub-group row itself and mLst stay as they are.
        /// </summary>
        public static void xDeleteByID6(SqlConnection DBCQConn, string xID6)
        {
            try
            {
                xExeNonQuery(DBCQConn, "DELETE FROM dbo.PTM_ManDocType WHERE LEN(xID) = 9 AND LEFT(xID,6) = @xID6 ", xParam("@xID6", xID6));
            }
            catch
            {

            }


        }

        /// <summary>
        /// Deletes the row whose id is in the first cell of xRange, so the range has to start at
        /// the hidden id column that xPopWS fills. Returns the command's success; mLst is not
        /// changed, and an id that matches nothing still returns true.
        /// </summary>
        public static bool DeleteSingle(SqlConnection DBConn, CellRange xRange)
        {
            try
            {
                string xID = xRange[0].Value.ToString();
                return xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocType WHERE xID = @xID  ", xParam("@xID", xID));
            }
            catch
            {
                return false;

            }
        }

        /// <summary>
        /// Rebuilds the table from the consistent part of its own contents and writes it back
        /// through UpLoad. Kept are the first row of each distinct three-character id, the
        /// six-character rows whose group is kept, and the nine-character rows whose sub-group is
        /// kept, each id once. Dropped are orphans, such as "105104" when there is no "105" row,
        /// rows of any other id length, and repeated ids.
        /// </summary>
        public static bool xDeleteGarbage(SqlConnection DBCQConn)
        {
            try
            {
                // DeleteGarbage

                List<ManDocType> xRetLst3 = new List<ManDocType>();
                List<ManDocType> xRetLst6 = new List<ManDocType>();
                List<ManDocType> xRetLst9 = new List<ManDocType>();
                // After this call xLst is mLst itself; the method only reads it, and the cache is
                // not rewritten to match the cleaned table.
                List<ManDocType> xLst = DownLoadAll(DBCQConn);
               
                List<ManDocType> xLst3 = xLst.FindAll(p => p.xID.Length == 3);

                for (int i = 0; i < xLst3.Count; i++)
                {
                    // Only the first row seen for each id is kept; later rows with the same id are
                    // skipped.
                    if (xRetLst3.Find(p => p.xID == xLst3[i].xID) == null)
                    {
                        xRetLst3.Add(xLst3[i]);
                    }
                }

                for (int i = 0; i < xRetLst3.Count; i++)
                {
                    List<ManDocType> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xRetLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        if (xRetLst6.Find(p => p.xID == xLst6[j].xID) == null)
                        {
                            xRetLst6.Add(xLst6[j]);
                        }
                    }
                }

                for (int i = 0; i < xRetLst6.Count; i++)
                {
                    List<ManDocType> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xRetLst6[i].xID);
                    for (int j = 0; j < xLst9.Count; j++)
                    {
                        if (xRetLst9.Find(p => p.xID == xLst9[j].xID) == null)
                        {
                            xRetLst9.Add(xLst9[j]);
                        }
                    }
                }

                List<ManDocType> xFinLst = new List<ManDocType>();

                xFinLst.AddRange(xRetLst3);
                xFinLst.AddRange(xRetLst6);
                xFinLst.AddRange(xRetLst9);

                // UpLoad deletes every row before inserting xFinLst, so anything not collected
                // above is removed from the table.
                return UpLoad(DBCQConn, xFinLst);

            }
            catch
            {
                return false;
            }



        }

        /// <summary>
        /// Fills the sheet with the cached items of sub-group xID6 in sequence order, one per row
        /// from row 1, under a header row labelled from xLstManDocDtl. Column 0 holds the id and is
        /// hidden; columns 1 to 8 are code, name, number and V1 to V5, the order GetRowData reads
        /// back. Data comes from mLst via GetList9By6, so items saved through UpLoad9 appear only
        /// after the cache is reloaded.
        /// </summary>
        public static void xPopWS(SqlConnection DBCQConn, List<ManDocTypeDtl> xLstManDocDtl, Worksheet xWS, StyleCollection xStyles, string xID6)
        {
            try
            {
                // Clearing the previous used range first keeps rows from an earlier, longer list
                // from showing below the new data.
                xWS.Clear(xWS.GetUsedRange());

                List<ManDocType> xLst = GetList9By6(xID6).OrderBy(p => p.xSeqNo).ToList();

                // FromLTRB takes the column and row indexes of the corners: columns 0 to 10 and
                // rows 0 to Count + 1, covering the header and every item.
                CellRange xRange = xWS.Range.FromLTRB(0, 0, 10, xLst.Count + 1);

                xPopHeader(xLstManDocDtl, xRange);
                xWS.Rows[0].Style = xStyles["BOLD"];

                int xRowNo = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowNo++;
                    xRange[xRowNo, 0].Value = xLst[i].xID;
                    xRange[xRowNo, 1].Value = xLst[i].xCode;
                    xRange[xRowNo, 2].Value = xLst[i].xName;
                    xRange[xRowNo, 3].Value = xLst[i].xNo;
                    xRange[xRowNo, 4].Value = xLst[i].xV1;
                    xRange[xRowNo, 5].Value = xLst[i].xV2;
                    xRange[xRowNo, 6].Value = xLst[i].xV3;
                    xRange[xRowNo, 7].Value = xLst[i].xV4;
                    xRange[xRowNo, 8].Value = xLst[i].xV5;
                }

                // Borders go around whatever is now used, the header included.
                xWS.GetUsedRange().Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                xWS.Columns[0].Width = 500;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 300;
                xWS.Columns[6].Width = 300;
                xWS.Columns[7].Width = 300;

                // Hidden, the id column still holds the values DeleteSingle reads.
                xWS.Columns[0].Visible = false;
                // Freezing row 0 keeps the header in view while scrolling.
                xWS.FreezeRows(1);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Redraws the tree with all three levels, reading the whole table through DownLoadAll,
        /// which also refreshes mLst. Each node's Name is the row's xID, used elsewhere through
        /// SelectedNode.Name and TV.Nodes[id]; groups and sub-groups show xCode, items show xName,
        /// and siblings are ordered by xSeqNo. With the default xID6 the group node is selected
        /// unless one of its sub-groups actually has that id.
        /// </summary>
        public static void xPopTV369(SqlConnection DBCQConn, TreeView TV, string xID3, string xID6 = "999999")
        {
            try
            {
                // BeginUpdate suspends repainting while the nodes are rebuilt; EndUpdate in the
                // finally block restores it even after an exception.
                TV.BeginUpdate();
                TV.Nodes.Clear();

                List<ManDocType> xLst = DownLoadAll(DBCQConn);

                List<ManDocType> xLst3 = xLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode oNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xCode);

                    List<ManDocType> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode oNode6 = oNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xCode);

                        List<ManDocType> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            oNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                        }
                    }
                }

                SetNodeByID3And6(TV, xID3, xID6);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Two-level form of xPopTV369 that draws only groups and sub-groups, both labelled by
        /// xCode, from mLst with no database access. The tree shows whatever the cache holds, so
        /// the callers patch mLst through UpLoadSingle, UpLoad3, UpLoad6, DownLoadSingle or
        /// DownLoadAll before calling it.
        /// </summary>
        public static void xPopTV36(TreeView TV, string xID3, string xID6)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();

                List<ManDocType> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode oNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xCode);

                    List<ManDocType> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        oNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xCode);
                    }
                }

                SetNodeByID3And6(TV, xID3, xID6);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the edit boxes from the selected entry, first re-reading it from the database so
        /// they show current values. When the row no longer exists DownLoadSingle returns false and
        /// the boxes keep their old text. There is no try/catch here, so an exception from the
        /// boxes reaches the caller.
        /// </summary>
        public static void xPopInRev36(SqlConnection DBCQConn, TreeView TV, TextBox txtCode, TextBox txtName)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }

            string xID = TV.SelectedNode.Name;

            if (DownLoadSingle(DBCQConn, xID))
            {
                // DownLoadSingle has just placed the row in mLst, so Find returns it.
                ManDocType xT = mLst.Find(p => p.xID == xID);
                txtCode.Text = xT.xCode;
                txtName.Text = xT.xName;
            }
        }

        /// <summary>
        /// Writes column labels into the first row of xRange: "xID" in column 0, then for each of
        /// the keys xCode, xName, xNo and xV1 to xV5 the xValue of the matching ManDocTypeDtl in
        /// columns 1 to 8. A key that is missing or labelled "-" leaves its cell empty, so labels
        /// stay aligned with the data columns; xGetHeaderStr drops such columns instead. The
        /// integer indexer counts cells row by row, so these land in the first row for a range at
        /// least nine columns wide, as xPopWS's is.
        /// </summary>
        public static void xPopHeader(List<ManDocTypeDtl> xLst, CellRange xRange)
        {
            try
            {
                xRange[0].Value = "xID";

                ManDocTypeDtl oItem = xLst.Find(p => p.xKey == "xCode");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[1].Value = oItem.xValue;
                }

                oItem = xLst.Find(p => p.xKey == "xName");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[2].Value = oItem.xValue;
                }

                oItem = xLst.Find(p => p.xKey == "xNo");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[3].Value = oItem.xValue;
                }

                oItem = xLst.Find(p => p.xKey == "xV1");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[4].Value = oItem.xValue;
                }

                oItem = xLst.Find(p => p.xKey == "xV2");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[5].Value = oItem.xValue;
                }

                oItem = xLst.Find(p => p.xKey == "xV3");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[6].Value = oItem.xValue;
                }

                oItem = xLst.Find(p => p.xKey == "xV4");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[7].Value = oItem.xValue;
                }

                oItem = xLst.Find(p => p.xKey == "xV5");
                if (oItem != null && oItem.xValue != "-")
                {
                    xRange[8].Value = oItem.xValue;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Selects the sub-group node named xID6 under the group named xID3, falling back to the
        /// group node when that child is absent; nothing is selected when the group is missing or
        /// either id is null. The string indexer of TreeNodeCollection finds nodes by Name and
        /// returns null when none matches.
        /// </summary>
        private static void SetNodeByID3And6(TreeView TV, string xID3, string xID6)
        {
            try
            {
                if (xID3 == null || xID6 == null)
                {
                    return;
                }

                if (TV.Nodes[xID3] == null)
                {
                    return;
                }

                if (TV.Nodes[xID3].Nodes[xID6] == null)
                {
                    TV.SelectedNode = TV.Nodes[xID3];
                }
                else
                {
                    TV.SelectedNode = TV.Nodes[xID3].Nodes[xID6];
                }
            }
            catch
            {

            }
        }

        #endregion


        #region Document file Reading & Writing


        /// <summary>
        /// Exports the cached items of sub-group xID6 to a timestamped CSV under GVar.Path.DataFile
        /// and, when xOpen is true, opens it with the shell's default program. Each line holds
        /// code, name, number and V1 to V5 in sequence order; the id is not written, so reading the
        /// file back through ReadCsvFile9 assigns new ids. Values are joined without quoting, so a
        /// comma inside a value becomes an extra column on re-import. xDwgTypeName only appears in
        /// the file name.
        /// </summary>
        public static void WritetoFile9( SqlConnection DBCQConn, List<ManDocTypeDtl> xLstManDocTypeDtl, string xID6 , string xDwgTypeName , bool xOpen = true)
        {
            string xFileName;

            xFileName = CQBClasses.GVar.Path.DataFile   + "\\Dwg-" + xDwgTypeName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            try
            {
                // The file name includes the time to the second, so an existing file is only found
                // when two exports run within the same second.
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

              

                StringBuilder xSB = new StringBuilder();
                // The header comes from xGetHeaderStr, which leaves out columns labelled "-",
                // while every data line below always has eight fields.
                xSB.AppendLine(xGetHeaderStr(xLstManDocTypeDtl));
                //Download
                List<CQBClasses.ManDocType> xLst = ManDocTypes.GetList9By6(xID6).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xSB.AppendLine(xLst[i].xCode + "," + xLst[i].xName + "," + xLst[i].xNo + "," + xLst[i].xV1 + "," + xLst[i].xV2+ "," + xLst[i].xV3+ "," + xLst[i].xV4 + "," + xLst[i].xV5);
                }


                // Now write the contents of the stringBuilder to a file
                StreamWriter oStreamWriteer = new StreamWriter(xFileName);
                // A StreamWriter created without an encoding writes UTF-8 without a byte-order
                // mark; Close flushes the text before the file is opened below.
                oStreamWriteer.Write(xSB);
                oStreamWriteer.Close();

                if(xOpen)
                {
                    // UseShellExecute = true makes Process.Start open the file with its associated
                    // program; on .NET Core and later the default is false, which would try to run
                    // the .csv as a program.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
               

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exports the whole hierarchy as a flat CSV, one line per item prefixed by its group and
        /// sub-group names, reading the table through DownLoadAll, which also refreshes mLst. A
        /// group without sub-groups and a sub-group without items still get a ten-field line padded
        /// with "-", which SaveSBAll later strips again. Groups, sub-groups and items follow table
        /// order, not xSeqNo. The header is "Group,SubGroup," followed by xGetHeaderStr.
        /// </summary>
        public static void WritetoFileAll(SqlConnection DBCQConn, List<ManDocTypeDtl> xLstManDocDtl , bool xOpen = true)
        {
            string xFileName;

            xFileName = CQBClasses.GVar.Path.DataFile + "\\DocAll-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            try
            {
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine("Group,SubGroup," + xGetHeaderStr(xLstManDocDtl));

                List<CQBClasses.ManDocType> xLst = ManDocTypes.DownLoadAll(DBCQConn);

                List<ManDocType> xLstG = xLst.FindAll(p => p.xID.Length == 3);

                for (int i = 0; i < xLstG.Count; i++)
                {
                    string xG = xLstG[i].xName;

                    List<ManDocType> xLstSG = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstG[i].xID);

                    if (xLstSG.Count == 0)
                    {
                        xSB.AppendLine(xG + ",-,-,-,-,-,-,-,-,-");
                        continue;
                    }

                    for (int j = 0; j < xLstSG.Count; j++)
                    {
                        string xSG = xLstSG[j].xName;

                        List<ManDocType> xLstD = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstSG[j].xID);

                        if (xLstD.Count == 0)
                        {
                            xSB.AppendLine(xG + "," + xSG + ",-,-,-,-,-,-,-,-");
                            continue;
                        }

                        for (int k = 0; k < xLstD.Count; k++)
                        {
                            xSB.AppendLine(xG + "," + xSG + "," + xLstD[k].xCode + "," + xLstD[k].xName + "," + xLstD[k].xNo + "," + xLstD[k].xV1 + "," + xLstD[k].xV2 + "," + xLstD[k].xV3 + "," + xLstD[k].xV4 + "," + xLstD[k].xV5);
                        }
                    }
                }

                // Now write the contents of the stringBuilder to a file
                StreamWriter oStreamWriteer = new StreamWriter(xFileName);
                oStreamWriteer.Write(xSB);
                oStreamWriteer.Close();

                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Imports a file in the WritetoFileAll layout: skips the header line, trims each following
        /// line, hands them to SaveSBAll and then replaces the entire table with the result through
        /// UpLoad, leaving mLst as it was. It returns true once the file has been read, whatever
        /// SaveSBAll or UpLoad report; false means the file could not be opened or read, including
        /// an empty file, where ReadLine returns null and Trim throws.
        /// </summary>
        public static bool ReadCsvFileAll(SqlConnection DBCQConn, string xFileName)
        {
            StringBuilder xSB = new StringBuilder();
            try
            {
                // Pass the file path and file name to the StreamReader constructor
                StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));

                // Read the first line of text
                string line = sr.ReadLine().Trim();

                // The first ReadLine took the header; this loop collects every remaining line,
                // blank ones included.
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine().Trim();
                    xSB.AppendLine(line);
                }


                //Save to Database
                List<ManDocType> xLst = new List<ManDocType>();
                if (SaveSBAll(xSB, out xLst))
                {
                    ManDocTypes.UpLoad(DBCQConn, xLst );
                }

                return true;

            }
            catch (Exception)
            {

                return false;

            }

        }

        /// <summary>
        /// Spreadsheet counterpart of ReadCsvFileAll: loads the file into a DevExpress
        /// SpreadsheetControl, turns each row after the first into a comma-joined line across the
        /// used columns, and passes the lines through SaveSBAll and UpLoad. Commas inside cells are
        /// removed before joining, so each cell stays one field. Returns true only when SaveSBAll
        /// succeeds, whatever UpLoad returns; any exception shows a message naming the file and
        /// returns false.
        /// </summary>
        public static bool ReadXlsFileAll(SqlConnection DBCQConn, string xFileName)
        {
            StringBuilder xSB = new StringBuilder();
            try
            {
                DevExpress.XtraSpreadsheet.SpreadsheetControl ss = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                ss.LoadDocument(xFileName);

                DevExpress.Spreadsheet.Worksheet ws = ss.ActiveWorksheet;

                CellRange usedRange = ws.GetUsedRange();

                int rowNo = usedRange.RowCount;
                int colNo = usedRange.ColumnCount;

                // Row 0 of the sheet is taken as the header, and rows are counted from the sheet's
                // first row, which lines up with a used range that starts at A1.
                for (int i = 1; i < rowNo; i++)
                {
                    string str = "";
                    Row currentRow = ws.Rows[i];
                    for (int j = 0; j < colNo; j++)
                    {
                        Cell currentCell = currentRow[j];
                        str = str + "," + currentCell.Value.ToString().Replace(","  ,"");

                    }
                    // Substring(1) drops the comma added in front of the first cell.
                    xSB.AppendLine(str.Substring(1));
                }

                //Save to Database
                List<ManDocType> xLst = new List<ManDocType>();

                if (SaveSBAll( xSB, out xLst))
                {
                    ManDocTypes.UpLoad(DBCQConn, xLst);
                    return true;
                }

                return false ;
            }
            catch (Exception)
            {

                MessageBox.Show("Error File Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;

            }
        }

        /// <summary>
        /// Parses lines of group, sub-group, code, name and up to six further values into records,
        /// lets SaveAll1 assign ids and sequence numbers, then drops entries whose code and name
        /// are both "-", the placeholders WritetoFileAll writes for empty groups and sub-groups.
        /// Any exception shows a message and returns false with an empty list.
        /// </summary>
        private static bool SaveSBAll( StringBuilder xSB , out List<ManDocType> xLst )
        {
            xLst = new List<ManDocType>();
            List<ManDocType> xLstSr = new List<ManDocType>();
            try
            {
            
                // AppendLine ends each line with Environment.NewLine, so splitting on '\n' leaves
                // a '\r' at the end of each line, removed by the Trim on the last field read, plus
                // one empty final entry that has too few fields to pass the check below.
                List<string> xLstS = xSB.ToString().Split('\n').ToList();

                for (int i = 0; i < xLstS.Count; i++)
                {

                    string[] words = xLstS[i].Split(',');
                    // Group, sub-group, code and name are required; missing trailing values stay
                    // empty strings.
                    if (words.Length > 3)
                    {
                        string xGrpName = words[0].Trim();
                        string xSubGrpName = words[1].Trim();
                        string xcode = words[2].Trim();
                        string xName = words[3].Trim();

                        string x1 = "";
                        string x2 = "";
                        string x3 = "";
                        string x4 = "";
                        string x5 = "";
                        string x6 = "";


                        if (words.Length > 4)
                        {
                            x1 = words[4].Trim();
                        }
                        if (words.Length > 5)
                        {
                            x2 = words[5].Trim();
                        }
                        if (words.Length > 6)
                        {
                            x3 = words[6].Trim();
                        }

                        if (words.Length > 7)
                        {
                            x4 = words[7].Trim();
                        }

                        if (words.Length > 8)
                        {
                            x5 = words[8].Trim();
                        }

                        if (words.Length > 9)
                        {
                            x6 = words[9].Trim();
                        }
                       
                        // SaveAll1 groups these records first by their xID and then by their xT
                        // value.
                        xLstSr.Add(new ManDocType(xGrpName, xSubGrpName, xcode, xName, x1, x2, x3 ,x4 , x5 , x6,0));
                    }
                }

                xLst = SaveAll1(xLstSr);
                xLst.RemoveAll(p => p.xCode == "-" && p.xName == "-");

                return true;

            }
            catch (Exception)
            {
                MessageBox.Show("Error " , GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Turns the flat records into the three-level id scheme. Distinct xID values become groups
        /// 101, 102, ...; within each, distinct xT values become sub-groups numbered group id
        /// followed by 101, 102, ...; items get sub-group id followed by 101, 102, .... For the
        /// second group's first sub-group's third item that gives 102101103. Group sequence runs
        /// 1..n, sub-group sequence restarts at 1 in each group, item sequence at 1 in each
        /// sub-group. Each level stays three digits while it has at most 899 entries.
        /// </summary>
        private static List<ManDocType> SaveAll1(List<ManDocType> xLst )
        {
            try
            {
                List<ManDocType> xGrpLst = new List<ManDocType>();
                List<ManDocType> xSubGrpLst = new List<ManDocType>();
                int j1 = 0;
                int j2 = 100;
                // At this point each xID value is a group name from the file, not an id.
                List<string> xLstGrpName = xLst.Select(p => p.xID).Distinct().ToList();

                for (int i = 0; i < xLstGrpName.Count; i++)
                {
                    j2++;
                    j1++;
                    xGrpLst.Add(new ManDocType(j2.ToString(), xLstGrpName[i] ,  xLstGrpName[i] , j1)); //Setting  Grp Code & Name

                    int j3 = 100;
                    int j4 = 0;

                    //Take Sub Grp

                    List<ManDocType> xLstSub = xLst.FindAll(p => p.xID == xLstGrpName[i]).ToList();
                    List<string> xLstSubGrpName = xLstSub.Select(p => p.xT).Distinct().ToList();
                    for (int l = 0; l < xLstSubGrpName.Count; l++)
                    {
                        j3++;
                        j4++;
                        xSubGrpLst.Add(new ManDocType(j2.ToString() + j3.ToString(), xLstSubGrpName[l], xLstSubGrpName[l], j4)); //Setting Sub Grp Code & Name


                        int j5 = 100;
                        int j6 = 0;

                        // Take Items
                        List<ManDocType> xItemLst = xLstSub.FindAll(p => p.xT == xLstSubGrpName[l]).ToList();
                        for (int m = 0; m < xItemLst.Count; m++)
                        {
                            j5++;
                            j6++;
                            // The grouping lists were built before this loop, so rewriting xID and
                            // clearing xT here does not change which items belong to this
                            // sub-group.
                            xItemLst[m].xID = j2.ToString() + j3.ToString() +  j5.ToString();
                            xItemLst[m].xSeqNo = j6 ;
                            xItemLst[m].xT = "";
                        }

                    }
                }

                // Merge Items
                xLst.AddRange(xGrpLst);
                xLst.AddRange(xSubGrpLst);
                return xRemoveDuplicate(xLst);

            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Imports items for one sub-group from a CSV in the WritetoFile9 layout: skips the header,
        /// trims each line, builds items through SaveSB9 and replaces the sub-group's items with
        /// UpLoad9, leaving mLst unchanged. Returns true once the file is read, whatever SaveSB9
        /// and UpLoad9 report; an unreadable or empty file gives false.
        /// </summary>
        public static bool ReadCsvFile9(SqlConnection DBCQConn , string xFileName, string xID6)
        {
             
            StringBuilder xSB = new StringBuilder();
            try
            {
                // Pass the file path and file name to the StreamReader constructor
                StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));

                // Read the first line of text
                string line = sr.ReadLine().Trim();

                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine().Trim();
                    xSB.AppendLine(line);
                }


                //Save to Database
                List<ManDocType> xLst = new List<ManDocType>();
                if(SaveSB9(xSB ,xID6,  out xLst))
                {
                    ManDocTypes.UpLoad9(DBCQConn ,xLst, xID6);
                }
                
                return true;

            }
            catch (Exception)
            {
                return false;

            }

        }

        /// <summary>
        /// Parses lines of code, name and up to six more values into items of xID6. Ids start at
        /// xID6 * 1000 + 100 and count up once for each line with at least two fields, so for
        /// "101102" the first such line gets 101102100. A line whose code or name equals, ignoring
        /// case, that of an item already taken is skipped but still uses up its id. Sequence
        /// numbers start at 0 and advance only for kept items.
        /// </summary>
        private static bool SaveSB9 (StringBuilder xSB , string xID6 , out List<ManDocType> xLst )
        {
            xLst = new List<ManDocType>();
            try
            {
                List<string> xLstS = xSB.ToString().Split('\n').ToList();
                int No = 0;
                long xID9 = Convert.ToInt64(xID6) * 1000 + 100;


                for (int i = 0; i < xLstS.Count; i++)
                {

                    string[] words = xLstS[i].Split(',');
                    if (words.Length > 1)
                    {
                        string xcode = words[0].Trim();
                        string xName = words[1].Trim();

                        string x1 = "";
                        string x2 = "";
                        string x3 = "";
                        string x4 = "";
                        string x5 = "";
                        string x6 = "";


                        if (words.Length > 2)
                        {
                            x1 = words[2].Trim();
                        }
                        if (words.Length > 3)
                        {
                            x2 = words[3].Trim();
                        }
                        if (words.Length > 4)
                        {
                            x3 = words[4].Trim();
                        }

                        if (words.Length > 5)
                        {
                            x4 = words[5].Trim();
                        }

                        if (words.Length > 6)
                        {
                            x5 = words[6].Trim();
                        }

                        if (words.Length > 7)
                        {
                            x6 = words[7].Trim();
                        }

                        // Post-increment: xNewID9 takes the current value and xID9 moves on,
                        // whether or not the line is kept below.
                        string xNewID9 = (xID9 ++).ToString();
                        if (!xLst.Exists(p => p.xCode.ToLower() == xcode.ToLower() || p.xName.ToLower() == xName.ToLower()))
                        {
                            xLst.Add(new ManDocType(xNewID9, xcode, xName, x1, x2, x3 ,x4 , x5 , x6, No++));
                        }
                    }
                }
                return true;

            }
            catch (Exception)
            {
                MessageBox.Show("Error ",GVar.PTM.Prj.Caption, MessageBoxButtons.OK , MessageBoxIcon.Information);
                return false;

            }
        }

        /// <summary>
        /// Spreadsheet counterpart of ReadCsvFile9: each row after the first becomes a comma-joined
        /// line over the used columns, with commas inside cells removed, read from column 0 onward
        /// so the sheet's first column is taken as the code. The lines go through SaveSB9 and
        /// replace the sub-group's items through UpLoad9. Returns true when SaveSB9 succeeds,
        /// whatever UpLoad9 returns; any exception shows a message naming the file and returns
        /// false.
        /// </summary>
        public static bool ReadXlsFile(SqlConnection DBCQConn, string xFileName, string xID6)
        {
            StringBuilder xSB = new StringBuilder();
            try
            {
                DevExpress.XtraSpreadsheet.SpreadsheetControl ss = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                ss.LoadDocument(xFileName);

                DevExpress.Spreadsheet.Worksheet ws = ss.ActiveWorksheet;

                CellRange usedRange = ws.GetUsedRange();

                int rowNo = usedRange.RowCount;
                int colNo = usedRange.ColumnCount;

                for (int i = 1; i < rowNo; i++)
                {
                    string str = "";
                    Row currentRow = ws.Rows[i];
                    for (int j = 0; j < colNo; j++)
                    {
                        Cell currentCell = currentRow[j];
                        str = str + "," + currentCell.Value.ToString().Replace(","  ,"");

                    }
                    xSB.AppendLine(str.Substring(1));
                }


                //Save to Database
                List<ManDocType> xLst = new List<ManDocType>();
                if (SaveSB9(xSB, xID6, out xLst))
                {
                    ManDocTypes.UpLoad9(DBCQConn, xLst, xID6);
                    return true;
                }

                return false;
            }
            catch (Exception)
            {

                MessageBox.Show("Error File Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;

            }
        }
        #endregion


        #region Global Functions

        /// <summary>
        /// Exports groups and sub-groups, ids shorter than nine characters, as
        /// "xID,FolderName,Description" lines with FolderName taken from xCode and Description from
        /// xName, each group followed by its sub-groups. The table is read through DownLoadAll,
        /// which also refreshes mLst. ReadFromFile reads this layout back; the file is timestamped
        /// and opened when xOpen is true.
        /// </summary>
        public static void WritetoFile( SqlConnection DBCQConn,  bool xOpen = true)
        {
            string xFileName;
            
                xFileName = CQBClasses.GVar.Path.DataFile  + "\\DwgTypes-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            
            try
            {
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }


                StringBuilder oSB = new StringBuilder();
                oSB.AppendLine("xID,FolderName,Description");

                //Download
                List<CQBClasses.ManDocType> xLst = ManDocTypes.DownLoadAll(DBCQConn);

                // Sorting before splitting by length keeps both groups and each group's sub-groups
                // in sequence order, since FindAll preserves list order.
                xLst = xLst.FindAll(p => p.xID.Length < 9).OrderBy(p => p.xSeqNo).ToList();

                // Take T3 : 100
                List<ManDocType> xLst3 = xLst.FindAll(p => p.xID.Length == 3);

                for (int i = 0; i < xLst3.Count; i++)
                {

                    oSB.AppendLine(xLst3[i].xID + "," + xLst3[i].xCode + "," + xLst3[i].xName);

                    // Take T6 : 100001
                    List<ManDocType> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);

                    for (int j = 0; j < xLst6.Count; j++)
                    {

                        oSB.AppendLine(xLst6[j].xID + "," + xLst6[j].xCode + "," + xLst6[j].xName);
                    }

                }

                // Now write the contents of the stringBuilder to a file
                StreamWriter oStreamWriteer   = new StreamWriter(xFileName);
                oStreamWriteer.Write(oSB);
                oStreamWriteer.Close();

                if(xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
               
            }
            catch (Exception ex )
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Imports groups and sub-groups from a WritetoFile CSV and makes them the whole table.
        /// Each line after the header with at least three fields is checked, ignoring case, against
        /// lines already accepted; a repeated id, code or name, across both levels, is reported
        /// with its line number and skipped. Only three- and six-character ids are kept, and
        /// xValidateID369 then drops sub-groups whose group is absent or rejected. UpLoad deletes
        /// every row, items included, before inserting these, so nine-character items do not
        /// survive an import.
        /// </summary>
        public static void ReadFromFile( SqlConnection DBCQConn, TreeView TV, string xFileName)
        {
            try
            {
                // Pass the file path and file name to the StreamReader constructor
                StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));

                // Read the first line of text
                string line = sr.ReadLine().Trim();

                int j = 0;

                List<CQBClasses.ManDocType> xLst = new List<ManDocType>();

                // Numbering starts above the table's current maximum, read before UpLoad clears
                // the table; line numbers in the messages count data lines from 1, the header
                // excluded.
                int xSeqNo = xGetNewSeqNo(DBCQConn);

                string xID = "";
                string xCode = "";
                string xName = "";

                // Continue to read until you reach end of file
                while (sr.EndOfStream == false)
                {

                    j++;
                    line = sr.ReadLine().Trim();

                    // Only the first three fields are used; extra columns are ignored.
                    string[] words = line.Split(',');
                    if (words.Length >= 3)
                    {
                        xID = words[0].Trim();
                        xCode = PTMFunctions.xRemoveUnwantedChar(words[1].Trim());
                        xName = PTMFunctions.xRemoveUnwantedChar(words[2].Trim());

                        if (xLst.Exists(p => p.xID.ToLower() == xID.ToLower()))
                        {
                            MessageBox.Show(xID + " : ID Exists  ,Line No : " + j);
                        }
                        else if (xLst.Exists(p => p.xCode.ToLower() == xCode.ToLower()))
                        {
                            MessageBox.Show(xCode + " : Code Exists ,Line No : " + j);
                        }
                        else if (xLst.Exists(p => p.xName.ToLower() == xName.ToLower()))
                        {
                            MessageBox.Show(xName + " : Name Exists ,Line No : " + j);
                        }
                        else
                        {
                            // Remaining fields get fixed values from the constructor call;
                            // sequence numbers advance only for accepted lines.
                            xLst.Add(new ManDocType(xID , xCode , xName,"" , "-" , "-"  ,"-" ,"" , "", xSeqNo++));
                        }
                    }

                }

                //String Validation Greater than  9 or less than 7
                xLst = xLst.FindAll(p => p.xID.Length == 3 || p.xID.Length == 6);

                // Validate ID369
                xLst = xValidateID369(xLst);

                xLst.RemoveAll(p => p.xID.Length > 6);

                ManDocTypes.UpLoad(DBCQConn, xLst);
                // xPopTV36 draws from mLst, which UpLoad leaves unchanged, so the tree shows the
                // cached rows rather than the imported ones until DownLoadAll runs.
                xPopTV36(TV, "999", "999999");

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Duplicate  9 digit  removing
        /// </summary>
        private static List<ManDocType> xRemoveDuplicate(List<ManDocType> xLst)
        {
            // Within each sub-group's items, whenever two share a code or a name, compared
            // case-sensitively, the later one is removed from xLst by id; groups and sub-groups
            // stay. The comparison runs over a snapshot, so a removed item still causes removals:
            // with A (code X), B (code X, name N) and C (name N, code Y), A removes B, then B
            // removes C, leaving only A.
            try
            {
                //////////////////////////////////////////////////////////////
                // Ignore duplicate items in XLs File
                //////////////////////////////////////////////////////////////

                List<string> xLstID3 = xLst.FindAll(p => p.xID.Length == 3).Select(p => p.xID).ToList();

                for (int i = 0; i < xLstID3.Count; i++)
                {
                    List<string> xLstID6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xLstID3[i]).Select(p => p.xID).ToList(); ;
                    for (int j = 0; j < xLstID6.Count; j++)
                    {
                        List<ManDocType> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstID6[j]);

                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            for (int l = k + 1; l < xLst9.Count; l++)
                            {
                                if (xLst9[k].xCode == xLst9[l].xCode || xLst9[k].xName == xLst9[l].xName)
                                {
                                    xLst.RemoveAll(p => p.xID == xLst9[l].xID);
                                }
                            }
                        }

                    }

                }
                return xLst;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Builds the CSV header from the ManDocTypeDtl labels for xCode, xName, xNo and xV1 to xV5
        /// in that order, leaving out any key that is missing or labelled "-". Each label after the
        /// first is prefixed with a comma, so when the xCode label is left out the result starts
        /// with a comma, as in ",Name,No". An exception returns an empty string.
        /// </summary>
        public static string xGetHeaderStr(List<ManDocTypeDtl> xLst)
        {
            try
            {
                string xStr = "";

                ManDocTypeDtl oItem = xLst.Find(p => p.xKey == "xCode");
                if(oItem != null )
                {
                    if(oItem.xValue != "-")
                    {
                        xStr = oItem.xValue;
                    }
                       
                }

                oItem = xLst.Find(p => p.xKey == "xName");
                if (oItem != null)
                {
                    if (oItem.xValue != "-")
                    {
                        xStr = xStr + "," +  oItem.xValue;
                    }
                }

                oItem = xLst.Find(p => p.xKey == "xNo");
                if (oItem != null)
                {
                    if (oItem.xValue != "-")
                    {
                        xStr = xStr + "," + oItem.xValue;
                    }
                }

                oItem = xLst.Find(p => p.xKey == "xV1");
                if (oItem != null)
                {
                    if (oItem.xValue != "-")
                    {
                        xStr = xStr + "," + oItem.xValue;
                    }
                }

                oItem = xLst.Find(p => p.xKey == "xV2");
                if (oItem != null)
                {
                    if (oItem.xValue != "-")
                    {
                        xStr = xStr + "," + oItem.xValue;
                    }
                }

                oItem = xLst.Find(p => p.xKey == "xV3");
                if (oItem != null)
                {
                    if (oItem.xValue != "-")
                    {
                        xStr = xStr + "," + oItem.xValue;
                    }
                }

                oItem = xLst.Find(p => p.xKey == "xV4");
                if (oItem != null)
                {
                    if (oItem.xValue != "-")
                    {
                        xStr = xStr + "," + oItem.xValue;
                    }
                }

                oItem = xLst.Find(p => p.xKey == "xV5");
                if (oItem != null)
                {
                    if (oItem.xValue != "-")
                    {
                        xStr = xStr + "," + oItem.xValue;
                    }
                }

                return xStr;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Compacts sequence numbers: groups become 1, 2, 3, ... in their current xSeqNo order, so
        /// 5, 9 and 12 become 1, 2 and 3, and each group's sub-groups become 1, 2, ... within that
        /// group. Items and sub-groups without a group keep their numbers. DownLoadAll returns mLst
        /// itself and FindAll keeps the same objects, so the new numbers land in the cache too;
        /// UpLoad then rewrites the whole table with them.
        /// </summary>
        public static void xReorderSeqNo(SqlConnection DBCQConn)
        {
            try
            {
                List<ManDocType> xLst = ManDocTypes.DownLoadAll(DBCQConn);

                List<ManDocType> xLst3 = xLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xLst3[i].xSeqNo =  (i + 1);

                    List<ManDocType> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xLst6[j].xSeqNo = (j + 1); 

                    }
                }

                // Ordering by the new xSeqNo only sets insertion order; the stored values are what
                // later sorting relies on.
                xLst = xLst.OrderBy(p => p.xSeqNo).ToList();
                ManDocTypes.UpLoad(DBCQConn, xLst);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Looks the name up after reloading the whole table, which refreshes mLst as a side
        /// effect; a missing id makes Find return null, reading xName then throws and "" is
        /// returned.
        /// </summary>
        public static string xGetNameFromID(SqlConnection DBCQConn, string xID)
        {
            try
            {
               List<CQBClasses.ManDocType> xLst = DownLoadAll(DBCQConn);
                return xLst.Find(p => p.xID == xID).xName;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Same lookup against mLst only, with no database read, so the answer is as current as the
        /// cache.
        /// </summary>
        public static string xGetNameFromID( string xID)
        {
            try
            {
               
                return mLst.Find(p => p.xID == xID).xName;
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Returns a fixed starter set built in code: groups with three-character ids and
        /// sub-groups with six-character ids whose first three characters are their group's id,
        /// with sequence numbers rising from 101 to 230 in list order. Groups 111, 115 and 116 have
        /// no sub-groups. Sub-group rows pass one more string argument to the ManDocType
        /// constructor than group rows. Nothing is written to the database here.
        /// </summary>
        public static List<CQBClasses.ManDocType> xGetDefaultList()
        {
            try
            {
                List<ManDocType> xLst = new List<ManDocType>();

                xLst.Add(new ManDocType("101" ,"Survey" ,  "Survey" , 101));
                xLst.Add(new ManDocType("101101","TOPO","TOPOGRAPHY",102, "101"));
                xLst.Add(new ManDocType("101102", "TRAV", "TRAVERSING", 103, "102"));
                xLst.Add(new ManDocType("101103", "GPS_TBM", "GPS or TBM LIST", 104, "104"));
                xLst.Add(new ManDocType("101104", "PCL & FRL WITH DETAILS", "PCL & FRL WITH DETAILS", 105, "101"));

                xLst.Add(new ManDocType("102", "GEO_Technical Investigation Report", "GEO_Technical Investigation Report",106));
                xLst.Add(new ManDocType("102101", "STR MAJOR BRIDGE", "STR MAJOR BRIDGE", 107, "102"));
                xLst.Add(new ManDocType("102102", "STR MNB", "STR MNB", 108, "102"));
                xLst.Add(new ManDocType("102103", "STR FLY or VIA DUCT", "STR FLY or VIA DUCT", 109, "102"));
                xLst.Add(new ManDocType("102104", "STR ROB_ROAD OVER BRIDGE", "STR ROB_ROAD OVER BRIDGE", 110, "102"));
                xLst.Add(new ManDocType("102105", "STR RUB", "STR RUB", 111, "102"));
                xLst.Add(new ManDocType("102106", "STR UNDER PASSES", "STR UNDER PASSES", 112, "102"));
                xLst.Add(new ManDocType("102107", "STR OVER PASS", "STR OVER PASS", 113, "102"));
                xLst.Add(new ManDocType("102108", "STR FOB", "STR FOB", 114, "102"));
                xLst.Add(new ManDocType("102109", "RE WALL APPROACH", "RE WALL APPROACH", 115, "102"));
                xLst.Add(new ManDocType("102110", "TOLL PLAZA or REST AREA", "TOLL PLAZA or REST AREA", 116, "102"));
                xLst.Add(new ManDocType("102111", "O&M CENTER", "O&M CENTER", 117, "102"));

                xLst.Add(new ManDocType("103", "GEOMETRIC DESIGN", "GEOMETRIC DESIGN", 118));
                xLst.Add(new ManDocType("103101", "TYPICAL CROSS SECTION", "TYPICAL CROSS SECTION", 119, "101"));
                xLst.Add(new ManDocType("103102", "HORIZONTAL ALIGNMENT REPORT", "HORIZONTAL ALIGNMENT REPORT", 120, "101"));
                xLst.Add(new ManDocType("103103", "VERTICAL ALIGNMENT REPORT", "VERTICAL ALIGNMENT REPORT", 121, "101"));
                xLst.Add(new ManDocType("103104", "MAIN CARRIAGWAY PLAN AND PROFILE", "MAIN CARRIAGWAY PLAN AND PROFILE", 122, "101"));
                xLst.Add(new ManDocType("103105", "SERVICE or SLIP or CART TRACK ROAD PLAN AND PROFILE", "SERVICE or SLIP or CART TRACK ROAD PLAN AND PROFILE", 123, "101"));
                xLst.Add(new ManDocType("103106", "INTERCHANGE LOOP or RAMP PLAN AND PROFILE", "INTERCHANGE LOOP or RAMP PLAN AND PROFILE", 124, "102"));
                xLst.Add(new ManDocType("103107", "ROTARY LAYOUT DRAWING", "ROTARY LAYOUT DRAWING", 125, "102"));

                xLst.Add(new ManDocType("104", "DRAIN", "DRAIN", 126));
                xLst.Add(new ManDocType("104101", "DRAINAGE REPORT", "DRAINAGE REPORT", 127, "101"));
                xLst.Add(new ManDocType("104102", "RCC DRAIN SECTION AND REINFORCEMENT DRAWING", "RCC DRAIN SECTION AND REINFORCEMENT DRAWING", 128, "101"));
                xLst.Add(new ManDocType("104103", "RCC DRAINAGE PLAN AND PROFILE", "RCC DRAINAGE PLAN AND PROFILE", 129, "101"));
                xLst.Add(new ManDocType("104104", "ROTARY DRAINAGE DRAWING", "ROTARY DRAINAGE DRAWING", 130, "101"));
                xLst.Add(new ManDocType("104105", "MEDIAN DRAIN DETAIL DRAWING", "MEDIAN DRAIN DETAIL DRAWING", 131, "101"));
                xLst.Add(new ManDocType("104106", "MEDIAN DRAIN PLAN AND PROFILE", "MEDIAN DRAIN PLAN AND PROFILE", 132, "101"));
                xLst.Add(new ManDocType("104107", "HILL SIDE DRAIN SECTIONAL DRAWING", "HILL SIDE DRAIN SECTIONAL DRAWING", 133, "101"));
                xLst.Add(new ManDocType("104108", "HILL SIDE DRAIN PLAN AND PROFILE", "HILL SIDE DRAIN PLAN AND PROFILE", 134, "101"));
                xLst.Add(new ManDocType("104109", "EARTHEN DRAIN SECTIONAL  DWG", "EARTHEN DRAIN SECTIONAL  DWG", 135, "101"));

                xLst.Add(new ManDocType("105", "WALLS", "WALLS", 136));
                xLst.Add(new ManDocType("105101", "RE WALL DRAWING", "RE WALL DRAWING", 137, "102"));
                xLst.Add(new ManDocType("105102", "BOUNDARY WALL DRAWINGS or FANCING", "BOUNDARY WALL DRAWINGS or FANCING", 138, "101"));
                xLst.Add(new ManDocType("105103", "PCC TOE WALL DRAWING", "PCC TOE WALL DRAWING", 139, "101"));
                xLst.Add(new ManDocType("105104", "RCC RETAININGWALL WALL FOR SLOPED SURCHARGE", "RCC RETAININGWALL WALL FOR SLOPED SURCHARGE", 140, "101"));
                xLst.Add(new ManDocType("105105", "RCC RETAININGWALL WALL WITH CRASH BARRIER", "RCC RETAININGWALL WALL WITH CRASH BARRIER", 141, "101"));
                xLst.Add(new ManDocType("105106", "BREAST WALL DRAWING", "BREAST WALL DRAWING", 142, "101"));

                xLst.Add(new ManDocType("106", "JUNCTION", "JUNCTION", 143));
                xLst.Add(new ManDocType("106101", "MAJOR JUNCTION PLAN AND PROFILE", "MAJOR JUNCTION PLAN AND PROFILE", 144, "102"));
                xLst.Add(new ManDocType("106102", "MINOR JUNCTION STANDARD DRAIWNG", "MINOR JUNCTION STANDARD DRAIWNG", 145, "102"));

                xLst.Add(new ManDocType("107", "MISC DWG", "MISC DWG", 146));
                xLst.Add(new ManDocType("107101", "RCC CRASH BARRIER DRAWING", "RCC CRASH BARRIER DRAWING", 147, "101"));
                xLst.Add(new ManDocType("107102", "NEW JERSEY CRASH BARRIER DRAWING", "NEW JERSEY CRASH BARRIER DRAWING", 148, "101"));
                xLst.Add(new ManDocType("107103", "RIGID PAVEMENT JOINT DETAILS", "RIGID PAVEMENT JOINT DETAILS", 149, "101"));
                xLst.Add(new ManDocType("107104", "TERMINAL SLAB DRAWING", "TERMINAL SLAB DRAWING", 150, "101"));
                xLst.Add(new ManDocType("107105", "UTILITY DUCT CROSSING STANDARD DRAWING", "UTILITY DUCT CROSSING STANDARD DRAWING", 151, "101"));
                xLst.Add(new ManDocType("107106", "KERB DRAWING", "KERB DRAWING", 152, "101"));
                xLst.Add(new ManDocType("107107", "OPERATION AND MAINTAINENCE CENTRE DRAWING", "OPERATION AND MAINTAINENCE CENTRE DRAWING", 153, "101"));
                xLst.Add(new ManDocType("107108", "RAINWATER HARVESTING", "RAINWATER HARVESTING", 154, "101"));
                xLst.Add(new ManDocType("107109", "FRICTION SLAB CUM CRASH BARRIER", "FRICTION SLAB CUM CRASH BARRIER", 155, "101"));
                xLst.Add(new ManDocType("107110", "OTHER MISCELLENIOUS ITEMS_HIGHWAY", "OTHER MISCELLENIOUS ITEMS_HIGHWAY", 156, "101"));

                xLst.Add(new ManDocType("108", "BUS BAY", "BUS BAY", 157));
                xLst.Add(new ManDocType("108101", "BUS BAY LAYOUT DRAWING", "BUS BAY LAYOUT DRAWING", 158, "101"));
                xLst.Add(new ManDocType("108102", "BUS SHELTER DRAWING", "BUS SHELTER DRAWING", 159, "101"));
                xLst.Add(new ManDocType("108103", "TRUCK LAYBYE LAYOUT DRAWING", "TRUCK LAYBYE LAYOUT DRAWING", 160, "101"));
                xLst.Add(new ManDocType("108104", "TOILET BLOCK FOR TRUCK LAYBYE DRAWING", "TOILET BLOCK FOR TRUCK LAYBYE DRAWING", 161, "101"));

                xLst.Add(new ManDocType("109", "TOLL PLAZA  DWG", "TOLL PLAZA  DWG", 162));
                xLst.Add(new ManDocType("109101", "TOLL LANE CALCULATION REPORT", "TOLL LANE CALCULATION REPORT", 163, "101"));
                xLst.Add(new ManDocType("109102", "TOLL PLAZA LAYOUT DRAWING", "TOLL PLAZA LAYOUT DRAWING", 164, "101"));
                xLst.Add(new ManDocType("109103", "TOLL PLAZA BUILDING DRAWING", "TOLL PLAZA BUILDING DRAWING", 165, "101"));
                xLst.Add(new ManDocType("109104", "TOLL PLAZA LIGHTING DRAWING", "TOLL PLAZA LIGHTING DRAWING", 166, "101"));
                xLst.Add(new ManDocType("109105", "TOLL PLAZA DRAINAGE DRAWING", "TOLL PLAZA DRAINAGE DRAWING", 167, "101"));
                xLst.Add(new ManDocType("109106", "TOLL PLAZA CANOPY DRAWING", "TOLL PLAZA CANOPY DRAWING", 168, "101"));
                xLst.Add(new ManDocType("109107", "TOLL BOOTH DRAWING", "TOLL BOOTH DRAWING", 169, "101"));
                xLst.Add(new ManDocType("109108", "TOLL BOOTH TUNNEL DRAWING", "TOLL BOOTH TUNNEL DRAWING", 170, "101"));
                xLst.Add(new ManDocType("109109", "GENERATOR ROOM DRAWING", "GENERATOR ROOM DRAWING", 171, "101"));
                xLst.Add(new ManDocType("109110", "BULL NOSE CRASH BARRIER DRAWING", "BULL NOSE CRASH BARRIER DRAWING", 172, "101"));
                xLst.Add(new ManDocType("109111", "TOLL PLAZA EQUIPMENT DRAWINGS", "TOLL PLAZA EQUIPMENT DRAWINGS", 173, "101"));
                xLst.Add(new ManDocType("109112", "TRAFFIC AID POST DRAWING IN TOLL PLAZA", "TRAFFIC AID POST DRAWING IN TOLL PLAZA", 174, "101"));
                xLst.Add(new ManDocType("109113", "MEDICAL AID POST DRAWING IN TOLL PLAZA", "MEDICAL AID POST DRAWING IN TOLL PLAZA", 175, "101"));
                xLst.Add(new ManDocType("109114", "VEHICLE RESCUE POST DRAWING", "VEHICLE RESCUE POST DRAWING", 176, "101"));
                xLst.Add(new ManDocType("109115", "ATMS DRAWINGS", "ATMS DRAWINGS", 177, "101"));
                xLst.Add(new ManDocType("109116", "GENTS TOILET IN TOLL PLAZA", "GENTS TOILET IN TOLL PLAZA", 178, "101"));
                xLst.Add(new ManDocType("109117", "LADIES TOILET IN TOLL PLAZA", "LADIES TOILET IN TOLL PLAZA", 179, "101"));

                xLst.Add(new ManDocType("110", "ROAD FURNITURE DWG", "ROAD FURNITURE DWG", 180));
                xLst.Add(new ManDocType("110101", "STANDARD SIGN BOARD DRAWINGS", "STANDARD SIGN BOARD DRAWINGS", 181, "101"));
                xLst.Add(new ManDocType("110102", "SIGNAGE PLAN", "SIGNAGE PLAN", 182, "101"));
                xLst.Add(new ManDocType("110103", "OVERHEAD GANTRY", "OVERHEAD GANTRY", 183, "101"));
                xLst.Add(new ManDocType("110104", "CANTILEVER GANTRY", "CANTILEVER GANTRY", 184, "101"));
                xLst.Add(new ManDocType("110105", "ROAD MARKING DRAWING", "ROAD MARKING DRAWING", 185, "101"));
                xLst.Add(new ManDocType("110106", "KILOMETRE STONE DRAWING", "KILOMETRE STONE DRAWING", 186, "101"));
                xLst.Add(new ManDocType("110107", "HECTOMECTRE STONE DRAWING", "HECTOMECTRE STONE DRAWING", 187, "101"));
                xLst.Add(new ManDocType("110108", "RCC BOUNDARY STONE DRAWING", "RCC BOUNDARY STONE DRAWING", 188, "101"));
                xLst.Add(new ManDocType("110109", "METAL BEAM CRASH BARRIER DRAWING", "METAL BEAM CRASH BARRIER DRAWING", 189, "101"));
                xLst.Add(new ManDocType("110110", "WIRE ROPE CRASH BARRIER DRAWING", "WIRE ROPE CRASH BARRIER DRAWING", 190, "101"));
                xLst.Add(new ManDocType("110111", "PEDESTRIAN GUARD RAIL DRAWING", "PEDESTRIAN GUARD RAIL DRAWING", 191, "101"));
                xLst.Add(new ManDocType("110112", "ROAD STUDS DRAWING", "ROAD STUDS DRAWING", 192, "101"));
                xLst.Add(new ManDocType("110113", "MEDIAN PLANTATION DRAWING", "MEDIAN PLANTATION DRAWING", 193, "101"));
                xLst.Add(new ManDocType("110114", "AVENUE PLANTATION DRAWING", "AVENUE PLANTATION DRAWING", 194, "101"));
                xLst.Add(new ManDocType("110115", "NOISE BARRIER DRAWING", "NOISE BARRIER DRAWING", 195, "101"));
                xLst.Add(new ManDocType("110116", "ANTI GLARE DRAWING", "ANTI GLARE DRAWING", 196, "101"));
                xLst.Add(new ManDocType("110117", "LIGHTING POLE DRAWINGS", "LIGHTING POLE DRAWINGS", 197, "101"));
                xLst.Add(new ManDocType("110118", "HIGH MAST DRAWINGS", "HIGH MAST DRAWINGS", 198, "101"));
                xLst.Add(new ManDocType("110119", "HIGHWAY LIGHTING PLAN", "HIGHWAY LIGHTING PLAN", 199, "101"));
                xLst.Add(new ManDocType("110120", "SOLAR BLINKER DRAWING", "SOLAR BLINKER DRAWING", 200, "101"));

                xLst.Add(new ManDocType("111", "WAY SIDE AMINITIES or REST AREA", "WAY SIDE AMINITIES or REST AREA", 201));

                xLst.Add(new ManDocType("112", "MAJOR  STR", "MAJOR  STR", 202));
                xLst.Add(new ManDocType("112101","MJBR_MAJOR BRIDGE" , "MJBR_MAJOR BRIDGE", 203, "102"));
                xLst.Add(new ManDocType("112102", "ROB_ROAD OVER BRIDGE", "ROB_ROAD OVER BRIDGE", 204, "102"));
                xLst.Add(new ManDocType("112103", "RUB", "RUB", 205, "102"));
                xLst.Add(new ManDocType("112104", "FO_FLYOVER", "FO_FLYOVER", 206, "102"));
                xLst.Add(new ManDocType("112105", "IS_INTERCHANGE STRUCTURE", "IS_INTERCHANGE STRUCTURE", 207, "102"));
                xLst.Add(new ManDocType("112106", "VOP_VEHICULAR OVERPASS", "VOP_VEHICULAR OVERPASS", 208, "102"));
                xLst.Add(new ManDocType("112107", "VIADUCT", "VIADUCT", 209, "102"));

                xLst.Add(new ManDocType("113", "MINOR BRIDGE", "MINOR BRIDGE", 210));
                xLst.Add(new ManDocType("113101", "MINOR BRIDGE1", "MINOR BRIDGE1", 211, "102"));

                xLst.Add(new ManDocType("114", "UNDER PASSES", "UNDER PASSES", 212));
                xLst.Add(new ManDocType("114101", "VUP", "VUP", 213, "102"));
                xLst.Add(new ManDocType("114102", "LVUP", "LVUP", 214, "102"));
                xLst.Add(new ManDocType("114103", "SVUP", "SVUP", 215, "102"));
                xLst.Add(new ManDocType("114104", "PUP", "PUP", 216, "102"));
                xLst.Add(new ManDocType("114105", "CUP", "CUP", 217, "102"));
                xLst.Add(new ManDocType("114106", "EUP", "EUP", 218, "102"));
                xLst.Add(new ManDocType("114107", "RUP", "RUP", 219, "102"));

                xLst.Add(new ManDocType("115", "FOB", "FOB", 220));

                xLst.Add(new ManDocType("116", "SUBWAY", "SUBWAY", 221));

                xLst.Add(new ManDocType("117", "CULVERT", "CULVERT", 222));
                xLst.Add(new ManDocType("117101", "BC_BOX CULVERT", "BC_BOX CULVERT", 223, "102"));
                xLst.Add(new ManDocType("117102", "SC_SLAB CULVERT", "SC_SLAB CULVERT", 224, "102"));
                xLst.Add(new ManDocType("117103", "HPC_HUME PIPE CULVERT", "HPC_HUME PIPE CULVERT", 225, "102"));

                xLst.Add(new ManDocType("118", " MISC DWG FOR STR", " MISC DWG FOR STR", 226));
                xLst.Add(new ManDocType("118101", "BEARING DETAILS", "BEARING DETAILS", 227, "102"));
                xLst.Add(new ManDocType("118102", "RCC RETAINING WALL ", "RCC RETAINING WALL ", 228, "101"));
                xLst.Add(new ManDocType("118103", "OTHER MISCELLENIOUS ITEMS _STRUCTURE", "OTHER MISCELLENIOUS ITEMS _STRUCTURE", 229, "101"));
                xLst.Add(new ManDocType("118104", "GUIDE BUND & LAUNCHING APPRON", "GUIDE BUND & LAUNCHING APPRON", 230, "101"));

                // Code and name go through the same PTMFunctions.xRemoveUnwantedChar call that
                // xAdd3 and xAdd6 apply to typed input, so defaults and form entries are stored
                // alike.
                foreach ( ManDocType xT in xLst)
                {
                    xT.xName = PTMFunctions.xRemoveUnwantedChar(xT.xName);
                    xT.xCode = PTMFunctions.xRemoveUnwantedChar(xT.xCode);
                }


                return xLst; ;
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        #endregion



        /// <summary>
        /// Groups from mLst in sequence order, with no database read; an empty cache gives an empty
        /// list.
        /// </summary>
        public static List<ManDocType> xGetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length ==3 ).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Sub-groups of xID3 from mLst in sequence order, with no database read.
        /// </summary>
        public static List<ManDocType> xGetList6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3)== xID3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<ManDocType>();
            }
        }

        /// <summary>
        /// Every parameter is built from a string, so its type is inferred as NVarChar, and null
        /// becomes "" because a SqlParameter whose Value is null is not sent and the command then
        /// fails for a missing parameter.
        /// </summary>
        private static SqlParameter xParam(string xName, string xValue)
        {
            return new SqlParameter(xName, xValue ?? "");
        }

        /// <summary>
        /// Runs one parameterised command and turns any exception into false, so callers learn
        /// success or failure but not the cause. The affected-row count is discarded, which is why
        /// a DELETE or UPDATE that matches nothing still returns true.
        /// </summary>
        private static bool xExeNonQuery(SqlConnection DBConn, string xSQL, params SqlParameter[] xParams)
        {
            try
            {
                SqlCommand xCmd = new SqlCommand(xSQL, DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.AddRange(xParams);
                xCmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
