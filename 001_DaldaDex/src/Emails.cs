/*
 * Keeps a process-wide address book in memory and mirrors it to the table dbo.PTM_Email, using IDs
 * on two levels: a three-character ID is a group, and a six-character ID is a member whose first
 * three characters are its group's ID. The WinForms handlers change the list, write the affected
 * row with UpLoadByID, rebuild the TreeView with xPopTV and reselect nodes by key. That works
 * because xPopTV names each node after its ID. Almost every method catches all exceptions and
 * returns a fallback such as "", "-" or an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public class Emails
    {
        /// <summary>
        /// Shared by every caller. Groups and members sit side by side and are told apart only by
        /// the length of their ID.
        /// </summary>
        private static List<CQBClasses.Email> mLst = new List<CQBClasses.Email>();

        /// <summary>
        /// Replaces the list and at once rewrites the whole table from it; errors are ignored.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.Email> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch { }
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // If the delete fails, nothing is inserted and the table stays as it was.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email", false)) return;

                foreach(CQBClasses.Email eMail in mLst)
                {
                    string xSQL  = "INSERT INTO dbo.PTM_Email (xID,xEmailID,xName) VALUES (@xID,@xEmailID,@xName)";
                    // Each insert runs on its own, so one failing row is skipped while the loop
                    // carries on with the rest.
                    CQSQL.ExeNonQuery(DBConn, xSQL, false,
                        new SqlParameter("@xID", (object)eMail.xID ?? ""),
                        new SqlParameter("@xEmailID", (object)eMail.xEmailID ?? ""),
                        new SqlParameter("@xName", (object)eMail.xName ?? ""));
                }
            }
            catch { }
        }

        public static void UpLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                // Delete then re-insert acts as an upsert for one ID, in one transaction so a failed
                // insert keeps the stored row; if the ID is not in the list the row is only removed.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // A failed delete is rolled back and ends the method before the insert.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email WHERE xID = @xID ", false, new SqlParameter("@xID", (object)xID ?? ""))) { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return; }

                CQBClasses.Email eMail = mLst.Find(p => p.xID == xID);

                string xSQL  = "INSERT INTO dbo.PTM_Email (xID,xEmailID,xName) VALUES (@xID,@xEmailID,@xName)";
                // eMail == null is tested first so that its fields are never read when the ID is
                // missing.
                if (eMail == null || CQSQL.ExeNonQuery(DBConn, xSQL, false,
                    new SqlParameter("@xID", (object)eMail.xID ?? ""),
                    new SqlParameter("@xEmailID", (object)eMail.xEmailID ?? ""),
                    new SqlParameter("@xName", (object)eMail.xName ?? ""))) CQSQL.ExeNonQuery(DBConn, "COMMIT TRANSACTION", false);
                else CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
            }
            catch { }
        }

        /// <summary>
        /// Replaces the list with the table rows. After a read error it keeps only the rows read so
        /// far, and NULL columns become empty strings.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_Email", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader Dr = cmd.ExecuteReader())
                {
                    while (Dr.Read())
                    {
                        CQBClasses.Email oEmail = new CQBClasses.Email();
                        oEmail.xID       = Dr["xID"].ToString().Trim();
                        oEmail.xEmailID  = Dr["xEmailID"].ToString().Trim();
                        oEmail.xName     = Dr["xName"].ToString().Trim();
                        mLst.Add(oEmail);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Picks one above the highest group ID: "101" and "105" give "106", and an empty book
        /// gives "101". The descending string sort matches numeric order because every candidate
        /// has three characters. A non-numeric ID makes the conversion throw, and the result is "".
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                List<string> xLstID = mLst.FindAll(p => p.xID.Length == 3).Select(p => p.xID).OrderByDescending(p => p).ToList();
                if (xLstID.Count == 0) return "101";

                return Convert.ToString(Convert.ToInt64(xLstID[0]) + 1);
            }
            catch { return ""; }
        }

        /// <summary>
        /// Applies the same rule within one group: for group "104" with no members the result is
        /// "104101", and with "104107" as the highest it is "104108".
        /// </summary>
        private static string xGetNewID6(string xID)
        {
            try
            {
                List<string> xLstID = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID).Select(p => p.xID).OrderByDescending(p => p).ToList();
                if(xLstID.Count == 0) return xID + "101";

                return Convert.ToString(Convert.ToInt64(xLstID[0]) + 1);
            }
            catch { return ""; }
        }

        public static bool xNameExits(string xName)
        {
            try
            {
                return mLst.Exists(p => p.xName == xName);
            }
            catch { return false; }
        }

        /// <summary>
        /// Adds a group from the text boxes, saves it, rebuilds the tree and selects the new root
        /// node, which is keyed by the new ID.
        /// </summary>
        public static void xAddGrClick(SqlConnection DBConn, TreeView TV, TextBox txtName, TextBox txtEmail)
        {
            try
            {
                string xID = xGrAdd(txtName.Text, txtEmail.Text);
                UpLoadByID(DBConn, xID);
                xPopTV(TV);
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch { }
        }

        private static string xGrAdd(string xName, string xEmailId)
        {
            try
            {
                CQBClasses.Email oEmail = new CQBClasses.Email();

                oEmail.xName    = xName;
                oEmail.xEmailID = xEmailId;
                oEmail.xID      = xGetNewID3();

                // The entry is in the list before any database write, so UpLoadByID can find it by
                // its ID.
                mLst.Add(oEmail);
                return oEmail.xID;
            }
            catch { return "101"; }
        }

        /// <summary>
        /// Adds a member under group xID3, saves it, then expands that group and selects the new
        /// child node. The row is written before the tree lookups, so an error there still leaves
        /// it stored.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, TreeView TV, string xID3, string xName, string xEmailId)
        {
            try
            {
                string xID = "100001";
                CQBClasses.Email oEmail = new CQBClasses.Email();

                xID = xGetNewID6(xID3);
                oEmail.xName    = xName;
                oEmail.xEmailID = xEmailId;
                oEmail.xID      = xID;

                mLst.Add(oEmail);
                UpLoadByID(DBConn, xID);
                xPopTV(TV);
                TV.Nodes[xID3.ToString()].Expand();
                TV.SelectedNode = TV.Nodes[xID3.ToString()].Nodes[xID.ToString()];
                return ;
            }
            catch { }
        }

        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                // The node's Name is the record ID because xPopTV creates every node with its ID
                // as key. A null selection throws here, and the catch ends the click without any
                // change.
                string xID = TV.SelectedNode.Name;

                if (TV.SelectedNode.Level == 0)  //Group delete
                {
                    if (MessageBox.Show(" Are you sure You want To Delete The Group ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }

                    // LEFT(xID,3) matches the group row and all of its members, so a whole group
                    // goes in one statement. The list is pruned only after that delete succeeds.
                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email WHERE LEFT(xID,3) = @xID ", false, new SqlParameter("@xID", (object)xID ?? ""))) return;
                    mLst.RemoveAll(p => p.xID.Substring(0,3) == xID);
                }
                else
                {
                    if (MessageBox.Show(" Are you sure You want To Delete ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }

                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_Email WHERE xID = @xID ", false, new SqlParameter("@xID", (object)xID ?? ""))) return;
                    mLst.RemoveAll(p => p.xID == xID);
                }
                xPopTV(TV);
                // A member ID such as "104107" reopens group "104"; after a group delete there is
                // nothing left to expand.
                if (xID.Length == 3) return;
                TV.Nodes[xID.Substring(0, 3)].Expand();
            }
            catch { }
        }

        public static void xUpdateClick(SqlConnection DBConn, TreeView TV, string xName, string xEmailId)
        {
            try
            {
                // Only members at tree level 1 can be edited here. A null selection or a group
                // node leaves everything as it is.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) return;
                string xID = TV.SelectedNode.Name;

                xUpdate(DBConn, xID, xName, xEmailId);
                xPopTV(TV);
                TV.Nodes[xID.Substring(0, 3)].Expand();
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
            }
            catch { }
        }

        /// <summary>
        /// Changes the shared Email object in place and then rewrites its row. An unknown ID
        /// returns "000000" without touching the database.
        /// </summary>
        private static string xUpdate(SqlConnection DBConn, string xID, string xName, string xEmailId)
        {
            try
            {
                CQBClasses.Email oEmail = mLst.Find(p => p.xID == xID);
                if (oEmail == null) return "000000";

                oEmail.xName    = xName;
                oEmail.xEmailID = xEmailId;

                UpLoadByID(DBConn, xID);
                return xID;
            }
            catch { return ""; }
        }

        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtEmailId)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                // Works for both groups and members, since both are looked up by the node's ID.
                CQBClasses.Email oEmail = xGetByID(TV.SelectedNode.Name);
                if(oEmail == null) return;

                txtName.Text    = oEmail.xName;
                txtEmailId.Text = oEmail.xEmailID;
            }
            catch { }
        }

        /// <summary>
        /// Lists every name, groups and members alike, in list order, leaving out the entry whose
        /// ID is "-999".
        /// </summary>
        public static void xPopList(ListBox lstEmail)
        {
            try
            {
                lstEmail.Items.Clear();
                List<CQBClasses.Email> xLst = mLst.FindAll(p => p.xID != "-999").ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    lstEmail.Items.Add(xLst[i].xName);
                }
            }
            catch { }
        }

        /// <summary>
        /// Groups become root nodes in list order, so TV.Nodes[i] is the node just added for group
        /// i. Each member goes under the group matching its first three characters, and a member
        /// with no such group is not shown.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<CQBClasses.Email> xLst3 = mLst.FindAll(p => p.xID.Length == 3);

                for (int i = 0; i < xLst3.Count; i++)
                {
                    TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<CQBClasses.Email> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TV.Nodes[i].Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Answers "-" for an empty list or an unknown ID, and "" only when an exception occurs.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                CQBClasses.Email oEmail = mLst.Find(p => p.xID == xID);
                if (oEmail == null)  return "-";
                return oEmail.xName;
            }
            catch { return ""; }
        }

        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                CQBClasses.Email oEmail = mLst.Find(p => p.xName == xName);
                if(oEmail == null) return "-";
                return oEmail.xID;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Find gives null for an unknown ID; an empty new Email comes back only on an exception.
        /// </summary>
        public static CQBClasses.Email xGetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch { return new CQBClasses.Email(); }
        }

        public static CQBClasses.Email xGetByName(string xName)
        {
            try
            {
                return mLst.Find(p => p.xName == xName);
            }
            catch { return new CQBClasses.Email(); }
        }

        public static string xGetNameByEmailId(string xEmailId)
        {
            try
            {
                // An unknown address makes Find return null, and the resulting exception turns
                // into "".
                return mLst.Find(p => p.xEmailID == xEmailId).xName;
            }
            catch { return ""; }
        }

        public static List<CQBClasses.Email> xGetList()
        {
            try
            {
                // Returns the live list, not a copy, so changes made through it affect every other
                // method here.
                return mLst;
            }
            catch { return new List<CQBClasses.Email>(); }
        }

        public static List<CQBClasses.Email> xGetList3()
        {
            try
            {
                // The filtered lists are new, but they hold the same Email objects as the shared
                // list.
                return mLst.FindAll(p => p.xID.Length == 3).ToList();
            }
            catch { return new List<CQBClasses.Email>(); }
        }

        public static List<CQBClasses.Email> xGetList6()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6).ToList();
            }
            catch { return new List<CQBClasses.Email>(); }
        }

        public static List<CQBClasses.Email> xGetList6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xID3).ToList();
            }
            catch { return new List<CQBClasses.Email>(); }
        }

        public static void xClearList()
        {
            try
            {
                mLst.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Compares names with surrounding spaces trimmed on both sides. When the result is false,
        /// xId stays "-9999".
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xId)
        {
            xId = "-9999";

            try
            {
                if (mLst.Count == 0) return false;

                CQBClasses.Email oEmail = new CQBClasses.Email();
                oEmail = mLst.Find(p => p.xName.Trim() == xName.Trim());
                if (oEmail == null) return false;

                xId = oEmail.xID;
                return true;
            }
            catch { return false; }
        }
    }
}
