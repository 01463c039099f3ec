/*
 * Keeps a static in-memory cache of MBProject rows that mirrors the dbo.PTM_MyBookProject table,
 * and links it to WinForms TreeView and TextBox controls. Rows form a two-level hierarchy by id
 * length: a three-character id is a group, and a six-character id is an entry under the group
 * whose id is its first three characters. DownLoad fills the cache from the table. Lookups, new-id
 * and sequence generation, CSV export and tree building read only the cache, while the upload
 * methods write to the table through CQSQL.ExeNonQuery with SQL text built by concatenation and
 * quote-doubled by xSqlStr. Some editing paths insert first and then call DownLoad to bring the
 * cache up to date, and most methods catch every exception and report failure as false, null, an
 * empty list or an empty string.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Text;
using CQBClasses;

namespace DaldaDex
{
    public class Projects
    {
        /// <summary>
        /// Shared cache that every lookup, id and sequence generator, export and tree builder
        /// reads; because it is static, every caller of Projects sees the same list. Inserts
        /// through UpLoadSingle do not add to it, so callers reload with DownLoad to see new rows.
        /// </summary>
        private static List<MBProject> mLst = new List<MBProject>();
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; Road's becomes Road''s. Every string column written by
        /// this class passes through here, while xSeqNo is written from its integer text.
        /// </summary>
        private static String xSqlStr(String xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Writes the given default groups to the table in batches of up to 100 rows per INSERT,
        /// after removing rows whose xID is above 100 and below 106, the range that holds the ids
        /// 101 to 105 built by xGetDefaultGrp. The cache is neither read nor changed.
        /// </summary>
        public static void UpLoadDefGrpLst(SqlConnection DBCQMasterConn,List<MBProject> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookProject WHERE xID > 100 AND xID < 106 ", false);
              
                int i = 0;
                int j = 0;
                // Pass j covers indexes j*100 to j*100+99, and i ends at the last index of the
                // pass, so the loop stops once that index reaches the list count. With 250 rows
                // the passes cover 0–99, 100–199 and 200–249, giving three INSERTs; with exactly
                // 200 rows a third pass finds nothing, xAdd stays false and no INSERT is sent.
                while (true)
                {
                    bool xAdd = false;
                    StringBuilder strB = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;
                        if (i < xLst.Count)
                        {
                            // Each tuple carries a leading comma so rows can be appended without
                            // tracking the first one; Substring(1) below removes the comma before
                            // the first tuple.
                            strB.Append((",('" + xSqlStr(xLst[i].xID) + "','" + xSqlStr(xLst[i].xName) + "','" + xSqlStr(xLst[i].xDesc) + "','" + xSqlStr(xLst[i].xCode) + "','" + xLst[i].xSeqNo.ToString() + "')"));
                            xAdd = true;
                        }

                    }
                    j = j + 1;
                    if (xAdd)
                    {
                        String sSQL = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + strB.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBCQMasterConn, sSQL, false);
                    }

                    if (!(i < xLst.Count))
                    {
                        break;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Inserts one row built from xNew and returns the result of CQSQL.ExeNonQuery, or false if
        /// building or running the statement throws. The cache is not touched, which is why
        /// xAddVerticle and CreateDemoPrj call DownLoad afterwards.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBCQMasterConn,MBProject xNew)
        {
            try
            {
                String sSQL = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES";
                sSQL += "('" + xSqlStr(xNew.xID) + "','" + xSqlStr(xNew.xName) + "','" + xSqlStr(xNew.xDesc) + "','" + xSqlStr(xNew.xCode) + "','" + xNew.xSeqNo.ToString() + "')";
                return CQSQL.ExeNonQuery(DBCQMasterConn, sSQL, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table with the cache: it deletes every row, then inserts mLst in
        /// batches of 100 the same way as UpLoadDefGrpLst. Only the insert results and exceptions
        /// decide the return value; the result of the DELETE does not.
        /// </summary>
        public static bool UL_Master(SqlConnection DBCQMasterConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookProject", false);

                bool xOK = true;
                int i = 0;
                int j = 0;
                while (true)
                {
                    bool xAdd = false;
                    StringBuilder strB = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;
                        if (i < mLst.Count)
                        {
                            strB.Append((",('" + xSqlStr(mLst[i].xID) + "','" + xSqlStr(mLst[i].xName) + "','" + xSqlStr(mLst[i].xDesc) + "','" + xSqlStr(mLst[i].xCode) +  "','" + mLst[i].xSeqNo.ToString() + "')"));
                            xAdd = true;
                        }

                    }
                    j = j + 1;
                    if (xAdd)
                    {
                        String sSQL = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + strB.ToString().Substring(1);
                        // A failed batch does not stop the loop; later batches are still sent, and
                        // only the final result shows the failure.
                        if (!CQSQL.ExeNonQuery(DBCQMasterConn, sSQL, false)) { xOK = false; }
                    }

                    if (!(i < mLst.Count))
                    {
                        break;
                    }
                }
                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Inserts the cached children of group xID3, meaning the six-character ids that start with
        /// it, without deleting anything first; UpOrDown6 removes those rows from the table just
        /// before calling this. Returns false if any batch reports failure.
        /// </summary>
        public static bool UpLoad6By3(SqlConnection DBCQMasterConn, string xID3)
        {
            try
            {
                // With no matching children, the first pass adds nothing and the method returns
                // true without sending any SQL.
                List<MBProject> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                bool xOK = true;
                int i = 0;
                int j = 0;
                while (true)
                {
                    bool xAdd = false;
                    StringBuilder strB = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;
                        if (i < xLst.Count)
                        {
                            strB.Append((",('" + xSqlStr(xLst[i].xID) + "','" + xSqlStr(xLst[i].xName) + "','" + xSqlStr(xLst[i].xDesc) + "','" + xSqlStr(xLst[i].xCode) + "','" + xLst[i].xSeqNo.ToString() + "')"));
                            xAdd = true;
                        }

                    }
                    j = j + 1;
                    if (xAdd)
                    {
                        String sSQL = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + strB.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBCQMasterConn, sSQL, false)) { xOK = false; }
                    }

                    if (!(i < xLst.Count))
                    {
                        break;
                    }
                }
                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Copies the cache to another database the same way as UL_Master, but ignores every
        /// statement result and returns true unless an exception is thrown.
        /// </summary>
        public static bool UL_MB(SqlConnection DBMBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBMBConn, "DELETE FROM dbo.PTM_MyBookProject", false);

                int i = 0;
                int j = 0;
                while (true)
                {
                    bool xAdd = false;
                    StringBuilder strB = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;
                        if (i < mLst.Count)
                        {
                            strB.Append((",('" + xSqlStr(mLst[i].xID) + "','" + xSqlStr(mLst[i].xName) + "','" + xSqlStr(mLst[i].xDesc) + "','" + xSqlStr(mLst[i].xCode) + "','" + mLst[i].xSeqNo.ToString() + "')"));
                            xAdd = true;
                        }

                    }
                    j = j + 1;
                    if (xAdd)
                    {
                        String sSQL = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + strB.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBMBConn, sSQL, false);
                    }

                    if (!(i < mLst.Count))
                    {
                        break;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads every row from a reader the caller has already opened into a new list, trimming
        /// each string column; the cache is not touched, and the reader is not closed here. Any
        /// failure returns an empty list and drops the rows already read.
        /// </summary>
        public static List<MBProject> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MBProject> xLst = new List<MBProject>();
                while (oReader.Read())
                {
                    MBProject xNew = new MBProject();
                    xNew.xID = oReader["xID"].ToString().Trim();
                    xNew.xName = oReader["xName"].ToString().Trim();
                    xNew.xDesc = oReader["xDesc"].ToString().Trim();
                    xNew.xCode = oReader["xCode"].ToString().Trim();
                    // xSeqNo goes through its string form, so a NULL value becomes an empty
                    // string, Convert.ToInt32 throws, and the whole result becomes empty.
                    xNew.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(xNew);
                }
                return xLst;
            }
            catch
            {
                return new List<MBProject>();
            }
        }
        /// <summary>
        /// Reloads the cache from the whole table. The cache is cleared before the query runs, so
        /// if the query or a row conversion fails, the cache keeps only the rows read before the
        /// error and the message is shown to the user.
        /// </summary>
        public static void DownLoad(SqlConnection DBCQMasterConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookProject", DBCQMasterConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader oR = cmd.ExecuteReader())
                {
                    while (oR.Read())
                    {
                        MBProject xNew = new MBProject();
                        xNew.xID = oR["xID"].ToString().Trim();
                        xNew.xName = oR["xName"].ToString().Trim();
                        xNew.xDesc = oR["xDesc"].ToString().Trim();
                        xNew.xCode = oR["xCode"].ToString().Trim();
                        xNew.xSeqNo = Convert.ToInt32(oR["xSeqNo"].ToString());
                        mLst.Add(xNew);
                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns the next group id, one more than the largest three-character id compared as
        /// integers, or "101" when no group exists; ids 101, 102 and 105 give "106". A non-numeric
        /// three-character id makes Convert.ToInt32 throw, and the method returns an empty string.
        /// </summary>
        private static String xGetNewID3()
        {
            try
            {
                List<MBProject> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0)
                {
                    return "101";
                }
                // This numeric sort replaces the string sort above and decides the result.
                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                int xNew = Convert.ToInt32(xLst[0].xID) + 1;
                return xNew.ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the next child id under xID3. When the group has no children it returns "101"
        /// appended to the group id, so "102" gives "102101"; otherwise it returns one more than
        /// the largest child id read as an integer, so 102101 and 102103 give "102104". Returns an
        /// empty string if any id fails to convert.
        /// </summary>
        private static String xGetNewID6(String xID3)
        {
            try
            {
                List<MBProject> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0)
                {
                    return xID3 + "101";
                }
                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                int xNew = Convert.ToInt32(xLst[0].xID) + 1;
                return xNew.ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Builds the five fixed groups 101 to 105, each with matching code and sequence number,
        /// and writes them through UpLoadDefGrpLst, which first clears that id range. The cache is
        /// not updated, so DownLoad is needed before they appear in lookups or trees.
        /// </summary>
        public static void xGetDefaultGrp(SqlConnection DBCQMasterConn)
        {
            try
            {
                List<MBProject> xLst = new List<MBProject>();
                xLst.Add(new MBProject("101", "Roads", "Roads", "101", 101));
                xLst.Add(new MBProject("102", "Railways", "Railways", "102", 102));
                xLst.Add(new MBProject("103", "Energy", "Energy", "103", 103));
                xLst.Add(new MBProject("104", "Building", "Building", "104", 104));
                xLst.Add(new MBProject("105", "Canals", "Canals", "105", 105));
                Projects.UpLoadDefGrpLst(DBCQMasterConn, xLst);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Looks up a row by exact id in the cache. On a miss, xPrj ends as null rather than the
        /// blank object assigned first, because Find's result replaces it before the check; callers
        /// must test the return value before using xPrj.
        /// </summary>
        public static bool xGetByID(String xID, out MBProject xPrj)
        {
            xPrj = new MBProject();
            try
            {
                xPrj = mLst.Find(p => p.xID == xID);
                if (xPrj == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Works like xGetByID but matches the name case-insensitively by applying ToLower to both
        /// sides; a cached row with a null name makes the comparison throw, and the method returns
        /// false.
        /// </summary>
        public static bool xGetByName(String xName, out MBProject xPrj)
        {
            xPrj = new MBProject();
            try
            {
                xPrj = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xPrj == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns one more than the largest xSeqNo across the whole cache, counting groups and
        /// children together; it returns 1 for an empty cache and 0 if sorting throws. Two inserts
        /// get different numbers only if the cache is reloaded between them.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if(mLst.Count ==0)
                {
                    return 1;
                }

                List<MBProject> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0)
                {
                    return 1;
                }
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns a new list holding the same MBProject objects as the cache, so changing the list
        /// leaves the cache alone, but changing an item also changes it in the cache.
        /// </summary>
        public static List<MBProject> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<MBProject>();
            }
        }
        /// <summary>
        /// Groups only: rows whose id is exactly three characters, in cache order.
        /// </summary>
        public static List<MBProject> xGetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).ToList();
            }
            catch
            {
                return new List<MBProject>();
            }
        }
        /// <summary>
        /// Children of one group: six-character ids that begin with xID3.
        /// </summary>
        public static List<MBProject> xGetList6(String xID3)
        {
            try
            {
                return mLst.FindAll(p=>p.xID.Length==6 && p.xID.Substring(0,3)== xID3).ToList();
            }
            catch
            {
                return new List<MBProject>();
            }
        }
        
        /// <summary>
        /// Every child row across all groups.
        /// </summary>
        public static List<MBProject> xGetList6All()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6).ToList();
            }
            catch
            {
                return new List<MBProject>();
            }
        }
        /// <summary>
        /// Out-parameter variant: xName stays empty and the method returns false when the id is not
        /// cached.
        /// </summary>
        public static bool xGetNameFromID(String xID,out String xName)
        {
            xName = "";
            try
            {
                MBProject xPrj = mLst.Find(p => p.xID == xID);
                if(xPrj==null)
                {
                    return false;
                }
                xName = xPrj.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// For an unknown id Find returns null and reading xName from it throws, so the catch
        /// returns an empty string; a found row with an empty name gives the same result.
        /// </summary>
        public static String xGetNameFromID(String xID)
        {
            try
            {
                String xName = mLst.Find(p => p.xID == xID).xName;
                return xName;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Reverse lookup by name with an exact, case-sensitive match, unlike xGetByName; the first
        /// cached row with that name wins.
        /// </summary>
        public static bool xGetIDFromName(String xName, out String xID)
        {
            xID = "";
            try
            {
                MBProject xPrj = mLst.Find(p => p.xName == xName);
                if (xPrj == null)
                {
                    return false;
                }
                xID = xPrj.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the cache with the given list, then rewrites the whole table from it through
        /// UL_Master, whose result is ignored. The cache holds the caller's own objects, so later
        /// edits to them change the cache too.
        /// </summary>
        public static void AddRange(SqlConnection DBCQMasterConn, List<MBProject> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                Projects.UL_Master(DBCQMasterConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Adds a new group named from the text box. It rejects an empty name or one already cached
        /// (exact, case-sensitive match), builds the row with xAdd3 and inserts it. It then reloads
        /// the cache, rebuilds the tree without group "100", and selects the new group's node by
        /// its id key.
        /// </summary>
        public static bool xAddVerticle(SqlConnection DBCQMasterConn,TextBox txtVerName,TreeView TV)
        {
            try
            {
                String xVerName = txtVerName.Text.Trim();
                if(xVerName=="")
                {
                    MessageBox.Show("Enter Vertical Name");
                    return false;
                }
                if (mLst.Exists(p=>p.xName==xVerName))
                {
                    MessageBox.Show("Duplicate Name");
                    return false;
                }
                MBProject xPrj = xAdd3(xVerName);
                if(xPrj ==null)
                {
                    return false;
                }
                Projects.UpLoadSingle(DBCQMasterConn, xPrj);
                // The reload is what puts the new row into the cache; xPopTV and the node lookup
                // below read only the cache.
                Projects.DownLoad(DBCQMasterConn);
                xPopTV(TV, false);
                TV.SelectedNode = TV.Nodes[xPrj.xID];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds an unsaved group row: the next group id, the name as description, the id reused
        /// as code, and the next global sequence number. Nothing is written or cached; with groups
        /// 101 and 102 cached it returns id and code "103".
        /// </summary>
        public static MBProject xAdd3(String xVerName)
        {
            try
            {
                MBProject xPrj = new MBProject();
                xPrj.xID = xGetNewID3();
                xPrj.xName = xVerName;
                xPrj.xDesc = xVerName;
                xPrj.xCode = xPrj.xID;
                xPrj.xSeqNo = xGetNewSeqNo();
                return xPrj;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Adds a child project under group xID3 once xValidationNew passes, inserts it, and
        /// returns its new id in xID6. The cache is not updated, so until DownLoad runs, another
        /// call for the same group would get the same id and sequence number. When the insert
        /// fails, xID6 is reset to empty.
        /// </summary>
        public static bool xAddProject(SqlConnection DBCQMasterConn,TreeView TV,String xID3,String xName,TextBox txtDesc,TextBox txtCode,out String xID6)
        {
            xID6 = "";
            try
            {
                if(!xValidationNew(TV,xName,txtDesc,txtCode))
                {
                    return false;
                }
                MBProject xPrj = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xPrj==null)
                {
                    xID6 = xGetNewID6(xID3);
                    // Description and code come from the text boxes; xValidationNew may already
                    // have copied the name into an empty description box.
                    xPrj = new MBProject(xID6, xName, txtDesc.Text, txtCode.Text, xGetNewSeqNo());
                    if (!UpLoadSingle(DBCQMasterConn, xPrj))
                    {
                        xID6 = "";
                        return false;
                    }
                }
                xID6 = xPrj.xID;
                return true;

            }
            catch
            {
                return false;
            }        
        }
        /// <summary>
        /// Creates n demo projects under group "101", named Demo_Prj_ followed by a padded counter,
        /// and skips names already cached (compared case-insensitively), so repeated calls add only
        /// the missing ones. n = 3 gives names ending in 001, 002 and 003; zero or a negative n
        /// does nothing and returns true. Insert results are ignored.
        /// </summary>
        public static bool CreateDemoPrj(SqlConnection dbCQMasterConn, int n)
        {
            try
            {
                String xID3 = "101";


                for(int i=0;i<n;i++)
                {
                    // ToString("000") pads the counter to three digits; from 1000 on, the number
                    // just grows longer.
                    String xPrjName = "Demo_Prj_" + (i+1).ToString("000");

                    MBProject xPrj = mLst.Find(p => p.xName.ToLower() == xPrjName.ToLower());
                    if (xPrj == null)
                    {
                        xPrj = new MBProject(xGetNewID6(xID3), xPrjName, xPrjName, xPrjName, xGetNewSeqNo());
                        UpLoadSingle(dbCQMasterConn, xPrj);
                    }

                    // Reloading after each step lets xGetNewID6 and xGetNewSeqNo see the row just
                    // inserted; without it, every demo project would get the same id.
                    Projects.DownLoad(dbCQMasterConn);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks a new child project. A node must be selected (otherwise it returns false with no
        /// message), the name must be non-empty, and the code must be non-empty. An empty
        /// description is filled with the name, which changes the text box. Neither the name nor
        /// the code may match a cached row, compared case-insensitively.
        /// </summary>
        public static bool xValidationNew(TreeView TV,String xName,TextBox txtDesc,TextBox txtCode)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return false;
                }
                
                if (xName == "")
                {
                    MessageBox.Show("Please enter Name.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (txtDesc.Text=="")
                {
                    txtDesc.Text = xName;
                }
                if (txtCode.Text == "")
                {
                    MessageBox.Show("Please enter Code",CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Both searches cover every cached row, groups included, so a group's code also
                // counts as taken; xAdd3 gives each group its id as code, for example "101".
                MBProject xExisting = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                MBProject xExistingCode = mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower());
                if (xExisting!=null || xExistingCode != null)
                {
                    MessageBox.Show("Name Or Code Already Exists",CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Checks an edit of the selected node. No selection or a group node at level 0 is rejected
        /// silently, and an empty description is replaced with the node's text. The code must be
        /// non-empty and not used by any other cached row, compared case-insensitively; the
        /// selected row is excluded by id, so saving its code unchanged passes.
        /// </summary>
        public static bool xValidationUpdate(TreeView TV, TextBox txtDesc, TextBox txtCode)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level ==0)
                {
                    return false;
                }

                if (txtDesc.Text == "")
                {
                    txtDesc.Text = TV.SelectedNode.Text;
                }
                if (txtCode.Text == "")
                {
                    MessageBox.Show("Please Enter Code",CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Node keys are row ids, as xPopTV sets them when adding nodes.
                String xID = TV.SelectedNode.Name;

                if (mLst.Find(p => p.xID != xID && p.xCode.ToLower() == txtCode.Text.ToLower()) != null)
                {
                    MessageBox.Show("Code Should Be Unique", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves an edited child project by deleting its row and inserting it again with the new
        /// description and code. txtName is not read, so the name is not saved.
        /// </summary>
        public static bool xUpDateClick(SqlConnection DBCQMasterConn, TreeView TV, TextBox txtName, TextBox txtDesc, TextBox txtCode)
        {
            try
            {
                if(!xValidationUpdate(TV, txtDesc, txtCode))
                {
                    return false;
                }
                // This edits the cached object in place before anything is written. If the
                // insert fails, the old values go back into the cache and the table.
                MBProject xOld;
                // xOld and the object xUpDate returns are the same cached instance, found by the
                // same id, so the old values must be copied into strings here before xUpDate
                // overwrites them.
                if (!xGetByID(TV.SelectedNode.Name, out xOld)) { return false; }
                string xOldDesc = xOld.xDesc;
                string xOldCode = xOld.xCode;
                MBProject xPrj = xUpDate(TV, txtDesc, txtCode);
                if(xPrj==null)
                {
                    return false;
                }
                Projects.Delete(DBCQMasterConn,xPrj.xID);
                if (!Projects.UpLoadSingle(DBCQMasterConn, xPrj))
                {
                    xPrj.xDesc = xOldDesc;
                    xPrj.xCode = xOldCode;
                    Projects.UpLoadSingle(DBCQMasterConn, xPrj);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Finds the cached row for the selected node, writes the text box values into it in place,
        /// and returns that instance; nothing is written to the table here.
        /// </summary>
        private static MBProject xUpDate(TreeView TV, TextBox txtDesc, TextBox txtCode)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return null;
                }

                String xID = TV.SelectedNode.Name;
                MBProject xPrj = mLst.Find(p => p.xID == xID);
                if (xPrj == null)
                {
                    return null;
                }

                xPrj.xDesc = txtDesc.Text;
                xPrj.xCode = txtCode.Text;
                return xPrj;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Deletes the row with exactly this id. The cache is not changed, so callers reload it or
        /// edit it themselves.
        /// </summary>
        public static void Delete(SqlConnection DBCQMasterConn,String xID)
        {
            try
            {
                
                String xSQL = "DELETE FROM dbo.PTM_MyBookProject WHERE xID ='" + xSqlStr(xID) + "'";
                CQSQL.ExeNonQuery(DBCQMasterConn, xSQL, false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs the same single-row delete as Delete on the group id; rows of the group's children,
        /// whose ids only start with that id, do not pass this equality test.
        /// </summary>
        public static void DeleteGrp(SqlConnection DBCQMasterConn,String xID3)
        {
            try
            {
                String xSQL = "DELETE FROM dbo.PTM_MyBookProject WHERE xID ='" + xSqlStr(xID3) + "'";
                CQSQL.ExeNonQuery(DBCQMasterConn, xSQL, false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Exports the cache as comma-separated text: a header, then each group in id order, each
        /// followed by its children in id order. Afterwards it can open the file through the shell
        /// with the program associated with its type. Any file already at the path is deleted
        /// first, and errors are shown in a message box.
        /// </summary>
        public static void WritetoFile(String xFileName, bool xOpenFile = true)
        {
            try
            {
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.AppendLine("ID,Name,Desc,Code,SeqNo");
                // Children are written only under a cached group, so a six-character row whose
                // first three characters match no group is left out of the file.
                List<MBProject> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    strBuilder.AppendLine(xLst3[i].xID + "," + xLst3[i].xName + "," + xLst3[i].xDesc + "," + xLst3[i].xCode
                    + "," + xLst3[i].xSeqNo.ToString());
                    List<MBProject> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        strBuilder.AppendLine(xLst6[j].xID + "," + xLst6[j].xName + "," + xLst6[j].xDesc + "," + xLst6[j].xCode
                        + "," + xLst6[j].xSeqNo.ToString());
                    }
                }
                StreamWriter oW = new StreamWriter(xFileName);
                oW.Write(strBuilder);
                oW.Close();
                if(xOpenFile)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the tree from the cache: groups in xSeqNo order at the top level, each with its
        /// children in xSeqNo order beneath it. Each node's key is the row id, so callers can pick
        /// nodes with TV.Nodes[id]. Group "100" is left out unless xShowDemoPrj is true.
        /// </summary>
        public static void xPopTV(TreeView TV, bool xShowDemoPrj)
        {
            try
            {
                TV.Nodes.Clear();
                List<MBProject> xLst3 = mLst.FindAll(p=>p.xID.Length==3).OrderBy(p => p.xSeqNo).ToList();

                if (xShowDemoPrj == false)
                {
                    xLst3.RemoveAll(p => p.xID == "100");
                }
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode vNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<MBProject> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3)==xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        vNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds a tree limited to the given child ids. The distinct first three characters of the
        /// ids name the groups, in first-seen order, and each cached group gets only those of its
        /// children that are in the list, in xSeqNo order; ["102101","102103","105101"] gives
        /// groups 102 and 105. Prefixes with no cached group are skipped, and the method shows a
        /// message and returns false when no node results.
        /// </summary>
        public static bool xPopTVByUser(TreeView TV, List<String> xLstPrjID6)
        {
            try
            {
                TV.Nodes.Clear();
                // An id shorter than three characters makes Substring throw, and the method
                // returns false.
                List<String> xLst3 = xLstPrjID6.Select(p => p.Substring(0, 3)).Distinct().ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    MBProject xPrj3 = new MBProject();
                    if (xGetByID(xLst3[i], out xPrj3))
                    {
                        TreeNode vNode3 = TV.Nodes.Add(xPrj3.xID, xPrj3.xName);
                        // This match also finds the group's own three-character row, since its
                        // first three characters equal the prefix, but that row is added only if
                        // its id is in the list.
                        List<MBProject> xLst6 = mLst.FindAll(p => p.xID.Substring(0, 3) == xLst3[i]).OrderBy(p => p.xSeqNo).ToList();
                        for (int j = 0; j < xLst6.Count; j++)
                        {
                            if (xLstPrjID6.Contains(xLst6[j].xID))
                            {
                                vNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                            }
                        }
                    }
                }
                if (TV.Nodes.Count == 0)
                {
                    MessageBox.Show("This User Is Not Included In Any Project");
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the tree with groups only, in xSeqNo order, with no children; group "100" is kept
        /// here.
        /// </summary>
        public static void xPopTV3(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<MBProject> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode vNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fills the tree with every child project as one flat top-level list in xSeqNo order, so
        /// children of different groups mix by that number.
        /// </summary>
        public static void xPopTV6(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<MBProject> xLst6 = mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < xLst6.Count; j++)
                {
                    TV.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Copies the name, description and code of the selected child project into the text boxes;
        /// a group node, or a node whose id is not cached, leaves the boxes as they are.
        /// </summary>
        public static void xPopInRev(TreeView TV,TextBox txtName, TextBox txtDesc, TextBox txtCode)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level ==0)
                {
                    return;
                }
                String xID = TV.SelectedNode.Name;
                MBProject xPrj = mLst.Find(p => p.xID == xID);
                if (xPrj == null)
                {
                    return;
                }
                txtName.Text = xPrj.xName;
                txtName.Text = xPrj.xName;
                txtDesc.Text = xPrj.xDesc;
                txtCode.Text = xPrj.xCode;
            }
            catch
            {

            }
        }
        public static bool IDExists(String xID)
        {
            try
            {
                return mLst.Exists(p => p.xID == xID);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Moves the selected child project one place up or down among its siblings by swapping
        /// sequence numbers, then rewrites that group's children in the table and rebuilds the tree
        /// with the node still selected. Group nodes, ids that are not six characters long, and
        /// groups with fewer than two children are ignored.
        /// </summary>
        public static void UpOrDown6(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    return;
                }
                String xID6 = TV.SelectedNode.Name;
                List<MBProject> xLst = new List<MBProject>();
                if(xID6.Length !=6)
                {
                    return;
                }
                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3));
                if(xLst.Count < 2)
                {
                    return;
                }

                // Renumbering the siblings 0, 1, 2 in their current order removes gaps and ties,
                // so a swap always moves the item exactly one place; seq values 5, 9 and 12 become
                // 0, 1 and 2. These are the cached objects, so the new numbers are in memory at
                // once.
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    xLst[i].xSeqNo = i;
                }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if(!MoveUp)
                {
                    // Reversing the list for a downward move lets the same swap-with-previous step
                    // move the item toward the end.
                    xLst.Reverse();
                }

                // If the selected item is already first in this order, it is at the top for a move
                // up or at the bottom for a move down, and nothing is saved.
                if(xLst[0].xID ==xID6)
                {
                    return;
                }

                // Example: A, B and C at 0, 1 and 2, with C moved up, gives C 1 and B 2. Moving A
                // down reverses the list to C, B, A, and A takes 1 while B takes 0.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if(xLst[i].xID == xID6)
                    {
                        int s = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = s;
                    }
                }

                //Save To DB


                String sSQL = "DELETE FROM dbo.PTM_MyBookProject WHERE LEN(xID) = 6 AND LEFT(xID,3) = '" + xSqlStr(xID6.Substring(0, 3)) + "' ";
                // The group's child rows are deleted first, and the method stops if that fails, so
                // the cache is rebuilt and the rows re-inserted only after the old rows are gone.
                if (!CQSQL.ExeNonQuery(DBConn, sSQL, false))
                {
                    return;
                }

                // The list holds the same objects removed here, so they just move to the end of
                // the cache; xPopTV sorts by xSeqNo, so their position in the cache does not
                // matter.
                mLst.RemoveAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3));
                mLst.AddRange(xLst);

                // UpLoad6By3 inserts these children again from the cache, now with the swapped
                // numbers.
                if (!UpLoad6By3(DBConn, xID6.Substring(0, 3)))
                {
                    MessageBox.Show("Project order could not be saved");
                }
                xPopTV(TV,false);

                // Node keys are ids, so after the rebuild the group node is found by the id prefix
                // and the child node by the full id; expanding the parent keeps the moved item
                // visible.
                TV.SelectedNode = TV.Nodes[xID6.Substring(0, 3)].Nodes[xID6];
                TV.SelectedNode.Parent.Expand();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// True when a group with id "100" is cached; xPopTV hides that group unless told to show
        /// it.
        /// </summary>
        public static bool xCheckDemoGrp()
        {
            try
            {
                return mLst.Exists(p=>p.xID =="100");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive name match across every cached row, groups included, whereas
        /// CreateDemoPrj compares demo names case-insensitively.
        /// </summary>
        public static bool xCheckDemoPrj(String xPrjName)
        {
            try
            {
                return mLst.Exists(p => p.xName == xPrjName);
            }
            catch
            {
                return false;
            }
        }

    }
}
