/*
 * Keeps a two-level list of measurement units in one static in-memory list, mirrors it to the
 * table dbo.PTM_MyBookUnit, and drives a WinForms tree and text boxes that edit it. A 3-character
 * ID is a group and a 6-character ID is a member whose first three characters name its group, so
 * "103104" sits under "103". DownLoad fills the list from the database; later add, update and
 * delete calls change the list and the matching rows one ID at a time. UpLoad, AddRange,
 * xReadFromFile and xLoadDefault instead replace the whole table. Almost every method catches all
 * exceptions and returns a fallback value or does nothing, so failures are silent.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Text;
using CQBClasses;
using System.Windows.Forms;

namespace DaldaDex
{
    public class MyBookUnits
    {
        /// <summary>
        /// Shared cache read and written by every method; DownLoad replaces it with a new list,
        /// while the other writers change it in place. Lookups match only on the first unit with a
        /// given ID or name.
        /// </summary>
        private static List<Unit> mLst = new List<Unit>();
        /// <summary>
        /// Runs one parameterized non-query and reports success as a bool instead of throwing. It
        /// opens the connection only if it was not already open and closes only a connection it
        /// opened itself, so a caller that holds an open connection keeps it open.
        /// </summary>
        static bool ExeParamQuery(SqlConnection DBConn, string xQry, List<SqlParameter> xParams)
        {
            bool xOpened = false;
            try
            {
                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    DBConn.Open();
                    xOpened = true;
                }
                using (SqlCommand Comm = new SqlCommand(xQry, DBConn))
                {
                    Comm.Parameters.AddRange(xParams.ToArray());
                    Comm.ExecuteNonQuery();
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                if (xOpened)
                {
                    DBConn.Close();
                }
            }
        }
        /// <summary>
        /// Writes the given units as multi-row INSERT statements of up to 100 rows (400 parameters)
        /// each. For 250 units, pass z=0 sends rows 0-99, z=1 sends 100-199 and z=2 sends 200-249;
        /// after that pass i ends at 299, which stops the loop. An empty list never sets Rep, so
        /// nothing is sent and the result is true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<Unit> xLst)
        {
            try
            {
                int i = 0;
                int z = 0;
                bool xOK = true;
                do
                {
                    bool Rep = false;
                    StringBuilder sb = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int x = 0; x < 100; x++)
                    {
                        // i is the list index for slot x of batch z; it keeps its last value after
                        // the for loop, which is what the while condition tests.
                        i = (z * 100) + x;
                        if (i < xLst.Count)
                        {
                            // Parameter names take the slot number, so every row in one statement
                            // has its own @i/@n/@d/@s set, and each row's text begins with a
                            // comma.
                            sb.Append(",(@i" + x + ",@n" + x + ",@d" + x + ",@s" + x + ")");
                            xParams.Add(new SqlParameter("@i" + x, xLst[i].xID ?? ""));
                            xParams.Add(new SqlParameter("@n" + x, xLst[i].xName ?? ""));
                            xParams.Add(new SqlParameter("@d" + x, xLst[i].xDescription ?? ""));
                            xParams.Add(new SqlParameter("@s" + x, xLst[i].xSeqNo));
                            Rep = true;
                        }

                    }
                    z++;
                    if (Rep)
                    {
                        // Substring(1) drops the comma in front of the first row so the VALUES
                        // list is well formed.
                        string xQry = "INSERT INTO dbo.PTM_MyBookUnit (xID,xName,xDescription,xSeqNo) VALUES" +
                            sb.ToString().Substring(1);
                        // A failed batch makes this method return false; the other batches are
                        // still sent.
                        if (!ExeParamQuery(DBConn, xQry, xParams))
                        {
                            xOK = false;
                        }
                    }
                } while (i < xLst.Count);
                return xOK;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table with the cached list: a DELETE of every row, then the batched
        /// inserts. If the DELETE reports failure, the method returns false before inserting
        /// anything.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookUnit", false))
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes one cached unit by deleting its row and inserting it again, which covers both a
        /// new unit and an edited one. If the ID is not in the cache, only the delete runs, so the
        /// row is just removed. Failures are swallowed and the caller is told nothing.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {

                // The delete must succeed before the insert runs; this keeps a second row with the
                // same xID from being added.
                if (!ExeParamQuery(DBConn, "DELETE FROM dbo.PTM_MyBookUnit WHERE xID = @xID ",
                    new List<SqlParameter> { new SqlParameter("@xID", xID ?? "") }))
                {
                    return;
                }
                int i = mLst.FindIndex(p => p.xID == xID);
                if (i == -1)
                {
                    return;
                }
                string xInput = " (@i,@n,@d,@s)";
                List<SqlParameter> xParams = new List<SqlParameter>();
                xParams.Add(new SqlParameter("@i", mLst[i].xID ?? ""));
                xParams.Add(new SqlParameter("@n", mLst[i].xName ?? ""));
                xParams.Add(new SqlParameter("@d", mLst[i].xDescription ?? ""));
                xParams.Add(new SqlParameter("@s", mLst[i].xSeqNo));
                string xQry = "INSERT INTO dbo.PTM_MyBookUnit (xID,xName,xDescription,xSeqNo) VALUES" +
                            xInput;
                ExeParamQuery(DBConn, xQry, xParams);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the cache with every row of the table. Unlike ExeParamQuery, nothing here opens
        /// the connection, so it must already be open; otherwise the exception leaves the cache
        /// empty and the two fallback steps below never run.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst = new List<Unit>();
                SqlCommand Comm = new SqlCommand();
                Comm.CommandType = System.Data.CommandType.Text;
                Comm.CommandText = "SELECT * FROM dbo.PTM_MyBookUnit";
                Comm.Connection = DBConn;
                using (SqlDataReader oReader = Comm.ExecuteReader())
                {
                    List<Unit> xLst = DownLoadDBActual(oReader);
                    mLst.AddRange(xLst);
                }
                // An empty table is seeded: xLoadDefault fills the cache and uploads it, since at
                // this point the cache is still empty.
                if (mLst.Count == 0)
                {
                    xLoadDefault(DBConn);
                }
                // When no group exists, a "Misc" group 100 is added to the cache only; it is not
                // written to the database here.
                if (mLst.FindAll(p => p.xID.Length == 3).Count == 0)
                {
                    mLst.Add(new Unit("100", "Misc", "Misc", 100));
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Reads every remaining row into new Unit objects, trimming the text columns. If any row
        /// fails to convert, for example because xSeqNo is NULL, the whole result is an empty list
        /// rather than a partial one.
        /// </summary>
        public static List<Unit> DownLoadDBActual(SqlDataReader oReader)
        {
            List<Unit> xLst = new List<Unit>();
            try
            {
                while (oReader.Read())
                {
                    Unit xObj = new Unit();
                    xObj.xID = oReader["xID"].ToString().Trim();
                    xObj.xName = oReader["xName"].ToString().Trim();
                    xObj.xDescription = oReader["xDescription"].ToString().Trim();
                    xObj.xSeqNo = System.Convert.ToInt32(oReader["xSeqNo"]);
                    xLst.Add(xObj);
                }
                return xLst;
            }
            catch (System.Exception)
            {
                return new List<Unit>();
            }
        }
        /// <summary>
        /// Makes the next group ID by adding one to the highest 3-character ID, compared as
        /// numbers: with 100, 101 and 131 it returns "132". With no groups it returns "101". A
        /// 3-character ID that is not a number makes it return "".
        /// </summary>
        static string xGetNewID3()
        {
            try
            {
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => System.Convert.ToInt32(p.xID)).ToList();
                if (xLst.Count == 0)
                {
                    return "101";
                }
                return System.Convert.ToString(System.Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Makes the next member ID inside group xID3: take that group's highest 6-character ID and
        /// add one, so with 103101 to 103105 present it returns "103106". An empty group starts at
        /// xID3 + "101", for example "121101". Members are sorted as strings, which gives numeric
        /// order here because every candidate has six digits.
        /// </summary>
        public static string xGetNewID6(string xID3)
        {
            try
            {
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();
                if (xLst.Count == 0)
                {
                    return xID3 + "101";
                }
                return System.Convert.ToString(System.Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns one more than the largest xSeqNo across groups and members together, or 1 for an
        /// empty cache; 0 signals an exception.
        /// </summary>
        static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }
                List<Unit> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0)
                {
                    return 1;
                }
                return xLst[0].xSeqNo + 1;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns a new list sorted by xSeqNo. The Unit objects in it are the cached ones, so
        /// changing a returned unit changes the cache.
        /// </summary>
        public static List<Unit> xGetList()
        {
            try
            {
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch (System.Exception)
            {
                return new List<Unit>();
            }
        }
        /// <summary>
        /// Returns null when no unit has this exact ID, because List.Find does; the new Unit is
        /// returned only when an exception is caught.
        /// </summary>
        public static Unit xGetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch (System.Exception)
            {
                return new Unit();
            }
        }
        /// <summary>
        /// Matches names ignoring case by lower-casing both sides, and returns the ID of the first
        /// match. "-" means an empty cache or no match; "" means an exception, for example a null
        /// name.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-";
                }
                Unit xObj = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xObj == null)
                {
                    return "-";
                }
                return xObj.xID;
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Same lookup as the overload above, but it reports the result as a bool and sets xID to
        /// "-" whenever it returns false.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                Unit xObj = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xObj == null)
                {
                    return false;
                }
                xID = xObj.xID;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The ID match is exact and case-sensitive. The method returns "-" when the cache is empty
        /// or has no such ID.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-";
                }
                Unit Obj = mLst.Find(p => p.xID == xID);
                if (Obj == null)
                {
                    return "-";
                }
                return Obj.xName;
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Unlike xGetIDFromName, this name match is case-sensitive, and there is no try block, so
        /// exceptions reach the caller.
        /// </summary>
        public static string xGetDescriptionFromName(string xName)
        {
            if (mLst.Count == 0)
            {
                return "-";
            }
            Unit xObj = mLst.Find(p => p.xName == xName);
            if (xObj == null)
            {
                return "-";
            }
            return xObj.xDescription;
        }
        /// <summary>
        /// Builds the standard unit set as a new list without touching the cache; the contents
        /// match what xLoadDefault adds. A group's xSeqNo equals its ID and members count up from
        /// 101 inside each group, so sequence numbers repeat across groups: group 101 and member
        /// 101101 both have 101.
        /// </summary>
        public static List<Unit> xGetDefault()
        {
            List<Unit> xLst = new List<Unit>();
            try
            {
                xLst.Add(new Unit("100", "Misc", "Misc", 100));
                xLst.Add(new Unit("101", "Length", "Length", 101));
                xLst.Add(new Unit("101101", "M", "M", 101));
                xLst.Add(new Unit("101102", "RMT", "Running Meter", 102));
                xLst.Add(new Unit("101103", "KM", "KiloMeter", 103));
                xLst.Add(new Unit("101104", "CM HT", "CM HT", 104));

                xLst.Add(new Unit("102", "Area", "Area", 102));
                xLst.Add(new Unit("102101", "SQM", "Square Meter", 101));
                xLst.Add(new Unit("102102", "M2", "M2", 102));
                xLst.Add(new Unit("102103", "HECT", "Hector", 103));

                xLst.Add(new Unit("103", "Volume", "Volume", 103));
                xLst.Add(new Unit("103101", "L", "Litre", 101));
                xLst.Add(new Unit("103102", "KL", "Kilo Litre", 102));
                xLst.Add(new Unit("103103", "M3", "M3", 103));
                xLst.Add(new Unit("103104", "CUM", "Cubic Meter", 104));
                xLst.Add(new Unit("103105", "CUC", "Cubic CM", 105));

                xLst.Add(new Unit("111", "Time", "Time", 111));
                xLst.Add(new Unit("111101", "Day", "Day", 101));
                xLst.Add(new Unit("111102", "Week", "Week", 102));
                xLst.Add(new Unit("111103", "Month", "Month", 103));
                xLst.Add(new Unit("111104", "Year", "Year", 104));
                xLst.Add(new Unit("111105", "Hrs", "Hours", 105));

                xLst.Add(new Unit("121", "Weight", "Weight", 121));
                xLst.Add(new Unit("121101", "Kg", "Kilo Gram", 101));
                xLst.Add(new Unit("121102", "MT", "Metric Tonne", 102));

                xLst.Add(new Unit("122", "MassHaul", "MassHaul", 122));
                xLst.Add(new Unit("122101", "MT.KM", "MTone KM", 101));
                xLst.Add(new Unit("122102", "M3-KM", "M3-KM", 102));

                xLst.Add(new Unit("131", "Count", "Count", 131));
                xLst.Add(new Unit("131101", "Nos", "Numbers", 101));
                xLst.Add(new Unit("131102", "Each", "Each", 102));
                xLst.Add(new Unit("131103", "1000 Nos", "1000 Numbers", 103));
                xLst.Add(new Unit("131104", "LS", "Lumpsum", 104));
                xLst.Add(new Unit("131105", "Job", "Job", 105));
                xLst.Add(new Unit("131106", "Qty", "Qty", 106));

            }
            catch (System.Exception)
            {
            }
            return xLst;

        }

        /// <summary>
        /// Replaces the cache with the given units and rewrites the whole table through UpLoad.
        /// UpLoad's result is ignored.
        /// </summary>
        public static void AddRange(System.Collections.Generic.List<Unit> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Checks a proposed name for a new unit. The trimmed name must not be empty and must not
        /// equal any existing group or member name, ignoring case. A message box explains each
        /// rejection, so this is meant to run on the UI thread.
        /// </summary>
        public static bool xValidationAdd(string xName)
        {
            try
            {
                xName = xName.Trim();
                if (xName == "")
                {
                    // The caption comes from GVar.PTM.Prj.Caption.
                    MessageBox.Show("Invalid Unit Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                if (mLst.Find(p => p.xName.ToLower() == xName.ToLower()) != null)
                {
                    MessageBox.Show("Unit Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Adds a new group and writes its row. The ID and sequence number are both worked out from
        /// the cache before the Add, so the new unit does not count toward its own values. The
        /// return is the new ID, or "" on an exception.
        /// </summary>
        public static string xAdd3(SqlConnection DBConn, string xName, string xDescription)
        {
            try
            {
                string xID = xGetNewID3();
                int xSeqNo = xGetNewSeqNo();

                mLst.Add(new Unit(xID, xName, xDescription, xSeqNo));
                UpLoadSingle(DBConn, xID);
                return xID;
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Handler for adding a group from the form. The trimmed copy is used only for validation,
        /// so the stored name is the raw text box value. An empty description is replaced by the
        /// name.
        /// </summary>
        public static void xAddClick3(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (!xValidationAdd(txtName.Text))
                {
                    return;
                }
                if (txtDesc.Text == "")
                {
                    txtDesc.Text = txtName.Text;
                }
                string xID = xAdd3(DBConn, txtName.Text, txtDesc.Text);
                // xPopTV clears and rebuilds the nodes, so the new node can be selected only
                // afterwards; nodes are keyed by ID, which lets the indexer find it.
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Adds a member under group xID3 in the same way as xAdd3, taking its ID from xGetNewID6.
        /// </summary>
        public static string xAdd6(SqlConnection DBConn, string xID3, string xName, string xDescription)
        {
            try
            {
                string xID6 = xGetNewID6(xID3);
                int xSeqNo = xGetNewSeqNo();

                mLst.Add(new Unit(xID6, xName, xDescription, xSeqNo));
                UpLoadSingle(DBConn, xID6);
                return xID6;
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Handler for adding a member. The target group is the selected node itself at level 0, or
        /// that node's parent at level 1.
        /// </summary>
        public static void xAddClick6(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                if (!xValidationAdd(txtName.Text))
                {
                    return;
                }

                string xID3 = "";
                if (TV.SelectedNode.Level == 0)
                {
                    xID3 = TV.SelectedNode.Name;
                }
                else if (TV.SelectedNode.Level == 1)
                {
                    xID3 = TV.SelectedNode.Parent.Name;
                }
                if (txtDesc.Text == "")
                {
                    txtDesc.Text = txtName.Text;
                }
                string xID = xAdd6(DBConn, xID3, txtName.Text, txtDesc.Text);
                xPopTV(TV);
                // Looks up the group node by key, then the new member inside it. If either is
                // missing, the indexer gives null and the resulting exception is swallowed by the
                // catch.
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xID];
                TV.Nodes[xID3].Expand();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Unlike xValidationAdd, this only requires a selection and a non-blank name; it does not
        /// check for duplicate names.
        /// </summary>
        static bool xValidationUpdate(TreeView TV, string xName)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please select Unit Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                xName = xName.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Edits the cached unit in place, keeping its ID and xSeqNo, then rewrites its row. An
        /// unknown ID changes nothing.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, string xID, string xName, string xDescription)
        {
            try
            {
                Unit Obj = mLst.Find(p => p.xID == xID);
                if (Obj == null)
                {
                    return;
                }
                Obj.xName = xName;
                Obj.xDescription = xDescription;
                UpLoadSingle(DBConn, xID);
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Handler for saving the selected unit's name and description. After the rebuild it
        /// selects the same node again: a 3-character ID is a top-level node, and a 6-character ID
        /// is found under the group named by its first three characters, which is also expanded.
        /// </summary>
        public static void xUpdateClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (!xValidationUpdate(TV, txtName.Text))
                {
                    return;
                }
                string xID = TV.SelectedNode.Name;
                if (txtDesc.Text == "")
                {
                    txtDesc.Text = txtName.Text;
                }
                xUpdate(DBConn, xID, txtName.Text, txtDesc.Text);
                xPopTV(TV);
                if (xID.Length == 3)
                {
                    TV.SelectedNode = TV.Nodes[xID];
                }
                else if (xID.Length == 6)
                {
                    TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Removes one unit from the database first and from the cache only if that succeeds, so a
        /// failed delete leaves both sides unchanged.
        /// </summary>
        public static void xDeleteMember(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!ExeParamQuery(DBConn, "DELETE FROM dbo.PTM_MyBookUnit WHERE xID = @xID ",
                    new List<SqlParameter> { new SqlParameter("@xID", xID ?? "") }))
                {
                    return;
                }
                mLst.RemoveAll(p => p.xID == xID);
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Removes a group together with its members: every ID whose first three characters equal
        /// xID. For "103" that is 103 and 103101 to 103105. The SQL LEN/LEFT test and the C# filter
        /// use the same rule, and the cache changes only after the database delete succeeds.
        /// </summary>
        public static void xDeleteGrp(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!ExeParamQuery(DBConn, "DELETE FROM dbo.PTM_MyBookUnit WHERE LEN(xID) >= 3 AND LEFT(xID,3) = @xID ",
                    new List<SqlParameter> { new SqlParameter("@xID", xID ?? "") }))
                {
                    return;
                }

                mLst.RemoveAll(p => p.xID.Length >= 3 && p.xID.Substring(0, 3) == xID);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Chooses the group or the member delete by ID length. Only the member case re-expands its
        /// parent, since after a group delete the group node no longer exists.
        /// </summary>
        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                string xID = TV.SelectedNode.Name;
                if (xID.Length == 3)
                {
                    xDeleteGrp(DBConn, xID);
                    xPopTV(TV);
                }
                else if (xID.Length == 6)
                {
                    xDeleteMember(DBConn, xID);
                    xPopTV(TV);
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Imports units from a comma-separated file and then rewrites the table from them. The
        /// first line is skipped as a header, matching what xWriteToFile writes. Lines with fewer
        /// than three fields are ignored, and so are lines whose trimmed ID is not 3 or 6
        /// characters long. A repeated ID keeps its first occurrence. Sequence numbers are given in
        /// file order starting at 100. The UpLoad result is not checked, so true means only that
        /// the file was read.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(xFileName);
                string xMsg = "";
                // The cache is cleared only after the reader is opened, so a file that cannot be
                // opened leaves the cache as it was; an error later in the read leaves it partly
                // filled.
                mLst.Clear();
                int xSeqNo = 100;

                string[] xText;
                //Top Line
                sr.ReadLine();

                do
                {
                    xMsg = sr.ReadLine();
                    if (xMsg == null)
                    {
                        break;
                    }
                    // Splitting is a plain split on commas with no quoting, so a name or
                    // description that contains a comma moves the later fields. Fields beyond the
                    // third are ignored.
                    xText = xMsg.Split(',');
                    if (xText.Count() > 2)
                    {
                        // Apostrophes become spaces. Only the ID is trimmed before it is stored;
                        // name and description keep their surrounding spaces.
                        xText[0] = xText[0].Replace("'", " ");
                        xText[1] = xText[1].Replace("'", " ");
                        xText[2] = xText[2].Replace("'", " ");
                        if (xText[0].Trim().Length == 3 || xText[0].Trim().Length == 6)
                        {
                            if (mLst.Find(p => p.xID == xText[0].Trim()) == null)
                            {
                                mLst.Add(new Unit(xText[0].Trim(), xText[1], xText[2], xSeqNo++));
                            }
                        }
                    }

                } while (xMsg != null);
                sr.Close();

                UpLoad(DBConn);
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Exports the cache as CSV: a header row, then each group in ID order, each followed by
        /// its own members in ID order. xSeqNo is not written, so a later xReadFromFile numbers
        /// units again by file order. A 6-character unit whose group does not exist is not written
        /// at all.
        /// </summary>
        public static void xWriteToFile(string xFileName, bool xOpen = true)
        {
            try
            {

                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                // Any existing file is deleted first. When xOpen is true, the finished file is
                // opened through the shell with UseShellExecute, which uses its default
                // application.
                if (System.IO.File.Exists(xFileName))
                {
                    System.IO.File.Delete(xFileName);
                }
                string xMsg = "";
                System.Text.StringBuilder sb = new StringBuilder();
                xMsg = "xID,Unit,Description";
                sb.Append(xMsg + System.Environment.NewLine);
                if (xLst3.Count > 0)
                {
                    for (int i = 0; i < xLst3.Count; i++)
                    {
                        xMsg = xLst3[i].xID + "," + xLst3[i].xName + "," + xLst3[i].xDescription;
                        sb.Append(xMsg + System.Environment.NewLine);
                        List<Unit> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                        for (int k = 0; k < xLst6.Count; k++)
                        {
                            xMsg = xLst6[k].xID + "," + xLst6[k].xName + "," + xLst6[k].xDescription;
                            sb.Append(xMsg + System.Environment.NewLine);
                        }
                    }
                }
                System.IO.StreamWriter file = new System.IO.StreamWriter(xFileName);
                file.Write(sb);
                file.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds the tree from the cache: each group is a top-level node and its members are
        /// child nodes, with the node key set to the ID and the text set to the name. The other UI
        /// handlers rely on these ID keys to find nodes again.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                // An empty cache is filled with the default set here, in memory only; nothing is
                // written to the database.
                if (mLst.Count == 0)
                {
                    mLst.AddRange(xGetDefault());
                }
                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3 && p.xID != "-999").OrderBy(p => p.xID).ToList();
                // If there are units but no groups, a "Misc" node 100 is shown. It is never added
                // to the cache, so it has no members unless some cached 6-character IDs begin with
                // "100".
                if (xLst3.Count == 0 && mLst.Count > 0)
                {
                    xLst3.Add(new Unit("100", "Misc", "Misc", 100));
                }
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xNode = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Unit> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                    for (int k = 0; k < xLst6.Count; k++)
                    {
                        xNode.Nodes.Add(xLst6[k].xID, xLst6[k].xName);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Copies the selected unit's name and description into the text boxes. The boxes are
        /// cleared first, so they stay blank when nothing is selected or the node's ID is not
        /// cached.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDescription)
        {
            try
            {
                txtName.Text = "";
                txtDescription.Text = "";
                if (TV.SelectedNode == null)
                {
                    return;
                }
                Unit Obj = xGetByID(TV.SelectedNode.Name);
                if (Obj == null)
                {
                    return;
                }
                txtName.Text = Obj.xName;
                txtDescription.Text = Obj.xDescription;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// The name test ignores case, like xValidationAdd. It covers both groups and members, and
        /// returns false on an exception.
        /// </summary>
        public static bool xIsUnitNameExits(string xName)
        {
            try
            {
                return mLst.Exists(p => p.xName.ToLower() == xName.ToLower());
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Exact, case-sensitive ID test with no try block.
        /// </summary>
        public static bool IDExists(string xID)
        {
            return mLst.Exists(p => p.xID == xID);
        }
        /// <summary>
        /// Seeds the standard unit set and uploads the full table, but only when the cache is
        /// empty; otherwise it does nothing. The entries match xGetDefault.
        /// </summary>
        public static void xLoadDefault(SqlConnection DBConn)
        {
            try
            {
                if (mLst.Count > 0)
                {
                    return;
                }
                mLst.Add(new Unit("100", "Misc", "Misc", 100));
                mLst.Add(new Unit("101", "Length", "Length", 101));
                mLst.Add(new Unit("101101", "M", "M", 101));
                mLst.Add(new Unit("101102", "RMT", "Running Meter", 102));
                mLst.Add(new Unit("101103", "KM", "KiloMeter", 103));
                mLst.Add(new Unit("101104", "CM HT", "CM HT", 104));

                mLst.Add(new Unit("102", "Area", "Area", 102));
                mLst.Add(new Unit("102101", "SQM", "Square Meter", 101));
                mLst.Add(new Unit("102102", "M2", "M2", 102));
                mLst.Add(new Unit("102103", "HECT", "Hector", 103));

                mLst.Add(new Unit("103", "Volume", "Volume", 103));
                mLst.Add(new Unit("103101", "L", "Litre", 101));
                mLst.Add(new Unit("103102", "KL", "Kilo Litre", 102));
                mLst.Add(new Unit("103103", "M3", "M3", 103));
                mLst.Add(new Unit("103104", "CUM", "Cubic Meter", 104));
                mLst.Add(new Unit("103105", "CUC", "Cubic CM", 105));

                mLst.Add(new Unit("111", "Time", "Time", 111));
                mLst.Add(new Unit("111101", "Day", "Day", 101));
                mLst.Add(new Unit("111102", "Week", "Week", 102));
                mLst.Add(new Unit("111103", "Month", "Month", 103));
                mLst.Add(new Unit("111104", "Year", "Year", 104));
                mLst.Add(new Unit("111105", "Hrs", "Hours", 105));

                mLst.Add(new Unit("121", "Weight", "Weight", 121));
                mLst.Add(new Unit("121101", "Kg", "Kilo Gram", 101));
                mLst.Add(new Unit("121102", "MT", "Metric Tonne", 102));

                mLst.Add(new Unit("122", "MassHaul", "MassHaul", 122));
                mLst.Add(new Unit("122101", "MT.KM", "MTone KM", 101));
                mLst.Add(new Unit("122102", "M3-KM", "M3-KM", 102));

                mLst.Add(new Unit("131", "Count", "Count", 131));
                mLst.Add(new Unit("131101", "Nos", "Numbers", 101));
                mLst.Add(new Unit("131102", "Each", "Each", 102));
                mLst.Add(new Unit("131103", "1000 Nos", "1000 Numbers", 103));
                mLst.Add(new Unit("131104", "LS", "Lumpsum", 104));
                mLst.Add(new Unit("131105", "Job", "Job", 105));
                mLst.Add(new Unit("131106", "Qty", "Qty", 106));
                UpLoad(DBConn);

            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Replaces the cache with a larger sample set but does not upload it. Sequence numbers run
        /// from 100 to 160 in insertion order, so xGetList follows this order. The last entry,
        /// 122103, is appended after the Count group: xGetList lists it last, while xPopTV, which
        /// orders by ID, places it under group 122.
        /// </summary>
        public static void xLoadDefaultDemo(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                List<Unit> xLst = new List<Unit>();

                xLst.Add(new Unit("100", "Misc", "Misc", 100));
                xLst.Add(new Unit("100101", "M2K", "M2K", 101));
                xLst.Add(new Unit("100102", "m2l", "m2l", 102));
                xLst.Add(new Unit("100103", "MLF", "MLF", 103));
                xLst.Add(new Unit("100106", "ROL", "ROL", 104));
                xLst.Add(new Unit("100107", "ST", "ST", 105));
                xLst.Add(new Unit("100108", "RMD", "Running Meter Per Day", 106));
                xLst.Add(new Unit("100109", "RS", "Rupees", 107));

                xLst.Add(new Unit("101", "Length", "Length", 108));
                xLst.Add(new Unit("101101", "M", "M", 109));
                xLst.Add(new Unit("101102", "KM", "KiloMeter", 110));
                xLst.Add(new Unit("101103", "FT", "Foot", 111));
                xLst.Add(new Unit("101104", "RMT", "Running Meter", 112));

                xLst.Add(new Unit("102", "Area", "Area", 113));
                xLst.Add(new Unit("102101", "M2", "M2", 114));
                xLst.Add(new Unit("102102", "FT2", "Square Foot", 115));
                xLst.Add(new Unit("102103", "SQM", "Square Meter", 116));
                xLst.Add(new Unit("102104", "HA", "HA", 117));
                xLst.Add(new Unit("102105", "HECT", "Hector", 118));

                xLst.Add(new Unit("103", "Volume", "Volume", 119));
                xLst.Add(new Unit("103101", "CC", "Cubic Centimeter", 120));
                xLst.Add(new Unit("103102", "CCM", "CCM", 121));
                xLst.Add(new Unit("103103", "CUC", "Cubic CM", 122));
                xLst.Add(new Unit("103104", "CUM", "Cubic Meter", 123));
                xLst.Add(new Unit("103105", "FT3", "Cubic Feet", 124));
                xLst.Add(new Unit("103106", "M3", "M3", 125));
                xLst.Add(new Unit("103107", "M3-KM", "M3-KM", 126));
                xLst.Add(new Unit("103108", "m3l", "m3l", 127));
                xLst.Add(new Unit("103109", "CKM", "CKM", 128));
                xLst.Add(new Unit("103110", "CM HT", "CM HT", 129));
                xLst.Add(new Unit("103111", "L", "Litre", 130));
                xLst.Add(new Unit("103112", "KL", "Kilo Litre", 131));

                xLst.Add(new Unit("111", "Time", "Time", 132));
                xLst.Add(new Unit("111101", "D", "D", 133));
                xLst.Add(new Unit("111102", "DAY", "Day", 134));
                xLst.Add(new Unit("111103", "HR", "HR", 135));
                xLst.Add(new Unit("111104", "HRS", "Hours", 136));
                xLst.Add(new Unit("111105", "Month", "Month", 137));
                xLst.Add(new Unit("111106", "Week", "Week", 138));
                xLst.Add(new Unit("111107", "Year", "Year", 139));
                xLst.Add(new Unit("111108", "MON", "MON", 140));

                xLst.Add(new Unit("121", "Weight", "Weight", 141));
                xLst.Add(new Unit("121101", "KG", "Kilo Gram", 142));
                xLst.Add(new Unit("121102", "MT", "Metric Tonne", 143));
                xLst.Add(new Unit("121103", "TO", "Metric Tonne", 144));
                xLst.Add(new Unit("121104", "TON", "Tonne", 145));
                xLst.Add(new Unit("121105", "Tonne", "Tonne", 146));

                xLst.Add(new Unit("122", "MassHaul", "MassHaul", 147));
                xLst.Add(new Unit("122101", "MT.KM", "MTone KM", 148));
                xLst.Add(new Unit("122102", "TKM", "TKM", 149));

                xLst.Add(new Unit("131", "Count", "Count", 150));
                xLst.Add(new Unit("131101", "1000 Nos", "1000 Numbers", 151));
                xLst.Add(new Unit("131102", "NOS", "Numbers", 152));
                xLst.Add(new Unit("131103", "EA", "EA", 153));
                xLst.Add(new Unit("131104", "EACH", "Each", 154));
                xLst.Add(new Unit("131105", "JOB", "JOB", 155));
                xLst.Add(new Unit("131106", "LS", "Lumpsum", 156));
                xLst.Add(new Unit("131107", "Quantil", "Quantil", 157));
                xLst.Add(new Unit("131108", "SET", "SET", 158));
                xLst.Add(new Unit("131109", "PAC", "Pack", 159));
                xLst.Add(new Unit("122103", "CUM/KM", "CUM/KM", 160));
                mLst.AddRange(xLst);
            }
            catch (System.Exception)
            {
            }
        }

    }
}
