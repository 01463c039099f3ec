/*
 * Reads data-collection definitions from the PTM_PrjDCDef2 table and uses them to bring a project
 * database's PTM_RDC_ tables into line, reporting each step as coloured tree nodes. Definition IDs
 * form a hierarchy by length: 3-character IDs are groups, 6-character IDs name a table, and
 * 9-character IDs whose first six characters match a table's ID name its columns. ChkTables
 * creates missing tables and hands each column to CheckColumns, which adds missing columns or
 * passes existing ones to CheckColDetails to widen varchar columns. Identifiers are wrapped by
 * QName before being put into SQL text, and exceptions mostly end a pass silently.
 */
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    internal class RDCs
    {
        /// <summary>
        /// Adds an "RDC-Tables" node under xNode, then downloads the definitions and runs the table
        /// check against that node.
        /// </summary>
        public static void CheckTbCols(SqlConnection PrjConn, TreeNode xNode)
        {
            try
            {
                TreeNode TN = xNode.Nodes.Add("RDC-Tables");
                List<RDCDef> Lst = DownLoadDefs(PrjConn);
                ChkTables(PrjConn, Lst, TN);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens its own connection from GVar.ConnString.ServerMaster and closes it in finally. It
        /// returns false both when the database is missing, after adding a tree node saying so, and
        /// when any exception occurs.
        /// </summary>
        public static bool CheckDB(string xPrjName, TreeView TV)
        {
            SqlConnection conn = new(GVar.ConnString.ServerMaster);
            try 
            { 
                conn.Open();
                if(!TBStrs.CheckDBExists(conn, xPrjName))
                {
                    TV.Nodes.Add("Database Does Not Exists " + xPrjName.ToUpper());
                    return false;
                }
                    
                return true;
            }
            catch (Exception ex) 
            { 
                return false;
            }
            finally { conn.Close(); }
        }

        public static void ChkTables(SqlConnection PrjConn, List<RDCDef> xLst, TreeNode xNode)
        {
            try
            {
                // The schema is read once, before any table is created. A table created in this
                // pass has no rows in LstPRJ, so every one of its columns is treated as missing
                // and added.
                List<TBSchema> LstPRJ = TBStrs.GetTBStr_Schema(PrjConn);
                List<string> LstTBs = (from p in LstPRJ select p.TABLE_NAME).Distinct().OrderBy(p => p).ToList();

                List<RDCDef> Lst6 = xLst.FindAll(p => p.xID.Length == 6);

                for (int i = 0; i < Lst6.Count; i++)
                {
                    string TBName = Lst6[i].xName;
                    TreeNode TN = xNode.Nodes.Add(TBName);

                    // Black means the table already existed, green means it was just created, and
                    // red means creation failed and its columns are skipped.
                    if (LstTBs.Exists(p => p == "PTM_RDC_" + TBName))
                    {
                        TN.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        if (!CreateTable(PrjConn, TBName))
                        {
                            TN.ForeColor = System.Drawing.Color.Red;
                            continue;
                        }

                        TN.ForeColor = System.Drawing.Color.Green;
                    }

                    // Example: table ID "001002" picks up column IDs such as "001002003", because
                    // Substring(0, 6) of that ID is "001002".
                    List<RDCDef> Lst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == Lst6[i].xID);
                    for (int j = 0; j < Lst9.Count; j++)
                    {
                        CheckColumns(PrjConn, "PTM_RDC_" + TBName, Lst9[j], LstPRJ, TN);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Grants PLANNER rights on both the PTM_RDC_ table and its xDel_ counterpart for every
        /// 6-character definition. The results of ExeNonQuery are ignored, so a failed grant does
        /// not stop the loop.
        /// </summary>
        public static void ChkRoles(SqlConnection PrjConn)
        {
            try
            {
                List<RDCDef> Lst6 = DownLoadDefs(PrjConn).FindAll(p => p.xID.Length == 6);
                for (int i = 0; i < Lst6.Count; i++)
                {
                    string xTBName = Lst6[i].xName;
                    string xSQL = "GRANT ALL ON " + QName("PTM_RDC_" + xTBName) + " TO PLANNER";
                    CQSQL.ExeNonQuery(PrjConn, xSQL, false);

                    xSQL = "GRANT ALL ON " + QName("xDel_PTM_RDC_" + xTBName) + " TO PLANNER";
                    CQSQL.ExeNonQuery(PrjConn, xSQL, false);
                }
            }
            catch (Exception ex){ }

        }

        public static bool CreateTable(SqlConnection dbConn, string xTBName)
        {
            try
            {
                string xPrx = "PTM_RDC_";
                // Each new table starts with an identity key and these fixed audit columns.
                // Columns from the definitions are added later by CheckColumns.
                string xCols = "xID int IDENTITY(1,1) PRIMARY KEY, xDate varchar(20),xUserId varchar(20), " +
                        "xTimeStamp varchar(20), xIFileName varchar(100), xLatLong varchar(50)";
                string xSQL = "CREATE TABLE dbo." + QName(xPrx + xTBName) +
                                "( " + xCols + " )";

                return DBFunctions.ExeNonQuery(dbConn, xSQL, false);
            }
            catch
            {
                return false;
            }
        }

        public static List<RDCDef> DownLoadDefs(SqlConnection PrjConn)
        {
            try
            {
                List<RDCDef> Lst = new List<RDCDef>();
                // If any row fails to convert, the catch returns an empty list and drops rows
                // already read, so callers then see no tables at all.
                SqlCommand command = new("SELECT * FROM [PTM_PrjDCDef2]", PrjConn);
                command.CommandType = CommandType.Text;
                using (SqlDataReader xR = command.ExecuteReader())
                {
                    while(xR.Read())
                    {
                        RDCDef DC = new();
                        // Trimming xID matters because the hierarchy is decided by its length.
                        // Padding would push an ID out of its 3-, 6- or 9-character level.
                        DC.xID = xR["xID"].ToString().Trim();
                        DC.xSeqNo = Convert.ToInt32(xR["xSeqNo"].ToString().Trim());
                        DC.xColNo = Convert.ToInt32(xR["xColNo"].ToString().Trim());
                        DC.xColSize = Convert.ToInt32(xR["xColSize"].ToString().Trim());
                        DC.xType = "varchar";
                        // Only the type code "102" maps to float. Every other code becomes
                        // varchar.
                        if (xR["xType"].ToString().Trim() == "102") { DC.xType = "float"; }
                        DC.xName = xR["xName"].ToString().Trim();
                        DC.xSS = xR["xSS"].ToString().Trim();

                        DC.xShowSCAll = Convert.ToInt32(xR["xShowSCAll"].ToString().Trim());
                        DC.xIsReqD = Convert.ToBoolean(xR["xIsReqD"].ToString().Trim());
                        Lst.Add(DC);
                    }
                }
                return Lst;
            }
            catch (Exception ex) { return new List<RDCDef>(); }
        }

        /// <summary>
        /// Clears the tree, then nests group, table and column nodes, each keyed by its xID. An
        /// entry whose prefix matches no parent at the level above is not shown.
        /// </summary>
        public static void PopTV(TreeView TV, List<RDCDef> xLst)
        {
            try
            {
                TV.Nodes.Clear();
                List<RDCDef> Lst3 = xLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < Lst3.Count; i++)
                {
                    TreeNode TN3 = TV.Nodes.Add(Lst3[i].xID, Lst3[i].xName);
                    List<RDCDef> Lst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == Lst3[i].xID);
                    for (int j = 0; j < Lst6.Count; j++)
                    {
                        TreeNode TN6 = TN3.Nodes.Add(Lst6[j].xID, Lst6[j].xName);
                        List<RDCDef> Lst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0,6) == Lst6[j].xID);
                        for (int k = 0; k < Lst9.Count; k++)
                        {
                            TN6.Nodes.Add(Lst9[k].xID, Lst9[k].xName);
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public static bool CheckColumns(SqlConnection dbConn, string xTBName, RDCDef xT, List<TBSchema> xLst_Schema, TreeNode xNode)
        {
            try
            {
                TreeNode TN = xNode.Nodes.Add(xTBName + " : " + xT.xName);
                TBSchema SQLCol = xLst_Schema.Find(p => p.TABLE_NAME == xTBName && p.COLUMN_NAME == xT.xName);
                // A column counts as missing only when its table name and its name both match a
                // schema row exactly.
                if (SQLCol == null)
                {
                    // The default size " (20) " is used for float columns and for varchar columns
                    // of 20 or less. For example, a varchar with xColSize 50 gets " (50)".
                    string xSize = " (20) ";
                    if (xT.xType == "varchar" && xT.xColSize > 20) { xSize = " (" + xT.xColSize.ToString() + ")"; }
                    string xSQL = " ALTER TABLE " + QName(xTBName) + " ADD " + QName(xT.xName) + " " + xT.xType + " " + xSize;
                    if (DBFunctions.ExeNonQuery(dbConn, xSQL, false))
                    {
                        TN.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        TN.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    CheckColDetails(dbConn, xTBName, xT, SQLCol);
                }
                return true;
            }
            catch
            {
                // On failure the column name is shown in a message box and false is returned.
                // ChkTables ignores that result and moves on to the next column.
                MessageBox.Show(xT.xName);
                return false;
            }
        }

        public static bool CheckColDetails(SqlConnection dbConn, string xTBName, RDCDef xT, TBSchema SQLCol)
        {
            try
            {
                // This only ever widens a column. For example, xColSize 100 against a current
                // length of 50 alters the column to varchar (100), while 30 against 50 leaves it
                // unchanged.
                if
                    (xT.xType == "varchar" &&
                    (Convert.ToDouble(xT.xColSize) > Convert.ToDouble(SQLCol.CHARACTER_MAXIMUM_LENGTH))
                )
                {
                    string xSize = " (" + xT.xColSize.ToString() + ")";
                    string xSQL = "ALTER TABLE " + QName(xTBName) + " ALTER COLUMN " + QName(xT.xName) + " " + xT.xType + xSize;
                    DBFunctions.ExeNonQuery(dbConn, xSQL, false);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static string QName(string xName)
        {
            // Brackets the name and doubles any "]" inside it, so "a]b" becomes "[a]]b]". A null
            // name becomes "[]".
            return "[" + (xName ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
