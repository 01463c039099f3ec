/*
 * Keeps an in-memory list of QC tests in two levels, shows it in a TreeView, and copies it to and
 * from the PTM_QCTest table and a CSV file. A group has a six-digit ID and each test under it has
 * a nine-digit ID whose first six digits are the group's, so the tree, the ID generators and the
 * deletes tell the levels apart by ID length and match children by prefix. Each user action
 * changes the static list, rebuilds the tree with xPopTV, and reselects a node by its ID, which is
 * the TreeNode key. DownLoad or xReadFile fills the list; only UpLoad or xWriteFile store it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace DaldaDex
{
    public class QCTests
    {
        /// <summary>
        /// Static list shared by every method. Its order is the order of siblings in the tree,
        /// because xPopTV adds nodes in list order.
        /// </summary>
        private static List<QCTest> mLst = new List<QCTest>();
        public static void CreateTable(SqlConnection DBConn)
        {
            // Any error, such as the table already existing, is ignored, so calling this again
            // leaves an existing table as it is.
            try
            {
                string xSql = "CREATE TABLE dbo.PTM_QCTest (" +
                        "xID varchar(20)," +
                        "xName varchar(50)," +
                        "xDesc varchar(500)," +
                        "xSeqNo INT" +
                        ");";

                CQSQL.ExeNonQuery(DBConn, xSql);
            }
            catch (Exception)
            {

            }
        }

        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The transaction is opened as T-SQL on this connection rather than as a
                // SqlTransaction, so the SqlCommands below run inside it without a Transaction
                // property.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_QCTest");

                foreach (var p in mLst)
                {
                    // These are placeholders only. Every value is passed as a parameter, and null
                    // strings are stored as empty strings.
                    string sql = "@xID,@xName,@xDesc,@xSeqNo";

                    string sql1 = "INSERT INTO dbo.PTM_QCTest (xID,xName,xDesc,xSeqNo) VALUES (" + sql + ")";
                    using (SqlCommand cmd = new SqlCommand(sql1, DBConn))
                    {
                        cmd.Parameters.AddWithValue("@xID", p.xID ?? "");
                        cmd.Parameters.AddWithValue("@xName", p.xName ?? "");
                        cmd.Parameters.AddWithValue("@xDesc", p.xDesc ?? "");
                        cmd.Parameters.AddWithValue("@xSeqNo", p.xSeqNo);
                        cmd.ExecuteNonQuery();
                    }
                }
                CQSQL.ExeNonQuery(DBConn, "COMMIT TRANSACTION", false);
                return true;
            }
            catch
            {
                // A failed insert takes back the delete, so the stored tests stay.
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                return false;
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before the query, so a failed read leaves it empty or
                // holding only the rows read before the error.
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_QCTest", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        QCTest temp = new QCTest();
                        temp.xID = sdr["xID"].ToString();
                        temp.xName = sdr["xName"].ToString();
                        temp.xDesc = sdr["xDesc"].ToString();
                        // Going through a string means a NULL xSeqNo becomes an empty string,
                        // which makes Convert throw and ends the load at that row.
                        temp.xSeqNo = Convert.ToInt32(sdr["xSeqNo"].ToString());

                        mLst.Add(temp);
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Gives the next group ID: 101101 when there are no six-digit IDs, otherwise the largest
        /// group ID plus one. For example, groups 101101 and 101105 give 101106. Any non-numeric
        /// six-character ID makes Convert.ToInt32 throw.
        /// </summary>
        public static string xGetNewID6()
        {
            var xMasterList = mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xID).ToList();

            if (xMasterList.Count == 0)
            {
                return "101101";
            }

            // The string sort above is replaced by a numeric one, so the last element is the
            // largest ID.
            xMasterList = xMasterList.OrderBy(p => Convert.ToInt32(p.xID)).ToList();
            int xInt = Convert.ToInt32(xMasterList[xMasterList.Count - 1].xID) + 1;
            return xInt.ToString();
        }

        /// <summary>
        /// Returns the next test ID under a group: the parent ID plus 101 for the first child,
        /// otherwise the largest matching child plus one. For example, 101101101 is followed by
        /// 101101102.
        /// </summary>
        public static string xGetNewID9(string xID6)
        {
            var xMasterList = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);
            if (xMasterList.Count == 0)
            {
                return xID6 + "101";
            }
            // Sorted as numbers, so the last element is the largest ID, whatever order a reorder
            // left the list in.
            xMasterList = xMasterList.OrderBy(p => Convert.ToInt32(p.xID)).ToList();
            return Convert.ToString(Convert.ToInt32(xMasterList[xMasterList.Count - 1].xID) + 1);
        }

        /// <summary>
        /// Gives one more than the highest positive xSeqNo in the whole list, or 1 when the list is
        /// empty or has no positive value. For example, sequence numbers 0, 3 and 7 give 8.
        /// </summary>
        private static int xGetSeqNo()
        {
            if (mLst.Count == 0)
            {
                return 1;
            }

            var xList = mLst.FindAll(p => p.xSeqNo > 0);
            xList = xList.OrderByDescending(p => p.xSeqNo).ToList();

            if (xList.Count == 0)
            {
                return 1;
            }
            return xList[0].xSeqNo + 1;
        }

        /// <summary>
        /// Returns "-" when no test has this ID. The fallback to xID itself is reached only if the
        /// search throws, for example on a null entry in mLst.
        /// </summary>
        public static string xGetNameByID(string xID)
        {
            try
            {
                var xItem = mLst.Find(p => p.xID == xID);
                if (xItem == null)
                {
                    return "-";
                }
                return xItem.xName;
            }
            catch
            {

            }
            return xID;
        }

        /// <summary>
        /// The xSeqNo argument is not stored; the new entry gets xGetSeqNo(), one past the current
        /// highest.
        /// </summary>
        public static void xAdd(string xID, string xName, string xDesc, int xSeqNo)
        {
            QCTest q = new QCTest();
            q.xName = xName;
            q.xID = xID;
            q.xDesc = xDesc;
            q.xSeqNo = xGetSeqNo();
            mLst.Add(q);
        }

        #region User Actions
        /// <summary>
        /// Adds a group from the text boxes. An empty description takes the trimmed name instead. A
        /// name already used by any group or test is refused, and after the rebuild the new node is
        /// selected by its ID key.
        /// </summary>
        public static void xAddClick6(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                string xName = txtName.Text.Trim();
                string xDesc = "";
                if ((txtDesc.Text == "") || (txtDesc.Text == null))
                {
                    xDesc = txtName.Text.Trim();
                }
                else
                {
                    xDesc = txtDesc.Text.Trim();
                }

                // To Check if Duplicate Entry Exists
                if (mLst.Exists(p => p.xName == xName))
                {
                    MessageBox.Show("Name Exists");
                    return;
                }
                string xIDLcl = xGetNewID6();
                int xSeqNo = xGetSeqNo();

                xAdd(xIDLcl, xName, xDesc, xSeqNo);

                xPopTV(TV);

                TV.SelectedNode = TV.Nodes[xIDLcl];
            }
            catch
            {

            }
        }

        /// <summary>
        /// The parent is the selected group, or the group of the selected test. After the rebuild,
        /// the new test is selected through its parent's key and the group is expanded.
        /// </summary>
        public static void xAddClick9(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xParentNodeID = "";
                if (TV.SelectedNode.Level == 0)
                {
                    xParentNodeID = TV.SelectedNode.Name;
                }
                else if (TV.SelectedNode.Level == 1)
                {
                    xParentNodeID = TV.SelectedNode.Parent.Name;
                }

                string xName = txtName.Text.Trim();
                string xDesc = "";
                if ((txtDesc.Text == "") || (txtDesc.Text == null))
                {
                    xDesc = txtName.Text.Trim();
                }
                else
                {
                    xDesc = txtDesc.Text.Trim();
                }

                // To Check if Duplicate Entry Exists
                if (mLst.Exists(p => p.xName == xName))
                {
                    MessageBox.Show("Name Exists");
                    return;
                }

                // For example, parent 101102 with no tests yet gives 101102101.
                string xIDLcl = xGetNewID9(xParentNodeID);
                int xSeqNo = xGetSeqNo(); 

                xAdd(xIDLcl, xName, xDesc, xSeqNo);

                xPopTV(TV);

                TV.SelectedNode = TV.Nodes[xParentNodeID].Nodes[xIDLcl];
                TV.Nodes[xParentNodeID].Expand();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Routes by the selected node's ID length: six digits is a group, nine is a test, and any
        /// other length does nothing.
        /// </summary>
        public static void xUpDateClick(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                if (xID.Length == 6)
                {
                    xUpDate6(TV, txtName, txtDesc);
                }
                else if (xID.Length == 9)
                {
                    xUpDate9(TV, txtName, txtDesc);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Changes only the name and description of the selected group; its ID and sequence number
        /// stay the same, so its tests keep their prefix.
        /// </summary>
        public static void xUpDate6(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;
                string xName = txtName.Text.Trim();
                string xDesc = "";
                if ((txtDesc.Text == "") || (txtDesc.Text == null))
                {
                    xDesc = txtName.Text.Trim();
                }
                else
                {
                    xDesc = txtDesc.Text.Trim();
                }

                int xIndex = mLst.FindIndex(p => p.xID == xID);

                if (xIndex == -1)
                {
                    return;
                }

                mLst[xIndex].xName = xName;
                mLst[xIndex].xDesc = xDesc;

                xPopTV(TV);

                TV.SelectedNode = TV.Nodes[xID];

            }
            catch
            {

            }
        }

        /// <summary>
        /// Makes the same edit as xUpDate6, but for a test. After the rebuild, the test is found
        /// under its group, whose key is the first six digits of its ID.
        /// </summary>
        public static void xUpDate9(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;
                string xName = txtName.Text.Trim();
                string xDesc = "";
                if ((txtDesc.Text == "") || (txtDesc.Text == null))
                {
                    xDesc = txtName.Text.Trim();
                }
                else
                {
                    xDesc = txtDesc.Text.Trim();
                }

                int xIndex = mLst.FindIndex(p => p.xID == xID);

                if (xIndex == -1)
                {
                    return;
                }

                mLst[xIndex].xName = xName;
                mLst[xIndex].xDesc = xDesc;


                xPopTV(TV);

                TV.SelectedNode = TV.Nodes[xID.Substring(0, 6)].Nodes[xID];
                TV.Nodes[xID.Substring(0, 6)].Expand();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the whole tree from mLst. Each six-digit ID becomes a root, and each nine-digit
        /// ID with that prefix becomes a child, both in list order. Tests whose first six digits
        /// match no group are not shown.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            TV.Nodes.Clear();

            List<QCTest> xLst6 = mLst.FindAll(p => p.xID.Length == 6).ToList();

            for (int i = 0; i < xLst6.Count; i++)
            {
                TreeNode xNode = TV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
                var xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i].xID).ToList();
                for (int j = 0; j < xLst9.Count; j++)
                {
                    xNode.Nodes.Add(xLst9[j].xID, xLst9[j].xName);
                }
            }
        }

        /// <summary>
        /// There is no catch here, so an ID missing from mLst leaves xItem null and the assignment
        /// below throws to the caller.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }

            string xID = TV.SelectedNode.Name;

            var xItem = mLst.Find(p => p.xID == xID);

            txtName.Text = xItem.xName;
            txtDesc.Text = xItem.xDesc;

        }

        public static void xDeleteClick(TreeView TV)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }

            string xID = TV.SelectedNode.Name;

            if (xID.Length == 6)
            {
                // Deleting a group also removes every test whose ID starts with the group's six
                // digits.
                mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID);
                xPopTV(TV);
            }
            if (xID.Length == 9)
            {
                mLst.RemoveAll(p => p.xID == xID);
                xPopTV(TV);
                TV.Nodes[xID.Substring(0, 6)].Expand();
            }
        }

        /// <summary>
        /// Swaps the selected test's xSeqNo with the neighbouring test in its group: the one before
        /// it when moving up, the one after it when moving down. Reversing the list for a move down
        /// lets the same swap-with-previous loop handle both directions. For example, with A=4, B=5
        /// and C=6, moving C up gives C=5 and B=6, so the order becomes A, C, B.
        /// </summary>
        public static void xUpOrDown(TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                List<QCTest> xLst = new List<QCTest>();

                // Only nine-digit tests are moved; selecting a group does nothing.
                if (xID.Length != 9)
                {
                    return;
                }

                xLst = mLst.FindAll(p => p.xID.Substring(0, 6) == xID.Substring(0, 6) && p.xID.Length == 9);

                if (xLst.Count < 2)
                {
                    return;
                }

                // Sorted by sequence number, not by ID, so the neighbours here are the tests next
                // to each other in sequence.
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (MoveUp == false)
                {
                    xLst.Reverse();
                }

                //return from the begining of the list
                if (xLst[0].xID == xID)
                {
                    return;
                }

                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xSeqTemp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqTemp;
                    }
                }

                // The group's tests are moved to the end of mLst, in their new order, which is the
                // order the tree shows them in.
                mLst.RemoveAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID.Substring(0, 6));
                mLst.AddRange(xLst.OrderBy(p => p.xSeqNo));

                xPopTV(TV);

                TV.SelectedNode = TV.Nodes[xID.Substring(0, 6)].Nodes[xID];
                TV.Nodes[xID.Substring(0, 6)].Expand();
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Replaces mLst with the rows of a CSV file. The first line is a header and is skipped,
        /// and lines with fewer than four comma-separated fields are ignored. Any error, such as an
        /// empty file or a non-numeric fourth field, is caught before mLst is touched, so the list
        /// stays unchanged.
        /// </summary>
        public static void xReadFile(string xFileName)
        {
            try
            {
                List<QCTest> xLst = new List<QCTest>();

                using (var xReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read)))
                {
                    string xID = "";
                    string xName = "";
                    string xDesc = "";
                    string xHeader = xReader.ReadLine().Trim();
                    while (xReader.EndOfStream == false)
                    {
                        string xLine = xReader.ReadLine().Trim();
                        string[] xLines = xLine.Split(',');
                        if (xLines.Length >= 4)
                        {
                            xID = xLines[0];
                            xName = xLines[1];
                            xDesc = xLines[2];
                            int xSeqNo = Convert.ToInt32(xLines[3]);
                            xLst.Add(new QCTest(xID, xName, xDesc, xSeqNo));
                        }
                    }
                }

                mLst.Clear();
                mLst.AddRange(xLst);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Writes mLst as CSV in the layout xReadFile reads: a header, then each group followed by
        /// its tests. Any existing file is deleted first, the file is opened in the shell's default
        /// application when xOpenFile is true, and all errors are swallowed.
        /// </summary>
        public static void xWriteFile(string xFileName, bool xOpenFile = true)
        {
            try
            {
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("xID" + "," + "xName" + "," + "xDesc" + "," + "xSeqNo");

                // This sorts mLst itself by ID as a string, which also changes the order xPopTV
                // shows later. For IDs of equal length made only of digits, string order and
                // numeric order agree.
                mLst = mLst.OrderBy(p => p.xID).ToList();
                var xLst6 = mLst.FindAll(p => p.xID.Length == 6).ToList(); //This will Sort by OrderBy xID----------

                for (int i = 0; i < xLst6.Count; i++)
                {
                    sb.AppendLine(xLst6[i].xID + "," + xLst6[i].xName + "," + xLst6[i].xDesc + "," + xLst6[i].xSeqNo);

                    // Each group's tests come out in ID order because mLst was sorted just above.
                    var xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i].xID).ToList();
                    for (int j = 0; j < xLst9.Count; j++)
                    {
                        sb.AppendLine(xLst9[j].xID + "," + xLst9[j].xName + "," + xLst9[j].xDesc + "," + xLst9[j].xSeqNo);
                    }
                }

                StreamWriter xWriteText = new StreamWriter(xFileName);
                xWriteText.Write(sb);
                xWriteText.Close();
                if (xOpenFile)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch
            {

            }
        }

    }
}
