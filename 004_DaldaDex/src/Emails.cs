/*
 * Keeps a shared in-memory list of Email entries that mirrors dbo.PTM_Email and presents it as a
 * two-level tree keyed by xID. A three-character ID marks a group, and a six-character ID marks a
 * member whose first three characters are its group's ID; for example "102101" sits under "102".
 * The UI handlers change the list first, then write the single changed row with UpLoadByID or
 * delete by ID, and finally rebuild the TreeView with xPopTV. Writes go through CQSQL.ExeNonQuery
 * without xShowError. Nearly every method catches all exceptions and returns a fallback such as
 * "", "-", null or an empty list, so failures show only through those values.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class Emails
    {
        /// <summary>
        /// One static list is shared by every caller and every form; DownLoad refills it and
        /// xClearList empties it.
        /// </summary>
        static List<Email> mLst = new List<Email>();

        /// <summary>
        /// Replaces the whole list, then rewrites the whole table from it.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<Email> xLst)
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

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // If the delete fails the method stops, so the table keeps its old rows instead of
                // gaining duplicates.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email"))
                {
                    return;
                }



                // Each insert runs on its own, outside any transaction. A failed insert leaves
                // that row missing while the rest are still written.
                foreach (var p in mLst)
                {
                    string strSQLIns = "INSERT INTO dbo.PTM_Email" +
                        " (xID,xEmailID,xName)" +
                        " VALUES (@xID,@xEmailID,@xName)";

                    CQSQL.ExeNonQuery(DBConn, strSQLIns, new SqlParameter[]
                    {
                        new SqlParameter("@xID", (object)p.xID ?? ""),
                        new SqlParameter("@xEmailID", (object)p.xEmailID ?? ""),
                        new SqlParameter("@xName", (object)p.xName ?? "")
                    });
                }
            }
            catch
            {
            }
        }

        public static void UpLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                // An ID no longer in the list means the entry was removed, so its row is deleted
                // instead of rewritten.
                var p = mLst.Find(p => p.xID == xID);
                if (p == null)
                {
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email WHERE xID = @xID",
                        new SqlParameter[] { new SqlParameter("@xID", (object)xID ?? "") });
                    return;
                }

                // Delete and insert run as one batch in one transaction. XACT_ABORT ON makes any
                // error roll back the whole transaction, so a failed insert also undoes the
                // delete.
                string strSQLIns = "SET XACT_ABORT ON; BEGIN TRAN;" +
                    " DELETE FROM dbo.PTM_Email WHERE xID = @xID;" +
                    " INSERT INTO dbo.PTM_Email" +
                    " (xID,xEmailID,xName)" +
                    " VALUES (@xID,@xEmailID,@xName);" +
                    " COMMIT TRAN;";

                CQSQL.ExeNonQuery(DBConn, strSQLIns, new SqlParameter[]
                {
                    new SqlParameter("@xID", (object)p.xID ?? ""),
                    new SqlParameter("@xEmailID", (object)p.xEmailID ?? ""),
                    new SqlParameter("@xName", (object)p.xName ?? "")
                });
            }
            catch
            {
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The list is emptied first, so a failed read leaves it empty or partial.
                mLst.Clear();
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.PTM_Email", DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = DBComm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Email p = new Email();

                        // NULL columns become "" and values are trimmed, so the Length == 3 and
                        // Length == 6 checks elsewhere see trimmed IDs.
                        p.xID = dr["xID"].ToString().Trim();
                        p.xEmailID = dr["xEmailID"].ToString().Trim();
                        p.xName = dr["xName"].ToString().Trim();


                        mLst.Add(p);
                    }
                }
            }
            catch 
            {
            }
        }

        private static string xGetNewID3()
        {
            try
            {
                // Descending string order works as numeric order here because every ID compared
                // has three characters, so "101", "102" and "109" give "109", and the result is
                // "110".
                List<string> L = mLst.FindAll(p => p.xID.Length == 3).
                    Select(p => p.xID).
                    OrderByDescending(p => p).ToList();
                if (L.Count == 0)
                {
                    // With no groups yet, numbering starts at "101".
                    return "101";
                }
                // A non-numeric ID throws and the catch returns "". From "999" the result is
                // "1000", four characters long, which the length-3 and length-6 filters do not
                // pick up.
                return  Convert.ToString(Convert.ToInt64(L[0])+1);


            }
            catch
            {
                return "";
            }
        }

        private static string xGetNewID6(string xID)
        {
            try
            {
                // The length check runs first, so Substring never sees an ID shorter than three
                // characters.
                List<string> Lst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID).
                    Select(p => p.xID).
                    OrderByDescending(p => p).ToList();
                if (Lst.Count == 0)
                {
                    // The first member of group "102" gets "102101".
                    return xID + "101";
                }
                // The highest member ID plus one: with "102101" and "102105" present, the result
                // is "102106". From "102999" it would give "103000", which carries the next
                // group's prefix.
                return Convert.ToString(Convert.ToInt64(Lst[0]) + 1);


            }
            catch
            {
                return "";
            }
        }

        public static bool xNameExits(string xName)
        {
            try
            {
                // Exact, case-sensitive match over groups and members alike.
                return mLst.Exists(p => p.xName == xName);
            }
            catch
            {
                return false;
            }
        }

        #region GR

        public static void xAddGrClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtEmail)
        {
            try
            {
                // The group goes into the list before the upload, because UpLoadByID reads the
                // entry from the list by ID.
                string xID = xGrAdd(txtName.Text, txtEmail.Text);
                UpLoadByID(DBConn,xID);
                xPopTV(TV);
                // Node keys are IDs, so the new group can be looked up and selected by its ID
                // after the redraw.
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch
            {
            }
        }

        private static string xGrAdd(string xName, string xEmailId)
        {
            // The new entry is added to the list only; the caller must upload it.
            Email G = new Email();
            try
            {
                G.xName = xName;
                G.xEmailID = xEmailId;
                G.xID = xGetNewID3();
                mLst.Add(G);
                return G.xID;
            }
            catch
            {
                return "101";
            }
        }

        #endregion

        public static void xAdd(SqlConnection DBConn, TreeView TV, string xID3, string xName, string xEmailId)
        {
            try
            {
                var xID = "100001";
                Email p = new Email();
                // The ID comes from the existing members of group xID3.
                xID = xGetNewID6(xID3);
                p.xName = xName;
                p.xEmailID = xEmailId;
                p.xID = xID;

                mLst.Add(p);

                // The order matters: add to the list, upload, then redraw, so the tree already
                // contains the new node when it is selected. If group xID3 has no node, the lookup
                // below throws after the upload and the catch swallows it.
                UpLoadByID(DBConn, xID);
                xPopTV(TV);
                TV.Nodes[xID3.ToString()].Expand();
                TV.SelectedNode = TV.Nodes[xID3.ToString()].Nodes[xID.ToString()];
            }
            catch
            {

            }
        }
        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {

                // With nothing selected this line throws and the catch ends the method without
                // deleting anything.
                string xID = TV.SelectedNode.Name;
                if (TV.SelectedNode.Level == 0)
                {
                    if (MessageBox.Show(" Are you sure You want To Delete The Group ?", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                    // Deleting by the first three characters removes the group's own row and all
                    // its members; group "102" removes both "102" and "102101".
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email WHERE LEFT(xID,3) = @xID",
                        new SqlParameter[] { new SqlParameter("@xID", (object)xID ?? "") }))
                    {
                        return;
                    }

                    // The list is changed only after the database delete succeeds, so the two stay
                    // in step when the delete fails.
                    mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID);
                }
                else
                {
                    if (MessageBox.Show(" Are you sure You want To Delete ?", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email WHERE xID = @xID",
                        new SqlParameter[] { new SqlParameter("@xID", (object)xID ?? "") }))
                    {
                        return;
                    }
                    mLst.RemoveAll(p => p.xID == xID);
                }
                xPopTV(TV);
                // After deleting a group there is no parent left to expand.
                if (xID.Length == 3)
                {
                    return;
                }
                TV.Nodes[xID.Substring(0, 3)].Expand();
            }
            catch
            {
            }
        }

        public static void xUpdateClick(SqlConnection DBConn, TreeView TV, string xName, string xEmailId)
        {
            try
            {
                // Groups at level 0 are not edited through this handler; only members are.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    return;
                }

                var xID = TV.SelectedNode.Name;
                // The returned ID is ignored, including "000000" for an unknown entry.
                xUpdate(DBConn, xID, xName, xEmailId);
                xPopTV(TV);
                TV.Nodes[xID.Substring(0, 3)].Expand();
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID.ToString()];

            }
            catch
            {
            }
        }

        private static string xUpdate(SqlConnection DBConn, string xID, string xName, string xEmailId)
        {
            try
            {
                Email xV = mLst.Find(p => p.xID == xID);
                if (xV == null)
                {
                    // An unknown ID changes nothing and uploads nothing.
                    return "000000";
                }
                xV.xName = xName;
                xV.xEmailID = xEmailId;

                // Changes made to the list entry are persisted by rewriting its row.
                UpLoadByID(DBConn, xID);
                return xID;
            }
            catch
            {
                return "";
            }
        }

        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtEmailId)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Works for groups and members alike, because node names are IDs.
                var xV = xGetByID(TV.SelectedNode.Name);
                if (xV == null)
                {
                    return;
                }

                txtName.Text = xV.xName;
                txtEmailId.Text = xV.xEmailID;

            }
            catch
            {
            }
        }

        public static void xPopList(ListBox lstEmail)
        {
            try
            {
                lstEmail.Items.Clear();
                // Groups and members both appear, in list order, with entries whose ID is "-999"
                // left out.
                var L = mLst.FindAll(p => p.xID != "-999").ToList();

                for (int i = 0; i < L.Count; i++)
                {
                    lstEmail.Items.Add(L[i].xName);
                }

            }
            catch
            {
            }
        }

        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                // Groups appear in list order. TV.Nodes[i] below matches xLst3[i] because the
                // collection was just cleared and nodes are added in the same loop.
                var xLst3 = mLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    // Members whose prefix matches no group are never shown. The whole list is
                    // scanned once for each group.
                    var xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).ToList();

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        // The ID is used as each node's key, so other methods can find nodes with
                        // Nodes[xID].
                        TV.Nodes[i].Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }
                }
            }
            catch
            {
            }
        }

        public static string xGetNameFromID(string xID)
        {
            try
            {
                // "-" means empty list or no match; "" comes only from an exception.
                if (mLst.Count == 0)
                {
                    return "-";
                }
                var xV = mLst.Find(p => p.xID == xID);
                if (xV == null)
                {
                    return "-";
                }

                return xV.xName;
            }
            catch
            {
                return "";
            }
        }

        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "-";
                }
                // Returns the first entry in list order with an exact name match, group or member.
                var p = mLst.Find(p => p.xName == xName);
                if (p == null)
                {
                    return "-";
                }

                return p.xID;
            }
            catch
            {
                return "";
            }
        }

        public static Email xGetByID(string xID)
        {
            try
            {
                // Returns null when no entry matches; a new empty Email comes back only on an
                // exception.
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return new Email();
            }
        }
        public static Email xGetByName(string xName)
        {
            try
            {
                return mLst.Find(p => p.xName == xName);
            }
            catch
            {
                return new Email();
            }
        }

        public static string xGetNameByEmailId(string xEmailId)
        {
            try
            {
                // With no match, Find returns null and reading xName throws, so the catch returns
                // "". Duplicate addresses give the first entry's name.
                return mLst.Find(p => p.xEmailID == xEmailId).xName;
            }
            catch
            {
                return "";
            }
        }

        public static List<Email> xGetList()
        {
            try
            {
                // Returns the live list, so changes made by callers reach later uploads.
                return mLst;
            }
            catch
            {
                return new List<Email>();
            }
        }

        public static List<Email> xGetList3()
        {
            try
            {
                // A new list is returned, but it holds the same Email objects, so editing an entry
                // still changes the shared list.
                return mLst.FindAll(p => p.xID.Length == 3).ToList();
            }
            catch
            {
                return new List<Email>();
            }
        }
        public static List<Email> xGetList6()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6).ToList();
            }
            catch
            {
                return new List<Email>();
            }
        }
        public static List<Email> xGetList6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID3).ToList();
            }
            catch
            {
                return new List<Email>();
            }
        }

        public static void xClearList()
        {
            try
            {
                // Only the in-memory list is cleared; the table keeps its rows.
                mLst.Clear();
            }
            catch
            {
            }
        }
        public static bool xGetIDFromName(string xName, out string xId)
        {
            xId = "-9999";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                Email P = new Email();
                // Unlike the overload above, both sides are trimmed, so " Ann " matches "Ann". A
                // null xName throws and the method returns false with xId still "-9999".
                P = mLst.Find(p => p.xName.Trim() == xName.Trim());
                if (P == null)
                {
                    return false;
                }
                xId = P.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
