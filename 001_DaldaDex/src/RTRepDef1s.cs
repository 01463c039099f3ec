/*
 * Keeps report definitions in one static in-memory list and mirrors that list to the
 * dbo.PTM_RTRepDef1 table, to CSV files and to WinForms tree views, combo boxes and labels.
 * DownLoad fills the list from the table. The add, delete and move handlers change the list and
 * then write either one row (UpLoadSingle) or the whole table (UpLoad, which deletes every row and
 * reinserts in batches of up to 100). Groups are the three-character IDs from the fixed list in
 * xGetList3. Definitions have six-character IDs whose first three characters name their group, and
 * the trees show groups as root nodes with definitions as children. Most methods catch every
 * exception and return false, an empty value or nothing, so callers see no error.
 */
namespace DaldaDex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Data.SqlClient;
    using System.Windows.Forms;
    using System.Text;
    using System.IO;
    using System.Diagnostics;
    using System.Data;
    using CQBClasses;

    /// <summary>
    /// Every member is static, so the whole process shares one set of definitions through mLst.
    /// </summary>
    public class RTRepDef1s
    {
        /// <summary>
        /// The cached definitions. DownLoad replaces the list object itself, while AddRange, xAdd,
        /// xDelete and xReadFile change its contents in place.
        /// </summary>
        private static List<RTRepDef1> mLst = new List<RTRepDef1>();

        /// <summary>
        /// Runs one parameterized command on the caller's open connection. It returns true when
        /// ExecuteNonQuery does not throw; any exception, including a SQL error, becomes false.
        /// Each caller builds new SqlParameter objects, because a parameter can belong to only one
        /// command.
        /// </summary>
        private static Boolean ExeNonQueryPrms(SqlConnection DBConn, String xQry, List<SqlParameter> xPrms)
        {
            try
            {
                using (var xCmd = new SqlCommand(xQry, DBConn))
                {
                    xCmd.Parameters.AddRange(xPrms.ToArray());
                    xCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the rows in multi-row INSERT statements of up to 100 rows each. Parameter names
        /// use the row's position inside its batch (0 to 99), so names repeat across batches but
        /// never within one command. With 7 parameters per row, a batch uses at most 700
        /// parameters, below SQL Server's limit of 2100 per request. Its 100 rows are also below
        /// the 1000-row limit for a VALUES list.
        /// </summary>
        public static Boolean ActualDBUpLoad(SqlConnection DBConn, List<RTRepDef1> xLst)
        {
            try
            {

                int xIdx = 0;
                int k = 0;
                bool xOk = true;
                String xNow = DateTime.Now.ToString("yyyyMMddHHmmss");

                // k counts batches. With 250 rows, pass 0 covers indexes 0 to 99, pass 1 covers
                // 100 to 199 and pass 2 covers 200 to 249. Pass 2 ends with xIdx at 299, which is
                // not below 250, so the loop stops. An empty list makes one pass that sends
                // nothing and returns true.
                do
                {
                    bool xExist = false;
                    StringBuilder sbVal = new StringBuilder();
                    var xPrms = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        // xIdx is left at the last index tried, not the last row used; the while
                        // test depends on that.
                        xIdx = (k * 100) + i;
                        if (xIdx < xLst.Count)
                        {
                            // Each row tuple begins with a comma, and the leading one is dropped
                            // by Substring(1) when the query is built. The tuple order must match
                            // the column list in the INSERT.
                            sbVal.Append(",(@xID" + i
                                              + ",@xName" + i
                                           + ",@xProcSS" + i
                                           + ",@xRes1SS" + i
                                           + ",@xRes2SS" + i
                                           + ",@xItemSS" + i
                                           
                                    + ",@xSeqNo" + i + ")");
                            // Null text fields are stored as empty strings; xSeqNo is an int and
                            // is passed as it is.
                            xPrms.Add(new SqlParameter("@xID" + i, xLst[xIdx].xID ?? ""));
                            xPrms.Add(new SqlParameter("@xName" + i, xLst[xIdx].xName ?? ""));
                            xPrms.Add(new SqlParameter("@xProcSS" + i, xLst[xIdx].xProcSS ?? ""));
                            xPrms.Add(new SqlParameter("@xRes1SS" + i, xLst[xIdx].xRes1SS ?? ""));
                            xPrms.Add(new SqlParameter("@xRes2SS" + i, xLst[xIdx].xRes2SS ?? ""));
                            xPrms.Add(new SqlParameter("@xItemSS" + i, xLst[xIdx].xItemSS ?? ""));
                            xPrms.Add(new SqlParameter("@xSeqNo" + i, xLst[xIdx].xSeqNo));
                            xExist = true;
                        }
                    }
                    k++;

                    // A pass that found no rows sends no statement.
                    if (xExist)
                    {
                        string qry = "INSERT INTO dbo.PTM_RTRepDef1" + 
                                    " (xID,xName,xProcSS,xRes1SS,xRes2SS,xItemSS,xSeqNo) VALUES" 
                                  + sbVal.ToString().Substring(1);
                        // Every batch is sent; a failed one makes the method return false.
                        if (!ExeNonQueryPrms(DBConn, qry, xPrms))
                        {
                            xOk = false;
                        }
                    }

                } while (xIdx < xLst.Count);

                return xOk;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with mLst: delete everything first, then insert. If an insert
        /// fails after the delete, its rows are missing from the table. The result of
        /// ActualDBUpLoad is returned, so this returns false when an insert fails.
        /// </summary>
        public static Boolean UpLoad(SqlConnection DBConn)
        {
            try
            {
                String xDelQry = "DELETE FROM dbo.PTM_RTRepDef1";
                // When the delete reports failure, no insert is tried and the table keeps its old
                // rows.
                if (!CQSQL.ExeNonQuery(DBConn, xDelQry, false))
                {
                    return false;
                }

                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Replaces one row. The insert runs whether or not the delete succeeded, and the method's
        /// result comes from the insert alone. mLst is not touched here; xAdd adds the record to it
        /// before calling.
        /// </summary>
        public static Boolean UpLoadSingle(SqlConnection DBConn, RTRepDef1 xNew)
        {
            try
            {
                String xDelQry = "DELETE FROM dbo.PTM_RTRepDef1 WHERE xID = @xID";
                ExeNonQueryPrms(DBConn, xDelQry, new List<SqlParameter> { new SqlParameter("@xID", xNew.xID ?? "") });
                var xLst = new List<RTRepDef1> { xNew };
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Reads every remaining row from the reader and trims the text columns. A DBNull text
        /// column becomes an empty string, but a DBNull xSeqNo makes Convert.ToInt32 throw. Any
        /// exception returns an empty list, so one bad row drops every row.
        /// </summary>
        public static List<RTRepDef1> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                var xLst = new List<RTRepDef1>();
                while (oReader.Read())
                {
                    var xNew = new RTRepDef1();

                    xNew.xID = oReader["xID"].ToString().Trim();
                    xNew.xName = oReader["xName"].ToString().Trim();
                    xNew.xProcSS = oReader["xProcSS"].ToString().Trim();
                    xNew.xRes1SS = oReader["xRes1SS"].ToString().Trim();
                    xNew.xRes2SS = oReader["xRes2SS"].ToString().Trim();
                    xNew.xItemSS = oReader["xItemSS"].ToString().Trim();

                    xNew.xSeqNo = Convert.ToInt32(oReader["xSeqNo"]);
                    
                    xLst.Add(xNew);
                }

                return xLst;
            }
            catch
            {
                return new List<RTRepDef1>();
            }
        }

        /// <summary>
        /// mLst is cleared before the query runs, so a failed query leaves it empty, and so does a
        /// failed read, because ActualDBDownLoad then returns an empty list. On success mLst
        /// becomes a new list object.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                
                mLst.Clear();
                var xCmd = new SqlCommand("SELECT * FROM dbo.PTM_RTRepDef1", DBConn);
                xCmd.CommandType = CommandType.Text;
                using (var oReader = xCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
                
            }
            catch
            {
                
            }
        }


        /// <summary>
        /// Copies the rows saved under one DelTimeStamp from dbo.xDel_PTM_RTRepDef1 back into the
        /// table. Only the table changes, so DownLoad must run before the rows appear in mLst or
        /// the controls. A null timestamp is sent as an empty string.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string qry = "INSERT INTO dbo.PTM_RTRepDef1 " +
                                "(xID,xName,xProc,xRes1,xRes2,xItem,xProcSS,xRes1SS,xRes2SS,xItemSS,xSeqNo)" +
                                "SELECT xID,xName,xProc,xRes1,xRes2,xItem,xProcSS,xRes1SS,xRes2SS,xItemSS,xSeqNo " +
                                "FROM dbo.xDel_PTM_RTRepDef1 " +
                                "WHERE DelTimeStamp = @DelTimeStamp";

                return ExeNonQueryPrms(DBConn, qry, new List<SqlParameter> { new SqlParameter("@DelTimeStamp", xDelTimeStamp ?? "") });
            }
            catch
            {
                return false;
            }

        }
        
        /// <summary>
        /// Makes the next six-character ID for a group. It takes the six-character IDs that start
        /// with the group ID, sorts them as strings and adds 1 to the last. For example, 201101 and
        /// 201102 in group 201 give 201103, and a group with none gives 201101. If the last ID is
        /// not numeric, Convert.ToInt32 throws and the result is an empty string.
        /// </summary>
        private static string xGetNewID6(String xID)
        {
            try
            {
                var xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID).OrderBy(p => p.xID).ToList();

                if (xLst.Count == 0)
                {
                    return xID + "101";
                }

                return Convert.ToString(Convert.ToInt32(xLst[xLst.Count - 1].xID) + 1);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns one more than the highest xSeqNo across all definitions in mLst, in every group
        /// and not only the group being added to. For example, sequence numbers 3, 7 and 5 give 8,
        /// and an empty list gives 1. It returns 0 if an exception occurs.
        /// </summary>
        private static Int32 xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }

                var xLst = mLst.OrderBy(p => p.xSeqNo).ToList();

                if (xLst.Count == 0)
                {
                    return 1;
                }

                return xLst[xLst.Count - 1].xSeqNo + 1;

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the first definition whose ID matches exactly, or null when the list is empty or
        /// nothing matches.
        /// </summary>
        public static RTRepDef1? xGetByID(String xID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return null;
                }

                var xItem = mLst.Find(p => p.xID == xID);
                if (xItem == null)
                {
                    return null;
                }

                return xItem;

            }
            catch
            {
                return new RTRepDef1();
            }
        }

        /// <summary>
        /// Looks up a group by its exact display name in the fixed list from xGetList3, not in
        /// mLst. For example, "Processor Audit" gives "302". xID3 stays "000" when there is no
        /// match.
        /// </summary>
        public static bool xGetID3ByName(String xName, out String xID3)
        {
            xID3 = "000";
            try
            {
                var xItem = xGetList3().Find(p => p.xName == xName);
                if (xItem == null)
                {
                    return false;
                }

                xID3 = xItem.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the one-argument overload, xRec ends as null when nothing matches, because Find
        /// returns the default value, and the method returns false.
        /// </summary>
        public static bool xGetByID(String xID, out RTRepDef1? xRec)
        {
            xRec = new RTRepDef1();
            try
            {
                xRec = mLst.Find(p => p.xID == xID);
                if (xRec == null)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a new list holding the same objects, so changes to its items still reach mLst,
        /// but adding or removing items does not.
        /// </summary>
        public static List<RTRepDef1> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<RTRepDef1>();
            }
        }

        /// <summary>
        /// Builds the 18 fixed groups on each call. xIdx numbers them 1 to 18 in the order written,
        /// so the sort keeps that order (301, 302, 201, 202 …) rather than ID order. These group
        /// records are never added to mLst.
        /// </summary>
        public static List<RTRepDef1> xGetList3()
        {
            try
            {
                int xIdx = 1;
                return new List<RTRepDef1>{
                    new RTRepDef1("301","Consumption vs Production"             , xIdx++),
                    new RTRepDef1("302","Processor Audit"                       , xIdx++),

                    new RTRepDef1("201","Supply (SS : Vendor)"                  , xIdx++),
                    new RTRepDef1("202","Supply (SS : Resource)"                , xIdx++),
                    new RTRepDef1("203","Supply (SS : Store)"                   , xIdx++),

                    new RTRepDef1("501","Production (SS : Plant/MC)"            , xIdx++),
                    new RTRepDef1("502","Production (SS : Resource)"            , xIdx++),                

                    new RTRepDef1("601","Consumption (SS : Plant/MC)"           , xIdx++),
                    new RTRepDef1("602","Consumption (SS : Resource)"           , xIdx++),

                    new RTRepDef1("701","Site Issue (SS : Item)"                , xIdx++),
                    new RTRepDef1("702","Site Issue (SS : Resource)"            , xIdx++),


                    new RTRepDef1("801","Transfer-In (SS : Store)"        , xIdx++),
                    new RTRepDef1("802","Transfer (SS : Resource)"        , xIdx++),
                    new RTRepDef1("803","Transfer-Out (SS : Store)"       , xIdx++),

                    new RTRepDef1("101","Transportation (SS : Vehicle)"         , xIdx++),
                    new RTRepDef1("102","Transportation (SS : Resource)"        , xIdx++),
                    
                    new RTRepDef1("401","Stock (SS : Store)"                    , xIdx++),
                    new RTRepDef1("402","Stock (SS : Resource)"                 , xIdx++),

                }.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<RTRepDef1>();
            }
        }


        /// <summary>
        /// Each root node's key is the group ID and its text is the group name. xPopRTRep reads
        /// that key through Node.Name, and xDelete finds a root by it through TV.Nodes[key].
        /// </summary>
        public static void xPopTVGrp(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                var xLst = xGetList3();
                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the whole tree. Each definition goes under the root whose key equals its first
        /// three characters, ordered by xSeqNo, so definitions whose prefix matches no group are
        /// not shown. An ID shorter than three characters makes Substring throw, which stops
        /// filling at that point.
        /// </summary>
        public static void xPopRTRep(TreeView TV)
        {
            try
            {
                xPopTVGrp(TV);                
                foreach (TreeNode xNode in TV.Nodes)
                {
                    var xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == xNode.Name).OrderBy(p => p.xSeqNo).ToList();
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xNode.Nodes.Add(xLst[i].xID, xLst[i].xName);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the combo with the definitions of one group in xSeqNo order. Each item is a
        /// KeyValuePair whose Value, the name, is displayed and whose Key is the six-character ID.
        /// </summary>
        public static void xPopRTRep6(ComboBox Cmb, String xID3)
        {
            try
            {

                Cmb.DisplayMember = "Value";
                Cmb.ValueMember = "Key";
                
                Cmb.Items.Clear();
                var xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                    Cmb.Items.Add(new KeyValuePair<string, string>(xLst[i].xID, xLst[i].xName));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the selected definition's name and its processor label. Root nodes are skipped
        /// because their names have three characters. The label format, "SSofSS:" plus a name or
        /// "SS:" plus a name, is the one the add handlers parse back into an ID.
        /// </summary>
        public static void xPopInRev_Proc(TreeView TV, TextBox txtName, Label lblProc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (TV.SelectedNode.Name.Length == 3)
                {
                    return;
                }

                var xRec = xGetByID(TV.SelectedNode.Name);

                if (xRec == null)
                {
                    return;
                }

                txtName.Text = xRec.xName;

                // Stored IDs starting with "121" are shown with the "SSofSS:" prefix; all others
                // get "SS:". A stored "-" is shorter than three characters, so Substring throws
                // after txtName is set and the label keeps its old text.
                lblProc.Text = xRec.xProcSS.Substring(0, 3) == "121" ? "SSofSS:" + SSs.GetNameFromID(xRec.xProcSS) : "SS:" + SSs.GetNameFromID(xRec.xProcSS);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same as the processor variant, but reads xRes1SS.
        /// </summary>
        public static void xPopInRev_Res(TreeView TV, TextBox txtName, Label lblRes)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (TV.SelectedNode.Name.Length == 3)
                {
                    return;
                }

                var xRec = xGetByID(TV.SelectedNode.Name);

                if (xRec == null)
                {
                    return;
                }

                txtName.Text = xRec.xName;
                lblRes.Text = xRec.xRes1SS.Substring(0, 3) == "121" ? "SSofSS:" + SSs.GetNameFromID(xRec.xRes1SS) : "SS:" + SSs.GetNameFromID(xRec.xRes1SS);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Same as the processor variant, but reads xItemSS. The label's final text comes from the
        /// second assignment.
        /// </summary>
        public static void xPopInRev_Item(TreeView TV, TextBox txtName, Label lblItem)
        {
            try
            {

                if (TV.SelectedNode == null)
                {
                    return;
                }
                if (TV.SelectedNode.Name.Length == 3)
                {
                    return;
                }

                var xRec = xGetByID(TV.SelectedNode.Name);

                if (xRec == null)
                {
                    return;
                }
                txtName.Text = xRec.xName;
                lblItem.Text = SSs.GetNameFromID(xRec.xItemSS);
                lblItem.Text = xRec.xItemSS.Substring(0, 3) == "121" ? "SSofSS:" + SSs.GetNameFromID(xRec.xItemSS) : "SS:" + SSs.GetNameFromID(xRec.xItemSS);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Fills all three labels in order. A record saved by a single-field add holds "-" in its
        /// other fields, so the first such field throws and leaves that label and the later ones
        /// unchanged.
        /// </summary>
        public static void xPopInRev_Proc(TreeView TV, TextBox txtName, Label lblProc, Label lblRes1, Label lblRes2)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (TV.SelectedNode.Name.Length == 3)
                {
                    return;
                }

                var xRec = xGetByID(TV.SelectedNode.Name);

                if (xRec == null)
                {
                    return;
                }

                txtName.Text = xRec.xName;
                lblProc.Text = xRec.xProcSS.Substring(0, 3) == "121" ? "SSofSS:" + SSs.GetNameFromID(xRec.xProcSS) : "SS:" + SSs.GetNameFromID(xRec.xProcSS);
                lblRes1.Text = xRec.xRes1SS.Substring(0, 3) == "121" ? "SSofSS:" + SSs.GetNameFromID(xRec.xRes1SS) : "SS:" + SSs.GetNameFromID(xRec.xRes1SS);
                lblRes2.Text = xRec.xRes2SS.Substring(0, 3) == "121" ? "SSofSS:" + SSs.GetNameFromID(xRec.xRes2SS) : "SS:" + SSs.GetNameFromID(xRec.xRes2SS);
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces the contents of mLst, keeping the same list object. When a connection is given,
        /// it then rewrites the whole table, and UpLoad's result is ignored. With a null connection
        /// only memory changes.
        /// </summary>
        public static void AddRange(SqlConnection? DBConn, List<RTRepDef1> xLst)
        {
            try
            {

                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                {
                    return;
                }

                UpLoad(DBConn);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds a record with a new ID and the next sequence number and appends it to mLst before
        /// writing it. The in-memory record stays even if the database write fails. Note the
        /// parameter order: the item ID comes fourth, before xRes1SS and xRes2SS. Returns the new
        /// ID, or null if an exception occurs.
        /// </summary>
        private static String xAdd(SqlConnection DBConn, String xTypeID
                                                       , String xName
                                                       , String xProc
                                                       , String xItem
                                                       , String xRes1SS
                                                       , String xRes2SS
            )
        {
            try
            {
                String xID = "000";

                var xNew = new RTRepDef1();

                xID = xGetNewID6(xTypeID);

                xNew.xID = xID;
                xNew.xName = xName;
                xNew.xProcSS = xProc;
                xNew.xRes1SS = xRes1SS;
                xNew.xRes2SS = xRes2SS;
                xNew.xItemSS = xItem;
                xNew.xSeqNo = xGetNewSeqNo();

                mLst.Add(xNew);

                UpLoadSingle(DBConn, xNew);

                return xID;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks in order that a node is selected, that the trimmed name is not empty, that no
        /// definition in any group already has the name ignoring case (so "Stock A" clashes with
        /// "stock a"), and that the label is not empty. The first failed check shows its message
        /// and returns false.
        /// </summary>
        private static Boolean xValidation(TreeView TV, TextBox txtName, Label lbl, String xFlag)
        {
            try
            {
                var xName = txtName.Text.Trim();

                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please selete the report type.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (String.IsNullOrEmpty(xName))
                {
                    MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (mLst.FindAll(p => p.xName.ToLower() == xName.ToLower()).OrderBy(p => p.xSeqNo).ToList().Count > 0)
                {
                    MessageBox.Show("Report Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (lbl.Text == "")
                {
                    MessageBox.Show("Please Select  : " + xFlag, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Turns the resource label back into an ID, adds a definition under the selected node's
        /// group, rebuilds the tree and reselects the new node. A child node also gives its group,
        /// because its first three characters are the group ID.
        /// </summary>
        public static void xAddClick_Res(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblRes)
        {

            try
            {

                if (!xValidation(TV, txtName, lblRes, "Resource"))
                {
                    return;
                }

                var xName = txtName.Text.Trim();
                var xNameTyp = TV.SelectedNode.Name.Substring(0, 3);

                String? xID = "";

                // "SSofSS:" does not start with "SS:" because its third character is 'o', so the
                // two branches cannot overlap. Substring(3) and Substring(7) strip exactly those
                // prefixes.
                if (lblRes.Text.StartsWith("SS:"))
                {
                    // A failed lookup, an ID ending in "000", or a label with neither prefix ends
                    // the method with no message.
                    if (!SSs.GetIDFromName("Resource", lblRes.Text.Substring(3), out xID))
                    {
                        return;
                    }

                    if (xID.EndsWith("000"))
                    {
                        return;
                    }

                }
                else if (lblRes.Text.StartsWith("SSofSS:"))
                {
                    if (!SSs.GetIDFromName("SubSet", lblRes.Text.Substring(7), out xID))
                    {
                        return;
                    }

                    if (xID.EndsWith("000"))
                    {
                        return;
                    }
                    
                }
                else
                {
                    return;
                }

                var xTypeID = TV.SelectedNode.Name.Substring(0, 3);

                // The resource ID goes into xRes1SS; the processor, item and second resource
                // fields are stored as "-".
                var xID6 = xAdd(DBConn, xTypeID, xName, "-", "-", xID, "-");

                var xTop3 = xID6.Substring(0, 1);

                xPopRTRep(TV);

                PTMFunctions.SelectNode(TV, xID6, true);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Same flow as xAddClick_Res, but the label is looked up under "Processor" or "SubSet".
        /// </summary>
        public static void xAddClick_Proc(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblProc)
        {

            try
            {

                if (!xValidation(TV, txtName, lblProc, "Processor"))
                {
                    return;
                }

                var xName = txtName.Text.Trim();
                var xNameTyp = TV.SelectedNode.Name.Substring(0, 3);
                String? xID = "";

                if (lblProc.Text.StartsWith("SS:"))
                {
                    if (!SSs.GetIDFromName("Processor", lblProc.Text.Substring(3), out xID))
                    {
                        return;
                    }

                    if (xID.EndsWith("000"))
                    {
                        return;
                    }

                }
                else if (lblProc.Text.StartsWith("SSofSS:"))
                {
                    if (!SSs.GetIDFromName("SubSet", lblProc.Text.Substring(7), out xID))
                    {
                        return;
                    }

                    if (xID.EndsWith("000"))
                    {
                        return;
                    }


                }
                else
                {
                    return;
                }

                var xTypeID = TV.SelectedNode.Name.Substring(0, 3);

                // The processor ID goes into xProcSS; every other field is "-".
                var xID6 = xAdd(DBConn, xTypeID, xName, xID, "-", "-", "-");

                var xTop3 = xID6.Substring(0, 1);
                xPopRTRep(TV);

                PTMFunctions.SelectNode(TV, xID6, true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same flow as xAddClick_Res, but the label is looked up under "Item" or "SubSet".
        /// </summary>
        public static void xAddClick_Item(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblItem)
        {
            try
            {

                if (!xValidation(TV, txtName, lblItem, "Item"))
                {
                    return;
                }

                var xName = txtName.Text.Trim();
                var xNameTyp = TV.SelectedNode.Name.Substring(0, 3);

                String? xID = "";

                if (lblItem.Text.StartsWith("SS:"))
                {
                    if (!SSs.GetIDFromName("Item", lblItem.Text.Substring(3), out xID))
                    {
                        return;
                    }

                    if (xID.EndsWith("000"))
                    {
                        return;
                    }

                }
                else if (lblItem.Text.StartsWith("SSofSS:"))
                {
                    if (!SSs.GetIDFromName("SubSet", lblItem.Text.Substring(7), out xID))
                    {
                        return;
                    }

                    if (xID.EndsWith("000"))
                    {
                        return;
                    }

                    
                }
                else
                {
                    return;
                }

                var xTypeID = TV.SelectedNode.Name.Substring(0, 3);

                // The fourth argument of xAdd is the item, so the ID ends up in xItemSS.
                var xID6 = xAdd(DBConn, xTypeID, xName, "-", xID, "-", "-");
                var xTop3 = xID6.Substring(0, 1);
                xPopRTRep(TV);

                PTMFunctions.SelectNode(TV, xID6, true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// All three labels must pass validation and resolve to IDs that do not end in "000". Any
        /// failure returns before anything is added. The name checks in xValidation run once for
        /// each label.
        /// </summary>
        public static void xAddClick_Proc_Res1_Res2(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblProc, Label lblRes1, Label lblRes2)
        {
            try
            {

                var xName = txtName.Text.Trim();
                var xNameTyp = TV.SelectedNode.Name.Substring(0, 3);

                if (!xValidation(TV, txtName, lblProc, "Processor"))
                {
                    return;
                }
                if (!xValidation(TV, txtName, lblRes1, "Resource"))
                {
                    return;
                }
                if (!xValidation(TV, txtName, lblRes2, "Resource"))
                {
                    return;
                }

                String? xProcSS = "";

                if (lblProc.Text.StartsWith("SS:"))
                {
                    if (!SSs.GetIDFromName("Processor", lblProc.Text.Substring(3), out xProcSS))
                    {
                        return;
                    }

                    if (xProcSS.EndsWith("000"))
                    {
                        return;
                    }

                }
                else if (lblProc.Text.StartsWith("SSofSS:"))
                {
                    if (!SSs.GetIDFromName("SubSet", lblProc.Text.Substring(7), out xProcSS))
                    {
                        return;
                    }

                    if (xProcSS.EndsWith("000"))
                    {
                        return;
                    }


                }
                else
                {
                    return;
                }

                String? xRes1SS = "";

                if (lblRes1.Text.StartsWith("SS:"))
                {
                    if (!SSs.GetIDFromName("Resource", lblRes1.Text.Substring(3), out xRes1SS))
                    {
                        return;
                    }

                    if (xRes1SS.EndsWith("000"))
                    {
                        return;
                    }

                }
                else if (lblRes1.Text.StartsWith("SSofSS:"))
                {
                    if (!SSs.GetIDFromName("SubSet", lblRes1.Text.Substring(7), out xRes1SS))
                    {
                        return;
                    }

                    if (xRes1SS.EndsWith("000"))
                    {
                        return;
                    }
                    
                }
                else
                {
                    return;
                }

                String? xRes2SS = "";

                if (lblRes2.Text.StartsWith("SS:"))
                {
                    if (!SSs.GetIDFromName("Resource", lblRes2.Text.Substring(3), out xRes2SS))
                    {
                        return;
                    }

                    if (xRes2SS.EndsWith("000"))
                    {
                        return;
                    }

                }
                else if (lblRes2.Text.StartsWith("SSofSS:"))
                {
                    if (!SSs.GetIDFromName("SubSet", lblRes2.Text.Substring(7), out xRes2SS))
                    {
                        return;
                    }

                    if (xRes2SS.EndsWith("000"))
                    {
                        return;
                    }

                    
                }
                else
                {
                    return;
                }

                // The item field is stored as "-"; the processor and both resource IDs fill the
                // other slots.
                var xID6 = xAdd(DBConn, xNameTyp, xName, xProcSS, "-", xRes1SS, xRes2SS);

                var xTop3 = xID6.Substring(0, 1);

                xPopRTRep(TV);

                PTMFunctions.SelectNode(TV, xID6, true);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes only child nodes, and only after a Yes answer. The row is removed from the table
        /// first, and from mLst only if that succeeds, so a failed delete leaves both unchanged.
        /// Other definitions keep their sequence numbers, so gaps remain.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {

                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    return;
                }


                if (MessageBox.Show("Report Definition will be deleted, Are you sure ?"
                    , "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    var xID6 = TV.SelectedNode.Name;

                    var xQry = "DELETE FROM dbo.PTM_RTRepDef1 WHERE xID = @xID ";

                    if (!ExeNonQueryPrms(DBConn, xQry, new List<SqlParameter> { new SqlParameter("@xID", xID6 ?? "") }))
                    {
                        return;
                    }

                    mLst.RemoveAll(p => p.xID == xID6);

                    xPopRTRep(TV);

                    // The tree was rebuilt collapsed, so the parent group is found by its
                    // three-character key and expanded again.
                    TV.Nodes[xID6.Substring(0, 3)].Expand();

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves a definition one place up or down within its group by swapping xSeqNo with its
        /// neighbour. The list items are the objects in mLst, so the swap changes mLst directly
        /// before the whole table is rewritten.
        /// </summary>
        public static void xMoveUpOrDown6(SqlConnection DBConn, TreeView TV, Boolean MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    return;
                }

                var xID6 = TV.SelectedNode.Name;
                var xLst = new List<RTRepDef1>();

                if (xID6.Length != 6)
                {
                    return;
                }

                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3));
                if (xLst.Count < 2)
                {
                    return;
                }

                // If two definitions share a sequence number, swapping would change nothing. They
                // are therefore renumbered 0 to n-1 in their current sorted order.
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }

                // Reversing the list for a move down lets the same step below swap with the next
                // higher number. For example, with A=4, B=9 and C=12, moving B down gives the list
                // C, B, A, so B takes 12 and C takes 9.
                if (!MoveUp)
                {
                    xLst.Reverse();
                }

                // The first entry in the direction of the move cannot move further, so nothing
                // changes.
                if (xLst[0].xID == xID6)
                {
                    return;
                }
                

                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID6)
                    {
                        var xTemp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xTemp;
                    }
                }

                // With a null connection only memory and the tree change.
                if (DBConn != null)
                {
                    UpLoad(DBConn);
                }
                xPopRTRep(TV);

                PTMFunctions.SelectNode(TV, xID6, true);

            }
            catch
            {

            }

        }
        
        /// <summary>
        /// Writes every 6-character definition to a CSV file with a timestamp in its name, sorted
        /// by SeqNo. Fields are not quoted; xReadFile takes the name as everything between the ID
        /// and the last five fields.
        /// </summary>
        public static Boolean WritetoFile(Boolean xOpen)
        {
            try
            {
                // The timestamp in the file name makes each export a new file instead of
                // overwriting an earlier one.
                var xFile = GVar.Path.DataFile + "403_ReportDefs-RT" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                var sb = new StringBuilder();


                sb.AppendLine("xID,xName,xProcSS,xRes1SS,xRes2SS,xItemSS,xSeqNo");

                var xLst = mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    var xNew = xLst[i].xID + "," +
                        xLst[i].xName + "," +
                        xLst[i].xProcSS + "," +
                        xLst[i].xRes1SS + "," +
                        xLst[i].xRes2SS + "," +
                        xLst[i].xItemSS + "," +
                        xLst[i].xSeqNo.ToString();

                    sb.AppendLine(xNew);
                }

                // StreamWriter with only a path writes UTF-8 without a byte order mark.
                var sw = new StreamWriter(xFile);
                sw.Write(sb);
                sw.Close();

                if (xOpen)
                {
                    // UseShellExecute lets the system open the CSV with its associated program.
                    Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
                }

                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one shows the exception's message before
                // returning false.
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Loads definitions from a CSV laid out as WritetoFile writes it. The first line is read
        /// and discarded as the header. After that, mLst holds the kept short-ID entries plus the
        /// file's rows, and the whole table is rewritten from it.
        /// </summary>
        public static Boolean xReadFile(SqlConnection DBConn, String xFileName)
        {
            try
            {

                using var sr = new StreamReader(xFileName);
                string? xLine = "";
                string[] xRecord;

                string xID = "";
                string xName = "";
                string xProcSS = "";
                string xRes1SS = "";
                string xRes2SS = "";
                string xItemSS = "";

                int xSeqNo;

                var xLst = new List<RTRepDef1>();

                xLine = sr.ReadLine();

                // Every definition with an ID longer than three characters is removed before any
                // row is read. If a row then throws, for example on a non-numeric sequence number,
                // the method returns false with mLst already emptied of those definitions, while
                // the table is unchanged because UpLoad never ran.
                mLst.RemoveAll(p => p.xID.Length > 3);

                do
                {
                    xLine = sr.ReadLine();
                    if (xLine == null) break;

                    xRecord = xLine.Split(',');

                    // The line must have at least 7 fields. Shorter lines are skipped.
                    if (xRecord.Count() > 6)
                    {
                        xID = xRecord[0];

                        // Rows whose ID is not six characters long are ignored.
                        if (xID.Length == 6)
                        {

                            // Commas inside a name split it into extra fields, so the name is
                            // rebuilt from everything between the ID and the last five fields. For
                            // example, "201101,Supply, North,201001,-,-,-,4" splits into 8 fields,
                            // and fields 1 to 2 joined give "Supply, North".
                            xName = String.Join(",", xRecord, 1, xRecord.Length - 6);
                            xProcSS = xRecord[xRecord.Length - 5];
                            xRes1SS = xRecord[xRecord.Length - 4];
                            xRes2SS = xRecord[xRecord.Length - 3];
                            xItemSS = xRecord[xRecord.Length - 2];

                            xSeqNo = Convert.ToInt32(xRecord[xRecord.Length - 1]);

                            var xnew = new RTRepDef1();
                            xnew.xID = xID;
                            xnew.xName = xName;
                            xnew.xProcSS = xProcSS;
                            xnew.xRes1SS = xRes1SS;
                            xnew.xRes2SS = xRes2SS;
                            xnew.xItemSS = xItemSS;
                            xnew.xSeqNo = Convert.ToInt32(xSeqNo);

                            xLst.Add(xnew);
                        }
                    }


                } while (xLine != null);

                mLst.AddRange(xLst);

                // UpLoad's result is ignored, so true means the file was read, not that the table
                // was written.
                UpLoad(DBConn);

                return true;
            }
            catch
            {
                return false;
            }

        }

    }
}
