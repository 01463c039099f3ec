/*
 * Keeps a static in-memory list of report definitions assigned to customers and mirrors it to the
 * dbo.PTM_PrjRepCustDef table. DownLoad fills the list from the table; AddRange, xAdd, xDelete and
 * xDeleteByCustName change the list and the table together. UpLoad replaces the whole table inside
 * one transaction, while UpLoadSingle rewrites only the rows of one ID; both write through
 * ActualUpLoad, which reports failure in a shared flag. The remaining methods read the list, or
 * fill WinForms tree views whose node keys xAdd and xDelete later read back. Every method catches
 * all exceptions and returns a default value or does nothing.
 */
using System;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;



namespace DaldaDex
{
    public class RepCustDefs
    {
        /// <summary>
        /// Shared in-memory copy of the table that every method reads or changes; DownLoad and
        /// AddRange replace its contents, and the other editing methods update it only alongside a
        /// matching database change.
        /// </summary>
        static private List<RepCustDef> mLst = new List<RepCustDef>();
        /// <summary>
        /// ActualUpLoad sets this to true when any batch insert returns false or throws; UpLoad
        /// clears it first and then reads it to choose between commit and rollback.
        /// </summary>
        static private bool mUpLoadFailed = false;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Hara becomes O''Hara; null passes through as null.
        /// </summary>
        private static string xSql(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Runs BEGIN, a full DELETE, the batched inserts and then COMMIT or ROLLBACK as separate
        /// statements on the same connection, so the table is only replaced when every batch
        /// succeeded.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepCustDef", false);
                // The flag is static, so it has to be reset here or a failure left over from an
                // earlier call would force a rollback.
                mUpLoadFailed = false;
                ActualUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, mUpLoadFailed ? "ROLLBACK TRANSACTION" : "COMMIT TRANSACTION", false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts the given rows in batches of 100, one multi-row INSERT per batch, and records
        /// any failure in mUpLoadFailed instead of returning it.
        /// </summary>
        public static void ActualUpLoad(SqlConnection DBConn, List<RepCustDef> xLst)
        {
            try
            {
                int xCnt = 0;
                int xChnkCnt = 0;
                // One timestamp is taken per call, so every row written by this call carries the
                // same value.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // For 250 rows, chunk 0 covers indexes 0–99, chunk 1 covers 100–199 and chunk 2
                // covers 200–249; after chunk 2 xCnt is 299, so the loop stops. With exactly 100
                // rows a second pass runs, adds nothing and so sends no INSERT.
                do
                {
                    // Stays false when this chunk's index range lies past the end of the list, so
                    // an empty chunk produces no statement.
                    bool xFlag = false;
                    System.Text.StringBuilder xSB = new System.Text.StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // xCnt ends each pass at the chunk's last index (chunk × 100 + 99), even
                        // past the list end, which is what the while condition tests.
                        xCnt = (xChnkCnt * 100) + i;
                        if (xCnt < xLst.Count)
                        {
                            // Each row starts with a comma so that rows can simply be appended;
                            // all seventeen values are written as quoted strings, including xSeqNo
                            // and the timestamp.
                            xSB.Append("," +
                            "('" + xSql(xLst[xCnt].xID12) + "'," + "'" + xSql(xLst[xCnt].xCustName) + "'," +
                            "'" + xSql(xLst[xCnt].xRepType) + "'," + "'" + xSql(xLst[xCnt].xRepName) + "'," +
                            "'" + xSql(xLst[xCnt].xV1) + "'," + "'" + xSql(xLst[xCnt].xV2) + "'," +
                            "'" + xSql(xLst[xCnt].xV3) + "'," + "'" + xSql(xLst[xCnt].xV4) + "'," +
                            "'" + xSql(xLst[xCnt].xV5) + "'," + "'" + xSql(xLst[xCnt].xV6) + "'," +
                            "'" + xSql(xLst[xCnt].xV7) + "'," + "'" + xSql(xLst[xCnt].xV8) + "'," +
                            "'" + xSql(xLst[xCnt].xV9) + "'," + "'" + xSql(xLst[xCnt].xV10) + "'," +
                            "'" + xLst[xCnt].xSeqNo.ToString() + "'," + "'" + xSql(GVar.ConnString.UserID) + "'," +
                            "'" + xTimeStamp + "')");

                            xFlag = true;
                        }
                    }
                    xChnkCnt++;
                    if (xFlag)
                    {
                        // Substring(1) removes the comma in front of the first row so the VALUES
                        // list starts with a parenthesis.
                        string xSqlString =
                        "INSERT INTO dbo.PTM_PrjRepCustDef " +
                        "(xID12,xCustName,xRepType,xRepName,xV1,xV2,xV3,xV4," +
                        "xV5,xV6,xV7,xV8,xV9,xV10,xSeqNo,xUserId,xTimeStamp) VALUES" + xSB.ToString().Substring(1);

                        if (!CQSQL.ExeNonQuery(DBConn, xSqlString, false)) { mUpLoadFailed = true; }
                    }
                }
                while (xCnt < xLst.Count);
            }
            catch
            {
                mUpLoadFailed = true;
            }
        }

