/*
 * Keeps the dbo.PTM_ManDocStatusTypes lookup table of document statuses in step with a WinForms
 * TreeView and TextBox. DownLoad reads every row into ManDocStatusType objects, and the add,
 * rename and delete paths reread that list to check for duplicates or compute the next ID before
 * writing. Each write then goes through xExecute. UpLoad replaces the whole table by deleting all
 * rows and inserting the given list in batches, which is how xLoadDefaultList seeds the six
 * defaults. DBConn must already be open, since nothing here opens it, and every public method
 * swallows exceptions.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class ManDocStatusTypes
    {
        public static void UpLoad(SqlConnection DBConn, List<ManDocStatusType> xLst)
        {
            try
            {
                // The table is emptied before inserting, so the list becomes the complete
                // contents; if the delete reports failure, no rows are inserted.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocStatusTypes", false)) { return; }

                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Inserts the list in multi-row INSERT commands of up to 100 rows (400 parameters), well
        /// under SQL Server's 2100-parameter limit. It returns false only if an exception escapes.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ManDocStatusType> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;

                // Pass j covers list indexes j*100 to j*100+99, and i ends each pass at the last
                // index tried. With 250 items, passes 0 and 1 write 100 rows each and pass 2
                // writes 50, leaving i at 299, which stops the loop. With exactly 100 items, a
                // second pass writes nothing and ends with i at 199. An empty list makes one pass
                // that writes nothing.
                do
                {
                    Boolean xCanWrite = false;
                    System.Text.StringBuilder xstrBld = new System.Text.StringBuilder();
                    SqlCommand cmmd = new SqlCommand();

                    for (int k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;

                        if (i < xLst.Count)
                        {
                            // Parameter names reuse k, so they restart at 0 in each new command;
                            // the leading comma is stripped by Substring(1) below.
                            xstrBld.Append(",(@xID" + k + ",@xName" + k + ",@xSeqNo" + k + ",@xFlag" + k + ")");
                            cmmd.Parameters.AddWithValue("@xID" + k, xLst[i].xID ?? "");
                            cmmd.Parameters.AddWithValue("@xName" + k, xLst[i].xName ?? "");
                            cmmd.Parameters.AddWithValue("@xSeqNo" + k, xLst[i].xSeqNo);
                            cmmd.Parameters.AddWithValue("@xFlag" + k, xLst[i].xFlag ?? "");
                            xCanWrite = true;
                        }
                    }
                    j++;

                    // Skips a pass that found no remaining items, such as the second pass for a
                    // list of exactly 100.
                    if (xCanWrite)
                    {
                        string q = "INSERT INTO dbo.PTM_ManDocStatusTypes (xID,xName,xSeqNo,xFlag) VALUES " + xstrBld.ToString().Substring(1);
                        cmmd.CommandText = q;
                        xExecute(DBConn, cmmd);
                    }
                } while (i < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static List<ManDocStatusType> DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<ManDocStatusType> xLst = new List<ManDocStatusType>();
                SqlCommand cmmd = new SqlCommand("SELECT * FROM dbo.PTM_ManDocStatusTypes", DBConn);
                cmmd.CommandType = CommandType.Text;
                // The reader is loaded into a DataTable so all rows are fetched before mapping;
                // string columns are trimmed and xSeqNo must convert to int.
                using (SqlDataReader sq = cmmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(sq);

                        foreach (DataRow r in dt.Rows)
                        {
                            ManDocStatusType xType = new ManDocStatusType();
                            xType.xID = r["xID"].ToString().Trim();
                            xType.xName = r["xName"].ToString().Trim();
                            xType.xSeqNo = Convert.ToInt32(r["xSeqNo"]);
                            xType.xFlag = r["xFlag"].ToString().Trim();
                            xLst.Add(xType);
                        }
                    }
                }

                return xLst;
            }
            catch
            {
                // Any failure yields an empty list, which callers cannot tell apart from an empty
                // table.
                return new List<ManDocStatusType>();
            }
        }
        public static void xLoadDefaultList(SqlConnection DBConn)
        {
            try
            {
                List<ManDocStatusType> xLst = new();
                // IDs and sequence numbers match here (101 to 106), and UpLoad replaces whatever
                // the table held.
                xLst.Add(new ManDocStatusType("101", "HO_To_Site", 101, "-"));
                xLst.Add(new ManDocStatusType("102", "Site_To_AE_IE_Client", 102, "-"));
                xLst.Add(new ManDocStatusType("103", "AE_IE_Client_To_Site_After_Apprroval", 103, "-"));
                xLst.Add(new ManDocStatusType("104", "Site_to_HO_Approved_Copy", 104, "-"));
                xLst.Add(new ManDocStatusType("105", "Approved", 105, "-"));
                xLst.Add(new ManDocStatusType("106", "Discarded", 106, "-"));

                UpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The new status takes the highest numeric xID plus one and the highest xSeqNo plus one.
        /// For example, with the defaults loaded it gets ID "107" and sequence 107. If the table is
        /// empty, it gets ID "101" and sequence 1.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, TextBox txt)
        {
            try
            {
                if (txt.Text.Trim() == "") { return; }

                string xName = txt.Text.Trim();
                List<ManDocStatusType> xLst = DownLoad(DBConn);
                string xID = "";
                int xSeqNo = 0;

                if (xLst.Count == 0)
                {
                    xID = "101";
                    xSeqNo = 1;
                }
                else
                {
                    // IDs are stored as strings but compared as integers, so "99" ranks below
                    // "101"; a non-numeric ID throws and nothing is added.
                    xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                    xID = (Convert.ToInt32(xLst[0].xID) + 1).ToString();
                    xLst = xLst.OrderByDescending(p => p.xSeqNo).ToList();
                    xSeqNo = xLst[0].xSeqNo + 1;
                }

                // The duplicate check ignores case, so "approved" is not added while "Approved"
                // exists.
                if (xLst.Find(p => p.xName.ToLower() == xName.ToLower()) == null)
                {
                    string qry = "INSERT INTO dbo.PTM_ManDocStatusTypes (xID,xName,xSeqNo,xFlag) VALUES (@xID,@xName,@xSeqNo,'-')";
                    SqlCommand cmmd = new SqlCommand(qry);
                    cmmd.Parameters.AddWithValue("@xID", xID);
                    cmmd.Parameters.AddWithValue("@xName", xName);
                    cmmd.Parameters.AddWithValue("@xSeqNo", xSeqNo);
                    xExecute(DBConn, cmmd);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The selected node's Name holds the status xID, as set by xPopTV.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, TreeView TV, TextBox txt)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                if (txt.Text.Trim() == "") { return; }

                List<ManDocStatusType> xLst = DownLoad(DBConn);

                string xName = txt.Text.Trim();
                string xID = TV.SelectedNode.Name;
                // The row being renamed is dropped from the comparison list, so keeping its own
                // name or changing only its case is not rejected as a duplicate.
                xLst.RemoveAll(p => p.xID == xID);

                if (xLst.Exists(p => p.xName.ToLower() == xName.ToLower()) == false)
                {
                    string qry = "UPDATE dbo.PTM_ManDocStatusTypes SET xName = @xName WHERE xID = @xID ";
                    SqlCommand cmmd = new SqlCommand(qry);
                    cmmd.Parameters.AddWithValue("@xName", xName);
                    cmmd.Parameters.AddWithValue("@xID", xID ?? "");
                    xExecute(DBConn, cmmd);
                }
            }
            catch
            {
            }
        }
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }

                string xID = TV.SelectedNode.Name;

                // Deletion is refused while any PTM_ManDocStatus row refers to this status ID.
                if (xIsStatusUsed(DBConn, xID) == true)
                {
                    System.Windows.Forms.MessageBox.Show("Status In Use");
                    return;
                }

                SqlCommand cmmd = new SqlCommand("DELETE FROM dbo.PTM_ManDocStatusTypes WHERE xID  = @xID ");
                cmmd.Parameters.AddWithValue("@xID", xID ?? "");
                xExecute(DBConn, cmmd);
                // The tree is rebuilt so the removed node disappears.
                xPopTV(DBConn, TV);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Nodes appear in ascending xSeqNo order, keyed by xID with xName as the visible text.
        /// </summary>
        public static void xPopTV(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<ManDocStatusType> xLst = DownLoad(DBConn).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i <= xLst.Count - 1; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch
            {
            }
        }
        public static void xMoveUpOrDown(TreeView TV, bool MoveUp)
        {
        }
        /// <summary>
        /// A failed query returns true, so an error blocks deletion rather than allowing it.
        /// </summary>
        private static bool xIsStatusUsed(SqlConnection DBCQConn, string xStatusID)
        {
            try
            {
                SqlCommand cmmd = new("SELECT COUNT(xStatusTypeID) FROM dbo.PTM_ManDocStatus WHERE xStatusTypeID = @xStatusID ", DBCQConn);
                cmmd.CommandType = CommandType.Text;
                cmmd.Parameters.AddWithValue("@xStatusID", xStatusID ?? "");
                using (SqlDataReader sq = cmmd.ExecuteReader())
                {
                    if (sq.Read())
                    {
                        // The COUNT value is read through its string form before conversion.
                        if (Convert.ToInt32(sq[0].ToString().Trim()) > 0) { return true; }
                    }
                }

                return false;
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// Attaches the shared connection and runs the command as plain text, returning false
        /// instead of throwing when execution fails.
        /// </summary>
        private static bool xExecute(SqlConnection DBConn, SqlCommand cmmd)
        {
            try
            {
                cmmd.Connection = DBConn;
                cmmd.CommandType = CommandType.Text;
                cmmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
