/*
 * Keeps a static, in-memory list of links between QC resources and QC tests, and syncs it with the
 * PTM_QCResTest table. DownLoad replaces the list with the table's rows, xAddClick and
 * xDeleteClick edit it from tree-view selections, and UpLoad rewrites the whole table from it, so
 * edits reach the database only when UpLoad runs after them. Each new link takes its ID from
 * xGetNewID and its sequence number from xGetSeqNo, and both scan every link in the list, not just
 * those of one resource. xPopTV lists one resource's tests in sequence order.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DaldaDex;

namespace DaldaDex
{
    public class QCResTests
    {
        /// <summary>
        /// Shared by every method here; it is the only state, and it holds edits between DownLoad
        /// and UpLoad.
        /// </summary>
        static List<QCResTest> mLst = new List<QCResTest>();

        /// <summary>
        /// Any exception thrown while creating the table is swallowed, so the caller gets no signal
        /// either way.
        /// </summary>
        public static void CreateTable(SqlConnection DBConn)
        {
            try
            {
                string aQry = "CREATE TABLE dbo.PTM_QCResTest (xID varchar(20),xResID varchar(20),xTestID varchar(20),xSeqNo INT);";
                CQSQL.ExeNonQuery(DBConn, aQry, false);
            }
            catch { }
        }
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Every row is deleted and reinserted one by one; returns false if any statement
                // throws, and the delete is then taken back.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_QCResTest", false);
                foreach (QCResTest qct in mLst)
                {
                    string aQry = "INSERT INTO dbo.PTM_QCResTest (xID,xResID,xTestID,xSeqNo) VALUES (@xID,@xResID,@xTestID,@xSeqNo)";
                    SqlCommand aCmd = new SqlCommand(aQry, DBConn);
                    // Null string fields are written as empty strings rather than database nulls.
                    aCmd.Parameters.AddWithValue("@xID", (object)qct.xID ?? "");
                    aCmd.Parameters.AddWithValue("@xResID", (object)qct.xResID ?? "");
                    aCmd.Parameters.AddWithValue("@xTestID", (object)qct.xTestID ?? "");
                    aCmd.Parameters.AddWithValue("@xSeqNo", qct.xSeqNo);
                    aCmd.ExecuteNonQuery();
                }
                CQSQL.ExeNonQuery(DBConn, "COMMIT TRANSACTION", false);
                return true;
            }
            catch
            {
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                return false;
            }
        }
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before the query runs, so an exception leaves only the rows
                // read before it, or none at all.
                mLst.Clear();
                SqlCommand aCmd = new SqlCommand("SELECT * FROM dbo.PTM_QCResTest", DBConn);
                aCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader aRd = aCmd.ExecuteReader())
                {
                    while (aRd.Read())
                    {
                        QCResTest QCRT = new QCResTest();
                        QCRT.xID = aRd["xID"].ToString();
                        QCRT.xResID = aRd["xResID"].ToString();
                        QCRT.xTestID = aRd["xTestID"].ToString();
                        QCRT.xSeqNo = Convert.ToInt32(aRd["xSeqNo"].ToString());
                        mLst.Add(QCRT);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns one more than the highest positive sequence number across all links, e.g. links
        /// numbered 3 and 7 give 8; with no positive number it returns 1.
        /// </summary>
        private static int xGetSeqNo()
        {
            if (mLst.Count == 0) return 1;
            List<QCResTest> xLst = mLst.FindAll(p => p.xSeqNo > 0);
            xLst = xLst.OrderByDescending(p => p.xSeqNo).ToList();
            if (xLst.Count == 0) return 1;
            return xLst[0].xSeqNo + 1;
        }
        public static string xGetNewID()
        {
            // Only 3- to 6-character IDs count; sorting numerically gives the highest, e.g. "100105"
            // yields "100106".
            List<QCResTest> xLst = mLst.FindAll(p => p.xID.Length >= 3 && p.xID.Length <= 6).OrderBy(p => p.xID).ToList();
            // With no counted ID the result is "101", which later calls count.
            if (xLst.Count == 0) return "101";
            xLst = xLst.OrderBy(p => Convert.ToInt32(p.xID)).ToList();
            int id = Convert.ToInt32(xLst[xLst.Count - 1].xID) + 1;
            return id.ToString();
        }
        public static void xAdd(string xResID, string xTestID)
        {
            try
            {
                // A resource-test pair that is already linked is ignored, so repeated clicks add
                // no duplicates.
                if (mLst.Find(p => p.xResID == xResID && p.xTestID == xTestID) != null)
                {
                    return;
                }
                string xID = xGetNewID();
                int xSeqNo = xGetSeqNo();
                mLst.Add(new QCResTest(xID, xSeqNo, xResID, xTestID));
            }
            catch { }
        }
        public static void xAddClick(TreeView TVQCRes, TreeView TVQCTest, TreeView TVResTest)
        {
            try
            {
                // The resource must be at tree level 2 or deeper and the test must not be a root
                // node; otherwise nothing happens.
                if (TVQCRes.SelectedNode == null || TVQCRes.SelectedNode.Level < 2) return;
                if (TVQCTest.SelectedNode == null || TVQCTest.SelectedNode.Level == 0) return;
                string xResID = TVQCRes.SelectedNode.Name;
                string xTestID = TVQCTest.SelectedNode.Name;
                xAdd(xResID, xTestID);
                // The result tree is rebuilt for the same resource so the new test shows up at
                // once.
                xPopTV(xResID, TVResTest);
            }
            catch { }
        }
        public static void xDeleteClick(TreeView TVQCRes, TreeView TVQCResTest)
        {
            if (TVQCRes.SelectedNode == null) return;
            if (TVQCResTest.SelectedNode == null) return;
            string xResID = TVQCRes.SelectedNode.Name;
            string xID = TVQCResTest.SelectedNode.Name;
            // Node Names in the result tree are test IDs, because xPopTV uses xTestID as the key,
            // so this removes the link between the selected resource and the selected test.
            mLst.RemoveAll(p => p.xResID == xResID && p.xTestID == xID);
        }
        public static void xPopTV(string xQCResID, TreeView TV)
        {
            TV.Nodes.Clear();
            // Tests are sorted by xSeqNo, so they appear in the order they were added.
            List<QCResTest> Lst = mLst.FindAll(p => p.xResID == xQCResID).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < Lst.Count; i++)
            {
                // The node key is the test ID, and QCTests.xGetNameByID supplies the text shown.
                TV.Nodes.Add(Lst[i].xTestID, QCTests.xGetNameByID(Lst[i].xTestID));
            }
        }
    }
}
