/*
 * Keeps links between tasks of different phases in a static in-memory list and moves that list to
 * and from the dbo.PTM_ExtLink table. DownLoad refills the list from the table. Add appends a link
 * after a phase-direction check and a date recalculation, and Delete removes the link chosen in a
 * TreeView. UpLoad rewrites the whole table from the list, while UpLoadSingle and DelByChildPhase
 * touch only matching rows. Every method shares mLst, so a change made only in the list reaches
 * the database through one of the write methods, and lookups hand back new lists rather than mLst
 * itself.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class ExtLinks
    {
        /// <summary>
        /// Static, so every caller sees the same links; GetNewID reads the highest xID in it to
        /// number new ones.
        /// </summary>
        private static List<ExtLink> mLst = new List<ExtLink>();

        /// <summary>
        /// Doubles each single quote so the text fits inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null is written as an empty string.
        /// </summary>
        private static string xSqlStr(string xVal)
        {
            return (xVal ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Rewrites the whole table from the in-memory list. The delete and the inserts run as
        /// one transaction, so a failure part way through leaves the table as it was and false is
        /// returned.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            SqlTransaction xTran = null;
            try
            {
                xTran = DBConn.BeginTransaction();
                // Every row goes first, then one insert per entry of mLst in the same transaction,
                // so an empty mLst commits an empty table.
                new SqlCommand("DELETE FROM dbo.PTM_ExtLink", DBConn, xTran).ExecuteNonQuery();

                foreach (var pt in mLst)
                {

                    // Numbers are written as quoted literals too and converted by the server to
                    // the column type; Ready goes in as True or False, which SQL Server turns into
                    // a bit.
                    string xStr1 = "'" + pt.xID.ToString() +
                    "','" + xSqlStr(pt.ChildPhId) +
                    "','" + xSqlStr(pt.ParentPhID) +
                    "','" + xSqlStr(pt.ChildTaskId) +
                    "','" + xSqlStr(pt.ParentTaskId) +
                    "','" + xSqlStr(pt.LinkStyle) +
                    "','" + pt.DelayDays.ToString() +
                    "','" + pt.Ready.ToString() +
                    "','" + xSqlStr(pt.DisplayName) +
                    "','" + pt.X1.ToString() +
                    "','" + pt.X2.ToString() +
                    "','" + pt.Y1.ToString() +
                    "','" + pt.Y2.ToString() +
                    "','" + xSqlStr(pt.LocCH) + "'";

                    string xStr2 = "INSERT INTO dbo.PTM_ExtLink (xID,ChildPhId,ParentPhID,ChildTaskId,ParentTaskId,LinkStyle,DelayDays,Ready,DisplayName,X1,X2,Y1,Y2,LocCH) " +
                                    " VALUES (" + xStr1 + ")";

                    new SqlCommand(xStr2, DBConn, xTran).ExecuteNonQuery();
                }
                xTran.Commit();
                return true;
            }
            catch
            {
                // xTran is null if BeginTransaction itself threw; any error from Rollback is
                // ignored so the method still returns false.
                try { xTran?.Rollback(); } catch { }
                return false;
            }

        }

        /// <summary>
        /// Replaces the table row for one xID with its copy in mLst. The delete runs first and the
        /// insert only when the delete reports success; the two statements share no transaction,
        /// and errors are swallowed.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, int xID)
        {

            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ExtLink WHERE xID = '" + xID.ToString() + "' ", false))
                {
                    return;
                }

                var pt = mLst.Find(p => p.xID == xID);
                // A link no longer in mLst stays deleted in the table, so this also carries a
                // removal made by Delete.
                if (pt == null)
                {
                    return;
                }


                string xStr1 = "'" + pt.xID.ToString() +
                    "','" + xSqlStr(pt.ChildPhId) +
                    "','" + xSqlStr(pt.ParentPhID) +
                    "','" + xSqlStr(pt.ChildTaskId) +
                    "','" + xSqlStr(pt.ParentTaskId) +
                    "','" + xSqlStr(pt.LinkStyle) +
                    "','" + pt.DelayDays.ToString() +
                    "','" + pt.Ready.ToString() +
                    "','" + xSqlStr(pt.DisplayName) +
                    "','" + pt.X1.ToString() +
                    "','" + pt.X2.ToString() +
                    "','" + pt.Y1.ToString() +
                    "','" + pt.Y2.ToString() +
                    "','" + xSqlStr(pt.LocCH) + "'";

                string xStr2 = "INSERT INTO dbo.PTM_ExtLink (xID,ChildPhId,ParentPhID,ChildTaskId,ParentTaskId,LinkStyle,DelayDays,Ready,DisplayName,X1,X2,Y1,Y2,LocCH) " +
                                " VALUES (" + xStr1 + ")";

                CQSQL.ExeNonQuery(DBConn, xStr2, false);
            }
            catch
            { }
        }

        /// <summary>
        /// Replaces mLst with every row of the table. The list is cleared before reading, so if a
        /// value fails to convert (an empty numeric column, for instance) the exception is
        /// swallowed and mLst keeps only the rows read before it.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_ExtLink", DBConn);
                {
                    DBCmd.CommandType = System.Data.CommandType.Text;

                    SqlDataReader DBReader = DBCmd.ExecuteReader();

                    using (DBReader)
                    {
                        while (DBReader.Read())
                        {
                            ExtLink pt = new ExtLink();

                            pt.xID = Convert.ToInt32(DBReader["xID"].ToString());
                            pt.ChildPhId = DBReader["ChildPhId"].ToString();
                            pt.ParentPhID = DBReader["ParentPhID"].ToString();
                            pt.ChildTaskId = DBReader["ChildTaskId"].ToString();
                            pt.ParentTaskId = DBReader["ParentTaskId"].ToString();
                            pt.LinkStyle = DBReader["LinkStyle"].ToString();
                            pt.DelayDays = Convert.ToInt32(DBReader["DelayDays"].ToString());
                            // Convert.ToBoolean accepts the True or False text that a bit column
                            // gives through ToString.
                            pt.Ready = Convert.ToBoolean(DBReader["Ready"].ToString());
                            pt.DisplayName = DBReader["DisplayName"].ToString();
                            pt.X1 = Convert.ToDouble(DBReader["X1"].ToString());
                            pt.X2 = Convert.ToDouble(DBReader["X2"].ToString());
                            pt.Y1 = Convert.ToDouble(DBReader["Y1"].ToString());
                            pt.Y2 = Convert.ToDouble(DBReader["Y2"].ToString());
                            pt.LocCH = DBReader["LocCH"].ToString();

                            mLst.Add(pt);
                        }
                    }
                }
            }
            catch
            { }
        }




        /// <summary>
        /// A new list holding the same ExtLink objects: adding or removing entries leaves mLst
        /// alone, but edits to an entry show through.
        /// </summary>
        public static List<ExtLink> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<ExtLink>();
            }
        }

        /// <summary>
        /// Matching here and in GetByChildPhase is exact, case-sensitive string equality; no match
        /// gives an empty list.
        /// </summary>
        public static List<ExtLink> GetByParentPhase(string xParentPhID)
        {
            try
            {
                return mLst.FindAll(p => p.ParentPhID == xParentPhID);
            }
            catch
            {
                return new List<ExtLink>();
            }
        }

        public static List<ExtLink> GetByChildPhase(string xChildPhID)
        {
            try
            {
                return mLst.FindAll(p => p.ChildPhId == xChildPhID);
            }
            catch
            {
                return new List<ExtLink>();
            }
        }

        /// <summary>
        /// One more than the highest xID in mLst, e.g. 100001 and 100007 give 100008; an empty list
        /// starts at 100001, and an exception gives 0.
        /// </summary>
        public static int GetNewID()
        {
            try
            {
                List<ExtLink> List1 = (from p in mLst
                                       orderby p.xID descending
                                       select p).ToList();

                if (List1.Count == 0)
                {
                    return 100001;
                }
                else
                {
                    return (List1[0].xID + 1);
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Records a link where the parent task lies in another phase and the child task is in the
        /// current phase. If the recalculation fails, the task snapshot taken at the start is
        /// restored, and the new link is removed from mLst.
        /// </summary>
        public static bool Add(string xChildPhId, string xParentPhID, string xChildTaskId, string xParentTaskId, string xLinkStyle, int xDelayDays, string LocCh)
        {
            try
            {

                // Snapshot taken before anything changes, so the failure branch below can put the
                // tasks back with xXMLDeserialize.
                TasksP.xXMLSerialize();

                #region xGetTask1
                CQBClasses.Task xTask1 = new CQBClasses.Task();
                // The parent comes from the other phase; the bool returned here becomes the link's
                // Ready flag.
                bool xReady = Tasks.xGetTaskFromNonCurPhase(xParentPhID, xParentTaskId, out xTask1);
                #endregion

                #region xTask2
                // The child comes from the current phase; if it is not found, reading its fields
                // below throws and Add returns false with mLst untouched.
                CQBClasses.Task xTask2 = TasksP.xGetByIDP(xChildTaskId);
                #endregion

                #region DisplayLink
                // Gives text such as "( End-Start : 2 ) " then the parent's phase name, item name
                // and xKMtrFrom : xKMtrTo, then "  :  " and the same for the child; PopTV shows
                // this text.
                string xDisplay = "( " + xLinkStyle + " : " + xDelayDays.ToString() + " ) ";
                xDisplay = xDisplay + Phases.xGetNameFromID(xParentPhID) + " " +
                                    Resources.xGetNameFromID(xTask1.xItemID) + " " +
                                    xTask1.xKMtrFrom + " : " + xTask1.xKMtrTo;

                xDisplay = xDisplay + "  :  " + Phases.xGetNameFromID(xChildPhId) + " " +
                                    Resources.xGetNameFromID(xTask2.xItemID) + " " +
                                    xTask2.xKMtrFrom + " : " + xTask2.xKMtrTo;
                #endregion

                // Checked before an ID is taken or the link added, so a refusal leaves mLst as it
                // was.
                if (!CheckPhaseDependencyRelation(xChildPhId, xParentPhID))
                {
                    System.Windows.Forms.MessageBox.Show("Tasks Cannot Be Linked as Some Other Link is in Opposite Phase Direction");
                    return false;
                }

                int xID = GetNewID();

                mLst.Add(new ExtLink(xID, xChildPhId, xParentPhID, xChildTaskId, xParentTaskId, xLinkStyle, xDelayDays, xReady, xTask1, xDisplay, LocCh));

                // The new link is already in mLst here, so the recalculated dates take it into
                // account.
                if (!CalTaskDates.xReCalculatePhase1())
                {
                    PTMFunctions.ReCalFailMsg();
                    TasksP.xXMLDeserialize();
                    mLst.RemoveAll(p => p.xID == xID);
                    return false;
                }

                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Deletes from the table first and trims mLst only when that delete reports success, so
        /// the list never drops rows the table still holds.
        /// </summary>
        public static void DelByChildPhase(SqlConnection DBConn, string xChildPhID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ExtLink WHERE ChildPhId = '" + xSqlStr(xChildPhID) + "' ", false))
                {
                    return;
                }

                mLst.RemoveAll(p => p.ChildPhId == xChildPhID);
            }
            catch
            { }
        }


        /// <summary>
        /// Node names are the xID text set by PopTV, which is how the selected node maps back to
        /// its link. Only mLst changes; the table row stays until UpLoad or UpLoadSingle for that
        /// xID runs.
        /// </summary>
        public static void Delete(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;

                mLst.RemoveAll(p => p.xID.ToString() == xID);

                PopTV(TV);
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the tree in list order, one top-level node per link, keyed by its xID text and
        /// showing DisplayName.
        /// </summary>
        public static void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                for (int i = 0; i < mLst.Count; i++)

                {
                    TV.Nodes.Add(mLst[i].xID.ToString(), mLst[i].DisplayName);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// False when an existing link already runs the other way between the same two phases.
        /// Example: with a link of child P2 and parent P1, asking for child P1 and parent P2 gives
        /// false, while another child P2, parent P1 link gives true. An exception also gives false.
        /// </summary>
        public static bool CheckPhaseDependencyRelation(string xChildPhId, string xParentPhID)
        {
            try
            {
                if (mLst.FindAll(p => p.ChildPhId == xParentPhID && p.ParentPhID == xChildPhId).Count == 0)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }


    }
}
