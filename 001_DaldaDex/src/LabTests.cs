/*
 * Reads lab test definitions from the PTM_PrjLabTestDef table and brings the project database into
 * line with them, reporting each step as nodes in a WinForms TreeView. The xID length sets the
 * level of each definition. Three-character ids are groups. Six-character ids each map to a table
 * named PTM_LabTest_ plus the definition name. Nine-character ids belong to the six-character id
 * that is their prefix and become columns of that table. CheckTbCols downloads the definitions and
 * hands them to ChkTables, which creates missing tables and then calls CheckColumns to add missing
 * columns or widen varchar ones.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    class LabTests
    {
        /// <summary>
        /// All results go under a new "LabTest-Tables" child of xNode. If the download fails,
        /// DownLoadDefs returns an empty list and no tables are checked. Exceptions are swallowed,
        /// so a failure partway leaves a partial tree with no message.
        /// </summary>
        public static void CheckTbCols(SqlConnection PrjConn, TreeNode xNode)
        {
            try
            {
                TreeNode xParentNode = xNode.Nodes.Add("LabTest-Tables");

                //1. DownloadMasttbls
                List<LabTestDef> xLst = DownLoadDefs(PrjConn);

                //3. ChkTbls
                ChkTables(PrjConn, xLst, xParentNode);
            }
            catch (Exception xE)
            {

            }
        }
        /// <summary>
        /// Opens its own connection with the master server string rather than a project connection.
        /// It returns false when the database is missing, adding a root node that says so, and also
        /// returns false on any exception. The finally block closes the connection on every path.
        /// </summary>
        public static bool CheckDB(string xPrjName, TreeView TV)
        {
            SqlConnection PrjConn = new SqlConnection(GVar.ConnString.ServerMaster);
            try
            {
                PrjConn.Open();
                if (!TBStrs.CheckDBExists(PrjConn, xPrjName))
                {
                    TV.Nodes.Add("Database Does Not Exists " + xPrjName.ToUpper());
                    return false;
                }
                return true;
            }
            catch (Exception xe)
            {
                return false;
            }
            finally
            {
                PrjConn.Close();
            }
        }
        public static void ChkTables(SqlConnection PrjConn, List<LabTestDef> xLst, TreeNode xNode)
        {
            try
            {
                // The schema is read once and reused for every column check. A table created below
                // has no rows in this snapshot, so each of its columns is treated as missing and
                // added.
                List<TBSchema> xLst_Schema = TBStrs.GetTBStr_Schema(PrjConn);

                List<String> sList = xLst_Schema.Select(p => p.TABLE_NAME)
                                    .Distinct()
                                    .OrderBy(p => p).ToList();

                List<LabTestDef> xLst6 = xLst.FindAll(p => p.xID.Length == 6);

                for (int i = 0; i < xLst6.Count; i++)
                {
                    string TBName = xLst6[i].xName;
                    TreeNode pNode = xNode.Nodes.Add(TBName);
                    //2. Table Exists
                    if (sList.Exists(p => p == "PTM_LabTest_" + TBName))
                    {
                        pNode.ForeColor = Color.Black;
                    }
                    //2.u Table does not exists, create table
                    else
                    {
                        // When creation fails the node turns red and `continue` skips the table's
                        // columns.
                        if (!CreateTable(PrjConn, TBName))
                        {
                            pNode.ForeColor = Color.Red;
                            continue;
                        }
                        pNode.ForeColor = Color.Green;
                    }

                    // The length test runs before Substring, so shorter ids never reach Substring.
                    // For example, parent "001002" picks up "001002005" but not "001003005".
                    List<LabTestDef> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i].xID);
                    for (int j = 0; j < xLst9.Count; j++)
                    {
                        CheckColumns(PrjConn, "PTM_LabTest_" + TBName, xLst9[j], xLst_Schema, pNode);
                    }
                }
            }
            catch (Exception xE)
            {

            }
        }
        /// <summary>
        /// For each six-character definition, grants ALL to PLANNER on the table and on its xDel_
        /// counterpart. An exception stops the remaining grants without any report.
        /// </summary>
        public static void ChkRoles(SqlConnection PrjConn)
        {
            try
            {
                //6. LabTestDef
                List<LabTestDef> sList = DownLoadDefs(PrjConn).FindAll(p => p.xID.Length == 6);
                for (int i = 0; i < sList.Count; i++)
                {
                    string xTB = sList[i].xName;
                    string sSql = "GRANT ALL ON " + QuoteName("PTM_LabTest_" + xTB) + " TO PLANNER";
                    CQSQL.ExeNonQuery(PrjConn, sSql, false);

                    sSql = "GRANT ALL ON " + QuoteName("xDel_PTM_LabTest_" + xTB) + " TO PLANNER";
                    CQSQL.ExeNonQuery(PrjConn, sSql, false);
                }
            }
            catch (Exception xE)
            {

            }
        }
        public static bool CreateTable(SqlConnection dbConn, string xTBName)
        {
            try
            {
                string sTable = "PTM_LabTest_";
                // Every lab test table starts with these fixed columns, with xID as an identity
                // primary key. Definition columns are added afterwards by CheckColumns.
                string sTb1 = "xID int IDENTITY(1,1) PRIMARY KEY, xDate varchar(20),xUserId varchar(20), xTimeStamp varchar(20), xIFileName varchar(100), xLatLong varchar(50)";

                string sSql = "CREATE TABLE dbo." + QuoteName(sTable + xTBName) + "( " + sTb1 + " )";
                return DBFunctions.ExeNonQuery(dbConn, sSql, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The caller must pass an open connection, because ExecuteReader needs one.
        /// </summary>
        public static List<LabTestDef> DownLoadDefs(SqlConnection PrjConn)
        {
            try
            {
                List<LabTestDef> lR = new List<LabTestDef>();
                var sCmd = new SqlCommand("SELECT * FROM [PTM_PrjLabTestDef]", PrjConn);
                sCmd.CommandType = CommandType.Text;

                using (var rdr = sCmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        LabTestDef sT = new LabTestDef();
                        sT.xID = rdr["xID"].ToString().Trim();
                        // A DBNull field turns into "" here, and Convert.ToInt32("") throws. Any
                        // single bad row therefore discards the whole list through the catch.
                        sT.xSeqNo = Convert.ToInt32(rdr["xSeqNo"].ToString().Trim());
                        sT.xColNo = Convert.ToInt32(rdr["xColNo"].ToString().Trim());
                        sT.xColSize = Convert.ToInt32(rdr["xColSize"].ToString().Trim());
                        sT.xType = "varchar";
                        // Type code "102" maps to float; every other code is treated as varchar.
                        if (rdr["xType"].ToString().Trim() == "102")
                        {
                            sT.xType = "float";
                        }
                        sT.xName = rdr["xName"].ToString().Trim();
                        sT.xSS = rdr["xSS"].ToString().Trim();
                        sT.xShowSCAll = Convert.ToInt32(rdr["xShowSCAll"].ToString().Trim());
                        sT.xIsReqD = Convert.ToBoolean(rdr["xIsReqD"].ToString().Trim());

                        lR.Add(sT);
                    }
                }
                return lR;
            }
            catch (Exception xE)
            {
                return new List<LabTestDef>();
            }
        }
        /// <summary>
        /// Rebuilds the tree in three levels, using each xID as the node key. A six- or
        /// nine-character id whose prefix matches no parent is never shown. Errors appear in a
        /// message box rather than being swallowed.
        /// </summary>
        public static void PopTV(TreeView TV, List<LabTestDef> xLst)
        {
            try
            {
                TV.Nodes.Clear();
                List<LabTestDef> xLst3 = xLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode pNode = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<LabTestDef> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode cNode = pNode.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        List<LabTestDef> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            cNode.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                        }
                    }
                }
            }
            catch (Exception xE)
            {
                MessageBox.Show(xE.Message);
            }
        }
        public static bool CheckColumns(SqlConnection dbConn, string xTBName, LabTestDef xT, List<TBSchema> xLst_Schema, TreeNode xNode)
        {
            try
            {
                TreeNode pNode = xNode.Nodes.Add(xTBName + " : " + xT.xName);
                // The lookup matches both table and column name against the snapshot taken in
                // ChkTables.
                TBSchema SQLCol = xLst_Schema.Find(p => p.TABLE_NAME == xTBName && p.COLUMN_NAME == xT.xName);
                if (SQLCol == null)
                {
                    // Size defaults to 20 and grows only for varchar above 20. For example, 50
                    // gives " (50)" and 10 stays " (20) ". Float columns also get " (20) ", which
                    // SQL Server reads as a float precision.
                    string xMaxText = " (20) ";
                    if ((xT.xType == "varchar") && (xT.xColSize > 20)) { xMaxText = " (" + xT.xColSize.ToString() + ")"; }
                    string sSql = " ALTER TABLE " + QuoteName(xTBName) + " ADD " + QuoteName(xT.xName) + " " + xT.xType + " " + xMaxText;
                    // Green means the ALTER succeeded and red means it did not. The method still
                    // returns true either way; only an exception returns false, after showing the
                    // column name.
                    if (DBFunctions.ExeNonQuery(dbConn, sSql, false))
                    {
                        pNode.ForeColor = Color.Green;
                    }
                    else { pNode.ForeColor = Color.Red; }
                }
                else
                {
                    CheckColDetails(dbConn, xTBName, xT, SQLCol);
                }
                return true;
            }
            catch
            {
                MessageBox.Show(xT.xName);
                return false;
            }
        }
        public static bool CheckColDetails(SqlConnection dbConn, string xTBName, LabTestDef xT, TBSchema SQLCol)
        {
            try
            {
                //1. Varchar size does not match
                //    a. two sizes should be different 
                //    b. Col type should be varchar
                if (xT.xType == "varchar" && Convert.ToDouble(xT.xColSize) > Convert.ToDouble(SQLCol.CHARACTER_MAXIMUM_LENGTH))
                {
                    string xMaxText = " (" + xT.xColSize.ToString() + ")";
                    string sSql = "ALTER TABLE " + QuoteName(xTBName) + " ALTER COLUMN " + QuoteName(xT.xName) + " " + xT.xType + xMaxText;
                    // The result of the ALTER is ignored, so this method returns true whether or
                    // not it succeeded.
                    DBFunctions.ExeNonQuery(dbConn, sSql, false);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        private static string QuoteName(string xName)
        {
            // Wraps a name in brackets and doubles any closing bracket, so "a]b" becomes "[a]]b]"
            // and stays a single identifier in the built SQL. A null name is treated as empty.
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }
    }
}
