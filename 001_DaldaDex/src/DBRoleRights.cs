/*
 * Keeps a static in-memory cache of per-role table rights, each a read flag and a write flag for
 * one role and table name, and mirrors it to the PTM_MyBookRoleRight table. DownLoad fills the
 * cache from the table and keeps only rows whose role is still listed by DBRoles. The grid methods
 * then show and edit one role's rights against that cache, and xSave writes the edited rows to
 * both the cache and the table, one pair at a time. AddRange and the bulk UpLoad rewrite the whole
 * table from the cache. Every database and grid method swallows its own exceptions, so the only
 * failure signs are false or an empty list.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    /// <summary>
    /// Database Role Rights
    /// </summary>
    public class DBRoleRights
    {
        /// <summary>
        /// Set only after a DownLoad finishes. An optional DownLoad skips the reload while it is
        /// true.
        /// </summary>
        public static bool mDataDL = false;
        /// <summary>
        /// Shared cache that every other member reads or replaces. It holds only the rights
        /// DownLoad kept, plus any edits from xSave and AddRange.
        /// </summary>
        private static List<MBRoleRight> mLst = new List<MBRoleRight>();

        public DBRoleRights()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. Null becomes
        /// an empty string, so a null ID is stored as ''.
        /// </summary>
        private static string SqlStr(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        #region User Define Functions...
        #region  UpLoad
        /// <summary>
        /// Acts as an upsert for one role and table pair: any existing row is deleted first, so
        /// repeated saves never leave duplicates. bool.ToString writes the flags as "True" or
        /// "False".
        /// </summary>
        public static void UpLoad(SqlConnection DBCQMasterConn, string xRoleID, string xTBName, bool xRead, bool xWrite)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookRoleRight WHERE xRoleID = '" + SqlStr(xRoleID) + "'" + " AND  xTBName  = '" + SqlStr(xTBName) + "' ", false);
                string sqlComText = "INSERT INTO dbo.PTM_MyBookRoleRight (xRoleID,xTBName,xRead,xWrite)";
                sqlComText = sqlComText + " VALUES( '" + SqlStr(xRoleID) + "','" + SqlStr(xTBName) + "','" + xRead.ToString() + "','" + xWrite.ToString() + "' )";
                CQSQL.ExeNonQuery(DBCQMasterConn, sqlComText, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row, then reinserts the whole cache as multi-row INSERTs of at most 100
        /// rows each. With 250 entries, pass 0 sends indexes 0–99 and pass 1 sends 100–199. Pass 2
        /// sends 200–249 and leaves i at 299, so the loop ends. With exactly 100 entries, pass 1
        /// finds no data and skips its INSERT. An empty cache leaves the table empty.
        /// </summary>
        public static bool UpLoad(SqlConnection DBCQMasterConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookRoleRight", false);
                int i = 0;
                int ii = 0;
                do
                {
                    bool xdataexist = false;
                    System.Text.StringBuilder sbData = new System.Text.StringBuilder();
                    for (int ix = 0; ix < 100; ix++)
                    {
                        i = (ii * 100) + ix;
                        if (i < mLst.Count)
                        {
                            // Each row is prefixed with a comma. Substring(1) below strips the
                            // first one.
                            sbData.Append(",('" + SqlStr(mLst[i].xRoleID) + "','" + SqlStr(mLst[i].xTBName) + "'," + "'" + mLst[i].xRead.ToString() + "','" + mLst[i].xWrite.ToString() + "')");
                            xdataexist = true;
                        }
                    }
                    ii++;
                    if (xdataexist)
                    {
                        string sqlCmdText = "INSERT INTO dbo.PTM_MyBookRoleRight (xRoleID,xTBName,xRead,xWrite) VALUES" + sbData.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBCQMasterConn, sqlCmdText, false);
                    }
                } while (i < mLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Maps rows from a reader the caller supplies, without touching the cache or closing the
        /// reader. Any bad row throws, and the whole result is then replaced by an empty list.
        /// </summary>
        public static List<MBRoleRight> ActualDBDownLoad(SqlDataReader oReader)
        {
                       
            try
            {
                List<MBRoleRight> xLst = new List<MBRoleRight>();
                while (oReader.Read())
                {
                    MBRoleRight r1 = new MBRoleRight();
                    r1.xRoleID = oReader["xRoleID"].ToString().Trim();
                    r1.xTBName = oReader["xTBName"].ToString().Trim();
                    // Convert.ToBoolean on the text accepts only true/false spellings in any case.
                    // Other text throws and ends the read.
                    r1.xRead = Convert.ToBoolean(oReader["xRead"].ToString());
                    r1.xWrite = Convert.ToBoolean(oReader["xWrite"].ToString());
                    xLst.Add(r1);
                }

                return xLst;
            }
            catch
            {
                return new List<MBRoleRight>();
            }
        }
        #endregion

        #region DownLoad

        /// <summary>
        /// When xOptinal is true and a load has already succeeded, the cache is kept as is.
        /// Otherwise it is rebuilt from scratch. If the read fails partway, the cache holds only
        /// the rows read so far and mDataDL keeps its old value.
        /// </summary>
        public static void DownLoad(SqlConnection DBCQMasterConn, bool xOptinal)
        {
            try
            {
                if (xOptinal && mDataDL)
                {
                    return;
                }
                mLst = new List<MBRoleRight>();

                SqlCommand SecCommand = new SqlCommand("SELECT * FROM dbo.PTM_MyBookRoleRight", DBCQMasterConn);
                SecCommand.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader oReader = SecCommand.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        MBRoleRight r1 = new MBRoleRight();
                        r1.xRoleID = oReader["xRoleID"].ToString().Trim();
                        r1.xTBName = oReader["xTBName"].ToString().Trim();
                        r1.xRead = Convert.ToBoolean(oReader["xRead"].ToString());
                        r1.xWrite = Convert.ToBoolean(oReader["xWrite"].ToString());
                        mLst.Add(r1);
                    }
                }
                // Rights whose role ID is not among DBRoles' IDs are dropped from the cache. They
                // still stay in the table.
                List<string> xLstRoleIDs = DBRoles.xGetList6All(true).Select(p => p.xID).ToList();
                mLst = mLst.FindAll(p => xLstRoleIDs.Contains(p.xRoleID));

                mDataDL = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes the role's rows from the table only. The cached entries stay until the next
        /// DownLoad.
        /// </summary>
        public static void xDeleteByRoleID(SqlConnection DBCQMasterConn, string xRoleID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookRoleRight WHERE  xRoleID = '" + SqlStr(xRoleID) + "' ", false);
            }
            catch
            {
            }
        }
        #endregion
        #region xPopDGV

        /// <summary>
        /// Rebuilds the grid as a name column followed by Read and Write checkbox columns, with one
        /// row per table from TBStrs.GetTables_MB. xSave and xPopInRev read the flags by column
        /// index 1 and 2, so this order must stay.
        /// </summary>
        public static void xPopDGV(DataGridView DGV)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("xTBName", "Table Name");
                DataGridViewCheckBoxColumn ColRead = new DataGridViewCheckBoxColumn();
                ColRead.HeaderText = "Read";
                ColRead.Width = 50;
                DGV.Columns.Add(ColRead);
                DataGridViewCheckBoxColumn ColWrite = new DataGridViewCheckBoxColumn();
                ColWrite.HeaderText = "Write";
                ColWrite.Width = 50;
                DGV.Columns.Add(ColWrite);
                DGV.Columns["xTBName"].Width = 200;
                List<string> xtbName = TBStrs.GetTables_MB().Select(p => p.xV2).ToList();
                for (int i = 0; i < xtbName.Count; i++)
                {
                    int r = DGV.Rows.Add();
                    DGV.Rows[r].Cells["xTBName"].Value = xtbName[i];
                }
            }
            catch
            {
            }
        }
        #endregion
        #region ralation User Defines

        #region xSave

        /// <summary>
        /// Saves the grid for the role selected in the tree. The root node (level 0) is not a role,
        /// and IDs starting with "1" are refused as predefined. The role's cached entries are
        /// replaced by one entry per named grid row, and each row is upserted in the table.
        /// </summary>
        public static void xSave(SqlConnection DBCQMasterConn, TreeView TV, DataGridView DGV)
        {
            try
            {
                #region Validate

                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Role");
                    return;
                }
                string xRoleID = TV.SelectedNode.Name;
                if (xRoleID.Substring(0, 1) == "1")
                {
                    MessageBox.Show("You Can Not Change PreDefined Roles");
                    return;
                }

                #endregion

                mLst.RemoveAll(p => p.xRoleID == xRoleID);

                foreach (DataGridViewRow r in DGV.Rows)
                {
                    if (r.Cells["xTBName"] != null && r.Cells["xTBName"].Value.ToString() != "")
                    {
                        string xTBName = r.Cells["xTBName"].Value.ToString();
                        // Convert.ToBoolean returns false for a null cell value, so a checkbox
                        // never touched counts as unchecked.
                        bool xRead = Convert.ToBoolean(r.Cells[1].Value);
                        bool xWrite = Convert.ToBoolean(r.Cells[2].Value);

                        mLst.Add(new MBRoleRight(xRoleID, xTBName, xRead, xWrite));
                        UpLoad(DBCQMasterConn, xRoleID, xTBName, xRead, xWrite);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region xPopInRev

        /// <summary>
        /// Shows the selected role's cached rights in the grid. Every checkbox is cleared first, so
        /// tables with no entry show as unchecked. The method reads only the cache, so DownLoad
        /// should have run first. Entries for table names not in the grid are ignored.
        /// </summary>
        public static void xPopInRev(TreeView TV, DataGridView DGV)
        {
            try
            {
                #region Validate

                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    return;
                }
                #endregion

                string xRoleID = TV.SelectedNode.Name;
                List<MBRoleRight> xListRoleRight = new List<MBRoleRight>();

                xListRoleRight = mLst.FindAll(p => p.xRoleID == xRoleID);

                foreach (DataGridViewRow r in DGV.Rows)
                {
                    r.Cells[1].Value = false;
                    r.Cells[2].Value = false;
                }
                for (int i = 0; i < xListRoleRight.Count; i++)
                {
                    foreach (DataGridViewRow r in DGV.Rows)
                    {
                        if (r.Cells["xTBName"].Value != null && r.Cells["xTBName"].Value.ToString() == xListRoleRight[i].xTBName)
                        {
                            r.Cells[1].Value = xListRoleRight[i].xRead;
                            r.Cells[2].Value = xListRoleRight[i].xWrite;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region xGetListByRoleID6

        /// <summary>
        /// Returns a new list with the cached entries for that role ID. It is empty if none match.
        /// </summary>
        public static List<MBRoleRight> xGetListByRoleID6(string xRoleID6)
        {
            try
            {
                return mLst.FindAll(p => p.xRoleID == xRoleID6);
            }
            catch
            {
                return new List<MBRoleRight>();
            }
        }
        #endregion
        #region xGetList

        public static List<MBRoleRight> xGetList()
        {
            try
            {
                // ToList returns a new list, so callers can add to it or remove from it without
                // changing the cache's membership.
                return mLst.ToList();
            }
            catch
            {
                return new List<MBRoleRight>();
            }
        }


        #endregion
        #endregion

        /// <summary>
        /// Makes xLst the whole cache and rewrites the full table from it. The bool returned by
        /// UpLoad is ignored.
        /// </summary>
        public static void AddRange(SqlConnection DBConn,List<MBRoleRight> xLst)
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

        #endregion
    }
}
