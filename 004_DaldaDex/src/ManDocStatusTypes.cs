/*
 * Maintains the PTM_ManDocStatusTypes table of document status names and shows it in a WinForms
 * TreeView. DownLoad reads every row into ManDocStatusType objects, and most other methods start
 * from that list: xAdd and xUpdate check it for a clashing name before writing, and xPopTV sorts
 * it by xSeqNo to fill the tree. UpLoad replaces the whole table by deleting every row and then
 * inserting the list in batches through ActualDBUpLoad, which is how xLoadDefaultList seeds it.
 * xDelete removes a status only when no PTM_ManDocStatus row refers to it, then rebuilds the tree.
 * Most methods catch every exception and either return quietly or return a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using CQLib;
using CQDataAccess;

using CQBClasses;

namespace DaldaDex
{
    public class ManDocStatusTypes
    {
        /// <summary>
        /// If CQSQL.ExeNonQuery reports false for the DELETE, the insert step is skipped and the
        /// existing rows stay as they were.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn, List<ManDocStatusType> xLst)
        {
            try
            {
                String xSQLString;
                xSQLString = "DELETE FROM dbo.PTM_ManDocStatusTypes";
                if (CQSQL.ExeNonQuery(DBConn, xSQLString) == false)
                    return;

                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }
        public static Boolean ActualDBUpLoad(SqlConnection DBConn, List<ManDocStatusType> xLst)
        {
            int p_Index = 0;
            int p_Subindex = 0;

            try
            {
                string xKount;
                do
                {
                    bool IsDataPresent = false;

                    StringBuilder xStrBld = new StringBuilder(); 
                    SqlCommand Cmd = new SqlCommand();
                    Cmd.Connection = DBConn;
                    Cmd.CommandType = CommandType.Text;
                    for (int IES = 0; IES < 100; IES++)
                    {
                        // p_Subindex picks the group of 100 and IES the slot within it, so slot 5
                        // of group 2 is list index 205.
                        p_Index = p_Subindex * 100 + IES;
                        if (p_Index < xLst.Count)
                        {
                            xStrBld.Append(",(@xID" + IES.ToString() +
                                      ",@xName" + IES.ToString() +
                                      ",@xSeqNo" + IES.ToString() +
                                      ",@xFlag" + IES.ToString() +
                                      ")");
                            // Null xID, xName and xFlag values are stored as empty strings; xSeqNo
                            // is passed unchanged.
                            Cmd.Parameters.AddWithValue("@xID" + IES.ToString(), xLst[p_Index].xID ?? "");
                            Cmd.Parameters.AddWithValue("@xName" + IES.ToString(), xLst[p_Index].xName ?? "");
                            Cmd.Parameters.AddWithValue("@xSeqNo" + IES.ToString(), xLst[p_Index].xSeqNo);
                            Cmd.Parameters.AddWithValue("@xFlag" + IES.ToString(), xLst[p_Index].xFlag ?? "");
                            IsDataPresent = true;
                        }
                    }
                    // The loop ends once the last slot index passes the list end. Example: 250
                    // items run groups 0, 1 and 2, ending at p_Index 99, 199 and 299, and stop
                    // after 299. With exactly 100 items a second, empty group runs and sends
                    // nothing. An empty list runs one pass with no insert.
                    p_Subindex += 1; 
                    if (IsDataPresent)
                    {
                        // Substring(1) drops the comma added in front of the first row group.
                        xKount = "INSERT INTO dbo.PTM_ManDocStatusTypes (xID,xName,xSeqNo,xFlag) VALUES " + xStrBld.ToString().Substring(1);
                        Cmd.CommandText = xKount;
                        Cmd.ExecuteNonQuery();
                    }        
                } while (p_Index < xLst.Count); 

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Loads the whole table through a DataTable and trims the string columns. Any error yields
        /// an empty list, so callers cannot tell a failed read from an empty table.
        /// </summary>
        public static List<ManDocStatusType> DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<ManDocStatusType> xLst = new List<ManDocStatusType>();

                string xStr;
                xStr = "SELECT * FROM dbo.PTM_ManDocStatusTypes";
                SqlCommand Cmd = new SqlCommand(xStr, DBConn);
                Cmd.CommandType = CommandType.Text;
                using (SqlDataReader DBRead = Cmd.ExecuteReader())
                using (DataTable DT_ = new DataTable())
                {
                    DT_.Load(DBRead);
                    DataRow DR_;
                    for (int i1 = 0; i1 < DT_.Rows.Count; i1++)
                    {
                        DR_ = DT_.Rows[i1];
                        ManDocStatusType _xItm = new ManDocStatusType();
                        _xItm.xID   = DR_["xID"].ToString().Trim();
                        _xItm.xName = DR_["xName"].ToString().Trim();
                        // A DBNull xSeqNo makes Convert.ToInt32 throw, which sends the whole call
                        // to the catch and returns an empty list.
                        _xItm.xSeqNo= Convert.ToInt32(DR_["xSeqNo"]);
                        _xItm.xFlag = DR_["xFlag"].ToString().Trim();
                        xLst.Add(_xItm);
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<ManDocStatusType>();
            }
        }
        /// <summary>
        /// Replaces all rows with six fixed statuses whose IDs and sequence numbers both run from
        /// 101 to 106.
        /// </summary>
        public static void  xLoadDefaultList(SqlConnection DBConn)
        {
            try
            {

	            List<ManDocStatusType> xLst = new List<ManDocStatusType>();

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
        /// Adds the trimmed text as a new status unless the name already exists. It does not
        /// refresh the tree; xPopTV must be called to show the new row.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, TextBox txt)
        {
            try
            {
                if (txt.Text.Trim() == "")
                    return;
                
                string xName = txt.Text.Trim();

                List<ManDocStatusType> xLst = DownLoad(DBConn);

                string xID = "";
                int    xSeq = 0;
                // An empty table starts at ID "101" with sequence 1.
                if (xLst.Count == 0)
                {
                    xID = "101";
                    xSeq = 1;
                }
                else 
                {
                    // The new ID is the highest numeric xID plus one, for example "107" after the
                    // defaults. A non-numeric xID throws here and nothing is inserted.
                    xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                    xID = (Convert.ToInt32(xLst[0].xID)+ 1).ToString();


                    // The sequence number is taken separately as the highest xSeqNo plus one, for
                    // example 107 after the defaults.
                    xLst = xLst.OrderByDescending(p => p.xSeqNo).ToList();
                    xSeq = xLst[0].xSeqNo + 1;
                }

                // The name check ignores case, so "approved" matches "Approved" and nothing is
                // inserted.
                if (xLst.Find(p => p.xName.ToLower() == xName.ToLower()) == null)
                {
                    string xQry = "INSERT INTO dbo.PTM_ManDocStatusTypes (xID,xName,xSeqNo,xFlag) VALUES (@xID,@xName,@xSeqNo,'-')";
                    SqlCommand Cmd = new SqlCommand(xQry, DBConn);
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.AddWithValue("@xID", xID);
                    Cmd.Parameters.AddWithValue("@xName", xName);
                    Cmd.Parameters.AddWithValue("@xSeqNo", xSeq);
                    Cmd.ExecuteNonQuery();
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Renames the selected status, whose xID is the node's Name as set by xPopTV, unless
        /// another status already uses the new name.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, TreeView TV, TextBox txt)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;

                if (txt.Text.Trim() == "")
                    return;
                
                string xName = txt.Text.Trim();

                List<ManDocStatusType> xLst = DownLoad(DBConn);

                string xID = TV.SelectedNode.Name;
                // Removing the edited row first lets a status keep its own name or change only its
                // case without being treated as a duplicate.
                xLst.RemoveAll(p => p.xID == xID);
                if (!xLst.Exists(p => p.xName.ToLower() == xName.ToLower()))
                {
                    string xQry = "UPDATE dbo.PTM_ManDocStatusTypes SET xName = @xName WHERE xID = @xID ";
                    SqlCommand Cmd = new SqlCommand(xQry, DBConn);
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.AddWithValue("@xName", xName);
                    Cmd.Parameters.AddWithValue("@xID", xID ?? "");
                    Cmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the selected status, keyed by the node's Name, only when it is not referenced,
        /// then rebuilds the tree so the removed node disappears.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;

                string xID = TV.SelectedNode.Name;
                if (xIsStatusUsed(DBConn, xID))
                {
                    MessageBox.Show("Status In Use");
                    return;
                }

                string xQry = "DELETE FROM dbo.PTM_ManDocStatusTypes WHERE xID  = @xID ";
                SqlCommand Cmd = new SqlCommand(xQry, DBConn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@xID", xID ?? "");
                Cmd.ExecuteNonQuery();

                xPopTV(DBConn, TV);
            }
            catch
            {
            }
        }


        /// <summary>
        /// The tree is cleared before the read, so if DownLoad fails the tree is left empty. Each
        /// node uses xID as its key and xName as its text, in xSeqNo order.
        /// </summary>
        public static void xPopTV(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<ManDocStatusType> xLst = DownLoad(DBConn).OrderBy(p => p.xSeqNo).ToList();
                for (int IES = 0; IES < xLst.Count; IES++)
                {
                    TV.Nodes.Add(xLst[IES].xID, xLst[IES].xName);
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
        /// Counts PTM_ManDocStatus rows whose xStatusTypeID equals the given ID; any count above
        /// zero means in use.
        /// </summary>
        private static bool xIsStatusUsed(SqlConnection DBCQConn, string xStatusID)
        {
            try
            {
                string   xKount = "SELECT COUNT(xStatusTypeID) FROM dbo.PTM_ManDocStatus WHERE xStatusTypeID = @xStatusID ";
                SqlCommand Cmd  = new SqlCommand (xKount, DBCQConn );
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@xStatusID", xStatusID ?? "");
                using (SqlDataReader DBRead = Cmd.ExecuteReader())
                {
                    if (DBRead.Read() && Convert.ToInt32(DBRead[0].ToString().Trim()) > 0 )
                        return true;
                }
                return false;
            }
            catch
            {
                // An error counts as "in use", so xDelete removes nothing when the check fails.
                return true;
            }
        }
    }
}
