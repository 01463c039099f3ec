/*
 * Keeps a static in-memory list of pairs, each linking a transporter resource ID to a resource ID,
 * and mirrors it into the PTM_PrjResTransporter table. DownLoad replaces the list from the table.
 * AddRange, xReadFromFile and xSave change the list and then write it back, either by deleting and
 * reinserting every row inside a transaction or by rewriting only one transporter's rows. PopTVs
 * shows the list in two WinForms tree views, and xWriteToFile exports it as a CSV of resource
 * names. The lookup methods at the end read the same list, so they reflect the last download or
 * edit.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows;
using System.IO;
using System.Linq;
using System.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.IO.Compression;
using System.Text;
using System.Diagnostics;
using System.Net.Mail;

using Microsoft.Win32;

namespace DaldaDex
{
    public class ResTransporters
    {
        /// <summary>
        /// The only cached copy of the pairs, shared by every method here. DownLoad swaps in a new
        /// list, while the other methods change this one in place.
        /// </summary>
        static List<ResTransporter> mLst = new List<ResTransporter>();

        //'''''''''''''''''''''''''''''''''''''''''''''''''ACTUAL DB METHOD''''''''''''''''''''''''''
        public static void ActualDBUpLoad(SqlConnection DBConn, List<ResTransporter> xLst)
        {
            // Any failure is passed to the caller, so a batch that fails leaves earlier batches
            // inserted and later ones not sent.
            try
            {
                // Rows are sent in multi-row INSERT batches of up to 100, with Y as the batch
                // index. With 250 items, the batches cover rows 0–99, 100–199 and 200–249. In the
                // third batch xCount ends at 299, which is at least 250, so the loop stops.
                int xCount = 0;
                var Y = 0;
                // One timestamp is taken before the loop, so every row inserted by this call
                // carries the same xTimeStamp.
                var xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                while (true)
                {
                    var xValueExits = false;
                    var xValue = new System.Text.StringBuilder();
                    // A fresh command for each batch lets the parameter names @xResTransID0..99 be
                    // reused, and keeps each batch at no more than 202 parameters.
                    using var xCommand = new SqlCommand();
                    xCommand.Connection = DBConn;
                    xCommand.Parameters.AddWithValue("@xUserId", "" + CQBClasses.GVar.ConnString.UserID);
                    xCommand.Parameters.AddWithValue("@xTimeStamp", xTimeStamp);
                    for (int i = 0; i < 100; i++)
                    {
                        // xCount is the item's index in the whole list. After the for loop it
                        // holds Y*100+99, and the exit check below relies on that value.
                        xCount = (Y * 100) + i;
                        if (xCount < xLst.Count)
                        {
                            // Every row starts with a comma, and Substring(1) drops the leading
                            // one when the statement is built.
                            xValue.Append(",(@xResTransID" + i + ",@xResID" + i + ",@xUserId,@xTimeStamp)");
                            // Null IDs are stored as empty strings.
                            xCommand.Parameters.AddWithValue("@xResTransID" + i, xLst[xCount].xResTransID ?? "");
                            xCommand.Parameters.AddWithValue("@xResID" + i, xLst[xCount].xResID ?? "");
                            xValueExits = true;
                        }
                    }
                    Y++;
                    if (xValueExits == true)
                    {
                        var xSQL = "INSERT INTO dbo.PTM_PrjResTransporter (xResTransID,xResID,xUserId,xTimeStamp) VALUES" + xValue.ToString().Substring(1);
                        xCommand.CommandText = xSQL;
                        xCommand.ExecuteNonQuery();
                    }
                    // An empty list gives xCount 99 with no values, so nothing is inserted and the
                    // loop ends. Exactly 100 items need a second pass that adds nothing before the
                    // loop stops.
                    if (xCount >= xLst.Count)
                    {
                        break;
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Reads every row into a new list and trims both IDs. A DBNull column becomes an empty
        /// string through ToString. The caller owns the reader and disposes it.
        /// </summary>
        public static List<ResTransporter> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ResTransporter> xTemp = new List<ResTransporter>();
                while (oReader.Read())
                {
                    ResTransporter xbuTemp = new ResTransporter();
                    xbuTemp.xResTransID = oReader["xResTransID"].ToString().Trim();
                    xbuTemp.xResID = oReader["xResID"].ToString().Trim();
                    xTemp.Add(xbuTemp);
                }
                return xTemp;
            }
            catch { throw; }
        }

        //'''''''''''''''''''''''''''''''''''''''''''''''''ACTUAL DB METHOD''''''''''''''''''''''''''
        public static void UL_ALL(SqlConnection DBConn)
        {
            try
            {
                // The transaction is opened with T-SQL text on DBConn, so the delete and every
                // insert batch on the same connection fall inside it.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                try
                {
                    var xSQL = "DELETE FROM dbo.PTM_PrjResTransporter";
                    CQSQL.ExeNonQuery(DBConn, xSQL);
                    ActualDBUpLoad(DBConn, mLst);
                    CQSQL.ExeNonQuery(DBConn, "COMMIT TRANSACTION", false);
                }
                catch
                {
                    // Any failure rolls the table back to its earlier rows and rethrows, but mLst
                    // keeps whatever the caller put there.
                    CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                    throw;
                }
            }
            catch { throw; }
        }

        public static void UL_By_ResTr(SqlConnection DBConn, string xResTrId)
        {
            try
            {
                // The transporter's pairs are taken from memory before its rows are deleted. Only
                // those rows are rewritten, as separate statements with no transaction, and errors
                // go to a message box rather than to the caller.
                var xTemp = mLst.FindAll(p => p.xResTransID == xResTrId);

                //'Upload to DB
                var xSQL = "DELETE FROM dbo.PTM_PrjResTransporter WHERE xResTransID = @xResTransID";
                using (var xCommand = new SqlCommand(xSQL, DBConn))
                {
                    xCommand.Parameters.AddWithValue("@xResTransID", xResTrId ?? "");
                    xCommand.ExecuteNonQuery();
                }
                ActualDBUpLoad(DBConn, xTemp);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public static void DeleteAll(SqlConnection DBConn)
        {
            try
            {
                // Memory is cleared before the table, and any error is ignored.
                mLst.Clear();
                var xSQL = "DELETE FROM dbo.PTM_PrjResTransporter";
                CQSQL.ExeNonQuery(DBConn, xSQL);
            }
            catch { }
        }

        public static void DeleteByTraId(SqlConnection DBConn, string xResTrID)
        {
            try
            {
                // Answering No leaves both the list and the table unchanged.
                if (MessageBox.Show("You are Deleting Selected Resource Trasfer. Are you sure ?", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    return;
                }
                mLst.RemoveAll(p => p.xResTransID == xResTrID);
                var xSQL = "DELETE FROM dbo.PTM_PrjResTransporter WHERE xResTransID = @xResTransID";
                using (var xCommand = new SqlCommand(xSQL, DBConn))
                {
                    xCommand.Parameters.AddWithValue("@xResTransID", xResTrID ?? "");
                    xCommand.ExecuteNonQuery();
                }
            }
            catch { }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // If the query fails the old rows are kept and the error is shown.
                var xCommand = new SqlCommand("SELECT * FROM dbo.PTM_PrjResTransporter", DBConn);
                xCommand.CommandType = System.Data.CommandType.Text;
                using (var oReader = xCommand.ExecuteReader())
                {
                    // mLst is replaced only once the whole result set has been read.
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public static void AddRange(SqlConnection DBConn, List<ResTransporter> xLst)
        {
            try
            {
                // Replaces the whole list and rewrites the whole table. Errors rethrown by UL_ALL
                // stop here.
                mLst.Clear();
                mLst.AddRange(xLst);
                UL_ALL(DBConn);
            }
            catch { }
        }
        //'''''''''''''''''''''''''''''''''''''''''''''''''GENERAL METHOD''''''''''''''''''''''''''

        public static void xSave(SqlConnection DBConn, TreeView TVTr, TreeView TVRes)
        {
            try
            {
                // Only a level-1 node in TVTr is a transporter, and its Name is the transporter
                // ID.
                if (TVTr.SelectedNode == null) { return; }
                if (TVTr.SelectedNode.Level != 1) { return; }

                var xResTransID = TVTr.SelectedNode.Name;
                List<ResTransporter> xAddRes = new List<ResTransporter> { };

                // TVRes has three levels and its leaf names are resource IDs. A leaf is taken if
                // it, its parent or its grandparent is checked, so checking a group selects every
                // leaf under it. A transporter is never paired with itself.
                foreach (TreeNode x0 in TVRes.Nodes)
                {
                    foreach (TreeNode x11 in x0.Nodes)
                    {
                        foreach (TreeNode x2 in x11.Nodes)
                        {
                            if (x2.Checked == true || x11.Checked == true || x0.Checked == true)
                            {
                                if (x2.Name != xResTransID)
                                {
                                    xAddRes.Add(new ResTransporter(xResTransID, x2.Name));
                                }
                            }
                        }
                    }
                }

                // The selected transporter's pairs are swapped in memory, only that transporter is
                // uploaded, and both trees are redrawn.
                mLst.RemoveAll(p => p.xResTransID == xResTransID);
                mLst.AddRange(xAddRes);
                UL_By_ResTr(DBConn, xResTransID);

                PopTVs(TVRes, TVTr);
            }
            catch
            { }
        }

        /// <summary>
        /// Clears every check in TVRes and removes the children of every level-1 node in TVTrRes.
        /// It then adds the selected transporter's resources under its node in blue and checks the
        /// matching leaves in TVRes.
        /// </summary>
        public static void PopTVs(TreeView TVRes, TreeView TVTrRes)
        {
            try
            {
                if (TVTrRes.SelectedNode == null) { return; }

                //'To Clear
                foreach (TreeNode xGrp in TVRes.Nodes)
                {
                    xGrp.Checked = false;
                    foreach (TreeNode xRes in xGrp.Nodes)
                    {
                        xRes.Checked = false;
                        foreach (TreeNode xUtil in xRes.Nodes)
                        {
                            xUtil.Checked = false;
                        }
                    }
                }
                TVRes.CollapseAll();

                foreach (TreeNode xTrGrp in TVTrRes.Nodes)
                {
                    foreach (TreeNode xNode in xTrGrp.Nodes)
                    {
                        xNode.Nodes.Clear();
                    }
                }
                // A level-0 node is only expanded, and nothing is filled in.
                if (TVTrRes.SelectedNode.Level == 0)
                {
                    TVTrRes.SelectedNode.Expand();
                    return;
                }

                //'To Pop
                String xID = "";
                // A level-2 node is a resource under a transporter, so its parent's Name is the
                // transporter ID.
                if (TVTrRes.SelectedNode.Level == 1)
                {
                    xID = TVTrRes.SelectedNode.Name;
                }
                else if (TVTrRes.SelectedNode.Level == 2)
                {
                    xID = TVTrRes.SelectedNode.Parent.Name;
                }
                // Nodes are found by key, with the group key being the first six characters of the
                // ID. For example, "ABCDEF123" is found under "ABCDEF". If xID stays empty,
                // Substring throws and the catch ends the method.
                TreeNode xNode2 = TVTrRes.Nodes[xID.Substring(0, 6)].Nodes[xID];

                var xTemp = mLst.FindAll(p => p.xResTransID == xID);
                for (int i = 0; i < xTemp.Count; i++)
                {
                    var xResID = xTemp[i].xResID;
                    xNode2.Nodes.Add(xResID, Resources.xGetNameFromID(xTemp[i].xResID)).ForeColor = Color.Blue;
                    // TVRes is keyed by the first 3 characters, then the first 6, then the full
                    // ID. For example, "ABCDEF123" maps to "ABC", then "ABCDEF", then "ABCDEF123".
                    // Missing nodes are skipped, and the group and class are still expanded when
                    // only the leaf is missing.
                    var xGrp = TVRes.Nodes[xResID.Substring(0, 3)];
                    if (xGrp != null)
                    {
                        var xClass = xGrp.Nodes[xResID.Substring(0, 6)];
                        if (xClass != null)
                        {
                            var xRes = xClass.Nodes[xResID];
                            if (xRes != null)
                            {
                                xRes.Checked = true;
                            }
                            if (xGrp.IsExpanded == false)
                            {
                                xGrp.Expand();
                            }
                            if (xClass.IsExpanded == false)
                            {
                                xClass.Expand();
                            }
                        }
                    }

                }
                // Expands the group and transporter nodes so the added children are visible.
                xNode2.Parent.Expand();
                xNode2.Expand();
            }
            catch { }
        }

        //'''''''''''''''''''''''''''''''''''''''''''''''''FROM/TO FILE METHOD''''''''''''''''''''''''''
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                ResTransporter xResTrans = new ResTransporter();
                // The name includes a timestamp to the second, and an existing file with that name
                // is deleted first.
                var xFileName = GVar.Path.DataFile + "\\103_ResTransporter_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                string xData;
                var xSB = new System.Text.StringBuilder();

                // Names are written instead of IDs, and xReadFromFile maps them back by name after
                // skipping this header line.
                xData = "ResTransporter" + "," +
                        "Resource";
                xSB.AppendLine(xData);

                for (int i = 0; i < mLst.Count; i++)
                {
                    xData = Resources.xGetNameFromID(mLst[i].xResTransID) + "," +
                            Resources.xGetNameFromID(mLst[i].xResID);
                    xSB.AppendLine(xData);
                }
                var xFile = new StreamWriter(xFileName);
                xFile.Write(xSB);
                xFile.Close();

                //'Open
                if (xOpen == true)
                {
                    ProcessStartInfo oProc = new ProcessStartInfo();
                    oProc.ErrorDialog = true;
                    oProc.UseShellExecute = true;
                    oProc.WindowStyle = ProcessWindowStyle.Normal;
                    oProc.CreateNoWindow = false;
                    oProc.FileName = xFileName;
                    Process.Start(oProc);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static bool xReadFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                var xFile = new StreamReader(xFileName);
                var xData = "";

                string[] xBufString;
                xFile.ReadLine(); //'Skip Header.
                // The list is emptied before parsing, and UL_ALL then writes only the rows that
                // were resolved.
                mLst.Clear();
                xFile = new StreamReader(xFileName);
                xFile.ReadLine();
                do
                {
                    xData = xFile.ReadLine();
                    if (xData == null) { break; }

                    xBufString = xData.Split(',');
                    // Lines with fewer than two fields are ignored, and any fields after the
                    // second are unused. Apostrophes become spaces before the trim and the lookup.
                    if (xBufString.Count() > 1)
                    {
                        xBufString[0] = xBufString[0].Replace("'", " ");
                        xBufString[1] = xBufString[1].Replace("'", " ");
                        ResTransporter xResTrans = new ResTransporter();
                        Resource xTempRes = new Resource();
                        // A row is kept only when both names resolve to resources. Otherwise it is
                        // dropped without notice.
                        if (Resources.xGetByName(xBufString[0].Trim(), out xTempRes) == true)
                        {
                            xResTrans.xResTransID = xTempRes.xID;

                            Resource xSubResTr = new Resource();
                            if (Resources.xGetByName(xBufString[1].Trim(), out xSubResTr) == true)
                            {
                                xResTrans.xResID = xSubResTr.xID;
                                mLst.Add(xResTrans);
                            }
                        }
                    }
                }
                while (xData != null);

                xFile.Close();
                UL_ALL(DBConn);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static List<ResTransporter> xGetList()
        {
            try
            {
                // Returns a new list, so callers can add or remove entries without touching mLst.
                // The pair objects themselves are shared.
                return mLst.ToList();
            }
            catch { return new List<ResTransporter> { }; }
        }

        //'''''''''''''''''''''''''''''''''''''''''''''''DEMO DATA ONLY METHOD''''''''''''''''''''
        public static string xGetTranResIDByRes_ForDemoDataOnly(string xResId)
        {
            try
            {
                // Takes the first pair for the resource. If there is none, the fixed fallback ID
                // is returned instead.
                var xTemp = mLst.Find(p => p.xResID == xResId);
                if (xTemp == null)
                {
                    return "105101101"; //'No Default Data
                }
                return xTemp.xResTransID;
            }
            catch { return "105101101"; }
        }

        public static List<Resource> xGetTranResByResId(string xResID)
        {
            try
            {
                // Collects every transporter ID for the resource. If there is none, the fallback
                // ID stands in, so the lookup gets a non-empty ID list.
                var xTemp = mLst.FindAll(p => p.xResID == xResID).Select(p => p.xResTransID).ToList(); //'Search All Res TrID in Target Res ID
                if (xTemp.Count == 0) { xTemp.Add("105101101"); }
                return Resources.xGetLstByLstID(xTemp); //'Get Res list
            }
            catch { return new List<Resource> { }; }
        }

        public static List<ResTransporter> xGetResByTransporter(string xTransporterID)
        {
            try
            {
                // Returns a new list of the transporter's pairs, which is empty when nothing
                // matches.
                return mLst.FindAll(p => p.xResTransID == xTransporterID);
            }
            catch { return new List<ResTransporter> { }; }
        }
    }
}
