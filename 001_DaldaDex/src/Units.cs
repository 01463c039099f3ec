/*
 * Keeps one static in-memory list of units and mirrors it to the dbo.PTM_PrjUnit table. Units form
 * two levels: three-character group ids, and six-character member ids whose first three characters
 * name their group. DownLoad fills the list from the table, and edits change the list first; they
 * are then written back either as a single row (delete, then insert) or by emptying the table and
 * inserting the whole list in batches. The WinForms handlers check text boxes, change the list,
 * rebuild a two-level TreeView keyed by id and reselect the touched node by that key. CSV import
 * and export, and a worksheet report of members without a group, work from the same list.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// All Unit operations & tree view related operations
    /// </summary>
    public partial class Units
    {
        #region Data

        /// <summary>
        /// Master List
        /// </summary>
        static List<Unit> mLst = new List<Unit>();

        #endregion

        #region CRUD

        #region UpLoad

        /// <summary>
        /// Runs one parameterised text command on an already-open connection. Any exception is
        /// swallowed and reported as false, so callers only learn success or failure, never the
        /// reason.
        /// </summary>
        static bool ExeNonQuery(SqlConnection DBConn, string xSql, params SqlParameter[] xParams)
        {
            try
            {
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.CommandType = System.Data.CommandType.Text;
                    oCmd.Parameters.AddRange(xParams);
                    oCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch { return false; }
        }

        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                // The delete runs before the insert, so the insert below replaces any existing row
                // for this id instead of adding a second one. If the delete fails, nothing is
                // inserted.
                if (!ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjUnit WHERE xID = @xID ", new SqlParameter("@xID", xID ?? "")))
                {
                    return;
                };

                // The unit must already be in mLst; xAdd3, xAdd6 and xUpdate change the list
                // before calling here.
                Unit xUnit = mLst.Find(p => p.xID == xID);
                ActualDBUpLoad(DBConn, new List<Unit>() { xUnit });
            }
            catch { }
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Empties the whole table before writing the full list back, so the table ends up
                // matching mLst.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjUnit", false);
                ActualDBUpLoad(DBConn, mLst);
            }
            catch { }
        }

        public static bool ActualDBUpLoad(SqlConnection DBConn, List<Unit> xLst)
        {
            try
            {
                bool xOK = true;
                int I = 0, J = 0;
                // Taken once, so every batch in this upload carries the same timestamp.
                string xTimeSTamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xtry = false;      // No record for this loop, end of transaction.
                    System.Text.StringBuilder csbr = new System.Text.StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        I = (J * 100) + i;

                        if (I < xLst.Count)
                        {
                            // Each row gets its own numbered @i/@n/@d/@s placeholders, and @u and
                            // @t are repeated in every row. The leading comma is stripped by
                            // Substring(1) when the statement is built.
                            csbr.Append(",(@i" + i + ",@n" + i + ",@d" + i + ",@s" + i + ",@u,@t)");
                            xParams.Add(new SqlParameter("@i" + i, (object)xLst[I].xID ?? DBNull.Value));
                            xParams.Add(new SqlParameter("@n" + i, (object)xLst[I].xName ?? DBNull.Value));
                            xParams.Add(new SqlParameter("@d" + i, (object)xLst[I].xDescription ?? DBNull.Value));
                            // The sequence number is sent as text.
                            xParams.Add(new SqlParameter("@s" + i, xLst[I].xSeqNo.ToString()));
                            xtry = true;
                        }
                    }
                    // When the count is an exact multiple of 100, one extra pass runs. It finds no
                    // rows, sends nothing and then ends the loop.
                    J++;
                    if (xtry)
                    {
                        xParams.Add(new SqlParameter("@u", (object)GVar.ConnString.UserID ?? DBNull.Value));
                        xParams.Add(new SqlParameter("@t", xTimeSTamp));
                        string cmdinsert = "INSERT INTO dbo.PTM_PrjUnit (xID,xName,xDescription,xSeqNo,xUserId,xTimeStamp) VALUES" + csbr.ToString().Substring(1);
                        // A batch that fails makes the upload return false, and the batches
                        // after it are still sent.
                        if (!ExeNonQuery(DBConn, cmdinsert, xParams.ToArray())) { xOK = false; }
                    }
                } while (I < xLst.Count);
                return xOK;
            }
            catch { return false; }
        }

        #endregion

        #region DownLoad

        /// <summary>
        /// Builds units from every remaining row of a reader that the caller supplies, trimming the
        /// text columns. Any failure discards the rows already read and returns an empty list.
        /// </summary>
        public static List<Unit> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<Unit> xLst = new List<Unit>();
                while (oReader.Read())
                {
                    Unit xRes = new Unit();
                    xRes.xID = oReader["xID"].ToString().Trim();
                    xRes.xName = oReader["xName"].ToString().Trim();
                    xRes.xDescription = oReader["xDescription"].ToString().Trim();
                    xRes.xSeqNo = Convert.ToInt32(oReader["xSeqNo"]);

                    xLst.Add(xRes);
                }
                return xLst;
            }
            catch { return new List<Unit>(); }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is replaced before the query runs, so a failure part-way leaves only
                // the rows read so far.
                mLst = new List<Unit>();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjUnit", DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        Unit xUnit = new Unit();
                        xUnit.xID = oReader["xID"].ToString().Trim();
                        xUnit.xName = oReader["xName"].ToString().Trim();
                        xUnit.xDescription = oReader["xDescription"].ToString().Trim();
                        xUnit.xSeqNo = Convert.ToInt32(oReader["xSeqNo"]);

                        mLst.Add(xUnit);
                    }
                }
                if (mLst.Count == 0)
                {
                    // An empty table is seeded through xLoadDefault, which copies MyBookUnits'
                    // list into mLst and uploads it to this connection.
                    xLoadDefault(false, DBConn);
                }
                // Makes sure at least one group exists by adding a "100" Misc group. It is added
                // to memory only and reaches the table only at a later full upload.
                if (mLst.FindAll(p => p.xID.Length == 3).Count == 0)
                {
                    mLst.Add(new Unit("100", "Misc", "Misc", 100));
                }
            }
            catch { }
        }

        #endregion

        #region Recover

        /// <summary>
        /// Copies back every row of dbo.xDel_PTM_PrjUnit whose DelTimeStamp matches. Existing rows
        /// are not deleted first.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string xSql = "INSERT INTO dbo.PTM_PrjUnit (xID,xName,xDescription,xSeqNo,xUserId,xTimeStamp)"
                            + "SELECT xID,xName,xDescription,xSeqNo,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjUnit "
                            + "WHERE DelTimeStamp = @DelTimeStamp";
                return ExeNonQuery(DBConn, xSql, new SqlParameter("@DelTimeStamp", (object)xDelTimeStamp ?? DBNull.Value));
            }
            catch { return false; }
        }

        #endregion

        #region GetNewID...

        /// <summary>
        /// Next group id is the numeric maximum of the current three-character ids plus one. For
        /// groups 100, 101 and 131 the result is "132"; with no groups it is "101". A non-numeric
        /// group id makes the conversion throw, which returns "".
        /// </summary>
        static string xGetNewID3()
        {
            try
            {
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();

                if (xLst.Count == 0) { return "101"; }
                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch { return ""; }
        }

        /// <summary>
        /// Next member id is the highest existing child of xID3 plus one; for children
        /// 103101–103105 the result is "103106". Ordering by string is enough here because every
        /// candidate has six characters. A group with no children gets xID3 + "101".
        /// </summary>
        public static string xGetNewID6(string xID3)
        {
            try
            {
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();

                if (xLst.Count == 0) { return xID3 + "101"; }
                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch { return ""; }
        }

        #endregion

        #region GetNewSeqNo

        /// <summary>
        /// The sequence number is global across groups and members: the highest current value plus
        /// one, or 1 for an empty list.
        /// </summary>
        static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) { return 1; }
                List<Unit> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xLst.Count == 0) { return 1; }
                else { return xLst[0].xSeqNo + 1; }
            }
            catch { return 0; }
        }

        #endregion

        #region GetList...

        /// <summary>
        /// Returns a new list sorted by sequence number that holds the same Unit objects as mLst,
        /// so changing an item changes the master entry.
        /// </summary>
        public static List<Unit> xGetList()
        {
            try
            {
                return mLst.OrderBy(p => p.xSeqNo).ToList();
            }
            catch { return new List<Unit>(); }
        }

        public static List<Unit> xGetList3()
        {
            try
            {
                // Group entries only, in sequence-number order.
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch { return new List<Unit>(); }
        }

        #endregion

        #region GetByID
        /// <summary>
        /// Never returns null: a miss or an exception yields a new, empty Unit.
        /// </summary>
        public static Unit xGetByID(string xID)
        {
            try
            {
                Unit xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) { return new Unit(); }

                return xUnit;
            }
            catch { return new Unit(); }
        }

        /// <summary>
        /// On a miss, Find overwrites the preallocated Unit, so xUnit comes back null and the
        /// result is false.
        /// </summary>
        public static bool xGetByID(string xID, out Unit xUnit)
        {
            xUnit = new Unit();
            try
            {
                xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) { return false; }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Exact, case-sensitive match on name. On a miss, xUnit is null as in the id overload.
        /// </summary>
        public static bool xGetByName(string xName, out Unit xUnit)
        {
            xUnit = new Unit();
            try
            {
                xUnit = mLst.Find(p => p.xName == xName);
                if (xUnit == null) { return false; }
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region ...NameFromID

        /// <summary>
        /// Case-insensitive name lookup that returns "-" for an empty list, a miss or an exception.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0) { return "-"; }

                Unit xUnit = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xUnit == null) { return "-"; ; }

                return xUnit.xID;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Same lookup as the overload above; xID stays "-" whenever the result is false.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-";
            try
            {
                if (mLst.Count == 0) { return false; }

                Unit xUnit = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xUnit == null) { return false; }

                xID = xUnit.xID;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns "-" for an empty list or a miss, but "" when an exception occurs.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) { return "-"; }

                Unit xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) { return "-"; }

                return xUnit.xName;
            }
            catch { return ""; }
        }

        /// <summary>
        /// xName stays "-" whenever the result is false.
        /// </summary>
        public static bool xGetNameFromID(string xID, out string xName)
        {
            xName = "-";
            try
            {
                if (mLst.Count == 0) { return false; }

                Unit xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) { return false; }

                xName = xUnit.xName;
                return true;
            }
            catch { return false; }
        }

        #endregion

        #region GetDefault

        public static bool xGetDefault()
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

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Built-in unit set returned as a new list. Each group's sequence number equals its id.
        /// Members use the group id plus a suffix starting at 101, and their sequence numbers
        /// restart at 101 in each group, so sequence numbers repeat across groups.
        /// </summary>
        public static List<Unit> xGetDefault1()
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

                return xLst;
            }
            catch { return new List<Unit>(); }
        }
        #endregion

        #region ...NameFromItemID

        /// <summary>
        /// Two-step lookup: the resource is found through Resources.xGetByID, then its xUnitID is
        /// looked up in mLst. A missing resource, an empty list or a missing unit each yield "-".
        /// </summary>
        public static string xGetNameFromItemID(string xItemID)
        {
            try
            {
                CQBClasses.Resource xItem = new CQBClasses.Resource();
                if (!Resources.xGetByID(xItemID, out xItem)) { return "-"; }

                if (mLst.Count == 0) { return "-"; }

                Unit xUnit = mLst.Find(p => p.xID == xItem.xUnitID);
                if (xUnit == null) { return "-"; }

                return xUnit.xName;
            }
            catch { return "-"; }
        }

        #endregion

        #region AddRange
        /// <summary>
        /// Appends without checking for duplicate ids or names. With a connection the whole table
        /// is then rewritten from mLst; with null the change stays in memory.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<Unit> xLst, bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xLst);
                if (DBConn == null) { return; }    // Only for SearchUnit

                UpLoad(DBConn);
            }
            catch { };
        }
        #endregion

        #endregion

        #region Add...

        /// <summary>
        /// Rejects blank names and names that already exist case-insensitively, showing a message
        /// box for each. The trimmed name is used only for the check: xAddClick3 stores the text as
        /// typed, while xAddClick6 trims it before storing.
        /// </summary>
        public static bool xValidationAdd(string xName)
        {
            try
            {
                xName = xName.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Unit Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (mLst.Find(p => p.xName.ToLower() == xName.ToLower()) != null)
                {
                    MessageBox.Show("Unit Name is already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }
            catch { return false; };
        }

        #region Level 1

        public static string xAdd3(SqlConnection DBConn, string xName, string xDescription)
        {
            try
            {
                // The id and sequence number are both taken from mLst before the new unit is
                // added, so they are one past the current maxima.
                string xID = xGetNewID3();
                int xSeqNo = xGetNewSeqNo();

                // Added to memory before UpLoadSingle, because UpLoadSingle looks the unit up in
                // mLst by id.
                mLst.Add(new Unit(xID, xName, xDescription, xSeqNo));
                UpLoadSingle(DBConn, xID);

                return xID;
            }
            catch { return ""; };
        }

        public static void xAddClick3(SqlConnection DBCOnn, TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (!xValidationAdd(txtName.Text)) { return; }

                // A blank description defaults to the name, and the text box is updated to show
                // it.
                if (txtDesc.Text == "") { txtDesc.Text = txtName.Text; }
                string xID = xAdd3(DBCOnn, txtName.Text, txtDesc.Text);
                xPopTV(TV);
                // Works because xPopTV keys each group node by its id.
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch { }
        }

        #endregion

        #region Level 2

        public static string xAdd6(SqlConnection DBConn, string xID3, string xName, string xDescription)
        {
            try
            {
                string xID = xGetNewID6(xID3);
                int xSeqNo = xGetNewSeqNo();

                mLst.Add(new Unit(xID, xName, xDescription, xSeqNo));

                UpLoadSingle(DBConn, xID);

                return xID;
            }
            catch { return ""; };
        }

        public static void xAddClick6(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                // The new member goes under the selected group. If a member node is selected, it
                // goes under that member's parent group instead.
                if (TV.SelectedNode == null) { return; }
                if (!xValidationAdd(txtName.Text.Trim())) { return; }

                string xID3 = "";
                if (TV.SelectedNode.Level == 0) { xID3 = TV.SelectedNode.Name; }
                else if (TV.SelectedNode.Level == 1) { xID3 = TV.SelectedNode.Parent.Name; }

                if (txtDesc.Text == "") { txtDesc.Text = txtName.Text; }
                string xID = xAdd6(DBConn, xID3, txtName.Text.Trim(), txtDesc.Text);
                xPopTV(TV);
                // Relies on the rebuilt tree keying group nodes by group id and member nodes by
                // member id.
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xID];
                TV.Nodes[xID3].Expand();
            }
            catch { }
        }

        #endregion

        #endregion

        #region Update...

        /// <summary>
        /// Requires a selected node and a non-blank name. Unlike xValidationAdd, it does not check
        /// for a duplicate name.
        /// </summary>
        static bool xValidationUpdate(TreeView TV, string xName)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please select Unit Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                xName = xName.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Changes the shared Unit object in place, keeping its id and sequence number, then
        /// rewrites that single row.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, string xID, string xName, string xDescription)
        {
            try
            {
                Unit xUnit = mLst.Find(p => p.xID == xID);
                if (xUnit == null) { return; }

                xUnit.xName = xName;
                xUnit.xDescription = xDescription;

                UpLoadSingle(DBConn, xID);
            }
            catch { };
        }

        public static void xUpdateClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                if (!xValidationUpdate(TV, txtName.Text)) { return; }

                string xID = TV.SelectedNode.Name;
                if (txtDesc.Text == "") { txtDesc.Text = txtName.Text; }
                xUpdate(DBConn, xID, txtName.Text, txtDesc.Text);
                xPopTV(TV);

                // The id length shows the node's level, so the node is found by key again after
                // the rebuild, and a member's group is expanded.
                if (xID.Length == 3) { TV.SelectedNode = TV.Nodes[xID]; }
                else if (xID.Length == 6) { TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID]; TV.Nodes[xID.Substring(0, 3)].Expand(); }
            }
            catch { }
        }

        #endregion

        #region Delete...

        /// <summary>
        /// The database delete's result is ignored; the unit is removed from memory either way.
        /// </summary>
        public static void xDeleteMember(SqlConnection DBConn, string xID)
        {
            try
            {
                ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjUnit WHERE xID = @xID ", new SqlParameter("@xID", (object)xID ?? DBNull.Value));
                mLst.RemoveAll(p => p.xID == xID);
            }
            catch { }
        }

        /// <summary>
        /// Removes a group together with all its members, using the same three-character prefix
        /// test in SQL and in memory. For "101" this removes 101 and 101101–101104.
        /// </summary>
        public static void xDeleteGrp(SqlConnection DBConn, string xID)
        {
            try
            {
                ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjUnit WHERE  LEN(xID) >=  3 AND LEFT(xID,3) = @xID ", new SqlParameter("@xID", (object)xID ?? DBNull.Value));
                mLst.RemoveAll(p => p.xID.Length >= 3 && p.xID.Substring(0, 3) == xID);
            }
            catch { }
        }

        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }

                string xID = TV.SelectedNode.Name;

                // Ids of any other length are ignored. After a group delete no node is reselected.
                if (xID.Length == 3)
                {
                    xDeleteGrp(DBConn, xID);
                    xPopTV(TV);
                }
                else if (xID.Length == 6)
                {
                    xDeleteMember(DBConn, xID);
                    xPopTV(TV);
                    TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)];
                    TV.SelectedNode.Expand();
                }
            }
            catch { }
        }

        #endregion

        #region xDelGarbage

        /// <summary>
        /// Clears the worksheet and writes a header row. It then reloads the list from the table,
        /// lists every member whose three-character prefix matches no group, drops those members
        /// from memory and rewrites the whole table. If DownLoad added the in-memory Misc group,
        /// that group is written to the table here as well.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                CellRange xCR = xWS.Range.FromLTRB(0, 0, 5, 0);
                xCR[0].Value = "ID";
                xCR[1].Value = "Unit";
                xCR[2].Value = "Description";
                xCR[3].Value = "SeqNo";
                xCR[4].Value = "Remark";

                DownLoad(dbConn);  // Load from DB

                List<string> xLst3 = xGetList3().Select(p => p.xID).ToList();
                // Six-character units whose prefix is not among the current group ids.
                List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0,3))); 
                PopInValidUnit(xWS, xLst, "Invalid Unit");

                mLst.RemoveAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3))); 
                UpLoad(dbConn);
            }
            catch { }
        }

        #endregion 

        #region xPopInRev

        /// <summary>
        /// The text boxes are cleared first, so they stay empty when nothing is selected.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDescription)
        {
            try
            {
                txtName.Text = "";
                txtDescription.Text = "";

                if (TV.SelectedNode == null) { return; }
                Unit xSel = xGetByID(TV.SelectedNode.Name);
                if (xSel == null) { return; }

                txtName.Text = xSel.xName;
                txtDescription.Text = xSel.xDescription;
            }
            catch { }
        }

        #endregion

        #region xPopTV

        /// <summary>
        /// Rebuilds the tree from mLst. Groups come in id order, each with its members in id order.
        /// Node keys are unit ids, which the click handlers use to reselect nodes.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                // An empty list is seeded with the built-in defaults in memory only; nothing is
                // uploaded here.
                if (mLst.Count == 0) { mLst.AddRange(xGetDefault1()); }
     
                // Ids equal to "-999" are left out of the group level.
                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3
                                                    && p.xID != "-999").OrderBy(p => p.xID).ToList();
                // The fallback Misc node is added to the display only, not to mLst.
                if (xLst3.Count == 0 && mLst.Count > 0)  {xLst3.Add(new Unit("100","Misc","Misc",100));}
                  
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xNode = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    // Members are attached by prefix, so a six-character id with no matching group
                    // is not shown at all.
                    List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 6
                                                && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();

                    for (int j = 0; j < xLst.Count; j++)
                    {
                        xNode.Nodes.Add(xLst[j].xID, xLst[j].xName);
                    }
                }
            }
            catch { }
        }

        #endregion

        #region xReadFromFile

        /// <summary>
        /// Appends one row per unit below the last used row. Right after xDelGarbage writes its
        /// header, the first of these rows goes at index 1.
        /// </summary>
        static void PopInValidUnit(Worksheet xWS, List<Unit> xLst, string xRemark)
        {
            try
            {
                int I = xWS.GetUsedRange().BottomRowIndex + 1;

                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange xCR = xWS.Range.FromLTRB(0, I + i, 5, I + i);
                    xCR[0].Value = xLst[i].xID;
                    xCR[1].Value = xLst[i].xName;
                    xCR[2].Value = xLst[i].xDescription;
                    xCR[3].Value = xLst[i].xSeqNo;
                    xCR[4].Value = xRemark;
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces the list with units read from a CSV laid out like xWriteToFile's output, then
        /// rewrites the whole table. The list is cleared before reading, so a failure part-way
        /// leaves only the units parsed so far. Any exception is shown in a message box.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                string[] xText;
                System.IO.StreamReader file = new System.IO.StreamReader(xFileName);
                string str = "";
                mLst.Clear();
                int xUnitSeqNo = 100;
                // Skips the header line.
                file.ReadLine();
                do
                {
                    str = file.ReadLine();
                    if (str == null) { break; }
                    // Splits on every comma with no quote handling, and only the first three
                    // fields are used.
                    xText = str.Split(',');
                    if (xText.Count() > 2)
                    {
                        xText[0] = xText[0].Replace("'", " ");
                        xText[1] = xText[1].Replace("'", " ");
                        xText[2] = xText[2].Replace("'", " ");

                        // Only ids that are three or six characters long after trimming are kept.
                        // The first row for a given id or name (name compared trimmed and
                        // case-insensitive) wins, and later rows are skipped.
                        if (xText[0].Trim().Length == 3 || xText[0].Trim().Length == 6)
                        {
                            if (!mLst.Exists(p => p.xID == xText[0].Trim()))
                            {
                                if (!mLst.Exists(p => p.xName.Trim().ToLower() == xText[1].Trim().ToLower()))
                                {
                                    // Only the id is stored trimmed; name and description keep
                                    // their surrounding spaces. Sequence numbers are given in file
                                    // order starting at 100.
                                    mLst.Add(new Unit(xText[0].Trim(), xText[1], xText[2], xUnitSeqNo++));
                                }
                            }
                        }
                    }
                } while (str != null);
                file.Close();

                UpLoad(DBConn);

                return true;
            }
            catch(Exception ex) 
            { MessageBox.Show(ex.Message); return false; }
        }
        #endregion

        #region xWriteToFile

        /// <summary>
        /// Writes the groups in id order, each followed by its members in id order, to a new
        /// timestamped CSV. Members without a group and all sequence numbers are left out;
        /// xReadFromFile assigns new sequence numbers on import. If xOpen is true, the file is then
        /// opened through the shell.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string xFileName = CQBClasses.GVar.Path.DataFile + "202_Units-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                List<Unit> xLst3 = mLst.FindAll(p => p.xID.Length == 3)
                                                    .OrderBy(p => p.xID)
                                                    .ToList();

                // Removes any file that already has the same timestamped name before writing.
                if (System.IO.File.Exists(xFileName)) { System.IO.File.Delete(xFileName); }

                System.Text.StringBuilder csbr = new System.Text.StringBuilder();
                string str = "xID,Unit,Description";
                csbr.AppendLine(str);

                if (xLst3.Count > 0)
                {
                    for (int i = 0; i < xLst3.Count; i++)
                    {
                        str = xLst3[i].xID + "," + xLst3[i].xName + "," + xLst3[i].xDescription;
                        csbr.AppendLine(str);

                        List<Unit> xLst = mLst.FindAll(p => p.xID.Length == 6
                                                    && p.xID.Substring(0, 3) == xLst3[i].xID)
                                                    .OrderBy(p => p.xID)
                                                    .ToList();
                        for (int j = 0; j < xLst.Count; j++)
                        {
                            str = xLst[j].xID + "," + xLst[j].xName + "," + xLst[j].xDescription;
                            csbr.AppendLine(str);
                        }
                    }
                }
                System.IO.StreamWriter xSW = new System.IO.StreamWriter(xFileName);
                xSW.Write(csbr);
                xSW.Close();

                if (xOpen)
                {
                    Process myProcess = new Process();
                    myProcess.StartInfo.FileName = xFileName;
                    myProcess.StartInfo.UseShellExecute = true;
                    myProcess.Start();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region UnitExists...

        /// <summary>
        /// Case-insensitive name check with no message; returns false on an exception.
        /// </summary>
        public static bool xIsUnitNameExits(string xName)
        {
            try
            {
                return mLst.Exists(p => p.xName.ToLower() == xName.ToLower());
            }
            catch { return false; }
        }

        #endregion

        #region IDExists

        /// <summary>
        /// Exact, case-sensitive id check.
        /// </summary>
        public static bool IDExists(string xID)
        {
            return mLst.Exists(p => p.xID == xID);
        }     

        #endregion

        #region LoadDefault

        /// <summary>
        /// Loads defaults only into an empty list: xClear empties it first, and otherwise a
        /// non-empty list returns at once. The defaults come from MyBookUnits over a separate
        /// connection built from GVar.ConnString.MB. They are then uploaded to DBConn, or kept in
        /// memory only when DBConn is null.
        /// </summary>
        public static void xLoadDefault(bool xClear, SqlConnection DBConn)
        {
            SqlConnection xDBConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                if (xClear) { mLst.Clear(); }
                if (mLst.Count > 0) { return; }

                xDBConn.Open();
                MyBookUnits.DownLoad(xDBConn);
                xDBConn.Close();
                mLst.AddRange(MyBookUnits.xGetList());
                if (DBConn == null) { return; }    // Only for SearchUnit

                UpLoad(DBConn);
            }
            catch { };
        }

        #endregion

        #region CheckDependency

        public static bool xCheckDependency(string xUnitID)
        {
            return false;
        }

        #endregion
    }
}
