/*
 * Keeps an in-memory cache of the rows of dbo.PTM_MyBookProject and mirrors it to and from SQL
 * Server. The rows form two levels: three-character IDs are groups, and six-character IDs are
 * projects whose first three characters name their group. DownLoad fills the cache from the table.
 * UL_Master, UL_MB and UpLoad6By3 write cached rows back in INSERT statements of up to 100 rows
 * each, and UpLoadSingle and Delete write one row at a time. The WinForms helpers fill TreeViews
 * keyed by xID and validate text boxes before adds and edits. Lookups, ID generation and sequence
 * numbers read only the cache, so DownLoad must run before them and again after any single-row
 * write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so every caller in the process shares one cache.
    /// </summary>
    public class MBProjects 
    {
        /// <summary>
        /// The cache. DownLoad and AddRange replace its contents, and UpOrDown6 replaces one
        /// group's children. Lookups hand out the cached objects themselves, so editing a returned
        /// MBProject edits the cache.
        /// </summary>
        private static List<MBProject> mLst = new List<MBProject>();
        //----------------------------------------------------------------------
        private static string xSqlStr(string xVal)
        {
            // Doubles each single quote so a value can sit inside a single-quoted SQL literal, and
            // turns null into an empty string; for example O'Neil becomes O''Neil.
            return xVal == null ? "" : xVal.Replace("'", "''");
        }
        //----------------------------------------------------------------------
        //      copy default grp from defaults and upload 
        public static void UpLoadDefGrpLst(SqlConnection DBCQMasterConn, List<MBProject> xLst)
        {
            try
            {
                string Sqry;
                // Clears the table rows whose xID lies strictly between 100 and 106 before
                // inserting, so a rerun does not duplicate the defaults. The range is fixed and
                // does not depend on the list passed in.
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookProject WHERE xID > 100 AND xID < 106 ", false);

                int n = 0;
                int m = 0;
                // m counts batches and n is the index tried. Each pass adds up to 100 rows, and
                // the loop ends once the last index tried, m*100+99, reaches the count. With 250
                // rows the passes end at n = 99, 199 and 299, so three statements are sent. With
                // an empty list one pass runs and sends nothing.
                do
                {
                    bool bRec = false;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        n = (m * 100) + i;
                        if (n < xLst.Count)
                        {
                            // xSeqNo is an int, so it needs no escaping and goes in as a quoted
                            // literal like the other columns.
                            sb.Append(",('" + xSqlStr(xLst[n].xID) + "','" + xSqlStr(xLst[n].xName) + "','" + xSqlStr(xLst[n].xDesc) + "','" + xSqlStr(xLst[n].xCode) + "','" +
                             xLst[n].xSeqNo.ToString() + "')");
                            bRec = true;
                        }
                    }
                    ++m;
                    // bRec stays false when the list size is an exact multiple of 100 and the
                    // final pass finds no rows. Skipping that pass avoids sending an INSERT with
                    // no VALUES.
                    if (bRec)
                    {
                        // Substring(1) drops the comma that leads the first tuple.
                        Sqry = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + sb.ToString().Substring(1);
                        // The result of the call is not checked, and the empty catch below hides
                        // any exception, so the caller gets no sign of success or failure.
                        CQSQL.ExeNonQuery(DBCQMasterConn, Sqry, false);
                    }
                } while (n < xLst.Count);
            }
            catch { }
        }
        /// <summary>
        /// Inserts one row and returns false if the insert fails. Nothing checks for an existing
        /// row with the same xID.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBCQMasterConn, MBProject xNew)
        //......................................................................
        {
            try
            {
                string Sqry = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES";
                Sqry = Sqry + "('" + xSqlStr(xNew.xID) + "','" + xSqlStr(xNew.xName) + "','" + xSqlStr(xNew.xDesc) + "','" + xSqlStr(xNew.xCode) + "','" + xNew.xSeqNo.ToString() + "')";
                return CQSQL.ExeNonQuery(DBCQMasterConn, Sqry, false);
            }
            catch
            {
                return false;
            }
        }
        //--------------------------------------------
        public static bool UL_Master(SqlConnection DBCQMasterConn)
        // copy static to master
        //.................................................................
        {
            try
            {
                // Empties the whole table and then writes every cached row, so the table ends up
                // as a copy of the cache; an empty cache leaves the table empty. Only an exception
                // gives false, and a batch that reports failure does not.
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookProject", false);

                int n = 0;
                int m = 0;
                do
                {
                    bool bRec = false;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        n = (m * 100) + i;
                        if (n < mLst.Count)
                        {
                            sb.Append(",('" + xSqlStr(mLst[n].xID) + "','" + xSqlStr(mLst[n].xName) + "','" + xSqlStr(mLst[n].xDesc) + "','" + xSqlStr(mLst[n].xCode) + "','" +
                             mLst[n].xSeqNo.ToString() + "')");
                            bRec = true;
                        }
                    }
                    ++m;
                    if (bRec)
                    {
                        string Sqry = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + sb.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBCQMasterConn, Sqry, false);
                    }
                } while (n < mLst.Count);
                return true;
            }
            catch { return false; }
        }
        public static bool UpLoad6By3(SqlConnection DBCQMasterConn, string xID3)
        //.....................................................................
        {
            try
            {
                // Writes only one group's children and does not delete anything first, so the
                // caller must remove those rows from the table beforehand, as UpOrDown6 does. The
                // length test runs first, which keeps Substring(0,3) from throwing on short IDs.
                List<MBProject> mLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID3);
                
                int n = 0;
                int m = 0;
                do
                {
                    bool bRec = false;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        n = (m * 100) + i;
                        if (n < mLst6.Count)
                        {
                            sb.Append(",('" + xSqlStr(mLst6[n].xID) + "','" + xSqlStr(mLst6[n].xName) + "','" + xSqlStr(mLst6[n].xDesc) + "','" + xSqlStr(mLst6[n].xCode) + "','" +
                             mLst6[n].xSeqNo.ToString() + "')");
                            bRec = true;
                        }
                    }
                    ++m;
                    if (bRec)
                    {
                        string Sqry = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + sb.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBCQMasterConn, Sqry, false);
                    }
                } while (n < mLst6.Count);
                return true;
            }
            catch { return false; }
        }
        public static bool UL_MB(SqlConnection DBMBConn)
        //.................................................................
        {
            try
            {
                // Works like UL_Master, but against whatever connection is passed in, replacing
                // that database's table with the cache.
                CQSQL.ExeNonQuery(DBMBConn, "DELETE FROM dbo.PTM_MyBookProject", false);

                int n = 0;
                int m = 0;
                do
                {
                    bool bRec = false;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        n = (m * 100) + i;
                        if (n < mLst.Count)
                        {
                            sb.Append(",('" + xSqlStr(mLst[n].xID) + "','" + xSqlStr(mLst[n].xName) + "','" + xSqlStr(mLst[n].xDesc) + "','" + xSqlStr(mLst[n].xCode) + "','" +
                             mLst[n].xSeqNo.ToString() + "')");
                            bRec = true;
                        }
                    }
                    ++m;
                    if (bRec)
                    {
                        string Sqry = "INSERT INTO dbo.PTM_MyBookProject (xID,xName,xDesc,xCode,xSeqNo) VALUES" + sb.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBMBConn, Sqry, false);
                    }
                } while (n < mLst.Count);
                return true;
            }
            catch { return false; }
        }
        public static List<MBProject> ActualDBDownLoad(SqlDataReader oReader)
        //-----------------------------------------------------
        {
            try
            {
                // Reads the caller's reader into a new list and leaves the cache alone. Any
                // conversion failure, such as an xSeqNo that is not an integer, throws away the
                // rows already read and returns an empty list. The reader is not closed here.
                List<MBProject> xLst = new List<MBProject>();
                while(oReader.Read())
                {
                    MBProject x = new MBProject();
                    x.xID = oReader["xID"].ToString().Trim();
                    x.xName = oReader["xName"].ToString().Trim();
                    x.xDesc = oReader["xDesc"].ToString().Trim();
                    x.xCode = oReader["xCode"].ToString().Trim();
                    x.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(x);
                }
                return xLst;
            }
            catch
            {
                return new List<MBProject> ();
            }
        }
        public static void DownLoad(SqlConnection DBCQMasterConn)
        //------------------------------------------------
        {
            try
            {
                // The cache is cleared before the query runs. If reading fails partway, the cache
                // keeps only the rows read so far and the error is shown in a message box.
                mLst.Clear();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookProject", DBCQMasterConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        MBProject x = new MBProject();
                        x.xID = oReader["xID"].ToString().Trim();
                        x.xName = oReader["xName"].ToString().Trim();
                        x.xDesc = oReader["xDesc"].ToString().Trim();
                        x.xCode = oReader["xCode"].ToString().Trim();
                        // A NULL xSeqNo becomes an empty string, and Convert.ToInt32 throws on it,
                        // which ends the load.
                        x.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                        mLst.Add(x);
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        //............................................
        private static string xGetNewID3()
        {
            try
            {
                List<MBProject> mProjectNew = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();
                if (mProjectNew.Count == 0)
                {
                    // With no groups cached, numbering starts at 101.
                    return "101";
                }
                mProjectNew = mProjectNew.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                // For example, groups 101 to 105 give "106". A non-numeric group ID throws, and ""
                // is returned.
                int n = Convert.ToInt32(mProjectNew[0].xID) + 1;
                return n.ToString();
            }
            catch { return ""; }
        }
        private static string xGetNewID6(string xID3)
        {
            try
            {
                // Only the children of xID3 count, so each group numbers its projects on its own.
                List<MBProject> mProjectNew = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID3).OrderByDescending(p => p.xID).ToList();
                // The first project of group 102 becomes "102101".
                if (mProjectNew.Count == 0) { return xID3 + "101";  }
                mProjectNew = mProjectNew.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                // The highest child ID plus one, for example 102105 gives "102106". The group
                // prefix carries over because it is part of the number.
                int n = Convert.ToInt32(mProjectNew[0].xID) + 1;
                return n.ToString();
            }
            catch { return ""; }
        }
        public static void xGetDefaultGrp(SqlConnection DBCQMasterConn)
        { 
            try
            {
                List<MBProject> xLst = new List<MBProject>();
                // Each default group uses its ID as its code and its numeric ID as its sequence
                // number. Only the table is written; the cache stays unchanged until the next
                // DownLoad.
                xLst.Add(new MBProject("101", "Roads", "Roads", "101", 101));
                xLst.Add(new MBProject("102", "Railways", "Railways", "102", 102));
                xLst.Add(new MBProject("103", "Energy", "Energy", "103", 103));
                xLst.Add(new MBProject("104", "Building", "Building", "104", 104));
                xLst.Add(new MBProject("105", "Canals", "Canals", "105", 105));
                MBProjects.UpLoadDefGrpLst(DBCQMasterConn, xLst);
            }
            catch { }
        }
        public static bool xGetByID(string xID, out MBProject xPrj)
        {
            // The out value is set first because C# requires it on every path. Find then
            // overwrites it, so on a miss the caller gets null together with false.
            xPrj = new MBProject();
            try
            {
                // The match is the cached instance itself. xUpDateClick depends on this when it
                // restores old values.
                xPrj = mLst.Find(p => p.xID == xID);
                if (xPrj == null) { return false; }
                return true;
            }
            catch { return false; }
        }
        public static bool xGetByName(string xName, out MBProject xPrj)
        {
            xPrj = new MBProject();
            try
            {
                // The match ignores case. A cached row with a null name throws, which ends the
                // search with false.
                xPrj = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xPrj == null) { return false; }
                return true;
            }
            catch { return false; }
        }
        private static int xGetNewSeqNo()
        {
            try
            {
                // Takes the highest sequence number across groups and projects together, plus one.
                // For example, groups at 101 to 105 and a project at 7 give 106. An empty cache
                // gives 1, and an exception gives 0.
                if (mLst.Count == 0) { return 1; }
                List<MBProject> mProjectNew = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (mProjectNew.Count == 0) { return 1; }
                return mProjectNew[0].xSeqNo + 1;
            }
            catch { return 0; }
        }
        public static List<MBProject> xGetList()
        {
            // Returns a new list that holds the same MBProject objects as the cache.
            try { return mLst.ToList(); }
            catch { return new List<MBProject>(); }
        }
        public static List<MBProject> xGetList3()
        {
            try { return mLst.FindAll(p => p.xID.Length == 3).ToList(); }
            catch { return new List<MBProject>(); }
        }
        public static List<MBProject> xGetList6(string xID3)
        {
            // The length test runs first, so Substring(0,3) never sees a short ID.
            try { return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID3).ToList(); }
            catch { return new List<MBProject>(); }
        }
        public static List<MBProject> xGetList6All() { 
            try { return mLst.FindAll(p => p.xID.Length == 6 ).ToList(); }
            catch { return new List<MBProject>(); }
        }
        public static bool xGetNameFromID(string xID, out string xName)
        //................................................
        {
            xName = "";
            try
            {
                MBProject mPrj = mLst.Find(p => p.xID == xID);
                if (mPrj == null) { return false; }
                xName = mPrj.xName; return true;
            }
            catch { return false ; }
        }
        public static string xGetNameFromID(string xID)
        //................................................
        {
            // Find returns null on a miss, and reading xName then throws into the catch. A missing
            // ID and an empty name both come back as "".
            try { return mLst.Find(p => p.xID == xID).xName; }
            catch { return "";  }
        }
        public static bool xGetIDFromName(string xName, out string xID)
        //................................................
        {
            xID = "";
            try
            {
                // The match is exact and case-sensitive, unlike xGetByName.
                MBProject mPrj = mLst.Find(p => p.xName == xName);
                if (mPrj == null) { return false; }
                xID = mPrj.xID; return true;
            }
            catch { return false; }
        }
        public static void AddRange(SqlConnection DBCQMasterConn, List<MBProject> xLst)
        //................................................
        {
            try
            {
                // The cache takes the caller's objects and then rewrites the whole table through
                // UL_Master.
                mLst.Clear();
                mLst.AddRange(xLst);
                UL_Master(DBCQMasterConn);
            }
            catch { }
        }
        public static bool xAddVerticle(SqlConnection DBCQMasterConn, TextBox txtVerName, TreeView TV)
        //................................................
        {
            try
            {
                string xVerName = txtVerName.Text.Trim();
                if (xVerName == "")
                {
                    MessageBox.Show("Enter Vertical Name");
                    return false;
                }
                // The duplicate-name test is case-sensitive and covers groups and projects alike.
                if (mLst.Exists(p => p.xName == xVerName))
                {
                    MessageBox.Show("Duplicate Name");
                    return false;
                }
                MBProject mNew = xAdd3(xVerName);
                if (mNew == null) { return false; }
                // The insert result is not checked. DownLoad then reloads, so the cache and the
                // tree show what the table actually holds.
                UpLoadSingle(DBCQMasterConn, mNew);
                DownLoad(DBCQMasterConn);
                xPopTV(TV, false);
                // xPopTV keys each node by xID, so the new group is found by its ID. Passing false
                // hides group "100".
                TV.SelectedNode = TV.Nodes[mNew.xID];
                return true;
            }
            catch { return false; }
        }
        public static MBProject xAdd3(string xVerName)
        //.....................................................
        {
            try
            {
                // Builds the group but neither caches nor stores it. Its ID and sequence number
                // come from the current cache, so two calls with no reload in between return the
                // same ID.
                MBProject mPrj = new MBProject();
                mPrj.xID = xGetNewID3();
                mPrj.xName = xVerName;
                mPrj.xDesc = xVerName;
                mPrj.xCode = mPrj.xID;
                mPrj.xSeqNo = xGetNewSeqNo();
                return mPrj;
            }
            catch { return null; }
        }
        public static bool xAddProject(SqlConnection DBCQMasterConn, TreeView TV, string xID3, string xName, TextBox txtDesc, TextBox txtCode, out string xID6)
        //.................................................
        {
            xID6 = "";
            try
            {
                // Validation fails with a message box for an empty name or code, or for a name or
                // code already in use.
                if (xValidationNew(TV, xName, txtDesc, txtCode) == false) { return false; }
                
                MBProject mPrj = mLst.Find(p => p.xName.ToLower() == xName.ToLower());

                // When a project with this name is already cached, its ID is returned and nothing
                // is inserted.
                if (mPrj == null)
                {
                    xID6 = MBProjects.xGetNewID6(xID3);
                    mPrj = new MBProject(xID6, xName, txtDesc.Text, txtCode.Text, xGetNewSeqNo());
                    // The cache is not updated here. Callers must run DownLoad before the next
                    // add, or xGetNewID6 and xGetNewSeqNo return the same values again.
                    MBProjects.UpLoadSingle(DBCQMasterConn, mPrj);
                }
                xID6 = mPrj.xID;
                return true;
            }
            catch { return false; }
        }
        public static bool CreateDemoPrj(SqlConnection dbCQMasterConn, int n)
        //-------------------------------------------
        {
            try
            {
                // Every demo project goes under group 101.
                string xID3 = "101";
                for (int i= 0; i < n; i++)
                {
                    // The names run Demo_Prj_001, Demo_Prj_002 and so on, with the index padded to
                    // three digits.
                    string xPrjName = "Demo_Prj_" + (i + 1).ToString("000");

                    MBProject mPrj = mLst.Find(p => p.xName.ToLower() == xPrjName.ToLower());

                    if (mPrj == null)
                    {
                        string xID6 = MBProjects.xGetNewID6(xID3);
                        mPrj = new MBProject(xID6, xPrjName, xPrjName, xPrjName, xGetNewSeqNo());
                        MBProjects.UpLoadSingle(dbCQMasterConn, mPrj);
                    }
                    // Reloading after each insert lets the next xGetNewID6 and xGetNewSeqNo see
                    // the row just added. Without it, each demo project would get the same ID.
                    MBProjects.DownLoad(dbCQMasterConn);
                }
                return true;
            }
            catch { return false; }
        }
        public static bool xValidationNew(TreeView TV, string xName, TextBox txtDesc, TextBox txtCode)
        //.................................................
        {
            try
            {
                // With no node selected, it returns false without a message.
                if (TV.SelectedNode == null) { return false; }

                if (xName == "")
                {
                    MessageBox.Show("Please enter Name.",GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // An empty description is filled from the name, and this writes into the text box
                // as well.
                if (txtDesc.Text == "") { txtDesc.Text = xName; }
                if (txtCode.Text == ""){
                    MessageBox.Show("Please enter Code", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false; 
                }
                // Name and code are both compared without case against every cached row, groups
                // included.
                MBProject xPrjName = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                MBProject xPrjCode = mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower());
                if (xPrjName != null || xPrjCode != null)
                {
                    MessageBox.Show("Name Or Code Already Exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                return true;
            }
            catch { return false; }
        }
        public static bool xValidationUpdate(TreeView TV, TextBox txtDesc, TextBox txtCode)
        //.................................................
        {
            try
            {
                // Top-level nodes are groups, so only child projects can be edited here.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) { return false; }

                if (txtDesc.Text == "") { txtDesc.Text = TV.SelectedNode.Text; }
                if (txtCode.Text == "") {
                    MessageBox.Show("Please Enter Code", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false; 
                }
                string xID = TV.SelectedNode.Name;
                // The row being edited is left out, so keeping its own code passes the check.
                MBProject xPrjCode = mLst.Find(p => p.xID != xID && p.xCode.ToLower() == txtCode.Text.ToLower() );
                if (xPrjCode != null)
                {
                    MessageBox.Show("Code Should Be Unique", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                return true;
            }
            catch { return false; }
        }
        public static bool xUpDateClick(SqlConnection DBCQMasterConn, TreeView TV, TextBox txtName, TextBox txtDesc, TextBox txtCode)
        //.................................................
        {
            try
            {
                if (xValidationUpdate(TV, txtDesc, txtCode) == false) { return false; }
                
                // This changes the cached object in place before the database write; a failed
                // write puts the old values back in the cache and the table.
                MBProject mOld;
                if (!xGetByID(TV.SelectedNode.Name, out mOld)) { return false; }
                // These values are copied before xUpDate changes them, because mOld and the object
                // xUpDate returns are the same cached instance.
                string xOldDesc = mOld.xDesc;
                string xOldCode = mOld.xCode;
                MBProject mPrj = xUpDate(TV, txtDesc, txtCode);
                if (mPrj == null) { return false; }
                // store it in DB
                Delete(DBCQMasterConn, mPrj.xID);
                if (!UpLoadSingle(DBCQMasterConn, mPrj))
                {
                    // mPrj is the cached object, so these lines restore both the cache and the row
                    // inserted next.
                    mPrj.xDesc = xOldDesc;
                    mPrj.xCode = xOldCode;
                    UpLoadSingle(DBCQMasterConn, mPrj);
                    return false;
                }
                return true;
            }
            catch { return false; }
        }
        private static MBProject xUpDate(TreeView TV, TextBox txtDesc, TextBox txtCode)
        {
            try
            {
                if (TV.SelectedNode == null) { return null; }
                string xID = TV.SelectedNode.Name;
                MBProject xPrj = mLst.Find(p => p.xID == xID);
                if (xPrj == null) { return null; }
                // Writes straight into the cached object. Nothing reaches the table until
                // xUpDateClick uploads it.
                xPrj.xDesc = txtDesc.Text;
                xPrj.xCode = txtCode.Text;
                return xPrj;
            }
            catch { return null; }
        }
        public static void Delete(SqlConnection DBCQMasterConn, string xID)
        {
            try
            {
                // Deletes one row by exact ID and leaves the cache as it is.
                string Sqry = "DELETE FROM dbo.PTM_MyBookProject WHERE xID ='" + xSqlStr(xID) + "'";
                CQSQL.ExeNonQuery(DBCQMasterConn, Sqry, false);
            }
            catch { }
        }
        public static void DeleteGrp(SqlConnection DBCQMasterConn, string xID3)
        {
            try
            {
                // Matches the group's exact ID only, so rows for its six-character projects are
                // not removed by this statement. The cache is left as it is.
                string Sqry = "DELETE FROM dbo.PTM_MyBookProject WHERE xID ='" + xSqlStr(xID3) + "'";

                CQSQL.ExeNonQuery(DBCQMasterConn,Sqry,false);
            }
            catch { }
        }
        public static void WritetoFile(string xFileName, bool xOpenFile = true)
        {
            try
            {
                // Any existing file is replaced.
                if (File.Exists(xFileName)) {File.Delete(xFileName); }
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("ID,Name,Desc,Code,SeqNo");

                // Each group is written in ID order and followed at once by its own projects in ID
                // order. Fields are joined with commas without quoting.
                List<MBProject> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int n = 0; n < xLst3.Count; n++)
                {
                    sb.AppendLine(xLst3[n].xID + "," + xLst3[n].xName + ","+xLst3[n].xDesc + "," + xLst3[n].xCode + "," + xLst3[n].xSeqNo.ToString());

                    List<MBProject> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xLst3[n].xID).OrderBy(p => p.xID).ToList();
                    for (int v = 0; v < xLst6.Count; v++)
                    {
                        sb.AppendLine(xLst6[v].xID + "," + xLst6[v].xName + "," + xLst6[v].xDesc + "," + xLst6[v].xCode + "," + xLst6[v].xSeqNo.ToString());
                    }
                }
                StreamWriter file = new StreamWriter(xFileName);
                file.Write(sb);
                file.Close();

                // UseShellExecute opens the file with whatever program the system links to its
                // extension.
                if (xOpenFile) { Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true }); }
            }
            catch (Exception e1) { MessageBox.Show(e1.Message); }
        }
        public static void xPopTV(TreeView TV, bool xShowDemoPrj)
        //.................................................
        {
            try
            {
                TV.Nodes.Clear();
                // Groups and projects are shown in xSeqNo order. Each node's key is its xID and
                // its text is xName, and other methods look nodes up by that key.
                List<MBProject> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                
                if (!xShowDemoPrj)
                {
                     // Group "100" is hidden unless asked for. Its projects disappear with it,
                     // because only listed groups get children.
                     xLst3.RemoveAll(p => p.xID == "100");
                }

                for (int n = 0; n < xLst3.Count; n++)
                {
                    TreeNode T0 = TV.Nodes.Add(xLst3[n].xID, xLst3[n].xName);
                    List<MBProject> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[n].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int v = 0; v < xLst6.Count; v++)
                    {
                        T0.Nodes.Add(xLst6[v].xID, xLst6[v].xName);
                    }
                }
            }
            catch { }
        }
        public static bool xPopTVByUser(TreeView TV, List<string> xLstPrjID6)
        //.................................................
        {
            try
            {
                TV.Nodes.Clear();
                // get unique of 3, then borng the name and expand it for 6 which are in the list
                List<string> xLstPrj3 = xLstPrjID6.Select(p => p.Substring(0, 3)).Distinct().ToList();

                for (int n = 0; n < xLstPrj3.Count; n++)
                {
                    MBProject mPrj;
                    // Group IDs that are not in the cache are skipped.
                    if (xGetByID(xLstPrj3[n], out mPrj))
                    {
                        TreeNode T0 = TV.Nodes.Add(mPrj.xID, mPrj.xName);
                        // This filter has no length test, so it also matches the group row itself.
                        // The Contains check below keeps only the IDs the caller listed.
                        List<MBProject> xLst6 = mLst.FindAll(p => p.xID.Substring(0, 3) == xLstPrj3[n]).OrderBy(p => p.xSeqNo).ToList();
                        for (int v = 0; v < xLst6.Count; v++)
                        {
                            if (xLstPrjID6.Contains(xLst6[v].xID))
                            {
                                T0.Nodes.Add(xLst6[v].xID, xLst6[v].xName);
                            }
                        }
                    } 
                }
                // An empty tree means none of the IDs matched, so the user gets a message and
                // false is returned.
                if (TV.Nodes.Count == 0)
                {
                    MessageBox.Show("This User Is Not Included In Any Project");
                    return false;
                }
                return true;
            }
            catch { return false; }
        }
        public static void xPopTV3(TreeView TV)
        //.................................................
        {
            try
            {
                TV.Nodes.Clear();
                List<MBProject> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int n = 0; n < xLst3.Count; n++)
                {
                    TV.Nodes.Add(xLst3[n].xID, xLst3[n].xName);
                }
            }
            catch { }
        }
        public static void xPopTV6(TreeView TV)
        //.................................................
        {
            try
            {
                TV.Nodes.Clear();
                // Every six-character project from every group is listed flat at the root, in
                // xSeqNo order.
                List<MBProject> xLst3 = mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();
                for (int n = 0; n < xLst3.Count; n++)
                {
                    TV.Nodes.Add(xLst3[n].xID, xLst3[n].xName);
                }
            }
            catch { }
        }
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDesc, TextBox txtCode)
        //.................................................
        {

            try
            {
                // Group nodes are ignored, so the text boxes only ever show a project.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) { return ; }
                string xID = TV.SelectedNode.Name;
                MBProject mPrj = mLst.Find(p => p.xID == xID);
                if (mPrj == null) { return ; }

                txtName.Text = mPrj.xName;
                txtName.Text = mPrj.xName;
                txtDesc.Text = mPrj.xDesc;
                txtCode.Text = mPrj.xCode;
            }
            catch  { return; }
        }
        public static bool IDExists(string xID)
        //-----------------------------------
        {
            try
            {
                return mLst.Exists(p => p.xID == xID);
            }
            catch { return false; }
        }
        public static void UpOrDown6(SqlConnection DBConn, TreeView TV, bool MoveUp)
        //...............................................
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) { return; }

                string xID6 = TV.SelectedNode.Name;
                List<MBProject> xLst = new List<MBProject>();
                // Only six-character IDs can move, and group nodes are rejected by the level test
                // above.
                if (xID6.Length != 6){ return; }

                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID6.Substring(0,3));
                // A group with fewer than two projects has nothing to swap.
                if (xLst.Count < 2) { return; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                for (int n = 0; n < xLst.Count ; n++)
                {
                    // Renumbers the siblings 0 to count-1 in their current order, which closes
                    // gaps and breaks ties; for example 7, 7, 12 become 0, 1, 2. These are the
                    // cached objects, so the cache changes at once.
                    xLst[n].xSeqNo = n;
                }

                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // For a move down the list is reversed, so the item before the selected one is its
                // next sibling by sequence.
                if (!MoveUp) { xLst.Reverse(); }

                // The selection is already first in this direction, so nothing changes.
                if (xLst[0].xID == xID6) { return; }

                for (int n = 1; n < xLst.Count; n++)
                {
                    if (xLst[n].xID == xID6)
                    {
                        // Swaps sequence numbers with the neighbour. For A0, B1, C2, moving C up
                        // gives C1 and B2. Moving A down works on the reversed list C, B, A and
                        // gives A1 and B0.
                        int xTemp = xLst[n].xSeqNo;
                        xLst[n].xSeqNo = xLst[n - 1].xSeqNo;
                        xLst[n - 1].xSeqNo = xTemp;
                    }
                }

                // Deletes the group's projects from the table before the cache is rebuilt. If the
                // delete fails, the method returns, but the renumbering already done to the cached
                // objects stays.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookProject WHERE LEN(xID) = 6 AND LEFT(xID,3) = '" + xSqlStr(xID6.Substring(0, 3)) + "' ", false))
                {
                    return ;
                }

                // The same objects come back with their new sequence numbers, and UpLoad6By3 then
                // reinserts them into the rows just emptied.
                mLst.RemoveAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID6.Substring(0,3));
                mLst.AddRange(xLst);
                MBProjects.UpLoad6By3(DBConn, xID6.Substring(0,3));
                MBProjects.xPopTV(TV, false);

                // The rebuilt tree has new nodes, so the moved project is found again by its group
                // key and its own key.
                TV.SelectedNode = TV.Nodes[xID6.Substring(0, 3)].Nodes[xID6];
                TV.SelectedNode.Parent.Expand();
            }
            catch { }
        }
        //------------------------------------------------------------
        public static bool xCheckDemoGrp()
        { 
            try
            {
                // Group "100" is the one xPopTV hides unless demo projects are shown.
                return mLst.Exists(p => p.xID == "100");
            }
            catch { return false; }
        }
        public static bool xCheckDemoPrj(string xPrjName)
        {
            try
            {
                // The name match is exact and case-sensitive, unlike the case-insensitive lookup
                // CreateDemoPrj uses.
                return mLst.Exists(p => p.xName == xPrjName);
            }
            catch { return false; }
        }
    }
}
