/*
 * Keeps every project phase in one static list, mLst, that mirrors table dbo.PTM_PrjPhase, and
 * builds lookups, Windows Forms tree and combo contents, CSV export and import, and edits on top
 * of it. Phases have two levels: three-character group IDs such as "101", and six-character child
 * IDs that begin with their group's ID, with group "101" holding the plans. DownLoad has to run
 * first: it fills the list from the table, adds a default set when the table is empty and makes
 * sure groups 101 to 108 exist. Most edits change the list and then call UpLoad, which deletes
 * every table row and reinserts the whole list in batches of 100 inside one transaction. Every
 * query reads only the list, so database changes made by other means appear only once the list is
 * reloaded.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so the program holds a single phase set at a time, shared by every
    /// caller.
    /// </summary>
    public class Phases
    {
        /// <summary>
        /// Shared cache of both groups and children. Getters return its Phase objects themselves
        /// rather than copies, so changing a returned object changes the cache; such changes reach
        /// the table only on the next UpLoad.
        /// </summary>
        static List<Phase> mLst = new List<Phase>();
        /// <summary>
        /// Deletes table rows with the given ID without touching mLst. It returns true once the
        /// command runs, even if no row matched, and false if the command throws.
        /// </summary>
        public static bool DeleteSingle(SqlConnection DBConn,string xID)
        {
            try
            {
                string query = "DELETE FROM dbo.PTM_PrjPhase WHERE xID = @xID ";
                using (SqlCommand cmd = new SqlCommand(query, DBConn))
                {
                    // A null ID is sent as an empty string, so the delete matches only rows whose
                    // xID is empty.
                    cmd.Parameters.AddWithValue("@xID", xID ?? "");
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the table but not mLst. It passes on the result of CQSQL.ExeNonQuery, and
        /// returns false if that throws.
        /// </summary>
        public static bool DeleteAll(SqlConnection DBConn)
        {
            try
            {
                string query = "DELETE FROM dbo.PTM_PrjPhase ";
                return CQSQL.ExeNonQuery(DBConn, query, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table with the in-memory list. The delete and the inserts run in one
        /// transaction, so a failed insert keeps the stored rows.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                string query = "DELETE FROM dbo.PTM_PrjPhase";
                // BEGIN TRANSACTION is sent as its own batch on the same connection, so the delete
                // and the insert batches that follow stay inside it until the COMMIT or ROLLBACK
                // below.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, query, false);
                bool xDone = ActualDBUpLoad(DBConn, mLst);
                // The outcome is not passed back to the caller, and mLst stays as it is whether
                // the table was committed or rolled back.
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Inserts one listed phase without deleting first, so it is meant for IDs that are not yet
        /// in the table, as xCheck3 uses it. If no phase has the ID, Find returns null, reading its
        /// fields inside ActualDBUpLoad throws, and nothing is written.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn,string xID)
        {
            try
            {

                Phase xPh = mLst.Find(p => p.xID == xID);
                ActualDBUpLoad(DBConn, new List<Phase>() { xPh });

            }
            catch
            {

            }

        }
        /// <summary>
        /// Inserts the given phases as multi-row INSERT statements of up to 100 rows each, every
        /// row with its own numbered parameters. All rows share one user ID and one timestamp. It
        /// returns true when every batch ran, including when the list is empty, and false as soon
        /// as any batch throws. Batches that already ran are not undone here; UpLoad's transaction
        /// covers that.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<Phase> xLst)
        {
            try
            {
                int k = 0;
                int m = 0;
                // Taken once, so every row written in this call carries the same timestamp.
                string xTimeStamp= System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xCombine = false;
                    StringBuilder xsb = new StringBuilder();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The suffix j numbers the parameters inside a batch, and k is the list
                        // index. For 250 phases, pass m=0 covers indexes 0 to 99, m=1 covers 100
                        // to 199 and m=2 covers 200 to 249.
                        for (int j = 0; j < 100; j++)
                        {
                            k = m * 100 + j;
                            if (k < xLst.Count)
                            {
                                // Each row adds six numbered placeholders plus the two shared
                                // ones, so a full batch binds 602 parameters.
                                xsb.Append(",(@xID" + j + ",@xName" + j + ",@xOL" + j + ",@xSeqNo" + j
                                    + ",@xType" + j + ",@xPlanMonth" + j + ",@xUserId,@xTimeStamp)");
                                cmd.Parameters.AddWithValue("@xID" + j, xLst[k].xID ?? "");
                                cmd.Parameters.AddWithValue("@xName" + j, xLst[k].xName ?? "");
                                // xOL and xSeqNo are stored as their text forms. ActualDBDownLoad
                                // converts them back from that text.
                                cmd.Parameters.AddWithValue("@xOL" + j, xLst[k].xOL.ToString());
                                cmd.Parameters.AddWithValue("@xSeqNo" + j, xLst[k].xSeqNo.ToString());
                                cmd.Parameters.AddWithValue("@xType" + j, xLst[k].xType ?? "");
                                cmd.Parameters.AddWithValue("@xPlanMonth" + j, xLst[k].xPlanMonth ?? "");
                                xCombine = true;
                            }
                        }
                        m++;
                        // xCombine stays false when the pass starts beyond the end of the list, so
                        // no empty INSERT is sent.
                        if (xCombine)
                        {
                            cmd.Parameters.AddWithValue("@xUserId", GVar.ConnString.UserID ?? "");
                            cmd.Parameters.AddWithValue("@xTimeStamp", xTimeStamp);
                            cmd.Connection = DBConn;
                            // Substring(1) removes the leading comma that the first appended row
                            // brought with it.
                            cmd.CommandText = "INSERT INTO dbo.PTM_PrjPhase (xID,xName,xOL,xSeqNo,xType,xPlanMonth,xUserId,xTimeStamp) VALUES" + xsb.ToString().Substring(1);
                            cmd.ExecuteNonQuery();
                        }
                    }
                } while (k < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A NULL xOL, as rows stored before the column was added hold, keeps the phase's default
        /// (true). Any row that fails to convert (xOL not "True"/"False", or xSeqNo not an integer)
        /// makes the whole result empty. DownLoad then treats the table as empty and adds the
        /// defaults.
        /// </summary>
        public static List<Phase> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<Phase> xLst = new List<Phase> ();
                while (oReader.Read())
                {
                    Phase xPh = new Phase ();
                    // ToString on a DBNull value gives an empty string, so a NULL in a text column
                    // becomes "" instead of throwing.
                    xPh.xID = oReader["xID"].ToString().Trim();
                    xPh.xName = oReader["xName"].ToString().Trim();
                    if (oReader["xOL"] != DBNull.Value)
                        xPh.xOL = Convert.ToBoolean(oReader["xOL"].ToString());
                    xPh.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xPh.xType = oReader["xType"].ToString().Trim();
                    xPh.xPlanMonth = oReader["xPlanMonth"].ToString().Trim();
                    xLst.Add(xPh);
                }
                return xLst;
            }
            catch
            {
                return new List<Phase>();
            }
        }
        /// <summary>
        /// Reloads mLst from the table and then repairs it: it adds the default set when nothing
        /// loaded, and it always adds any missing groups from 101 to 108. Exceptions are swallowed.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is cleared before the query runs. If the query throws, the list stays
                // empty and neither defaults nor groups are added.
                mLst.Clear();
                SqlCommand cmd = new SqlCommand($"SELECT * FROM dbo.PTM_PrjPhase", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
                // An empty result also follows from any row that failed to convert in
                // ActualDBDownLoad. In that case the defaults are added and uploaded, and since
                // UpLoad replaces the whole table, the stored rows are replaced.
                if (mLst.Count == 0)
                {
                    xAddDefaults(DBConn);
                }
                // When defaults were just added this changes nothing, because xAddDefaults already
                // called xCheck3. Otherwise it inserts only the groups that are missing.
                xCheck3(DBConn);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Copies back into the table the rows from dbo.xDel_PTM_PrjPhase whose DelTimeStamp
        /// matches. mLst is not changed, so the restored rows show up only after the next DownLoad.
        /// It returns false if the statement throws.
        /// </summary>
        public static bool Recover(SqlConnection DBConn,string xDelTimeStamp)
        {
            try
            {
                string query = " INSERT INTO dbo.PTM_PrjPhase (xID,xName,xChildPhaseId,xSeqNo,xType,xPlanMonth,xUserId,xTimeStamp) " +
                    " SELECT xID,xName,xChildPhaseId,xSeqNo,xType,xPlanMonth,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjPhase " +
                    " WHERE DelTimeStamp = @DelTimeStamp";
                using (SqlCommand cmd = new SqlCommand(query, DBConn))
                {
                    cmd.Parameters.AddWithValue("@DelTimeStamp", xDelTimeStamp ?? "");
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Picks the lowest plan ID under the group "101" (the plans) in ordinal string order,
        /// e.g. "101101"; the group row itself is no plan. If nothing matches, First() throws and
        /// the method returns false.
        /// </summary>
        public static bool  GetDefaultPlan(out string xID)
        {
            xID = "";
            try
            {
                // An ID shorter than three characters makes Substring throw inside the filter,
                // which also ends in false.
                xID = mLst.FindAll(p => p.xID.Substring(0, 3) == "101" && p.xID.Length > 3).OrderBy(p => p.xID).Select(p => p.xID).First();
                if (xID == null || xID == "")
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
        /// Next group ID, one above the largest numeric three-character ID. With groups 101 to 108
        /// it returns "109", and with no groups it returns "101".
        /// </summary>
        static string xGetNewID3()
        {
            List<Phase> xSrc = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();
            if (xSrc.Count == 0)
            {
                return "101";
            }
            // The list is reordered by numeric value. A group ID that is not an integer makes
            // Convert throw, and this method has no catch, so the exception reaches the caller.
            xSrc = xSrc.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
            return (Convert.ToString(Convert.ToInt32(xSrc[0].xID) + 1));
        }
        /// <summary>
        /// Next child ID in a group: the highest existing child whose fourth character is not "2",
        /// plus one. For group "104" holding "104102" and "104103" it returns "104104". For a group
        /// with no such children it returns the group ID plus "101". It returns "" if conversion
        /// throws.
        /// </summary>
        static string xGetNewID6(string xID3)
        {
            try
            {
                // The descending string sort works here only because every ID compared has the
                // same length of six characters.
                List<Phase> xSrc = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xID.Substring(3, 1) != "2").OrderByDescending(p => p.xID).ToList();
                if (xSrc.Count == 0)
                {
                    return xID3 + "101";
                }
                return (Convert.ToString(Convert.ToInt32(xSrc[0].xID) + 1));
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns phases whose ID is in the given list, in mLst order. Unknown IDs are skipped and
        /// duplicates in the argument do not repeat results.
        /// </summary>
        public static List<Phase> xGetByIDList(List<string> xLstID)
        {
            try
            {
                return mLst.FindAll( p => xLstID.Contains(p.xID) );
            }
            catch
            {
                return new List<Phase>();
            }
        }
        public static List<string> xGetNameList()
        {
            try
            {
                // Only children are named. Groups and the "-999" entry are left out, and null is
                // returned if any stored ID is null.
                return mLst.FindAll(p => p.xID != "-999" && p.xID.Length > 3).Select(p => p.xName).ToList ();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Groups other than the plan group, ordered by sequence number.
        /// </summary>
        public static List<Phase> xGetNonPlanList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3 && p.xID != "101").OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return null;
            }
        }
        public static List<Phase> xGetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3 ).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Substring runs before the length test, so a stored ID shorter than three characters
        /// throws and the caller gets an empty list, not a partial one.
        /// </summary>
        public static List<Phase> xGetList6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Substring(0, 3) == xID3 && p.xID.Length == 6 ).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Phase>();
            }
        }
        /// <summary>
        /// Returns the IDs of a group's children in mLst order, not sorted. A stored ID shorter
        /// than three characters throws and gives an empty list.
        /// </summary>
        public static List<string> xGetChildIDList(string xGroupID)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Substring(0,3) == xGroupID  && p.xID.Length == 6).Select(p => p.xID).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// All children of every group in one list ordered by sequence number, so numbers from
        /// different groups interleave.
        /// </summary>
        public static List<Phase> xGetList6()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Phase>();
            }
        }
        public static List<Phase> xGetListAll()
        {
            try
            {
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<Phase>();
            }
        }
        /// <summary>
        /// Child IDs in mLst order. It returns null, not an empty list, if a stored ID is null.
        /// </summary>
        public static List<string > xGetAllChildListofID( )
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 ).Select(p => p.xID).ToList();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Name lookup that ignores case. The argument is trimmed but stored names are not. It
        /// returns "-9999" when the list is empty or no name matches, and "999999" if something
        /// throws, for example on a null name.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-9999";
                }
                Phase xPh = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xPh == null)
                {
                    return "-9999";
                }
                return xPh.xID;
            }
            catch
            {
                return "999999";
            }
        }
        /// <summary>
        /// Returns "-9999" when the list is empty or the ID is unknown, and "000" on an exception.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-9999";
                }
                Phase xPh = mLst.Find(p => p.xID == xID);
                if (xPh == null)
                {
                    return "-9999";
                }
                return xPh.xName;
            }
            catch
            {
                return "000";
            }
        }

        /// <summary>
        /// On failure xName stays "". The return value, not the name, tells whether the ID was
        /// found.
        /// </summary>
        public static bool xGetNameFromID(string xID,out string xName)
        {
            xName = "";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                Phase xPh = mLst.Find(p => p.xID == xID);
                if (xPh == null)
                {
                    return false;
                }
                xName = xPh.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the cached object itself, so changes to it change mLst. It returns null when the
        /// ID is unknown.
        /// </summary>
        public static Phase xGetByID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return null;
                }
                Phase xPh = mLst.Find(p => p.xID == xID);
                if (xPh == null)
                {
                    return null;
                }
                return xPh;
            }
            catch
            {
                return new Phase();
            }
        }
        /// <summary>
        /// Find overwrites the placeholder, so xPhase comes back null whenever the result is false
        /// because the ID is unknown.
        /// </summary>
        public static bool xGetByID(string xID, out Phase xPhase)
        {
            xPhase = new Phase();
            try
            {
                xPhase = mLst.Find(p => p.xID == xID);
                if (xPhase == null)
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
        /// Unlike the ID-from-name lookups, this match is exact and case-sensitive, with no
        /// trimming.
        /// </summary>
        public static Phase xGetByName(string xName)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return null;
                }
                Phase xPh = mLst.Find(p => p.xName == xName);
                if (xPh == null)
                {
                    return null;
                }
                return xPh;
            }
            catch
            {
                return new Phase();
            }
        }
        public static bool xGetByName(string xName,out Phase xPhase)
        {
            xPhase = new Phase();
            try
            {
                if (mLst.Count == 0)
                {
                    return  false;
                }
                Phase xPh = mLst.Find(p => p.xName == xName);
                if (xPh == null)
                {
                    return false;
                }
                xPhase = xPh;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same matching as the other xGetIDFromName: case-insensitive, argument trimmed. xId stays
        /// "-9999" on every failure.
        /// </summary>
        public static bool xGetIDFromName(string xName,out string xId)
        {
            xId = "-9999";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                Phase xPh = new Phase();
                xPh = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xPh == null)
                {
                    return false;
                }
                xId =  xPh.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One more than the highest sequence number over all phases, groups and children together,
        /// so a new phase sorts after every existing one. It returns 1 for an empty list and 0 on
        /// an exception.
        /// </summary>
        static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }

                List<Phase> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0)
                {
                    return 1;
                }
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Replaces the cache with the given phases. With a null connection it stops there and the
        /// table is left as it was. Otherwise UpLoad replaces the table too.
        /// </summary>
        public static void AddRange(SqlConnection DBConn,List<Phase> xLst)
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
        /// Handler for adding a phase from the form. It validates the form, takes the type from the
        /// selected type node, or "0" if none is selected, and limits the picked month to the
        /// project's range before calling xAdd.
        /// </summary>
        public static void xAddClick(SqlConnection DBConn,TreeView TVView,TextBox txtName,CheckBox chkOL,TreeView TVType,DateTimePicker DTP )
        {
            try
            {
                if (!xValidationAdd(TVView, txtName, TVType))
                {
                    return;
                }

                string xType = "0";
                if (TVType.SelectedNode != null)
                {
                    xType = TVType.SelectedNode.Name;
                }
                // Months are compared as yyyyMM numbers, which sort in calendar order. The project
                // start and end dates are cut to their first six characters to match.
                string xPlanMonth = DTP.Value.ToString("yyyyMM");
                // A month earlier than the project start is raised to the start month, and one
                // later than the end is lowered to the end month. A start or end string shorter
                // than six characters makes Substring throw, and the add is dropped.
                if (Convert.ToInt64(GVar.PTM.Prj.StartDate.Substring(0, 6)) > Convert.ToInt64(xPlanMonth))
                {
                    xPlanMonth = GVar.PTM.Prj.StartDate.Substring(0, 6);
                }
                if (Convert.ToInt64(GVar.PTM.Prj.EndDate.Substring(0, 6)) < Convert.ToInt64(xPlanMonth))
                {
                    xPlanMonth = GVar.PTM.Prj.EndDate.Substring(0, 6);
                }

                xAdd(DBConn, TVView, txtName.Text, chkOL.Checked,xType, xPlanMonth);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows a message box for the first rule that fails and returns false. A phase node must
        /// be selected. Outside the plan group a type node must also be selected. The trimmed name
        /// must not be empty or already used, with case ignored.
        /// </summary>
        public static bool xValidationAdd(TreeView TVPh, TextBox txtName,TreeView TVType)
        {
            try
            {
                if (TVPh.SelectedNode == null)
                {
                    MessageBox.Show("Invalid Phase", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                // The first three characters of a node name give the group, whether the selected
                // node is a group or a child.
                if (TVPh.SelectedNode.Name.Substring(0, 3) != "101")
                {
                    if (TVType.SelectedNode == null)
                    {
                        MessageBox.Show("Invalid Type", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                string xName = txtName.Text.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Phase Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                if (mLst.Find(p => p.xName.ToLower() == xName.ToLower()) != null)
                {
                    MessageBox.Show("Phase Name Already Exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
        /// Creates a child under the selected node's group with a new ID and the next sequence
        /// number. It then uploads the whole list, rebuilds the tree and selects the new node. The
        /// ID is set to "101" first and then overwritten.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, TreeView TVPh, string xName, bool xOL,string xType,string xPlanMonth )
        {
            try
            {
                string xID = "101";

                Phase xPh =  new Phase ();
                // Repeats the name check, because xAdd can be called without xValidationAdd. An
                // existing name, with case ignored, makes it return without adding.
                if (mLst.Exists (p => p.xName.ToLower() == xName.ToLower()))
                {
                    return;
                }
                string xID3 = TVPh.SelectedNode.Name.Substring(0, 3);
                xID = xGetNewID6(xID3);
                xPh.xName = xName;
                xPh.xSeqNo = xGetNewSeqNo();
                xPh.xID = xID;
                // Plans always get type "0" and the given month. Every other group keeps the given
                // type and gets the month "000000".
                if (xID3 == "101")
                {
                    xPh.xType = "0";
                    xPh.xPlanMonth = xPlanMonth;
                }
                else
                {
                    xPh.xType = xType;
                    xPh.xPlanMonth = "000000";
                }
                xPh.xOL = xOL;
                mLst.Add(xPh);
                UpLoad(DBConn);
                // The tree is rebuilt with no type filter, so the new node is present for
                // SelectNode to find by its ID.
                Phases.xPopTV (TVPh,""  );
                PTMFunctions.SelectNode(TVPh, xID, true);

            }
            catch
            {

            }
        
        }
        /// <summary>
        /// Seeds a starting phase set, but only when the list is empty, so existing data is never
        /// mixed with the defaults. The groups are written first through xCheck3, each with its own
        /// insert. The 17 children are then added to the list, and UpLoad replaces the whole table
        /// with groups and children together.
        /// </summary>
        public static void xAddDefaults( SqlConnection DBConn)
        {
            try
            {
                if (mLst.Count > 0)
                {
                    return;
                }
                xCheck3 (DBConn);
                mLst.Add(new Phase("101101", "Base Plan", 102,"0"));
                mLst.Add(new Phase("101102", "Base Plan Rev-1", 103, "0"));
                mLst.Add(new Phase("102101", "DPR-Road", 101, "1"));
                mLst.Add(new Phase("102102", "DPR-STR", 103, "2"));
                mLst.Add(new Phase("103101", "RFI-Road", 101, "1"));
                mLst.Add(new Phase("103102", "RFI-Structure", 102,"2" ));
                mLst.Add(new Phase("104102", "WD Client Bill", 102, "1"));
                mLst.Add(new Phase("104103", "WD Sub Contractors Bills", 103,"1"));
                mLst.Add(new Phase("105101", "Client Bill Raised", 101,"1"));
                mLst.Add(new Phase("105102", "Client Bill Received", 102,"1"));
                mLst.Add(new Phase("106101", "Sub-Con - 1 Bill Paid",  101,"1"));
                mLst.Add(new Phase("106102", "Sub-Con - 2 Bill Paid",  102,"1"));
                mLst.Add(new Phase("107101", "Land Acquisition",  101,"1"));
                mLst.Add(new Phase("107102", "Forest Clearance",  102,"1"));
                mLst.Add(new Phase("108101", "Compliance-Lin",  101,"1"));
                mLst.Add(new Phase("108102", "Compliance-Non-Lin", 102, "2"));
                mLst.Add(new Phase("108103", "Compliance-IDC",  103, "9"));
                UpLoad(DBConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Makes sure the eight groups 101 to 108 exist, checking them in that order. Each missing
        /// one is added to the list and inserted as a single row, without a full upload, so
        /// existing rows stay in place.
        /// </summary>
        public static void xCheck3(SqlConnection DBConn)
        {
            try
            {
                
                if (!mLst.Exists (p => p.xID == "101"))
                {
                    mLst.Add(new Phase("101", "Plan",101,"0" ));
                    UpLoadSingle(DBConn, "101");
                }
                if (!mLst.Exists(p => p.xID == "102"))
                {
                    mLst.Add(new Phase("102", "D P R", 102, "0"));
                    UpLoadSingle(DBConn, "102");
                }
                if (!mLst.Exists(p => p.xID == "103"))
                {
                    mLst.Add(new Phase("103", "R F I", 103, "0"));
                    UpLoadSingle(DBConn, "103");
                }
                if (!mLst.Exists (p => p.xID == "104"))
                {
                    mLst.Add(new Phase("104", "Work Status", 104, "0"));
                    UpLoadSingle(DBConn, "104");
                }
                if (!mLst.Exists (p => p.xID == "105"))
                {
                    mLst.Add(new Phase("105", "Client Bill", 105, "0"));
                    UpLoadSingle(DBConn, "105");
                }
                if (!mLst.Exists (p => p.xID == "106"))
                {
                    mLst.Add(new Phase("106", "Sub-Contractor(Back to Back)", 106, "0"));
                    UpLoadSingle(DBConn, "106");
                }
                if (!mLst.Exists (p => p.xID == "107"))
                {
                    mLst.Add(new Phase("107", "Misc", 107, "0"));
                    UpLoadSingle(DBConn, "107");
                }
                if (!mLst.Exists(p => p.xID == "108"))
                {
                    mLst.Add(new Phase("108", "Compliances", 108, "0"));
                    UpLoadSingle(DBConn, "108");
                }


            }
            catch
            {

            }
        }
        /// <summary>
        /// Handler for saving an edited phase. Only child nodes can be edited, because level 0
        /// holds the groups. After saving it rebuilds the tree and reselects the node through its
        /// group key and its own key.
        /// </summary>
        public static void xUpdateClick(SqlConnection DBConn, TreeView TVPh, TreeView TVPhType, TextBox txtName, CheckBox chkOL,DateTimePicker DTP)
        {
            try
            {
                if (TVPh.SelectedNode == null || TVPh.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Phase to update", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                string xID = TVPh.SelectedNode.Name;
                if (!xValidationUpdate(TVPh, TVPhType, txtName))
                {
                    return;
                }
                string xPhType = "0";
                if (TVPhType.SelectedNode != null)
                {
                    xPhType = TVPhType.SelectedNode.Name;
                }
                xUpdate(DBConn, xID, txtName.Text, xPhType, chkOL.Checked, DTP.Value.ToString("yyyyMM"));
                Phases.xPopTV (TVPh ,"");
                // This lookup works because xPopTV keys each group node by its three-character ID
                // and each child node by its full ID.
                TVPh.SelectedNode = TVPh.Nodes[xID.Substring(0,3)].Nodes[xID];
                gCur.PhSelID = xID;
                
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same checks as for adding, except that the duplicate-name test is skipped when the new
        /// name equals the node's current text with case ignored, so a phase can keep its own name.
        /// </summary>
        public static bool xValidationUpdate(TreeView TVPh, TreeView TVPhType, TextBox txtName)
        {
            try
            {
                if (TVPh.SelectedNode == null || TVPh.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Invalid Phase Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                
                string xName = txtName.Text.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Phase Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                string xOldName = TVPh.SelectedNode.Text;
                if (xName.ToLower() != xOldName.ToLower() && mLst.Find(p => p.xName.ToLower() == xName.ToLower()) != null)
                {
                    MessageBox.Show("Phase Name Already Exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                if (TVPh.SelectedNode.Name.Substring(0, 3) != "101")
                {
                    if (TVPhType.SelectedNode == null)
                    {
                        MessageBox.Show("Invalid Phase type", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Updates the name, xOL and plan month of one phase and uploads the whole list. An unknown
        /// ID makes FindIndex return -1, the indexer then throws, and nothing changes.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, string xID, string xName, string PhType,bool xOL, string xPlanMonth )
        {
            try
            {
                xName = xName.Trim();
                int xInd = mLst.FindIndex(p => p.xID == xID);
                // A changed type only brings up a message. The stored type is never written, while
                // the other fields are still saved.
                if (mLst[xInd].xType != PhType)
                {
                    MessageBox.Show("Type Cannot Be Updated");
                }
                mLst[xInd].xName = xName;
                mLst[xInd].xOL = xOL;
                mLst[xInd].xPlanMonth = xPlanMonth;
                UpLoad(DBConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebuilds the tree with groups as roots, ordered by sequence number, and their children
        /// below them. xType is read as a set of one-character type codes: "12" shows children of
        /// type "1" or "2", and "" shows every child.
        /// </summary>
        public static void xPopTV(TreeView TV,string xType)
        {
            try
            {
                TV.Nodes.Clear();
                List<Phase> xLstBase = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLstBase.Count; i++)
                {
                    List<Phase> xLst = new List<Phase>();
                    // Nodes are keyed by phase ID so that other code can reach them by key.
                    TV.Nodes.Add(xLstBase[i].xID, xLstBase[i].xName);
                    if ( xType == "")
                    {
                        xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstBase[i].xID);
                    }
                    else
                    {
                        for (int m = 0; m < xType.Length; m++)
                        {
                            // Children are collected one type character at a time. The OrderBy
                            // below then merges them into sequence order.
                            xLst.AddRange(mLst.FindAll(p => p.xType == xType.Substring(m, 1) && p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstBase[i].xID));
                        }
                    }
                    xLst = xLst.OrderBy(p => p.xSeqNo).ToList();
                    for(int j =0;j<xLst.Count ;j++)
                    {
                        TV.Nodes[i].Nodes.Add(xLst[j].xID, xLst[j].xName);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Tree holding only the plan group and its plan children, ordered by sequence number.
        /// </summary>
        public static void xPopTV_P(TreeView TV )
        {
            try
            {
                TV.Nodes.Clear();
                List<Phase> xLstBase = mLst.FindAll(p => p.xID.Length == 3 && p.xID.Substring(0,3) == "101" ).OrderBy(p => p.xSeqNo).ToList();
                List<Phase> xLst = new List<Phase>();
                for (int i = 0; i < xLstBase.Count; i++)
                {
                    TV.Nodes.Add(xLstBase[i].xID, xLstBase[i].xName);
                    xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstBase[i].xID).OrderBy(p => p.xSeqNo).ToList(); 

                    for (int j = 0; j < xLst.Count; j++)
                    {
                        TV.Nodes[i].Nodes.Add(xLst[j].xID, xLst[j].xName);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Flat list of plans labelled "name : month : year". The month part goes through
        /// CalenderDays.xGetMonthFromID using characters 5 and 6 of xPlanMonth.
        /// </summary>
        public static void xPopTV6_P(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                List<Phase> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == "101"  ).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    // A plan month shorter than four characters makes Substring throw. Because the
                    // try wraps the whole loop, that plan and every plan after it are left out.
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName + " : "+ CalenderDays.xGetMonthFromID(xLst[i].xPlanMonth.Substring(4)) + " : "+ xLst[i].xPlanMonth.Substring(0,4) );
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same plans and labels as xPopTV6_P, added as KeyValuePair items. DisplayMember and
        /// ValueMember point the combo at the label and at the phase ID.
        /// </summary>
        public static void xPopCmb6_P(ComboBox cmb)
        {
            try
            {
                cmb.Items.Clear();
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                List<Phase> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == "101").OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(xLst[i].xID, xLst[i].xName + " : " + CalenderDays.xGetMonthFromID(xLst[i].xPlanMonth.Substring(4)) + " : " + xLst[i].xPlanMonth.Substring(0, 4)));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tree of every group except plans. Children whose fourth ID character is "2" are left
        /// out, the same set that xGetNewID6 ignores.
        /// </summary>
        public static void xPopTV_A(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<Phase> xLstBase = mLst.FindAll(p => p.xID.Length == 3 && p.xID.Substring(0, 3)  !="101" ).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLstBase.Count; i++)
                {
                    List<Phase> xLst = new List<Phase>();
                    TV.Nodes.Add(xLstBase[i].xID, xLstBase[i].xName);
                    xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstBase[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst.Count; j++)
                    {
                        if (xLst[j].xID.Substring(3, 1) != "2")
                        {
                            TV.Nodes[i].Nodes.Add(xLst[j].xID, xLst[j].xName);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Loads one phase into the edit controls. For a plan it clears the type selection, sets
        /// the picker to the stored month and disables the xOL checkbox. For any other phase it
        /// selects the type node and shows xOL.
        /// </summary>
        public static void xPopInRev(string xPhID, TextBox txtName, TreeView TVType, CheckBox chkOL, DateTimePicker xDateTimePicker)
        {
            try
            {
                Phase xPh = xGetByID (xPhID );
                if (xPh == null)
                {
                    return;
                }
                txtName.Text = xPh.xName ;
                string xType = xPh.xType ;
                if (xPhID.Substring(0, 3) == "101")
                {
                    TVType.SelectedNode = null;
                    DateTime xDate = DateTime.Now;
                    // TryParseExact leaves the picker unchanged when the stored month is not a
                    // valid yyyyMM, such as "000000".
                    if ( DateTime.TryParseExact (xPh.xPlanMonth,
                            "yyyyMM",
                            CultureInfo.InvariantCulture,
                            DateTimeStyles.None,
                            out xDate))
                    {
                        xDateTimePicker.Value = xDate;
                    }
                    // chkOL.Checked is not changed for plans, so it keeps whatever value was last
                    // shown.
                    chkOL.Enabled = false;
                }
                else
                {
                    chkOL.Enabled = true;
                    // The type node is looked up by key. With no node for that type the lookup
                    // gives null and the selection is cleared.
                    TVType.SelectedNode = TVType.Nodes[xType];
                    chkOL.Checked = xPh.xOL;

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fills a combo with children, grouped by group order and then by sequence number. xID3
        /// set to "101", "102", "103" or "108" keeps only that group's children, and any other
        /// value keeps every group. xLinOrNonLin set to "1", "2" or "9" keeps that type only, "1-2"
        /// drops type "9", and any other value keeps every type.
        /// </summary>
        public static void PopCmb(ComboBox xCmb,string xID3,string xLinOrNonLin)
        {
            try
            {
                xCmb.Items.Clear ();
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                List<Phase> xLst3 = xGetList3 ();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<Phase> xLst = Phases.xGetList6(xLst3[i].xID);

                    // The test runs once for each group. When the requested group is not the
                    // current one, that group's list is emptied. For example, PopCmb(cmb, "108",
                    // "1-2") with the defaults lists "108101" and "108102".
                    if (xID3 == "101")
                    {
                        xLst.RemoveAll(p => p.xID.Substring(0, 3) != "101");
                    }
                    else if (xID3 == "102")
                    {
                        xLst.RemoveAll(p => p.xID.Substring(0, 3) != "102");
                    }
                    else if (xID3 == "103")
                    {
                        xLst.RemoveAll(p => p.xID.Substring(0, 3) != "103");
                    }
                    else if(xID3 =="108")
                    {
                        xLst.RemoveAll(p => p.xID.Substring(0,3) != "108");
                    }
                    if (xLinOrNonLin == "1")
                    {
                        xLst.RemoveAll(p => p.xType != xLinOrNonLin);
                    }
                    if (xLinOrNonLin == "2")
                    {
                        xLst.RemoveAll(p => p.xType != "2");
                    }
                    if (xLinOrNonLin == "9")
                    {
                        xLst.RemoveAll(p => p.xType != "9");
                    }
                    if (xLinOrNonLin == "1-2")
                    {
                        xLst.RemoveAll(p => p.xType == "9");
                    }

                    xLst = xLst.OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst.Count; j++)
                    {
                        xCmb.Items.Add(new KeyValuePair<string, string>(xLst[j].xID, xLst[j].xName));
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Lists every plan, plus the children of type "1" from the other groups, in group order
        /// and then by sequence number.
        /// </summary>
        public static void PopCmb1( ComboBox xCmb)
        {
            try
            {
                xCmb.Items.Clear();
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                List<Phase> xLst3 = xGetList3();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<Phase> xLst = Phases.xGetList6(xLst3[i].xID);
                    for (int j = 0; j < xLst.Count; j++)
                    {
                        if (xLst3[i].xID == "101" ||  xLst[j].xType == "1" )
                            xCmb.Items.Add(new KeyValuePair<string, string>(xLst[j].xID, xLst[j].xName));
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Adds one row per phase below the sheet's used range, with the ID, the name looked up
        /// again from mLst, the sequence number, the type and the given remark in the first five
        /// columns.
        /// </summary>
        static void PopInValidPhase(Worksheet xWS, List<Phase> xLst,string xRemark )
        {
            try
            {
                // Starts just below the last used row, so earlier rows, including the header, are
                // kept.
                int xRow = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange xCellRng = xWS.Range.FromLTRB(0, xRow + i, 7, xRow + i);
                    xCellRng[0].Value = xLst[i].xID;
                    xCellRng[1].Value = Phases.xGetNameFromID(xLst[i].xID);
                    xCellRng[2].Value = xLst[i].xSeqNo;
                    xCellRng[3].Value = xLst[i].xType;
                    xCellRng[4].Value = xRemark;
                }
            }
            catch
            {

            }
        }        
        /// <summary>
        /// Removes a phase from the list, then its table row, then its dependent data and files. An
        /// unknown ID makes RemoveAt(-1) throw, and then none of these steps runs. The list is not
        /// uploaded again here.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                int xInd = mLst.FindIndex(p => p.xID == xPhaseID);

                mLst.RemoveAt(xInd);
                DeleteSingle(DBConn, xPhaseID);
                xDeleteDependancy(DBConn, xPhaseID);
            }
            catch
            {

            }            
        }
        /// <summary>
        /// The list is cleared only when the table delete reports success, so the two stay matched
        /// when the delete fails.
        /// </summary>
        public static void xClearList(SqlConnection DBConn)
        {
            if (!DeleteAll (DBConn))
            {
                return;
            }
            mLst.Clear();
        }
        /// <summary>
        /// Reloads from the database, lists on the sheet every child whose group no longer exists,
        /// then removes those children and uploads the rest. The sheet is cleared and given a
        /// header row first.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                CellRange xCellRng = xWS.Range.FromLTRB(0, 0, 7, 0);
                xCellRng[0].Value = "ID";
                xCellRng[1].Value = "Phase";
                xCellRng[2].Value = "ChildPhaseId";
                xCellRng[3].Value = "ChildPhase";
                xCellRng[4].Value = "SeqNo";
                xCellRng[5].Value = "Type";
                xCellRng[6].Value = "Remark";

                // DownLoad also brings back any missing groups from 101 to 108, so children of
                // those groups never count as orphaned.
                DownLoad(dbConn);
                List<string> xLst3 = Phases.xGetList3().Select(p => p.xID).ToList();
                List<Phase> xLstGarbage = mLst.FindAll(p =>  p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3))).ToList();
                // This has to come before RemoveAll, because PopInValidPhase looks up each name in
                // mLst.
                PopInValidPhase(xWS , xLstGarbage,"Invalid Phase");

                mLst.RemoveAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));
                UpLoad(dbConn);
            }
            catch
            {

            }

        }            
        /// <summary>
        /// Removes data linked to a child ID: phase details, the Task and TaskDetails .CQD files in
        /// the project's Database folder, and entries from several other tables. Everything is in
        /// one try, so a step that throws stops every step after it.
        /// </summary>
        static void xDeleteDependancy(SqlConnection DBCQConn, string xID6)
        {
            try
            {
                PhaseDetails.xDelForPhase(DBCQConn, xID6);
                string xFileName = GVar.Path.Drive + GVar.PTM.Prj.Name + "\\Database\\Task" + xID6 + ".CQD";
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                xFileName = GVar.Path.Drive + GVar.PTM.Prj.Name + "\\Database\\TaskDetails" + xID6 + ".CQD";
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                SSs.xDel_ByMemberID(DBCQConn, "Phase", xID6);
                ReportDefs.xDelAllForPhaseID(DBCQConn, xID6);
                BarChartDefDtls.xDelForPhase (DBCQConn, xID6);
                AnnoSetups.xDelForPhase(DBCQConn, xID6);
                AnnoContentSetups.xDelForPhase(DBCQConn, xID6);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes the list as CSV to a timestamped file under GVar.Path.DataFile, and can open the
        /// file with the shell's default program. It returns false if anything throws.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "211_Phases- " + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<Phase> xLst = new List<Phase>();
                // Groups are written in list order, each followed by its children. Children whose
                // group is missing are not written.
                xLst = mLst.FindAll(p => p.xID.Length == 3).ToList();
                string xLn = "";
                StringBuilder sb = new StringBuilder();
                // Same column order that xReadFile reads back: ID, name, xOL, sequence number,
                // type and plan month.
                sb.AppendLine("xID,Name,OverLap,xSeqNo,xType,xPlanMonth");
                
                if (xLst.Count > 0)
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLn = xLst[i].xID + "," + xLst[i].xName + "," + xLst[i].xOL.ToString() + "," + xLst[i].xSeqNo.ToString() + "," + xLst[i].xType + "," + xLst[i].xPlanMonth;
                        sb.AppendLine(xLn);

                        List<Phase> xLst1 = new List<Phase>();
                        xLst1 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst[i].xID);

                        for (int j = 0; j < xLst1.Count; j++)

                        {
                            xLn = xLst1[j].xID + "," + xLst1[j].xName + "," + xLst1[j].xOL.ToString() + "," + xLst1[j].xSeqNo.ToString() + "," + xLst1[j].xType + "," + xLst1[j].xPlanMonth;
                            sb.AppendLine(xLn);
                        }

                    }
                }
                StreamWriter oWriter = new StreamWriter(xFileName);
                oWriter.Write(sb);
                oWriter.Close();
                oWriter.Dispose();
                if (xOpen)
                {
                    // With UseShellExecute the file opens with whatever program the system links
                    // to .csv files.
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads a CSV laid out as xWriteToFile writes it and replaces both the list and the table
        /// with its rows. It returns false, leaving the list unchanged, when an ID repeats within a
        /// group or when reading throws. On an exception LineNo holds the number of the data line
        /// that failed, where 1 is the line after the header.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;
            try
            {
                StreamReader oReader = new StreamReader(xFileName);
                string xLn = "";
                string[] xArr;
                List<Phase> xLstPh = new List<Phase>();
                // The header line is skipped without being checked.
                oReader.ReadLine();
                do
                {
                    LineNo = LineNo + 1;
                    xLn = oReader.ReadLine();
                    if (xLn == null)
                    {
                        break;
                    }
                    xArr = xLn.Split(',');
                    // Lines with fewer than five fields are skipped quietly, and LineNo still
                    // counts them.
                    if (xArr.Count() >= 5)
                    {
                        string xID = xArr[0];
                        string xName = xArr[1];
                        string xOl = xArr[2];
                        string xSeqNo = xArr[3];
                        string xType = xArr[4];
                        string xPlanMonth = xArr[5];

                        Phase xPhase = new Phase();
                        xPhase.xID = xID;
                        xPhase.xName = xName;
                        xPhase.xSeqNo = Convert.ToInt32(xSeqNo);
                        xPhase.xType = xType;
                        xPhase.xPlanMonth = xPlanMonth;

                        // Any value starting with "f" or "F" sets false. Any other value leaves
                        // xOL at whatever new Phase() gives it.
                        if (xOl.ToLower().StartsWith("f"))
                        {
                            xPhase.xOL = false;
                        }
                        // The first line for an ID or for a name, with trimming and case ignored,
                        // wins. Later lines with the same ID or name are dropped without any
                        // error.
                        if (!xLstPh.Exists(p => p.xID == xPhase.xID) && !xLstPh.Exists(p => p.xName.ToLower().Trim() == xPhase.xName.ToLower().Trim()))
                        {
                            xLstPh.Add(xPhase);
                        }
                    }

                } while (xLn != null);
                oReader.Close();
                // Trimmed group IDs are checked for repeats before mLst is touched, so a failed
                // check leaves both the list and the table as they were.
                List<string> xLstID3 = xLstPh.FindAll(p => p.xID.Length == 3).Select(p => p.xID.Trim()).ToList();
                if (xLstID3.Count != xLstID3.Distinct().Count())
                {
                    return false;
                }
                for (int i = 0; i < xLstID3.Count; i++)
                {
                    // The same repeat check, run on each group's trimmed child IDs.
                    List<string> xLst = xLstPh.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstID3[i]).Select(p => p.xID.Trim()).ToList();
                    if (xLst.Count != xLst.Distinct().Count())
                    {
                        return false;
                    }

                }

                mLst.Clear();
                mLst.AddRange(xLstPh);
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
                return (mLst.Exists(p => p.xID == xID));
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Swaps the selected child with its neighbour, above or below, among the children of its
        /// group whose fourth ID character is "1". It then uploads the list, rebuilds the tree and
        /// reselects the child. A group with fewer than two such children is left alone.
        /// </summary>
        public static void UpOrDown6(SqlConnection DBConn, TreeView TV,bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                string xID = TV.SelectedNode.Name;
                if (xID.Length != 6)
                {
                    return;
                }
                List<Phase> xLst = mLst.FindAll(p =>
                p.xID.Substring(0,3) == xID.Substring(0,3) && p.xID.Length == 6 && p.xID.Substring(3,1)=="1")
                    .OrderBy(p => p.xSeqNo).ToList();

                if (xLst.Count < 2)
                {
                    return;
                }
                // Repeated sequence numbers would make a swap do nothing, so the children are
                // first renumbered 0, 1, 2 and so on in their current order.
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }

                }
                xLst = xLst.OrderBy(p => p.xSeqNo).ToList();
                // Reversing the list lets the same swap loop move a phase down. With A=5, B=7 and
                // C=9, moving B up gives B=5 and A=7, and moving B down gives B=9 and C=7.
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                // A phase already first in the chosen direction stays where it is. A selected
                // child outside this set matches nothing in the loop, but the list is still
                // uploaded.
                if (xLst[0].xID == xID)
                {
                    return;
                }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xSeqNo = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqNo;
                    }
                }

                // The removed entries and the re-added ones are the same objects, so this changes
                // only where they sit in mLst.
                mLst.RemoveAll(p => xLst.Select(q => q.xID).Contains(p.xID));
                mLst.AddRange(xLst);

                UpLoad(DBConn);
                Phases.xPopTV (TV,"" );
                PTMFunctions.SelectNode(TV, xID, true);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Same swap as UpOrDown6, but among all groups. With no node selected, reading
        /// SelectedNode.Name throws and nothing happens. The swapped objects are the cached ones,
        /// so the changes are already in mLst when UpLoad runs.
        /// </summary>
        public static void UpOrDown3(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                string xID = TV.SelectedNode.Name;
                if (xID.Length != 3)
                {
                    return;
                }
                List<Phase> xLst = mLst.FindAll(p =>
                p.xID.Length == 3)
                    .OrderBy(p => p.xSeqNo).ToList();

                if (xLst.Count < 2)
                {
                    return;
                }
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xLst[i].xSeqNo = i;
                    }

                }
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                if (xLst[0].xID == xID)
                {
                    return;
                }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xSeqNo = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xSeqNo;
                    }
                }


                UpLoad(DBConn);
                Phases.xPopTV (TV,"");
                PTMFunctions.SelectNode(TV, xID, false);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Renumbers the groups 0, 1, 2 and so on in their current order, and the children of each
        /// group 100, 101 and so on, then uploads the list. A group whose children have sequence
        /// numbers 7 and 3 gets 100 for the 3 and 101 for the 7. Children of missing groups keep
        /// their numbers.
        /// </summary>
        public static void ReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {
                List<Phase> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xLst3[i].xSeqNo = i;
                    List<Phase> xLst6 =  mLst.FindAll(p =>
                    p.xID.Length == 6 && p.xID.Substring(0,3) == xLst3[i].xID )
                        .OrderBy(p => p.xSeqNo).ToList();
                    for (int j= 0; j < xLst6.Count; j++)
                    {
                        xLst6[j].xSeqNo = Convert.ToInt32 (j + 100 );
                    }
                }
                UpLoad(DBConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the stored month of the phase with the given ID. An unknown ID makes Find return
        /// null, reading it throws, and the method returns false with an empty month.
        /// </summary>
        public static bool xGetPlanMonth(string xPlanID,out string xPlanMonth)
        {
            xPlanMonth = "";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                xPlanMonth = mLst.Find(p => p.xID == xPlanID).xPlanMonth;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Lists plans in list order, not by sequence number, each keyed by its plan month (yyyyMM).
        /// </summary>
        public static void xPopTVMonths( TreeView TV )
        {
            try
            {
                TV.Nodes.Clear();
                List<Phase > xPhsLst = mLst.FindAll (p => p.xID.Length == 6 && p.xID.Substring (0,3) == "101");
                for (int i =0 ; i < xPhsLst.Count ; i++)
                {
                    // Two plans with the same month share a node key, so a lookup by that key
                    // finds only the first of them.
                    TV.Nodes.Add(xPhsLst[i].xPlanMonth, xPhsLst[i].xName);
                }
            }
            catch
            {

            }
        }


    }
}
