/*
 * Holds shift definitions (id, name, time range, quantity, remark) in a static list and mirrors
 * them to dbo.PTM_PrjShift. DownLoad reads the table into a fresh list and swaps it in only after
 * the read finishes. UpLoad deletes every row and reinserts the list, while UpLoadSingle deletes
 * one row by id and reinserts that entry; both go through ActualDBUpLoad, which batches rows into
 * multi-row INSERTs and stamps them with the current user id and one timestamp. UI helpers fill a
 * TreeView keyed by xID, a ComboBox of names and a set of text boxes, and xAdd, xUpdateClick and
 * xDelete apply user input to the list and table and then redraw the tree.
 */
namespace DaldaDex
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Data.SqlClient;
#endregion

    public class Shifts
    {
        #region Member Methods
        /// <summary>
        /// Doubles each single quote so a value fits inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string xEsc(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Returns false without inserting when the delete reports failure. If xID is not in the
        /// list, a list holding null is passed on, reading its fields throws inside ActualDBUpLoad,
        /// and the result is false with the row left deleted.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjShift WHERE xID = '" + xEsc(xID) + "' ", false)) return false;

                DrareRel.Shift p = mLst.Find(p => p.xID == xID);
                return ActualDBUpLoad(DBConn, new List<DrareRel.Shift> { p });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The result of the full-table delete is not checked before the list is reinserted.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjShift", false);
                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends at most 100 rows per INSERT. With 250 rows the passes cover 0-99, 100-199 and
        /// 200-249; after the third pass C is 299, which ends the loop, so three statements run.
        /// With exactly 100 rows a second pass finds no rows and sends nothing; an empty list sends
        /// nothing and returns true. A failed batch sets the result to false, but later batches
        /// still run.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<DrareRel.Shift> xLst)
        {
            try
            {
                int C = 0;
                int C1 = 0;
                bool xOK = true;
                // One timestamp, formatted yyyyMMddHHmmss, is shared by every row of this call.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool JustIn = false;
                    StringBuilder Sb = new StringBuilder();
                    for (int I = 0; I < 100; I++)
                    {
                        C = (C1 * 100) + I;
                        if (C < xLst.Count)
                        {
                            DrareRel.Shift p = xLst[C];
                            string xStr = ",("
                                + "'" + xEsc(p.xID) + "',"
                                + "'" + xEsc(p.xName) + "',"
                                + "'" + xEsc(p.xFromTime) + "',"
                                + "'" + xEsc(p.xToTime) + "',"
                                + "'" + xEsc(p.xQty) + "',"
                                + "'" + xEsc(p.xRemark) + "','"
                                + xEsc(CQBClasses.GVar.ConnString.UserID) + "','"
                                 + xTimeStamp + "')";
                            Sb.Append(xStr);
                            JustIn = true;
                        }
                    }
                    C1++;

                    if (JustIn)
                    {
                        // Substring(1) drops the comma that leads the first row tuple.
                        string Str = "INSERT INTO dbo.PTM_PrjShift (xID,xName,xFromTime,xToTime,xQty,xRemark,xUserId,xTimeStamp) VALUES" + Sb.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, Str, false)) xOK = false;
                    }
                }
                while (C < xLst.Count);

                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only six columns are read; xUserId and xTimeStamp stay in the table. Because rows
        /// collect in a separate list, a failure during the read leaves the previous cache
        /// unchanged.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<DrareRel.Shift> xNew = new List<DrareRel.Shift>();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjShift", DBConn);
                Cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = Cmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        DrareRel.Shift p = new DrareRel.Shift();
                        p.xID =oReader["xID"].ToString().Trim();
                        p.xName = oReader["xName"].ToString().Trim();
                        p.xFromTime = oReader["xFromTime"].ToString().Trim();
                        p.xToTime = oReader["xToTime"].ToString().Trim();
                        p.xQty = oReader["xQty"].ToString().Trim();
                        p.xRemark = oReader["xRemark"].ToString().Trim();
                        xNew.Add(p);
                    }
                }
                mLst.Clear();
                mLst.AddRange(xNew);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Ids are compared as integers, so with 99, 101 and 102 the result is 103; an empty list
        /// gives 101, and any non-numeric id makes the conversion throw and gives an empty string.
        /// </summary>
        private static string xGetNewID()
        {
            try
            {
                if (mLst.Count == 0) return "101";
                return ((Convert.ToInt32(mLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList()[0].xID)) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Find yields null when no id matches; a new empty Shift is returned only if an exception
        /// is thrown.
        /// </summary>
        public static DrareRel.Shift xGetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return new DrareRel.Shift();
            }
        }
        public static List<DrareRel.Shift> xGetList()
        {
            try
            {
                return mLst.Select(p => p).ToList();
            }
            catch
            {
                return new List<DrareRel.Shift>();
            }
        }
        
        /// <summary>
        /// Returns -9999 when the list is empty or no name matches exactly; the comparison is
        /// case-sensitive.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            if (mLst.Count == 0) return "-9999";
            DrareRel.Shift Det = mLst.Find(p => p.xName == xName);
            if (Det == null) return "-9999";
            return Det.xID;
        }
        /// <summary>
        /// Returns -9999 when the list is empty or no entry has this id.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            if (mLst.Count == 0) return "-9999";
            DrareRel.Shift Det = mLst.Find(p => p.xID == xID);
            if (Det == null) return "-9999";
            return Det.xName;
        }        
        public static DrareRel.Shift xGetByName(string xName)
        {
            return mLst.Find(p => p.xName == xName);
        }
        /// <summary>
        /// With a null connection only the cache is replaced and the table is left as it is.
        /// </summary>
        public static void AddRange(SqlConnection DBConn,List<DrareRel.Shift> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoad(DBConn);
            }
            catch
            {
            }

        }
        /// <summary>
        /// An empty name returns silently. The duplicate check lowercases both sides, so "Night"
        /// and "night" count as the same name, even though the lookups by name compare exactly.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, string xName, string xFromTime, string xToTime, string xQty, string xRemark, TreeView TV)
        {
            try
            {
                if (xName == "") return;

                DrareRel.Shift Det = new DrareRel.Shift();
                if (mLst.Find(p=>p.xName.ToLower() == xName.ToLower()) != null)
                {
                    MessageBox.Show("Shift Name already exists", CQBClasses.GVar.PTM.Prj.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            
                string xID = xGetNewID();
                mLst.Add(new DrareRel.Shift(xID, xName, xFromTime, xToTime, xQty, xRemark));

                // The result of the single-row write is not checked; the new entry stays in the
                // list either way.
                UpLoadSingle(DBConn,xID);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            {
            }
        }
       /// <summary>
       /// The id comes from the selected node's Name, which xPopTV sets to xID. The list entry is
       /// removed only after the table delete reports success.
       /// </summary>
       public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) return;

                string xID = TV.SelectedNode.Name;
                
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjShift WHERE xID = '" + xEsc(xID) + "' ", false))return;
                
                mLst.RemoveAll(p => p.xID == xID);
                xPopTV(TV);
            }
            catch
            {
            }
        }
       /// <summary>
       /// The tree is rebuilt after the update, which drops the selection, so the node is selected
       /// again by its id.
       /// </summary>
       public static void xUpdateClick(SqlConnection DBConn, TreeView TV, string xName, string xFromTime, string xToTime, string xQty, string xRemark)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please select Shift Name", CQBClasses.GVar.PTM.Prj.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xID = TV.SelectedNode.Name;
                xUpdate(DBConn,xID, xName, xFromTime, xToTime, xQty, xRemark);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            {
            }
        }
       /// <summary>
       /// An unknown id leaves everything unchanged; otherwise the cached entry is changed in place
       /// and then its row is rewritten.
       /// </summary>
       private static void xUpdate(SqlConnection DBConn, string xID, string xName, string xFromTime, string xToTime, string xQty, string xRemark)
        {
            try
            {
                DrareRel.Shift Det = mLst.Find(p => p.xID == xID);
                if (Det == null)
                {
                    return;
                }
                Det.xName = xName;
                Det.xFromTime = xFromTime;
                Det.xToTime = xToTime;
                Det.xQty = xQty;
                Det.xRemark = xRemark;

                UpLoadSingle(DBConn,xID);
            }
            catch
            {
            }
        }

       /// <summary>
       /// Copies the fields of the shift whose id is the selected node's Name into the text boxes;
       /// does nothing with no selection or no match.
       /// </summary>
       public static void xPopInRev(TreeView TV, TextBox txtName,
           TextBox txtFromTime,  TextBox txtToTime, 
           TextBox txtQty, TextBox txtRemark)
       {
           try
           {
               
               if (TV.SelectedNode == null) return;
               
                DrareRel.Shift Det = xGetByID(TV.SelectedNode.Name);

                if (Det == null)
                {
                   return;
                }
                txtName.Text = Det.xName;
                txtFromTime.Text = Det.xFromTime;
                txtToTime.Text = Det.xToTime;
                txtQty.Text = Det.xQty;
                txtRemark.Text = Det.xRemark;

           }
           catch
           {
           }
       }
       /// <summary>
       /// Node text is the name followed by the from and to times in parentheses, e.g. "Day (
       /// 08:00,16:00 )".
       /// </summary>
       public static void xPopTV(TreeView TV)
        {

            try
            {
                TV.Nodes.Clear();
                
                for (int I = 0; I < mLst.Count; I++)
                {
                    TV.Nodes.Add(mLst[I].xID, mLst[I].xName + " ( " + mLst[I].xFromTime + "," + mLst[I].xToTime + " )");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists shift names in cache order.
        /// </summary>
        public static void xPopCmb(ComboBox Cmb)
        {
            try
            {
                Cmb.Items.Clear();
                for (int I = 0; I < mLst.Count; I++)
                {
                    Cmb.Items.Add(mLst[I].xName);
                }
            }
            catch
            {
            }
        }
        #endregion
        #region Member Data
        static private string mFileName = "Shift.cqd";
        /// <summary>
        /// Shared cache read and written by every method here.
        /// </summary>
        static private List<DrareRel.Shift> mLst = new List<DrareRel.Shift>();
        #endregion
    }
}