        /// <summary>
        /// Deletes the table rows for one ID and then inserts all in-memory rows that have that ID.
        /// If the delete reports failure, nothing is inserted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID12)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepCustDef WHERE xID12 = '" + xSql(xID12) + "' ", false)) { return; }
                List<RepCustDef> xLst = mLst.FindAll(p => p.xID12 == xID12);
                ActualUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds trimmed RepCustDef objects from a reader the caller opened. Any exception, such
        /// as a missing column or an xSeqNo that is not an integer, discards the rows already read
        /// and returns an empty list.
        /// </summary>
        public static List<RepCustDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<RepCustDef> xLst = new List<RepCustDef>();
                while (oReader.Read())
                {
                    RepCustDef x = new RepCustDef();
                    x.xID12 = oReader["xID12"].ToString().Trim();
                    x.xCustName = oReader["xCustName"].ToString().Trim();
                    x.xRepName = oReader["xRepName"].ToString().Trim();
                    x.xRepType = oReader["xRepType"].ToString().Trim();
                    x.xV1 = oReader["xV1"].ToString().Trim();
                    x.xV2 = oReader["xV2"].ToString().Trim();
                    x.xV3 = oReader["xV3"].ToString().Trim();
                    x.xV4 = oReader["xV4"].ToString().Trim();
                    x.xV5 = oReader["xV5"].ToString().Trim();
                    x.xV6 = oReader["xV6"].ToString().Trim();
                    x.xV7 = oReader["xV7"].ToString().Trim();
                    x.xV8 = oReader["xV8"].ToString().Trim();
                    x.xV9 = oReader["xV9"].ToString().Trim();
                    x.xV10 = oReader["xV10"].ToString().Trim();
                    x.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(x);
                }
                return xLst;
            }
            catch
            {
                return new List<RepCustDef>();
            }
        }

        /// <summary>
        /// Clears the cache before reading, so if a read fails the list keeps only the rows read
        /// before the exception.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                var DBComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjRepCustDef", DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        RepCustDef x = new RepCustDef();
                        x.xID12 = reader["xID12"].ToString().Trim();
                        x.xCustName = reader["xCustName"].ToString().Trim();
                        x.xRepName = reader["xRepName"].ToString().Trim();
                        x.xRepType = reader["xRepType"].ToString().Trim();
                        x.xV1 = reader["xV1"].ToString().Trim();
                        x.xV2 = reader["xV2"].ToString().Trim();
                        x.xV3 = reader["xV3"].ToString().Trim();
                        x.xV4 = reader["xV4"].ToString().Trim();
                        x.xV5 = reader["xV5"].ToString().Trim();
                        x.xV6 = reader["xV6"].ToString().Trim();
                        x.xV7 = reader["xV7"].ToString().Trim();
                        x.xV8 = reader["xV8"].ToString().Trim();
                        x.xV9 = reader["xV9"].ToString().Trim();
                        x.xV10 = reader["xV10"].ToString().Trim();
                        x.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());
                        mLst.Add(x);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns one more than the highest xSeqNo in the cache, for example 8 when the numbers
        /// are 3, 7 and 5, and returns 1 when the cache is empty.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) { return 1; }
                var xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) { return 1; }
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// ToList returns a new list, so callers can add or remove items without changing the
        /// cache, but the RepCustDef objects inside are shared with it.
        /// </summary>
        public static List<RepCustDef> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<RepCustDef>();
            }
        }

        public static List<string> xGetCustNames()
        {
            try
            {
                return mLst.Select(p => p.xCustName).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Matches on the exact report name and returns the first hit. When nothing matches, Find
        /// returns null, so the out value is null rather than the new object created above.
        /// </summary>
        public static bool xGetByRepName(string xRepName, out RepCustDef xRepCustDef)
        {
            xRepCustDef = new RepCustDef();
            try
            {
                xRepCustDef = mLst.Find(p => p.xRepName == xRepName);
                if (xRepCustDef == null) { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the fixed catalogue of report types: top-level nodes have three-character keys,
        /// and each child's key begins with its parent's key followed by three more digits.
        /// </summary>
        public static void xPopTVTypes(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                TreeNode xNode = TV.Nodes.Add("101", "Item Quantity");
                xNode.Nodes.Add("101101", "Item Quantity");
                xNode.Nodes.Add("101104", "Resource Processor Based Item Quantity");

                xNode.Nodes.Add("101171", "Estimated Quantity");

                xNode.Nodes.Add("101104", "Resource Processor Based Item Quantity Summary");

                xNode = TV.Nodes.Add("102", "Resource Quantity");
                xNode.Nodes.Add("102111", "Resource Quantity");
                xNode.Nodes.Add("102113", "Resource Quantity Detail");
                xNode.Nodes.Add("102123", "Resource Count");
                xNode.Nodes.Add("102141", "Resource vs Item");

                xNode = TV.Nodes.Add("103", "Item Completion");
                xNode.Nodes.Add("103106", "Item Completion Ver");
                xNode.Nodes.Add("103103", "Item Completion Hor");
                xNode.Nodes.Add("103105", "Item Missing Length");

                xNode = TV.Nodes.Add("104", "Resource Consumption");
                xNode.Nodes.Add("104121", "Resource Consumption");
                xNode.Nodes.Add("104131", "Resource Consumption Compare");
                xNode.Nodes.Add("104132", "Resource Consumption Details");
                xNode.Nodes.Add("104133", "Resource Consumption vs Item");
                xNode.Nodes.Add("104133", "Resource Consumption Resource Processor Based");

                xNode = TV.Nodes.Add("105", "Item Actual Cost");
                xNode.Nodes.Add("105135", "Item Actual Cost Detail");
                xNode.Nodes.Add("105136", "Item Actual Cost Summary");
                xNode = TV.Nodes.Add("106", "Task Details");

                xNode.Nodes.Add("106151", "Task Details Ver");
                xNode.Nodes.Add("106152", "Task Details Hor");

                xNode = TV.Nodes.Add("201", "Transportation Analysis");
                xNode.Nodes.Add("201101", "Transportation Analysis");

                xNode = TV.Nodes.Add("202", "Site Vehicle Utilisation");
                xNode.Nodes.Add("202102", "Site Vehicle Utilisation");

                xNode = TV.Nodes.Add("203", "Supply");
                xNode.Nodes.Add("203201", "Supply");

                xNode = TV.Nodes.Add("204", "Plant Production And Consumption");
                xNode.Nodes.Add("204301", "Plant Production And Consumption");

                xNode = TV.Nodes.Add("205", "Resource Production");
                xNode.Nodes.Add("205302", "Resource Production");

                xNode = TV.Nodes.Add("206", "Resource Consumption");
                xNode.Nodes.Add("206303", "Resource Consumption");

                xNode = TV.Nodes.Add("207", "Resource Consumption Analysis");
                xNode.Nodes.Add("207304", "Resource Consumption Analysis");

                xNode = TV.Nodes.Add("208", "Stock Checking");
                xNode.Nodes.Add("208401", "Stock Checking");
            }
            catch
            {
            }
        }


        /// <summary>
        /// Replaces the children of the given node with the entries ReportDefs.xGetList6 returns
        /// for the three-character key, using each entry's xID as the node key and xName as its
        /// text.
        /// </summary>
        public static void xPopTVActGenReportsByType(TreeNode xNode6, string xRepDefID3)
        {
            try
            {
                xNode6.Nodes.Clear();
                List<ReportDef> xLst = ReportDefs.xGetList6(xRepDefID3);
                if (xLst.Count > 0)
                {
                    for (int k = 0; k < xLst.Count; k++)
                    {
                        xNode6.Nodes.Add(xLst[k].xID, xLst[k].xName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps only the RTRepDef1 entries whose first three characters of xID equal the key. An
        /// xID shorter than three characters makes Substring throw, and the catch then leaves the
        /// node with no children.
        /// </summary>
        public static void xPopTVActRTReportsByType(TreeNode xNode6, string xRepDefID3)
        {
            try
            {
                xNode6.Nodes.Clear();
                List<RTRepDef1> xLst = RTRepDef1s.xGetList().FindAll(p => p.xID.Substring(0, 3) == xRepDefID3);
                for (int k = 0; k < xLst.Count; k++)
                {
                    xNode6.Nodes.Add(xLst[k].xID, xLst[k].xName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds two levels: one root per distinct customer name, whose key and text are both the
        /// name, and under it one node per definition, keyed by xID12 and showing xRepName. xAdd
        /// and xDelete depend on these keys.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<string> xLstNames = mLst.Select(p => p.xCustName).Distinct().ToList();
                for (int i = 0; i < xLstNames.Count; i++)
                {
                    TreeNode xNode2 = TV.Nodes.Add(xLstNames[i], xLstNames[i]);
                    List<RepCustDef> xLst = mLst.FindAll(p => p.xCustName == xLstNames[i]);
                    for (int j = 0; j < xLst.Count; j++)
                    {
                        xNode2.Nodes.Add(xLst[j].xID12, xLst[j].xRepName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the whole cache with the given rows and then rewrites the entire table through
        /// UpLoad.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<RepCustDef> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Needs a level-2 report node in TVType and any node in TVSelected. The new row's ID is
        /// the selected node's parent key followed by the selected node's key, and its report type
        /// is the text of the top-level node above them.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, TreeView TVType, TreeView TVSelected)
        {
            try
            {
                if (TVType.SelectedNode == null || TVType.SelectedNode.Level != 2) { return; }
                if (TVSelected.SelectedNode == null) { return; }
                string xRepID = TVType.SelectedNode.Name;
                string xRepDefID3 = TVType.SelectedNode.Parent.Name;
                string xRepType = TVType.SelectedNode.Parent.Parent.Text;
                string xRepName = TVType.SelectedNode.Text;
                string xCustName = TVSelected.SelectedNode.Text;
                // A level-1 node in the customer tree is a report under a customer, so the
                // customer name comes from its parent instead.
                if (TVSelected.SelectedNode.Level == 1) { xCustName = TVSelected.SelectedNode.Parent.Text; }
                int xSeqNo = xGetNewSeqNo();
                string xID12 = xRepDefID3 + xRepID;
                mLst.Add(new RepCustDef(xID12, xCustName, xRepType, xRepName, xSeqNo));
                // The row is added to the cache first because UpLoadSingle reinserts every cached
                // row with this ID after deleting the stored ones.
                UpLoadSingle(DBConn, xID12);
                xPopTV(TVSelected);
                // Rebuilding the tree discards the previous selection, so the customer's root is
                // looked up by its key, which xPopTV sets to the customer name, and expanded.
                TVSelected.SelectedNode = TVSelected.Nodes[xCustName];
                TVSelected.SelectedNode.Expand();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Works only on a report node under a customer root. It reads the customer name and ID
        /// from the node keys that xPopTV set, and changes the cache only after the database delete
        /// reports success.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) { return; }
                string xCustName = TV.SelectedNode.Parent.Name;
                string xRepID = TV.SelectedNode.Name;
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepCustDef WHERE xCustName = '" + xSql(xCustName) + "' AND xID12 = '" + xSql(xRepID) + "' ", false)) { return; }
                mLst.RemoveAll(p => p.xCustName == xCustName && p.xID12 == xRepID);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xCustName];
                // Removing the last report of a customer also removes that customer's root, so the
                // lookup can return null.
                if (TV.SelectedNode != null) { TV.SelectedNode.Expand(); }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every definition for one customer from the table and then from the cache; the
        /// tree is not rebuilt here.
        /// </summary>
        public static void xDeleteByCustName(SqlConnection DBConn, string xCustName)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRepCustDef WHERE xCustName = '" + xSql(xCustName) + "'  ", false)) { return; }
                mLst.RemoveAll(p => p.xCustName == xCustName);
            }
            catch
            {
            }
        }
    }
}
