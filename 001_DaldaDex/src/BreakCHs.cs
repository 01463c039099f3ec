/*
 * Keeps an in-memory cache of dbo.PTM_PrjBreakCH rows, each keyed by an alignment ID (xWFId3) and
 * an ID string whose length sets its role: three-character IDs are sets, and nine-character IDs
 * are breakpoints whose first three characters name their set. DownLoad fills the cache from the
 * table, and every lookup reads only the cache, so nothing is found before a DownLoad, AddRange or
 * xReadFile. Edits made through WinForms trees and text boxes change the cache first. They then
 * push it back by deleting the matching table rows and re-inserting them in batches through
 * ActualDBUpLoad. The tree builders use IDs as node keys, so the click handlers read the selected
 * ID back from TreeNode.Name; CSV import and export and a spreadsheet report of rows whose xCH
 * fails KMs.xCheckKM work on the same cache.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using MiviTro.Professional.vdObjects;

namespace DaldaDex
{
    public class BreakCHs
    {
        /// <summary>
        /// Shared, process-wide cache of every loaded row across all alignments; all methods read
        /// and write it directly, and the upload methods treat it as the source of truth when
        /// rewriting the table.
        /// </summary>
        private static List<CQBClasses.BreakCH> mLst = new List<CQBClasses.BreakCH>();

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. it's becomes
        /// it''s; null becomes an empty string.
        /// </summary>
        private static string xSql(string xVal)
        {
            return xVal == null ? "" : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Rewrites one row: the DELETE clears any table copies of the key (alignment plus ID),
        /// then the cached copy with that key is inserted again.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string WFID3, string xID)
        {
            try
            {
                // The DELETE runs first so the insert that follows cannot leave two rows with the
                // same key; if it fails, nothing is inserted and false is returned.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBreakCH WHERE xWFId3 = '" + xSql(WFID3) + "' AND xID = '" + xSql(xID) + "' "))
                {
                    return false;
                }
                // Find returns the first cached entry with this alignment and ID, so the cache
                // must already hold the new or edited values before this call.
                CQBClasses.BreakCH xTmp = mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xID);

                return ActualDBUpLoad(DBConn, new List<CQBClasses.BreakCH> { xTmp });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces all table rows of one alignment with that alignment's cached rows, leaving
        /// other alignments' rows in the table untouched.
        /// </summary>
        public static bool UpLoadbyAln(SqlConnection DBConn, string WFID3)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBreakCH WHERE xWFId3 = '" + xSql(WFID3) + "' "))
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xWFId3 == WFID3));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole table and re-inserts the full cache, so rows of any alignment that are
        /// not in the cache are lost from the table.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBreakCH"))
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
        /// Inserts the list in batches of 100 rows per INSERT statement. All rows share one
        /// xTimeStamp and carry the connection's UserID. Returns false when a batch fails, and the
        /// batches before it stay written.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.BreakCH> xLst)
        {
            try
            {
                int xIndex = 0;
                int xSet = 0;
                // Computed once outside the loop so every batch of this call carries the same
                // yyyyMMddHHmmss stamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xNonEmpty = false;
                    System.Text.StringBuilder sQry = new System.Text.StringBuilder();
                    // Each pass covers indices xSet*100 through xSet*100+99; e.g. 250 rows give
                    // passes over 0-99, 100-199 and 200-249, and after the third pass xIndex is
                    // 299, which ends the loop.
                    for (int i = 0; i < 100; i++)
                    {
                        // xIndex keeps the last index tried, not the last row used, and the loop
                        // condition reads it. With exactly 100 rows, a second pass runs, finds
                        // nothing, inserts nothing and ends. With an empty list, the first pass
                        // inserts nothing and true is returned.
                        xIndex = xSet * 100 + i;
                        if (xIndex < xLst.Count)
                        {
                            CQBClasses.BreakCH xTmp = xLst[xIndex];
                            // Text fields go through xSql. Numbers, xShow and xTimeStamp use
                            // ToString, and the user ID is taken from CQBClasses.GVar.ConnString.
                            sQry.Append(",('" + xSql(xTmp.xWFId3) + "','" + xSql(xTmp.xName) + "','" + xSql(xTmp.xID) + "','" + xTmp.xRD.ToString() + "','" + xSql(xTmp.xCH) + "','" + xTmp.xColor.ToString() +
                                "','" + xSql(xTmp.xLineType) + "','" + xSql(xTmp.xLineWt) + "','" + xTmp.xShow.ToString() + "','" + CQBClasses.GVar.ConnString.UserID + "','" + xTimeStamp + "')");
                            xNonEmpty = true;
                        }
                    }
                    xSet += 1;
                    // A pass that added no rows skips the INSERT, since an empty VALUES list would
                    // not be valid SQL.
                    if (xNonEmpty)
                    {
                        // Substring(1) drops the leading comma that each row tuple is appended
                        // with.
                        string xQry = "INSERT INTO dbo.PTM_PrjBreakCH (xWFId3,xName,xID,xRD,xCH,xColor,xLineType,xLineWt,xShow,xUserId,xTimeStamp) VALUES" + sQry.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xQry))
                        {
                            return false;
                        }
                    }
                }
                while (xIndex < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds BreakCH objects from every remaining reader row; text columns are trimmed, and
        /// numeric and boolean columns are parsed from their string form.
        /// </summary>
        public static List<CQBClasses.BreakCH> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.BreakCH> xLst = new List<CQBClasses.BreakCH>();
                while (oReader.Read())
                {
                    CQBClasses.BreakCH xTmp = new CQBClasses.BreakCH();
                    xTmp.xWFId3 = oReader["xWFId3"].ToString().Trim();
                    xTmp.xName = oReader["xName"].ToString().Trim();
                    xTmp.xID = oReader["xID"].ToString().Trim();
                    // A column whose text does not parse, such as a NULL that reads as an empty
                    // string, throws here; the catch then returns an empty list, and any rows
                    // already read are dropped.
                    xTmp.xRD = Convert.ToDouble(oReader["xRD"].ToString());
                    xTmp.xCH = oReader["xCH"].ToString().Trim();
                    xTmp.xColor = Convert.ToInt32(oReader["xColor"].ToString());
                    xTmp.xLineType = oReader["xLineType"].ToString().Trim();
                    xTmp.xLineWt = oReader["xLineWt"].ToString().Trim();
                    // Convert.ToBoolean parses the "True"/"False" text that a bit column's value
                    // gives through ToString.
                    xTmp.xShow = Convert.ToBoolean(oReader["xShow"].ToString());

                    xLst.Add(xTmp);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.BreakCH>();
            }
        }

        /// <summary>
        /// Replaces the whole cache with the table contents; errors are swallowed.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Cleared before the query, so a failed read leaves the cache empty rather than
                // stale.
                mLst.Clear();
                using (SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBreakCH", DBConn))
                {
                    oCmd.CommandType = System.Data.CommandType.Text;
                    using (SqlDataReader oReader = oCmd.ExecuteReader())
                    {
                        mLst = ActualDBDownLoad(oReader);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Next set ID for an alignment: the highest three-character ID, not starting with "2",
        /// plus one; e.g. existing 101, 102 and 105 give "106", and none give "101".
        /// </summary>
        public static string xGetNewID3(string WFID3)
        {
            try
            {
                List<CQBClasses.BreakCH> xLst3 = mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                // IDs beginning with "2" are left out of numbering here, so they never raise the
                // next number.
                xLst3.RemoveAll(p => p.xID.Substring(0, 1) == "2");
                if (xLst3.Count == 0)
                {
                    return "101";
                }

                // Re-sorted numerically so the last element is the largest value; the string
                // ordering above does not decide the result.
                xLst3 = xLst3.OrderBy(p => Convert.ToInt32(p.xID)).ToList();

                int xNewId = Convert.ToInt32(xLst3[xLst3.Count - 1].xID) + 1;
                return xNewId.ToString();
            }
            catch
            {
                // An empty string signals that some ID did not parse as a number.
                return "";
            }
        }

        /// <summary>
        /// Next breakpoint ID inside a set. The first is the set ID followed by "101101", for
        /// example "103101101". After that it is the highest matching ID plus one, for
        /// example "103101102". Nine digits stay within Int32.
        /// </summary>
        public static string xGetNewID9(string WFID3, string xID3)
        {
            // Only nine-character IDs in this alignment whose first three characters equal xID3
            // count.
            try
            {
                List<CQBClasses.BreakCH> xLst9 = mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 9 && p.xID.Substring(0, 3) == xID3);

                if (xLst9.Count == 0)
                {
                    return xID3 + "101101";
                }

                // Compared as integers, so the next ID is one above the numeric maximum regardless
                // of list order.
                return Convert.ToString(xLst9.Max(p => Convert.ToInt32(p.xID)) + 1);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns a new list, so callers can change its membership without touching the cache; the
        /// BreakCH objects themselves are shared.
        /// </summary>
        public static List<CQBClasses.BreakCH> GetListByAln(string WFID3)
        {
            try
            {
                return mLst.FindAll(p => p.xWFId3 == WFID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.BreakCH>();
            }
        }

        public static List<CQBClasses.BreakCH> GetListAll()
        {
            try
            {
                // ToList hands back a separate list over the same BreakCH objects.
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.BreakCH>();
            }
        }

        /// <summary>
        /// Nine-character entries of one set within one alignment, matched on the first three
        /// characters of the ID.
        /// </summary>
        public static List<CQBClasses.BreakCH> xGetList9(string WFID3, string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 9 && p.xID.Substring(0, 3) == xID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.BreakCH>();
            }
        }

        public static List<CQBClasses.BreakCH> xGetList9All(string WFID3)
        {
            try
            {
                // All nine-character entries of an alignment, across every set.
                return mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 9).ToList();
            }
            catch
            {
                return new List<CQBClasses.BreakCH>();
            }
        }

        public static List<CQBClasses.BreakCH> GetListToShow(string WFID3)
        {
            try
            {
                // Only visible nine-character entries are returned; set rows are left out even
                // when their xShow is true.
                return mLst.FindAll(p => p.xWFId3 == WFID3 && p.xShow && p.xID.Length == 9);
            }
            catch
            {
                return new List<CQBClasses.BreakCH>();
            }
        }

        /// <summary>
        /// Returns "-" when no row has this alignment and ID, and "-9999" if the lookup throws.
        /// </summary>
        public static string xGetNameFromID(string WFID3, string xID)
        {
            try
            {
                CQBClasses.BreakCH xBtL = mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xID);
                if (xBtL == null)
                {
                    return "-";
                }
                return xBtL.xName;
            }
            catch
            {
                return "-9999";
            }
        }

        /// <summary>
        /// Same lookup as the overload above, but it reports the outcome in the return value and
        /// leaves xName empty on a miss.
        /// </summary>
        public static bool xGetNameFromID(string WFID3, string xID, out string xName)
        {
            xName = "";
            try
            {
                CQBClasses.BreakCH xBtL = mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xID);
                if (xBtL == null)
                {
                    return false;
                }
                xName = xBtL.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Case-insensitive name lookup that gives the first match's ID; xID stays "-" when nothing
        /// matches.
        /// </summary>
        public static bool xGetIDFromName(string WFID3, string xName, out string xID)
        {
            xID = "-";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }

                // Only the argument is trimmed; stored names are compared as they are,
                // lower-cased.
                CQBClasses.BreakCH xBtL = mLst.Find(p => p.xWFId3 == WFID3 && p.xName.ToLower() == xName.ToLower().Trim());
                if (xBtL == null)
                {
                    return false;
                }
                xID = xBtL.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when no row matches, but a new empty BreakCH if the lookup throws.
        /// </summary>
        public static CQBClasses.BreakCH GetById(string WFID3, string xId)
        {
            try
            {
                return mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xId);
            }
            catch
            {
                return new CQBClasses.BreakCH();
            }
        }

        /// <summary>
        /// Returns every row of the alignment whose ID appears in xLstId; duplicate IDs in xLstId
        /// add nothing extra.
        /// </summary>
        public static List<CQBClasses.BreakCH> GetByLstId(string WFID3, List<string> xLstId)
        {
            try
            {
                return mLst.FindAll(p => p.xWFId3 == WFID3 && xLstId.Contains(p.xID));
            }
            catch
            {
                return new List<CQBClasses.BreakCH>();
            }
        }

        /// <summary>
        /// Unlike xGetNameFromID, this returns "-" both on a miss and on an exception.
        /// </summary>
        public static string GetNameFromId(string WFID3, string xId)
        {
            try
            {
                CQBClasses.BreakCH xBtL = mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xId);
                if (xBtL == null)
                {
                    return "-";
                }
                return xBtL.xName;
            }
            catch
            {
                return "-";
            }
        }


        /// <summary>
        /// Appends rows to the cache, optionally clearing it first. A null connection keeps the
        /// change in memory only, and true is returned.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<CQBClasses.BreakCH> xLst, bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xLst);

                if (DBConn == null)
                {
                    return true;
                }

                // With a connection, the whole table is rewritten from the cache, not just the
                // added rows.
                return UpLoadAll(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a row to the cache and then writes it through UpLoadSingle; the upload result is
        /// not reported to the caller.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, string WFID3, string xID, string xName, string xCH, double xRD, int xColor, string xLineType, string xLineWt, bool xShow)
        {
            try
            {
                CQBClasses.BreakCH xTmp = new CQBClasses.BreakCH();
                xTmp.xWFId3 = WFID3;
                xTmp.xName = xName;
                xTmp.xID = xID;
                xTmp.xCH = xCH;
                xTmp.xRD = xRD;
                xTmp.xColor = xColor;
                xTmp.xLineType = xLineType;
                xTmp.xLineWt = xLineWt;
                xTmp.xShow = xShow;

                // Must come before UpLoadSingle, which re-inserts whatever the cache holds for
                // this key.
                mLst.Add(xTmp);
                UpLoadSingle(DBConn, WFID3, xID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a nine-character entry together with its set row. Nothing happens when any cached
        /// row, in any alignment, already has this ID.
        /// </summary>
        public static void xAddSTR(SqlConnection DBConn, string WFID3, string xID9, string xName, string xCH, double xRD, int xColor, string xLineType, string xLineWt, bool xShow)
        {
            try
            {
                CQBClasses.BreakCH xTmpEx = mLst.Find(p => p.xID == xID9);
                if (xTmpEx != null)
                {
                    return;
                }

                // The set row for the first three digits is created first, so the entry always has
                // a parent in the cache and in the table.
                xAddStrGrp(DBConn, WFID3, xID9.Substring(0, 3));

                CQBClasses.BreakCH xTmp = new CQBClasses.BreakCH();
                xTmp.xWFId3 = WFID3;
                xTmp.xName = xName;
                xTmp.xID = xID9;
                xTmp.xCH = xCH;
                xTmp.xRD = xRD;
                xTmp.xColor = xColor;
                xTmp.xLineType = xLineType;
                xTmp.xLineWt = xLineWt;
                xTmp.xShow = xShow;

                mLst.Add(xTmp);
                UpLoadSingle(DBConn, WFID3, xID9);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates a set row from STTypes.xGetByID when no cached row in any alignment has an ID
        /// starting with xID3. Name and ID come from that lookup, and the style fields are fixed
        /// values.
        /// </summary>
        public static void xAddStrGrp(SqlConnection DBConn, string WFID3, string xID3)
        {
            try
            {
                // Matches on the prefix alone, so an existing entry under this prefix also counts
                // as the set being present.
                CQBClasses.BreakCH xTmpEx = mLst.Find(p => p.xID.Substring(0, 3) == xID3);
                if (xTmpEx != null)
                {
                    return;
                }

                CQBClasses.BreakCH xTmp = new CQBClasses.BreakCH();
                DrareRel.STType pSttype = STTypes.xGetByID(xID3);

                xTmp.xWFId3 = WFID3;
                xTmp.xName = pSttype.xName;
                xTmp.xID = pSttype.xID;
                xTmp.xColor = 6;
                xTmp.xLineType = "SOLID";
                xTmp.xLineWt = "LW_0";
                xTmp.xShow = true;

                mLst.Add(xTmp);
                // Uploaded under xID3, the key passed in, so the lookup in UpLoadSingle relies on
                // pSttype.xID matching it.
                UpLoadSingle(DBConn, WFID3, xID3);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a new set to an alignment with fixed xCH, xRD, line type and weight; only the name
        /// comes from the form, and duplicate names within the alignment are refused.
        /// </summary>
        public static void xAddClick3(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV,
            System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtCH,
            System.Windows.Forms.ComboBox CmbLineType, System.Windows.Forms.ComboBox CmbLineWt, int xColor, bool xShow)
        {
            try
            {
                string xCH = "0+000";
                string xLineType = "SOLID";
                string xLineWt = "LW_0";

                string xName = txtName.Text.Trim();

                if (mLst.Exists(p => p.xWFId3 == WFID3 && p.xName == xName))
                {
                    System.Windows.Forms.MessageBox.Show("Name Exists");
                    return;
                }

                double xRD = 0;

                // The new ID comes from xGetNewID3, so it follows the highest existing set number
                // of this alignment.
                string xID = xGetNewID3(WFID3);

                xAdd(DBConn, WFID3, xID, xName, xCH, xRD, xColor, xLineType, xLineWt, xShow);
                // The tree is rebuilt before the selection because xPopTV clears all nodes; the
                // new node is then found by its key, which is the ID.
                xPopTV(WFID3, TV);

                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a breakpoint under the set chosen in the tree. It takes its fields from the form
        /// and derives xRD from xCH through KMs.xGetRD.
        /// </summary>
        public static void xAddClick9(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV,
            System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtCH,
            System.Windows.Forms.ComboBox CmbLineType, System.Windows.Forms.ComboBox CmbLineWt, int xColor, bool xShow)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID3 = "";

                // A top-level node is itself the set, and a child node belongs to the set of its
                // parent; for any other level, xID3 stays empty.
                if (TV.SelectedNode.Level == 0)
                {
                    xID3 = TV.SelectedNode.Name;
                }
                if (TV.SelectedNode.Level == 1)
                {
                    xID3 = TV.SelectedNode.Parent.Name;
                }

                string xCH = txtCH.Text.Trim();

                string xLineType = CmbLineType.Text.Trim();
                string xLineWt = CmbLineWt.Text.Trim();

                string xName = txtName.Text.Trim();

                // xCH is checked before any change, so an invalid value leaves the cache and table
                // untouched.
                if (!KMs.xCheckKM(WFID3, xCH))
                {
                    System.Windows.Forms.MessageBox.Show("InValid CH");
                    return;
                }

                // This name check covers every cached row in all alignments, not just this one.
                if (mLst.Exists(p => p.xName == xName))
                {
                    System.Windows.Forms.MessageBox.Show("Name Exists");
                    return;
                }

                double xRD = KMs.xGetRD(WFID3, xCH);


                string xID = xGetNewID9(WFID3, xID3);

                xAdd(DBConn, WFID3, xID, xName, xCH, xRD, xColor, xLineType, xLineWt, xShow);
                xPopTV(WFID3, TV);

                // After the rebuild, the new node is reached as a child of its set node, both
                // found by key, and the set is expanded so it is visible.
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xID];
                TV.Nodes[xID3].Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Routes an update by the length of the selected node's ID: three characters go to
        /// xUpDate6, nine to xUpDate9, and any other length does nothing.
        /// </summary>
        public static void xUpDateClick(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV,
            System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtCH, System.Windows.Forms.ComboBox CmbLineType,
            System.Windows.Forms.ComboBox CmbLineWt, int xColor, bool xShow)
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
                    xUpDate6(DBConn, WFID3, TV, txtName, txtCH, CmbLineType, CmbLineWt, xColor, xShow);
                }
                else if (xID.Length == 9)
                {
                    xUpDate9(DBConn, WFID3, TV, txtName, txtCH, CmbLineType, CmbLineWt, xColor, xShow);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates a set row: only the name and xShow come from the caller, and xCH, xRD, line
        /// type, weight and colour are reset to fixed values every time.
        /// </summary>
        public static void xUpDate6(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV,
            System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtCH, System.Windows.Forms.ComboBox CmbLineType,
            System.Windows.Forms.ComboBox CmbLineWt, int xColor, bool xShow)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                string xName = txtName.Text.Trim();

                // An ID not found in this alignment ends the update without changes.
                int xIndex = mLst.FindIndex(p => p.xWFId3 == WFID3 && p.xID == xID);
                if (xIndex == -1)
                {
                    return;
                }

                mLst[xIndex].xName = xName;
                mLst[xIndex].xCH = "0+000";
                mLst[xIndex].xRD = 0;
                mLst[xIndex].xLineType = "SOLID";
                mLst[xIndex].xLineWt = "LW_0";
                mLst[xIndex].xColor = 6;
                mLst[xIndex].xShow = xShow;

                // The table row is rewritten from the edited cache entry before the tree is
                // rebuilt.
                UpLoadSingle(DBConn, WFID3, xID);

                xPopTV(WFID3, TV);

                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates a breakpoint from the form: xCH must pass KMs.xCheckKM, and xRD is recomputed
        /// from it through KMs.xGetRD.
        /// </summary>
        public static void xUpDate9(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV,
            System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtCH, System.Windows.Forms.ComboBox CmbLineType,
            System.Windows.Forms.ComboBox CmbLineWt, int xColor, bool xShow)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                string xCH = txtCH.Text.Trim();

                string xLineType = CmbLineType.Text.Trim();
                string xLineWt = CmbLineWt.Text.Trim();

                string xName = txtName.Text.Trim();

                if (!KMs.xCheckKM(WFID3, xCH))
                {
                    System.Windows.Forms.MessageBox.Show("InValid CH");
                    return;
                }

                double xRD = KMs.xGetRD(WFID3, xCH);

                // The lookup matches both the alignment and the ID.
                int xIndex = mLst.FindIndex(p => p.xWFId3 == WFID3 && p.xID == xID);
                if (xIndex == -1)
                {
                    return;
                }

                // Entries are changed in place, so lists returned earlier by GetListByAln and the
                // like see the new values too.
                mLst[xIndex].xName = xName;
                mLst[xIndex].xCH = xCH;
                mLst[xIndex].xRD = xRD;
                mLst[xIndex].xLineType = xLineType;
                mLst[xIndex].xLineWt = xLineWt;
                mLst[xIndex].xColor = xColor;
                mLst[xIndex].xShow = xShow;

                UpLoadSingle(DBConn, WFID3, xID);

                xPopTV(WFID3, TV);

                // The parent set key is the first three characters of the ID, which is how the
                // nine-character node is found again after the rebuild.
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
                TV.Nodes[xID.Substring(0, 3)].Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deleting a set removes every row of this alignment whose ID starts with that prefix, in
        /// the table and in memory. Deleting a breakpoint removes it from this alignment only.
        /// </summary>
        public static void xDeleteClick(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // The node key is the row ID, as set by xPopTV.
                string xID = TV.SelectedNode.Name;

                if (xID.Length == 3)
                {
                    // LEN(xID) >= 3 restricts the match to IDs at least three characters long, the
                    // same rule as the in-memory removal below.
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBreakCH WHERE xWFId3 = '" + xSql(WFID3) + "' AND LEN(xID) >= 3 AND LEFT(xID,3) = '" + xSql(xID) + "' ");

                    // The length guard keeps Substring from throwing on shorter IDs; both the set
                    // row and all its breakpoints match the prefix.
                    mLst.RemoveAll(P => P.xWFId3 == WFID3 && P.xID.Length >= 3 && P.xID.Substring(0, 3) == xID);

                    xPopTV(WFID3, TV);
                }
                else if (xID.Length == 9)
                {
                    // For a single breakpoint, the cache is changed only after the table delete
                    // succeeds.
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBreakCH WHERE xWFId3 = '" + xSql(WFID3) + "' AND xID = '" + xSql(xID) + "' "))
                    {
                        return;
                    }

                    mLst.RemoveAll(p => p.xWFId3 == WFID3 && p.xID == xID);

                    xPopTV(WFID3, TV);

                    // The rebuild collapses all nodes, so the parent set is expanded again to keep
                    // the remaining entries in view.
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies tree check states into xShow for every breakpoint node, then rewrites this
        /// alignment's rows in the table.
        /// </summary>
        public static void xSave(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode xNode in TV.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode xNode9 in xNode.Nodes)
                    {
                        // A checked set node makes all its breakpoints visible whatever their own
                        // checkbox says; set rows' own xShow is not changed here.
                        if (xNode.Checked || xNode9.Checked)
                        {
                            mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xNode9.Name).xShow = true;
                        }
                        else
                        {
                            mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xNode9.Name).xShow = false;
                        }
                    }
                }

                // The upload runs once after all flags are set, replacing only this alignment's
                // rows.
                UpLoadbyAln(DBConn, WFID3);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes visible exactly the rows whose IDs SSs.xGetLstSSMemberID_BySSID lists for the
        /// selected set, and hides every other cached row.
        /// </summary>
        public static void xSaveBySS(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select A Node");
                    return;
                }

                // This reset spans every alignment in the cache, not just WFID3.
                foreach (CQBClasses.BreakCH pBci in mLst)
                {
                    pBci.xShow = false;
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

                List<string> xMemberList = SSs.xGetLstSSMemberID_BySSID(xID3);


                // Only rows of this alignment are switched back on, even though the reset above
                // covered all alignments.
                mLst.FindAll(p => p.xWFId3 == WFID3 && xMemberList.Contains(p.xID)).ForEach(p => p.xShow = true);

                // UpLoadAll is used because rows of other alignments changed too and have to reach
                // the table.
                UpLoadAll(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every row of the alignment whose ID begins with "2", both in the table and in
        /// the cache.
        /// </summary>
        public static void xDelAllSTR(SqlConnection DBConn, string WFID3)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBreakCH WHERE xWFId3 = '" + xSql(WFID3) + "' AND LEFT(xID,1) = 2 ");
                mLst.RemoveAll(p => p.xWFId3 == WFID3 && p.xID.Substring(0, 1) == "2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads KMs, BaseCHS and this cache from the database, moves out every row whose xCH
        /// fails KMs.xCheckKM, lists those rows on the worksheet, and rewrites the table without
        /// them.
        /// </summary>
        public static void xDelGarbage(DevExpress.Spreadsheet.Worksheet xWS, SqlConnection dbConn, string WFID3)
        {
            try
            {
                List<CQBClasses.BreakCH> xLstInBch = new List<CQBClasses.BreakCH>();

                xWS.GetUsedRange().Clear();

                xWS.Range.FromLTRB(0, 0, 9, 0)[0].Value = "Name";
                xWS.Range.FromLTRB(0, 0, 9, 0)[1].Value = "ID";
                xWS.Range.FromLTRB(0, 0, 9, 0)[2].Value = "RD";
                xWS.Range.FromLTRB(0, 0, 9, 0)[3].Value = "CH";
                xWS.Range.FromLTRB(0, 0, 9, 0)[4].Value = "Color";
                xWS.Range.FromLTRB(0, 0, 9, 0)[5].Value = "LineType";
                xWS.Range.FromLTRB(0, 0, 9, 0)[6].Value = "LineWt";
                xWS.Range.FromLTRB(0, 0, 9, 0)[7].Value = "Show";
                xWS.Range.FromLTRB(0, 0, 9, 0)[8].Value = "Remark";

                KMs.DownLoadAll(dbConn);
                BaseCHS.DownLoadAll(dbConn);
                // Reloaded before checking so the test runs against current table data; an empty
                // cache ends here and leaves only the header.
                DownLoad(dbConn);
                if (mLst.Count == 0)
                {
                    return;
                }

                List<DrareRel.WorkFront> xLstWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    // WFID3 is reassigned for each alignment from WorkFronts.xGetList3, so rows of
                    // alignments not in that list are never checked and stay.
                    WFID3 = xLstWF3[i].xID;
                    for (int cnt = 0; cnt < mLst.Count; cnt++)
                    {
                        if (mLst[cnt].xWFId3 != WFID3)
                            continue;
                        if (!KMs.xCheckKM(WFID3, mLst[cnt].xCH))
                        {
                            xLstInBch.Add(mLst[cnt]);
                            // Stepping cnt back keeps the next row from being skipped: if rows 4
                            // and 5 both fail, removing 4 moves the old 5 into slot 4, and cnt
                            // returns to 3, so the loop then checks slot 4.
                            mLst.RemoveAt(cnt);
                            cnt -= 1;
                        }
                    }
                }
                PopInValidBreakCH(xWS, xLstInBch, "InValid KMtr");
                // The table is emptied and refilled from the cleaned cache, which drops the
                // failing rows from it.
                UpLoadAll(dbConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the tree for one alignment: sets at the top level, and each set's
        /// nine-character entries beneath it. Node keys are IDs and node texts are names, in cache
        /// order.
        /// </summary>
        public static void xPopTV(string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<CQBClasses.BreakCH> xLst3 = mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 3).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode xNode = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    // Rows whose IDs are neither three nor nine characters long never appear in
                    // the tree.
                    List<CQBClasses.BreakCH> xLst9 = mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 9 && p.xID.Substring(0, 3) == xLst3[i].xID).ToList();
                    for (int j = 0; j < xLst9.Count; j++)
                    {
                        xNode.Nodes.Add(xLst9[j].xID, xLst9[j].xName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same two-level tree as xPopTV, but with checkboxes: each breakpoint is checked when its
        /// xShow is true, and a set expands when any child is checked.
        /// </summary>
        public static void xPopTVForDwgSetUp(string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.CheckBoxes = true;
                TV.Nodes.Clear();
                List<CQBClasses.BreakCH> xLst3 = mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 3).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode xNode = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<CQBClasses.BreakCH> xLst9 = mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 9 && p.xID.Substring(0, 3) == xLst3[i].xID).ToList();
                    bool xExpand = false;
                    for (int j = 0; j < xLst9.Count; j++)
                    {
                        System.Windows.Forms.TreeNode xNode9 = xNode.Nodes.Add(xLst9[j].xID, xLst9[j].xName);
                        // Set nodes' own checkboxes stay unchecked; only breakpoints reflect
                        // xShow.
                        if (xLst9[j].xShow)
                        {
                            xNode9.Checked = true;
                            xExpand = true;
                        }
                    }
                    if (xExpand)
                    {
                        xNode.Expand();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marks every row of the alignment visible, redraws the checkbox tree, and rewrites the
        /// entire table.
        /// </summary>
        public static void xShowAll(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                foreach (CQBClasses.BreakCH pBci in mLst)
                {
                    if (pBci.xWFId3 == WFID3)
                    {
                        pBci.xShow = true;
                    }
                }
                xPopTVForDwgSetUp(WFID3, TV);
                UpLoadAll(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides every row of the alignment, redraws the tree, and rewrites only this alignment's
        /// rows.
        /// </summary>
        public static void xHideAll(SqlConnection DBConn, string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                foreach (CQBClasses.BreakCH pBci in mLst)
                {
                    if (pBci.xWFId3 == WFID3)
                    {
                        pBci.xShow = false;
                    }
                }
                xPopTVForDwgSetUp(WFID3, TV);
                UpLoadbyAln(DBConn, WFID3);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the selected node's checkbox state to the cache only; nothing is written to the
        /// table until a save method runs.
        /// </summary>
        public static void xShowSelected(string WFID3, System.Windows.Forms.TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                string xID = TV.SelectedNode.Name;


                bool xSelected = TV.SelectedNode.Checked;

                if (xID.Length == 3)
                {
                    // A set node passes its state to every row sharing its three-character prefix,
                    // including the set row itself.
                    mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Substring(0, 3) == xID).ForEach(p => p.xShow = xSelected);
                }
                else if (xID.Length == 9)
                {
                    mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xID).xShow = xSelected;


                }

                // The rebuild redraws every checkbox from the updated xShow values.
                xPopTVForDwgSetUp(WFID3, TV);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the editing controls from the selected row; a node whose ID is missing from the
        /// cache leaves the controls unchanged, through the catch.
        /// </summary>
        public static void xPopInRev(string WFID3, System.Windows.Forms.TreeView TV,
            System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtCH, System.Windows.Forms.ComboBox CmbLineType,
            System.Windows.Forms.ComboBox CmbLineWt, vdColor xColor, System.Windows.Forms.Label lblColor)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                CQBClasses.BreakCH pBci = mLst.Find(p => p.xWFId3 == WFID3 && p.xID == xID);

                txtName.Text = pBci.xName;
                txtCH.Text = pBci.xCH;
                CmbLineType.Text = pBci.xLineType;
                CmbLineWt.Text = pBci.xLineWt;


                // Color.FromArgb(int) reads xColor as a packed 32-bit ARGB value.
                lblColor.BackColor = System.Drawing.Color.FromArgb(pBci.xColor);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes one worksheet row per BreakCH, starting below the last used row, with xRemark in
        /// column I; after the header alone, the first entry lands on row 1.
        /// </summary>
        private static void PopInValidBreakCH(DevExpress.Spreadsheet.Worksheet xWS, List<CQBClasses.BreakCH> xLst, string xRemark)
        {
            try
            {
                int xStR = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    var xRange = xWS.Range.FromLTRB(0, xStR + i, 9, xStR + i);
                    xRange[0].Value = xLst[i].xName;
                    xRange[1].Value = xLst[i].xID;
                    xRange[2].Value = xLst[i].xRD;
                    xRange[3].Value = xLst[i].xCH;
                    xRange[4].Value = xLst[i].xColor;
                    xRange[5].Value = xLst[i].xLineType;
                    xRange[6].Value = xLst[i].xLineWt;
                    xRange[7].Value = xLst[i].xShow;
                    xRange[8].Value = xRemark;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets breakpoint checkboxes in an existing tree from the cached xShow values, and expands
        /// sets that have a checked child; this method has no catch, so exceptions reach the
        /// caller.
        /// </summary>
        public static void xChkSelNodeForSSDwgSetUp(string WFID3, System.Windows.Forms.TreeView TV)
        {
            List<string> xLstSelNodeID = mLst.FindAll(p => p.xWFId3 == WFID3 && p.xID.Length == 9 && p.xShow).Select(p => p.xID).ToList();

            foreach (System.Windows.Forms.TreeNode xNode in TV.Nodes)
            {
                bool xExpand = false;
                foreach (System.Windows.Forms.TreeNode xNode9 in xNode.Nodes)
                {
                    if (xLstSelNodeID.Contains(xNode9.Name))
                    {
                        xNode9.Checked = true;
                        xExpand = true;
                    }
                    else
                    {
                        xNode9.Checked = false;
                    }
                }
                if (xExpand)
                {
                    xNode.Expand();
                }
            }
        }

        /// <summary>
        /// Replaces the whole cache with rows read from a CSV file in the column order WritetoFile
        /// produces, then rewrites the entire table.
        /// </summary>
        public static void xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                List<CQBClasses.BreakCH> xLstBch = new List<CQBClasses.BreakCH>();

                System.IO.StreamReader SR = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));

                DrareRel.WorkFront pWF = new DrareRel.WorkFront();

                string xID = "";
                string xName = "";
                string xCH = "";
                int xColor = 6;
                string xLT = "";
                string xLW = "";
                bool xShow = true;
                double xRD = 0;

                // The first line is the header and is skipped.
                SR.ReadLine().Trim();
                while (!SR.EndOfStream)
                {
                    string[] xDtls = SR.ReadLine().Trim().Split(',');
                    // Lines with fewer than eight comma-separated fields, or with an alignment
                    // name that WorkFronts.xGetByName cannot resolve, are skipped.
                    if (xDtls.Length < 8)
                    {
                        continue;
                    }
                    if (!WorkFronts.xGetByName(xDtls[0].Trim(), out pWF))
                    {
                        continue;
                    }

                    xID = xDtls[1].Trim();
                    xName = xDtls[2].Trim();
                    xCH = xDtls[3].Trim();
                    xRD = 0;
                    // Only nine-character IDs are checked against KMs and get xRD from xCH; other
                    // IDs keep xRD at 0, and breakpoints with an invalid xCH are dropped.
                    if (xID.Length == 9)
                    {
                        if (!KMs.xCheckKM(pWF.xID, xCH))
                        {
                            continue;
                        }
                        xRD = KMs.xGetRD(pWF.xID, xCH);
                    }

                    xColor = 3;
                    // int.TryParse sets xColor to 0 when the field does not parse, and
                    // bool.TryParse below sets xShow to false in the same case.
                    int.TryParse(xDtls[4].Trim(), out xColor);
                    xLT = xDtls[5].Trim();
                    xLW = xDtls[6].Trim();
                    xShow = true;
                    bool.TryParse(xDtls[7].Trim(), out xShow);

                    xLstBch.Add(new CQBClasses.BreakCH(pWF.xID, xName, xID, xRD, xCH, xColor, xLT, xLW, xShow));
                }

                // Every cached row is replaced, including rows of alignments missing from the
                // file, and UpLoadAll removes those from the table as well.
                mLst.Clear();
                mLst.AddRange(xLstBch);
                UpLoadAll(DBConn);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the cache as CSV, one block per alignment from WorkFronts.xGetList3, each set
        /// line followed by its breakpoints; it can then open the file with its default shell
        /// application.
        /// </summary>
        public static void WritetoFile(string xFileName, bool xOpenFile = true)
        {
            try
            {
                if (System.IO.File.Exists(xFileName))
                {
                    System.IO.File.Delete(xFileName);
                }

                System.Text.StringBuilder sFileData = new System.Text.StringBuilder();

                sFileData.AppendLine("Aln,xID,xName,xCH,xColor,xLineType,xLineWt,xShow");

                // This sorts and reassigns the shared cache itself, so later trees built from it
                // follow ID order too.
                mLst = mLst.OrderBy(p => p.xID).ToList();

                List<DrareRel.WorkFront> xLstWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    string xAln = WorkFronts.xGetNameByID(xLstWF3[i].xID);

                    List<CQBClasses.BreakCH> xLst3 = mLst.FindAll(p => p.xWFId3 == xLstWF3[i].xID && p.xID.Length == 3).ToList();
                    for (int j = 0; j < xLst3.Count; j++)
                    {
                        // bool.ToString writes True or False, which bool.TryParse in xReadFile
                        // reads back.
                        sFileData.AppendLine(xAln + "," + xLst3[j].xID + "," + xLst3[j].xName + "," + xLst3[j].xCH + "," +
                            xLst3[j].xColor.ToString() + "," + xLst3[j].xLineType + "," + xLst3[j].xLineWt + "," + xLst3[j].xShow.ToString());

                        List<CQBClasses.BreakCH> xLst9 = mLst.FindAll(p => p.xWFId3 == xLstWF3[i].xID && p.xID.Length == 9 && p.xID.Substring(0, 3) == xLst3[j].xID).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            sFileData.AppendLine(xAln + "," + xLst9[k].xID + "," + xLst9[k].xName + "," + xLst9[k].xCH + "," +
                                xLst9[k].xColor.ToString() + "," + xLst9[k].xLineType + "," + xLst9[k].xLineWt + "," + xLst9[k].xShow.ToString());
                        }

                    }
                }

                System.IO.StreamWriter writetext = new System.IO.StreamWriter(xFileName);
                writetext.Write(sFileData);
                writetext.Close();

                if (xOpenFile)
                {
                    System.Diagnostics.Process xProc = new System.Diagnostics.Process();
                    xProc.StartInfo.FileName = xFileName;
                    xProc.StartInfo.UseShellExecute = true;
                    // UseShellExecute lets the shell pick the program registered for the file
                    // type.
                    xProc.Start();
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the delete through the open, is reported in a message box.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears all checks in a three-level tree (alignment, set, entry), collapses it, and then
        /// checks and expands the path to each nine-character entry whose ID starts with "2".
        /// </summary>
        public static void HighListST(System.Windows.Forms.TreeView TVSTR)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode xNodeR in TVSTR.Nodes)
                {
                    xNodeR.Checked = false;
                    foreach (System.Windows.Forms.TreeNode xNode0 in xNodeR.Nodes)
                    {
                        xNode0.Checked = false;
                        foreach (System.Windows.Forms.TreeNode xNode9 in xNode0.Nodes)
                        {
                            xNode9.Checked = false;
                        }
                    }
                }
                TVSTR.CollapseAll();





                List<string> xLstALN = WorkFronts.xGetList3().ConvertAll(p => p.xID);
                for (int i = 0; i < xLstALN.Count; i++)
                {
                    // The string indexer finds a node by key and returns null when none exists, so
                    // alignments or sets missing from the tree are skipped.
                    System.Windows.Forms.TreeNode xNodeWF = TVSTR.Nodes[xLstALN[i]];

                    if (xNodeWF != null)
                    {
                        List<CQBClasses.BreakCH> xLstST = GetListByAln(xLstALN[i]).FindAll(p => p.xID.Substring(0, 1) == "2" && p.xID.Length == 9);
                        for (int j = 0; j < xLstST.Count; j++)
                        {
                            if (!xNodeWF.IsExpanded)
                            {
                                xNodeWF.Expand();
                            }

                            // Set nodes are keyed by the first three characters of the entry ID,
                            // under the node keyed by the alignment ID.
                            System.Windows.Forms.TreeNode xNode0 = xNodeWF.Nodes[xLstST[j].xID.Substring(0, 3)];

                            if (xNode0 != null)
                            {
                                if (!xNode0.IsExpanded)
                                {
                                    xNode0.Expand();
                                }


                                System.Windows.Forms.TreeNode xNode9 = xNode0.Nodes[xLstST[j].xID];

                                if (xNode9 != null)
                                {
                                    if (!xNode9.IsExpanded)
                                    {
                                        xNode9.Expand();
                                    }
                                    xNode9.Checked = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

    }
}
