/*
 * Keeps a static list of SAPResMap entries, each holding an xCQID9, an xSAPID and an xSAPDesc,
 * mirrored in the table dbo.PTM_SAPResMap. The download methods replace the list from the table,
 * either all rows or the rows for one xCQID9, while Add and Remove edit it in memory. UpLoadAll
 * replaces the table with the list using multi-row INSERT batches of up to 100 rows. The list can
 * also be exported to and imported from a three-column CSV, whose first column is written through
 * MyBookResS.xGetNameFromID and read back through MyBookResS.xGetByName. Since every download and
 * import clears the shared list first, the list holds whatever was loaded last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Data;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public class SAPResMaps
    {
        public static bool mDataDL = false;

        /// <summary>
        /// Shared cache for every method in the class. Several methods clear it as a side effect,
        /// including DownLoadSingleBySAPID and DeleteSingleBySAPID.
        /// </summary>
        static List<SAPResMap> mLst = new List<SAPResMap>();
        /// <summary>
        /// Doubles single quotes for use inside a SQL string literal and turns null into an empty
        /// string.
        /// </summary>
        private static string xEsc(string xStr)
        {
            return (xStr ?? "").Replace("'", "''");
        }
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                string xStr = "DELETE FROM dbo.PTM_SAPResMap ";
                CQSQL.ExeNonQuery(DBConn, xStr, false);
                {
                    // x is the index of the current record and x100 the batch number. Each pass of
                    // the while loop builds one INSERT with up to 100 value tuples.
                    int x = 0, x100 = 0;
                    while (x < mLst.Count)
                    {
                        bool xHead = false;
                        StringBuilder xSB = new StringBuilder();
                        for (int j = 0; j < 100; j++)
                        {
                            // Trace for 250 records: batch 0 covers 0 to 99, batch 1 covers 100 to
                            // 199, batch 2 covers 200 to 249, and x ends at 299, which stops the
                            // loop. For exactly 200 records, x ends batch 1 at 199, so one more
                            // pass runs. That pass finds no records, leaves xHead false and sends
                            // no statement.
                            x = x100 * 100 + j;
                            if (x < mLst.Count)
                            {
                                xSB.Append(",('" + xEsc(mLst[x].xCQID9) + "','" + xEsc(mLst[x].xSAPID) + "','" + xEsc(mLst[x].xSAPDesc) + "')");
                                xHead = true;
                            }
                        }
                        x100++;
                        if (xHead == true)
                        {
                            // Substring(1) strips the leading comma of the first tuple. Batches of
                            // 100 stay under SQL Server's limit of 1000 rows per VALUES list.
                            string Str = "INSERT INTO dbo.PTM_SAPResMap (xCQID9,xSAPID,xSAPDesc) VALUES" + xSB.ToString().Substring(1);
                            CQSQL.ExeNonQuery(DBConn, Str, false);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Uses the same batching as UpLoadAll but deletes nothing first, so the cache is appended
        /// to whatever the table already holds.
        /// </summary>
        public static void UpLoadAppendSingleCQRes(SqlConnection DBConn)
        {
            try
            {
                int x = 0, x100 = 0;
                while (x < mLst.Count)
                {
                    bool xHead = false;
                    StringBuilder xSB = new StringBuilder();
                    for (int j = 0; j < 100; j++)
                    {
                        x = x100 * 100 + j;
                        if (x < mLst.Count)
                        {
                            // xSAPDesc is escaped directly rather than through xEsc, so a null
                            // description throws here. The empty catch hides it, and batches
                            // already sent stay in the table.
                            xSB.Append(",('" + xEsc(mLst[x].xCQID9) + "','" + xEsc(mLst[x].xSAPID) + "','" + mLst[x].xSAPDesc.Replace("'", "''") + "')");
                            xHead = true;
                        }
                    }
                    x100++;
                    if (xHead == true)
                    {
                        string Str = "INSERT INTO dbo.PTM_SAPResMap (xCQID9,xSAPID,xSAPDesc) VALUES" + xSB.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, Str, false);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads every remaining row from a caller's reader without disposing it or touching the
        /// cache. Any failure returns an empty list.
        /// </summary>
        public static List<SAPResMap> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<SAPResMap> Lst = new List<SAPResMap>();
                while (oReader.Read())
                {
                    SAPResMap CB = new SAPResMap();
                    CB.xCQID9 = oReader["xCQID9"].ToString().Trim();
                    CB.xSAPID = oReader["xSAPID"].ToString().Trim();
                    CB.xSAPDesc = oReader["xSAPDesc"].ToString().Trim();
                    Lst.Add(CB);
                }
                return Lst;
            }
            catch
            {
                return new List<SAPResMap>();
            }
        }
        /// <summary>
        /// Replaces the cache with only the rows for one xCQID9. Unlike DownLoadAll, the values are
        /// not trimmed.
        /// </summary>
        public static void DownLoadSingle(SqlConnection dbMBConn, string xCQID9)
        {
            try
            {
                mLst.Clear();
                string Str = "SELECT * FROM dbo.PTM_SAPResMap WHERE xCQID9 = @xCQID9";
                SqlCommand cmd = new SqlCommand(Str, dbMBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xCQID9", xCQID9 ?? "");
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        SAPResMap CB = new SAPResMap();
                        CB.xCQID9 = oReader["xCQID9"].ToString();
                        CB.xSAPID = oReader["xSAPID"].ToString();
                        CB.xSAPDesc = oReader["xSAPDesc"].ToString();
                        mLst.Add(CB);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns the name of the resource mapped to the first row with this xSAPID, or an empty
        /// string when there is no row or an error occurs.
        /// </summary>
        public static string DownLoadSingleBySAPID(SqlConnection DBConn, string xSAPRPID)
        {
            try
            {
                // The cache is emptied here and not refilled, so it stays empty until another load
                // runs.
                mLst.Clear();
                string Str = "SELECT * FROM dbo.PTM_SAPResMap WHERE xSAPID = @xSAPID";
                SqlCommand cmd = new SqlCommand(Str, DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xSAPID", xSAPRPID ?? "");
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    if (oReader.Read())
                    {
                        string xCQID9 = oReader["xCQID9"].ToString();
                        return MyBookResS.xGetByID(xCQID9, "-").xName;
                    }
                }
            }
            catch { }
            return "";
        }
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string Str = "SELECT * FROM dbo.PTM_SAPResMap";
                SqlCommand cmd = new SqlCommand(Str, DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        SAPResMap CB = new SAPResMap();
                        CB.xCQID9 = oReader["xCQID9"].ToString().Trim();
                        CB.xSAPID = oReader["xSAPID"].ToString().Trim();
                        CB.xSAPDesc = oReader["xSAPDesc"].ToString().Trim();
                        mLst.Add(CB);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Deletes every row with this xSAPID, clears the cache as well, and always returns an
        /// empty string.
        /// </summary>
        public static string DeleteSingleBySAPID(SqlConnection DBConn, string xSAPID)
        {
            try
            {
                mLst.Clear();
                string Str = "DELETE FROM dbo.PTM_SAPResMap WHERE xSAPID = '" + xEsc(xSAPID) + "'";
                CQSQL.ExeNonQuery(DBConn, Str, false);
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Only the table changes; cached entries for this xCQID9 remain.
        /// </summary>
        public static void DeleteSingle(SqlConnection DBConn, string xCQID9)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_SAPResMap WHERE  xCQID9 = '" + xEsc(xCQID9) + "'", false);
            }
            catch { }
        }
        public static void Add(string xCQID9, string xSAPID, string xSAPDesc)
        {
            try
            {
                // Dropping any entry with the same xCQID9 and xSAPID first keeps each pair unique
                // in the cache. The description of the newest Add wins.
                mLst.RemoveAll(p => p.xCQID9 == xCQID9 && p.xSAPID == xSAPID);
                mLst.Add(new SAPResMap(xCQID9, xSAPID, xSAPDesc));
            }
            catch { }
        }
        public static void Remove(string xCQID9, string xSAPID)
        {
            try
            {
                mLst.RemoveAll(p => p.xCQID9 == xCQID9 && p.xSAPID == xSAPID);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the cache and then rewrites the whole table. UpLoadAll reports its own errors
        /// in a message box.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<SAPResMap> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBConn);
            }
            catch { }
        }
        /// <summary>
        /// The node's Name is used as the xCQID9. This call leaves the cache holding only that
        /// resource's mappings.
        /// </summary>
        public static void PopNode(SqlConnection dbMBConn, TreeNode xNodeCQ, TreeView TVSAP)
        {
            try
            {
                xNodeCQ.Nodes.Clear();
                string xCQID9 = xNodeCQ.Name;
                DownLoadSingle(dbMBConn, xCQID9);
                // Only the top-level nodes of TVSAP are unchecked and later checked; nested nodes
                // are left as they are.
                foreach (TreeNode node in TVSAP.Nodes)
                {
                    node.Checked = false;
                }
                for (int i = 0; i < mLst.Count; i++)
                {
                    // Child nodes are keyed by xSAPID, and the string indexer of TVSAP.Nodes
                    // returns null when no top-level node has that key.
                    xNodeCQ.Nodes.Add(mLst[i].xSAPID, mLst[i].xSAPDesc);
                    if (TVSAP.Nodes[mLst[i].xSAPID] != null)
                    {
                        TVSAP.Nodes[mLst[i].xSAPID].Checked = true;
                    }
                }
                xNodeCQ.Expand();
            }
            catch { }
        }
        public static void WritetoFile(bool xOpen = true)
        {
            string xPath = GVar.Path.Drive + GVar.PTM.Prj.Name + @"\SAPResMap.csv";
            try
            {
                {
                    if (System.IO.File.Exists(xPath))
                    {
                        System.IO.File.Delete(xPath);
                    }
                    StringBuilder xSB = new StringBuilder();
                    xSB.AppendLine("ELTEFEN Name,SAP Code,SAP Name");
                    // Sorting stores the ordered list back into the cache, so later reads see it
                    // ordered by xCQID9.
                    mLst = mLst.OrderBy(p => p.xCQID9).ToList();
                    for (int i = 0; i < mLst.Count; i++)
                    {
                        string Str = MyBookResS.xGetNameFromID(mLst[i].xCQID9);
                        // Values are written without quotes. ReadFile splits on every comma and
                        // keeps only the first three fields, so a name or description containing a
                        // comma does not come back unchanged.
                        xSB.AppendLine(Str + "," + mLst[i].xSAPID + "," + mLst[i].xSAPDesc);
                    }
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(xPath);
                    writer.Write(xSB);
                    writer.Close();
                    if (xOpen == true)
                    {
                        // UseShellExecute opens the CSV with whatever program the system has
                        // associated with that file type.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xPath) { UseShellExecute = true });
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public static void ReadFile(string xFileName)
        {
            try
            {
                {
                    // The cache is cleared before reading. A failure partway through leaves only
                    // the rows read before it.
                    mLst.Clear();
                    using var Stream = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                    // Skips the header line written by WritetoFile.
                    Stream.ReadLine();
                    while (!Stream.EndOfStream)
                    {
                        string[] A = Stream.ReadLine().Trim().Split(',');
                        // Blank lines and lines with fewer than three fields are skipped. For the
                        // line R1,S1,D1, A[0] = R1 is looked up by name and S1 and D1 become the
                        // code and description.
                        if (A.Length >= 3 && A[0].Trim() != "")
                        {
                            var xR = new Resource();
                            if (MyBookResS.xGetByName(A[0], out xR) == false)
                            {
                                MessageBox.Show("Invalid Resource Name : " + A[0]);
                                // An unknown name ends the import, but entries added from earlier
                                // lines stay in the cache.
                                return;
                            }
                            mLst.Add(new SAPResMap(xR.xID, A[1].Trim(), A[2].Trim()));
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error File Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public static bool GetByRP(string xSAPID, out SAPResMap xSAPResMap)
        {
            // This placeholder is overwritten by the result of Find. When nothing matches, the out
            // value is null and the method returns false.
            xSAPResMap = new SAPResMap();
            try
            {
                xSAPResMap = mLst.Find(p => p.xSAPID == xSAPID);
                if (xSAPResMap == null)
                { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static List<SAPResMap> xGetList()
        {
            try
            {
                // Returns a new list, so changes made to it leave the cache unchanged.
                return mLst.ToList();
            }
            catch
            {
                return new List<SAPResMap>();
            }
        }
    }
}
