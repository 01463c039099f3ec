/*
 * Keeps an in-memory list of data entry form definitions and mirrors it to the
 * dbo.PTM_PrjPhDEFormDef table, with WinForms helpers for adding, editing, deleting and reordering
 * the definitions. DownLoad fills the shared static list from the table. Edits change the list
 * first and then push it back: either the whole table is rewritten through UpLoad and
 * ActualDBUpLoad, or one row is rewritten through UpLoadSingle. The static transaction and the two
 * status flags are shared by these methods, so an UpLoad run must finish before another database
 * write starts. The same list also feeds the tree views, the combo box and the CSV export and
 * import.
 */
using CQBClasses;
using DevExpress.Utils.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class PhDEFormDefs
    {
        /// <summary>
        /// Shared in-memory copy of every form definition, and the only source the lookup and
        /// tree-filling methods read; xWriteToFile replaces it with a copy sorted by ID.
        /// </summary>
        private static List<PhDEFormDef> mLst = new List<PhDEFormDef>();
        /// <summary>
        /// Set only while UpLoad runs, so every command from ExeParamNonQuery joins that
        /// transaction; while it is null, commands run without one.
        /// </summary>
        private static SqlTransaction mTrans = null;
        /// <summary>
        /// Result of the current UpLoad: UpLoad sets it from the table delete and ActualDBUpLoad
        /// can only set it to false, so any failed batch triggers a rollback.
        /// </summary>
        private static bool mUpLoadOk = true;
        /// <summary>
        /// Set when reading rows fails so that UpLoad refuses to replace the table with the empty
        /// or partial list that results; DownLoad, AddRange and xReadFile reset it.
        /// </summary>
        private static bool mLoadFailed = false;
        /// <summary>
        /// Runs one parameterised statement on the connection, inside mTrans when an UpLoad is in
        /// progress, and turns any exception into a false result.
        /// </summary>
        private static bool ExeParamNonQuery(SqlConnection DBConn, string qry, List<SqlParameter> prms)
        {
            try
            {
                using (var DBCmd = new SqlCommand(qry, DBConn, mTrans) { CommandType = CommandType.Text })
                {
                    DBCmd.Parameters.AddRange(prms.ToArray());
                    _ = DBCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the definition from memory first and then from the table; the memory removal
        /// stands even when the delete fails, and the return value reports only the database
        /// result.
        /// </summary>
        public static bool DeleteSingle(SqlConnection DBConn, string xID9)
        {
            try
            {
                ListExtensions.Remove(mLst, p => p.xID9 == xID9);
                return ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef WHERE xID9 = @xID9 ", new List<SqlParameter>() { new SqlParameter("@xID9", xID9 ?? "") });
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the table without touching the in-memory list; xClearList relies on the returned
        /// success before clearing memory.
        /// </summary>
        public static bool DeleteAll(SqlConnection DBConn)
        {
            try
            {
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef ", false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The load-failure guard keeps a failed or partial DownLoad from wiping the stored rows;
        /// all exceptions are swallowed, and disposing an uncommitted transaction rolls it back.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            if (mLoadFailed)
            {
                return;
            }
            try
            {
                // The whole table is cleared and rewritten from mLst in one transaction, so the
                // database ends up holding exactly what is in memory or is left as it was.
                mTrans = DBConn.BeginTransaction();
                // The delete result seeds mUpLoadOk, and ActualDBUpLoad can only lower it, so a
                // failed delete also forces a rollback.
                mUpLoadOk = ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef", new List<SqlParameter>());
                ActualDBUpLoad(DBConn, mLst);
                if (mUpLoadOk)
                {
                    mTrans.Commit();
                }
                else
                {
                    _ = MessageBox.Show("Unable to save DPR Data Entry Form definitions", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mTrans.Rollback();
                }
            }
            catch
            {
            }
            finally
            {
                // Clearing the field afterwards makes later single-row writes run outside any
                // transaction.
                mTrans?.Dispose();
                mTrans = null;
            }
        }
        /// <summary>
        /// Replaces one row by deleting its ID and inserting it again; this runs outside UpLoad, so
        /// the two statements are not in a transaction and a failed insert leaves the row deleted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, PhDEFormDef T)
        {
            try
            {
                _ = ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhDEFormDef WHERE xID9 = @xID9", new List<SqlParameter>() { new SqlParameter("@xID9", T.xID9 ?? "") });
                ActualDBUpLoad(DBConn, new List<PhDEFormDef>() { T });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Inserts the given definitions in batches of up to 100 rows per INSERT statement, using
        /// seven parameters per row plus two shared ones, so each statement carries at most 702
        /// parameters.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<PhDEFormDef> xLst)
        {
            try
            {
                int Mx = 0;
                int ID = 0;
                // Taken once, so every row written in this call gets the same timestamp.
                string time = DateTime.Now.ToString("yyyyMMddHHmmss");
                while (true)
                {
                    bool DatPresent = false;
                    var sb = new StringBuilder();
                    var prms = new List<SqlParameter>();
                    // Mx is the list index for slot j of batch ID; with 250 items, batches 0 and 1
                    // take indexes 0 to 199 and batch 2 takes 200 to 249.
                    for (int j = 0; j < 100; j++)
                    {
                        Mx = (ID * 100) + j;
                        if (Mx < xLst.Count)
                        {
                            // Each row gets its own suffixed parameter names, while @u and @ts are
                            // shared by all rows of the statement.
                            _ = sb.Append(",(@i" + j + ",@n" + j + ",@s" + j + ",@t" + j + ",@w" + j + ",@it" + j + ",@g" + j + ",@u,@ts)");
                            prms.Add(new SqlParameter("@i" + j, xLst[Mx].xID9 ?? ""));
                            prms.Add(new SqlParameter("@n" + j, xLst[Mx].xName ?? ""));
                            prms.Add(new SqlParameter("@s" + j, xLst[Mx].xSeqNo));
                            prms.Add(new SqlParameter("@t" + j, xLst[Mx].xType ?? ""));
                            prms.Add(new SqlParameter("@w" + j, xLst[Mx].xWFSSId ?? ""));
                            prms.Add(new SqlParameter("@it" + j, xLst[Mx].xItemSSId ?? ""));
                            prms.Add(new SqlParameter("@g" + j, xLst[Mx].xShowItemGrp));
                            DatPresent = true;
                        }
                    }
                    ID++;
                    if (DatPresent)
                    {
                        prms.Add(new SqlParameter("@u", Convert.ToString(GVar.ConnString.UserID) ?? ""));
                        prms.Add(new SqlParameter("@ts", time));
                        // Substring(1) drops the leading comma that the first appended row tuple
                        // brought in.
                        string qry = "INSERT INTO dbo.PTM_PrjPhDEFormDef (xID9,xName,xSeqNo,xType,xWFSSId,xItemSSId,xShowItemGrp,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        if (!ExeParamNonQuery(DBConn, qry, prms))
                        {
                            mUpLoadOk = false;
                        }
                    }
                    // Mx ends each pass at the batch's last slot, so the loop stops after the
                    // batch that passes the list end; with 250 items it stops after batch 2, where
                    // Mx is 299, and with an empty list it stops after batch 0 without running any
                    // insert.
                    if (Mx >= xLst.Count)
                    {
                        break;
                    }
                }
            }
            catch
            {
                mUpLoadOk = false;
            }
        }
        /// <summary>
        /// Builds definitions from every remaining reader row; one conversion failure, such as an
        /// empty value in an integer column, discards all rows read so far and flags the load as
        /// failed.
        /// </summary>
        public static List<PhDEFormDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                var xLst = new List<PhDEFormDef>();
                while (oReader.Read())
                {
                    var one = new PhDEFormDef();

                    one.xID9 = oReader["xID9"].ToString().Trim();
                    one.xName = oReader["xName"].ToString().Trim();
                    one.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    one.xType = oReader["xType"].ToString().Trim();
                    one.xWFSSId = oReader["xWFSSId"].ToString().Trim();
                    one.xItemSSId = oReader["xItemSSId"].ToString().Trim();
                    one.xShowItemGrp = Convert.ToInt32(oReader["xShowItemGrp"].ToString());
                    xLst.Add(one);
                }
                return xLst;
            }
            catch
            {
                // This flag blocks UpLoad until the list is refilled, so the empty result is never
                // written back over the table.
                mLoadFailed = true;
                return new List<PhDEFormDef>();
            }
        }
        /// <summary>
        /// Replaces the in-memory list with the whole table; the list is cleared first, so a failed
        /// read leaves it empty.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLoadFailed = false;
                string qry = "SELECT * FROM dbo.PTM_PrjPhDEFormDef";
                SqlCommand DBCmd = new SqlCommand(qry, DBConn) { CommandType = CommandType.Text };
                using (SqlDataReader DBReader = DBCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(DBReader));
                }
                if (mLoadFailed)
                {
                    _ = MessageBox.Show("Unable to read DPR Data Entry Form definitions", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// An ID is nine characters: six for the phase and a counter that starts at 101. The new ID
        /// is the highest existing one for the phase plus one, so with 123456101 and 123456102
        /// present it returns 123456103; if anything throws, it returns an empty string.
        /// </summary>
        private static string xGetNewID9(string xID6)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return xID6 + "101";
                }
                // The descending order compares IDs as strings; any entry with an ID shorter than
                // six characters makes the slice throw, and the method then returns an empty
                // string.
                List<PhDEFormDef> R = mLst.FindAll(p => p.xID9[..6] == xID6).OrderByDescending(p => p.xID9).ToList();
                return R.Count == 0 ? xID6 + "101" : Convert.ToString(Convert.ToInt32(R[0].xID9) + 1);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the definitions whose ID starts with the given six-character phase ID, ordered
        /// by sequence number.
        /// </summary>
        public static List<PhDEFormDef> xGetList(string xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID9[..6] == xID6).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<PhDEFormDef>();
            }
        }
        /// <summary>
        /// Returns a shallow copy, so callers can change the list but not mLst; the definition
        /// objects themselves are shared.
        /// </summary>
        public static List<PhDEFormDef> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<PhDEFormDef>();
            }
        }
        /// <summary>
        /// Name matching ignores case; the search name is trimmed but the stored names are not.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                PhDEFormDef xPhDEFDef = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xPhDEFDef == null)
                {
                    return false;
                }
                xID = xPhDEFDef.xID9;
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool xGetNameFromID(string xID9, out string xName)
        {
            xName = "";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                PhDEFormDef xPhDEFDef = mLst.Find(p => p.xID9 == xID9);
                if (xPhDEFDef == null)
                {
                    return false;
                }
                xName = xPhDEFDef.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The out value starts as a new instance, but Find returns null on a miss, so a false
        /// result comes with a null out value.
        /// </summary>
        public static bool xGetByID(string xID9, out PhDEFormDef xPhDEFormDef)
        {
            xPhDEFormDef = new PhDEFormDef();
            try
            {
                xPhDEFormDef = mLst.Find(p => p.xID9 == xID9);
                return xPhDEFormDef != null;
            }
            catch
            {
                return false;
            }
        }
        public static bool xGetByName(string xName, out PhDEFormDef xPhDEFormDef)
        {
            xPhDEFormDef = new PhDEFormDef();
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                // Unlike xGetIDFromName, this match is case-sensitive and does not trim.
                PhDEFormDef xLoc = mLst.Find(p => p.xName == xName);
                if (xLoc == null)
                {
                    return false;
                }
                xPhDEFormDef = xLoc;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes the highest sequence number across all phases, not only the target phase, and adds
        /// one: with 4 and 9 present it returns 10, an empty list gives 1, and an exception gives
        /// 0.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }
                List<PhDEFormDef> R = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                return R.Count == 0 ? 1 : R[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Replaces the list wholesale; a null connection keeps the change in memory only,
        /// otherwise the whole table is rewritten.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<PhDEFormDef> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                mLoadFailed = false;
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
        /// Validation also normalises the controls, cleaning the name text and moving subset
        /// selections to top-level nodes, before xAdd reads them.
        /// </summary>
        public static void xAddClick(SqlConnection DBConn, TreeView TVPh, TextBox txtName, TreeView TVWFSS, TreeView TVItemSS, int ShowFlag)
        {
            try
            {
                if (!xValidationAdd(TVPh, txtName, TVWFSS, TVItemSS))
                {
                    return;
                }
                xAdd(DBConn, TVPh, txtName.Text, TVWFSS, TVItemSS, ShowFlag);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The phase tree has group nodes at level 0, phase nodes at level 1 and form nodes at
        /// level 2; any non-root selection passes here, because xAdd only uses the first six
        /// characters of the node name.
        /// </summary>
        public static bool xValidationAdd(TreeView TVPh, TextBox txtName, TreeView TVWFSS, TreeView TVItemSS)
        {
            try
            {
                if (TVPh.SelectedNode == null || TVPh.SelectedNode.Level == 0)
                {
                    _ = MessageBox.Show("Invalid Phase Selection", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (TVWFSS.SelectedNode == null || TVItemSS.SelectedNode == null)
                {
                    _ = MessageBox.Show("Invalid Work Front / Item SubSet", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // A child selection in either subset tree is moved to its parent, so the stored
                // subset ID is always a top-level node key.
                if (TVWFSS.SelectedNode.Level == 1)
                {
                    TVWFSS.SelectedNode = TVWFSS.SelectedNode.Parent;
                }
                if (TVItemSS.SelectedNode.Level == 1)
                {
                    TVItemSS.SelectedNode = TVItemSS.SelectedNode.Parent;
                }
                // The cleaned name is written back into the text box, so the caller passes the
                // cleaned value on through txtName.Text.
                txtName.Text = PTMFunctions.xRemoveUnwantedChar(txtName.Text);
                if (txtName.Text == "" || mLst.Exists(x => x.xName.ToLower() == txtName.Text.ToLower()))
                {
                    _ = MessageBox.Show("Invalid Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Same checks as xValidationAdd, except that the selection must be a form node and the
        /// name only has to be unique among the other forms.
        /// </summary>
        public static bool xValidationUpdate(TreeView TVPh, TextBox txtName, TreeView TVWFSS, TreeView TVItemSS)
        {
            try
            {
                if (TVPh.SelectedNode == null || TVPh.SelectedNode.Level != 2)
                {
                    _ = MessageBox.Show("Invalid Phase Selection", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (TVWFSS.SelectedNode == null || TVItemSS.SelectedNode == null)
                {
                    _ = MessageBox.Show("Invalid Work Front / Item SubSet", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (TVWFSS.SelectedNode.Level == 1)
                {
                    TVWFSS.SelectedNode = TVWFSS.SelectedNode.Parent;
                }
                if (TVItemSS.SelectedNode.Level == 1)
                {
                    TVItemSS.SelectedNode = TVItemSS.SelectedNode.Parent;
                }
                txtName.Text = PTMFunctions.xRemoveUnwantedChar(txtName.Text);
                string xID9 = TVPh.SelectedNode.Name;
                // The form's own ID is excluded, so saving an unchanged name is not reported as a
                // duplicate.
                if (mLst.Exists(x => x.xID9 != xID9 && x.xName.ToLower() == txtName.Text.ToLower()))
                {
                    _ = MessageBox.Show("Duplicate Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtName.Text == "")
                {
                    _ = MessageBox.Show("InvalidName", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Repeats the duplicate-name check because it is public and can be called without
        /// validation; it then builds the definition, appends it, rewrites the whole table and
        /// rebuilds the phase's child nodes.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, TreeView TVPh, string xName, TreeView TVWFSS, TreeView TVItemSS, int ShowFlag)
        {
            try
            {
                string xID9 = "101";
                var xPhDEFormDef = new PhDEFormDef();
                if (mLst.Exists(p => p.xName.ToLower() == xName.ToLower()))
                {
                    return;
                }
                // Any phase or form node name begins with the six-character phase ID, so both
                // selections resolve to the same phase.
                string xID6 = TVPh.SelectedNode.Name[..6];
                xID9 = xGetNewID9(xID6);
                xPhDEFormDef.xName = xName;
                xPhDEFormDef.xSeqNo = xGetNewSeqNo();
                xPhDEFormDef.xID9 = xID9;
                xPhDEFormDef.xWFSSId = TVWFSS.SelectedNode.Name;
                xPhDEFormDef.xItemSSId = TVItemSS.SelectedNode.Name;
                // The form type is copied from the phase record and not from any control.
                xPhDEFormDef.xType = Phases.xGetByID(xID6).xType;
                xPhDEFormDef.xShowItemGrp = ShowFlag;
                mLst.Add(xPhDEFormDef);
                UpLoad(DBConn);
                // Phase nodes sit under group nodes keyed by the first three characters of the
                // phase ID, which is how the phase node is found again here.
                xPopTVNode(TVPh.Nodes[xID6[..3]].Nodes[xID6]);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The parent node is kept before the update, because xPopTVNode rebuilds the parent's
        /// children and the selected node is replaced in that rebuild.
        /// </summary>
        public static void xUpdateClick(SqlConnection DBConn, TreeView TVPh, TextBox txtName, TreeView TVWFSS, TreeView TVItemSS, int ShowFlag)
        {
            try
            {
                if (!xValidationUpdate(TVPh, txtName, TVWFSS, TVItemSS))
                {
                    return;
                }
                TreeNode xNode = TVPh.SelectedNode.Parent;
                string xID9 = TVPh.SelectedNode.Name;
                xUpdate(DBConn, xID9, txtName.Text, TVWFSS, TVItemSS, ShowFlag);
                xPopTVNode(xNode);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Changes the shared list object in place, since Find returns the stored reference, and
        /// then rewrites only that row; ID, sequence number and type keep their values.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, string xID9, string xName, TreeView TVWFSS, TreeView TVItemSS, int ShowFlag)
        {
            try
            {
                PhDEFormDef xPhDEFormDef = mLst.Find(p => p.xID9 == xID9);
                if (xPhDEFormDef == null)
                {
                    return;
                }
                xPhDEFormDef.xName = xName;
                xPhDEFormDef.xWFSSId = TVWFSS.SelectedNode.Name;
                xPhDEFormDef.xItemSSId = TVItemSS.SelectedNode.Name;
                xPhDEFormDef.xShowItemGrp = ShowFlag;
                UpLoadSingle(DBConn, xPhDEFormDef);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only a phase node, whose name is six characters, is rebuilt: its children become one
        /// node per form, keyed by ID and captioned by name in sequence order, and the node is then
        /// expanded.
        /// </summary>
        public static void xPopTVNode(TreeNode xNode)
        {
            try
            {
                if (xNode.Name.Length != 6)
                {
                    return;
                }
                string xID6 = xNode.Name;
                xNode.Nodes.Clear();
                List<PhDEFormDef> subPhasesLst = mLst.FindAll(p => p.xID9[..6] == xID6).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < subPhasesLst.Count; j++)
                {
                    _ = xNode.Nodes.Add(subPhasesLst[j].xID9, subPhasesLst[j].xName);
                }
                xNode.Expand();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Walks the group and phase levels and refills every phase node in one pass, without
        /// expanding them.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                foreach (TreeNode tnODyna in TV.Nodes)
                {
                    foreach (TreeNode tnIDy in tnODyna.Nodes)
                    {
                        string xID6 = tnIDy.Name;
                        tnIDy.Nodes.Clear();
                        List<PhDEFormDef> subPhasesLst = mLst.FindAll(p => p.xID9[..6] == xID6).OrderBy(p => p.xSeqNo).ToList();
                        for (int j = 0; j < subPhasesLst.Count; j++)
                        {
                            _ = tnIDy.Nodes.Add(subPhasesLst[j].xID9, subPhasesLst[j].xName);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads one definition into the editing controls; the subset selections are looked up only
        /// among top-level nodes, matching the IDs stored after validation.
        /// </summary>
        public static void xPopInRev(string xPhID, TextBox txtName, TreeView TVWFSS, TreeView TVItemSS, TreeView TVShow)
        {
            try
            {
                if (!xGetByID(xPhID, out PhDEFormDef PhRev))
                {
                    return;
                }
                txtName.Text = PhRev.xName;
                TVWFSS.SelectedNode = TVWFSS.Nodes[PhRev.xWFSSId];
                TVItemSS.SelectedNode = TVItemSS.Nodes[PhRev.xItemSSId];
                for (int i = 0; i < TVShow.Nodes.Count; i++)
                {
                    // Each show-option node's check state comes from PTMFunctions.Chk1248 applied
                    // to the stored value and the node index.
                    TVShow.Nodes[i].Checked = PTMFunctions.Chk1248(PhRev.xShowItemGrp, i);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Appends ID and name pairs for one phase; items already in the combo box are kept.
        /// </summary>
        public static void PopCmb(ComboBox xCmb, string xPhID)
        {
            try
            {
                List<PhDEFormDef> xLocLst = xGetList(xPhID);
                for (int j = 0; j < xLocLst.Count; j++)
                {
                    _ = xCmb.Items.Add(new KeyValuePair<string, string>(xLocLst[j].xID9, xLocLst[j].xName));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only form nodes, at level 2, can be deleted; DeleteSingle updates both memory and table
        /// before the parent is rebuilt.
        /// </summary>
        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 2)
                {
                    _ = MessageBox.Show("Select DPR Data Entry Form to Delete.");
                    return;
                }
                TreeNode xNode = TV.SelectedNode.Parent;
                string xID9 = TV.SelectedNode.Name;
                _ = DeleteSingle(DBConn, xID9);
                xPopTVNode(xNode);
            }
            catch
            {
            }
        }
        /// <summary>
        /// If the ID is not found, FindIndex gives -1 and RemoveAt throws, so nothing is deleted
        /// from the table.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, string xID9)
        {
            try
            {
                int Idx = mLst.FindIndex(p => p.xID9 == xID9);
                mLst.RemoveAt(Idx);
                _ = DeleteSingle(DBConn, xID9);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Memory is cleared only after the table delete reports success, so both stay in step.
        /// </summary>
        public static void xClearList(SqlConnection DBConn)
        {
            if (!DeleteAll(DBConn))
            {
                return;
            }

            mLst.Clear();
        }
        /// <summary>
        /// Exports the list as a timestamped CSV file, with subset IDs replaced by their names; the
        /// show setting is not exported.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string FNm = GVar.Path.DataFile + "213_PhDEFormDefs- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                string xLn = "";
                var s = new StringBuilder();
                s.AppendLine("xID,Name,SeqNo,WFSSId,ItemSSId,Type");
                // Sorting reassigns the shared list, so the in-memory order stays sorted by ID
                // after the export.
                mLst = mLst.OrderBy(p => p.xID9).ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    xLn = mLst[i].xID9 + "," + mLst[i].xName + "," + mLst[i].xSeqNo + "," +
                        SSs.GetNameFromID(mLst[i].xWFSSId) + "," + SSs.GetNameFromID(mLst[i].xItemSSId) + "," +
                        mLst[i].xType;
                    s.AppendLine(xLn);
                }
                var wr = new StreamWriter(FNm);
                wr.Write(s);
                wr.Close();
                wr.Dispose();
                if (xOpen)
                {
                    _ = Process.Start(new ProcessStartInfo() { FileName = FNm, UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Imports the CSV layout written by xWriteToFile, converting subset names back to IDs. The
        /// list and table are replaced only after every line has been parsed, and LineNo tells the
        /// caller which data line was being read when a failure occurred.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;
            try
            {
                var rd = new StreamReader(xFileName);
                string xLn = "";
                string[] strA;
                var xLst = new List<PhDEFormDef>();
                // Skips the header row, so LineNo 1 is the first data row.
                _ = rd.ReadLine();
                while (true) //Adding to temporary list
                {
                    LineNo++;
                    xLn = rd.ReadLine();
                    if (xLn == null)
                    {
                        break;
                    }

                    strA = xLn.Split(',');
                    if (strA.Count() < 5)
                    {
                        continue;
                    }

                    var xT = new PhDEFormDef();
                    xT.xID9 = strA[0];
                    xT.xName = strA[1];
                    xT.xSeqNo = Convert.ToInt32(strA[2]);
                    // The result of each name lookup is ignored, so the out field holds whatever
                    // GetIDFromName sets when a name is not found.
                    _ = SSs.GetIDFromName("WF", strA[3], out xT.xWFSSId);
                    _ = SSs.GetIDFromName("Item", strA[4], out xT.xItemSSId);
                    xT.xType = strA[5];
                    // The first line with a given ID wins, and after that the first line with a
                    // given trimmed, case-insensitive name; later duplicates are dropped silently.
                    if (!xLst.Exists(p => p.xID9 == xT.xID9))
                    {
                        if (!xLst.Exists(p => p.xName.ToLower().Trim() == xT.xName.ToLower().Trim()))
                        {
                            xLst.Add(xT);
                        }
                    }
                }
                rd.Close();
                mLst.Clear();
                mLst.AddRange(xLst);
                // Resetting the flag lets UpLoad replace the table with the imported list.
                mLoadFailed = false;
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool IDExists(string xID)
        {
            try
            {
                return mLst.Exists(p => p.xID9 == xID);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Swaps the selected form's sequence number with its neighbour within the same phase, then
        /// rewrites the whole table, rebuilds the phase node and reselects the moved form.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 2)
                {
                    return;
                }
                TreeNode xNode = TV.SelectedNode.Parent;
                string Id = TV.SelectedNode.Name;

                List<PhDEFormDef> xLst = new List<PhDEFormDef>();
                if (Id.Length != 9)
                {
                    return;
                }

                // Siblings are the definitions that share the first six ID characters, ordered by
                // sequence number.
                xLst = mLst.FindAll(p => p.xID9[..6] == Id[..6]).OrderBy(p => p.xSeqNo).ToList();
                if (xLst.Count < 2)
                {
                    return;
                }

                // When sequence numbers repeat, the siblings are renumbered 0, 1, 2 in their
                // current order so that a swap always changes the order.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }
                }
                xLst.OrderBy(p => p.xSeqNo).ToList();
                // For a downward move the list is reversed, so the previous element is always the
                // neighbour in the direction of the move.
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                // A form that is already at the end in the chosen direction is left unchanged.
                if (xLst[0].xID9 == Id)
                {
                    return;
                }

                // Example: sequence numbers A=3, B=5, C=7; moving B up gives B=3 and A=5, and
                // moving B down (list C, B, A) gives B=7 and C=5.
                for (int j = 1; j < xLst.Count; j++)
                {
                    if (xLst[j].xID9 == Id)
                    {
                        int xTmp = xLst[j].xSeqNo;
                        xLst[j].xSeqNo = xLst[j - 1].xSeqNo;
                        xLst[j - 1].xSeqNo = xTmp;
                    }
                }
                // The siblings are removed and the same, now renumbered, objects are appended
                // again, so the phase's entries end up at the end of mLst.
                _ = mLst.RemoveAll(p => p.xID9[..6] == Id[..6]);
                mLst.AddRange(xLst);
                UpLoad(DBConn);
                xPopTVNode(xNode);
                // The rebuild replaced every child node, so the moved form is found again by its
                // ID.
                PTMFunctions.SelectNode(TV, Id, true);
            }
            catch
            {
            }
        }
    }
}
