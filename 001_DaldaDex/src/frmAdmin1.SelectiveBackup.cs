/*
 * Backs up and restores groups of database tables from the admin form, choosing a branch by the ID
 * held in the Name of the selected TVSelBUSelBU node. IDs "999" and "401" read rows over their own
 * connection into one container, XML-serialize it to a timestamped .CQD file, and on restore hand
 * the deserialized container to a per-table call for each entry in xSeqNo order. Other IDs need a
 * project node in TVSelBUPrj, whose trimmed upper-case text goes into the shared
 * GVar.ConnString.DBName; BackUpPrjData then binary-serializes the data under a folder for that
 * database and type. The AfterSelect handlers rebuild the table list and call
 * PopTVBackUpFilesProject, so the file tree shows the folder that the backup and restore paths
 * use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;

using CQBClasses;
namespace DaldaDex
{
    public partial class frmAdmin1 : Form 
    {

        /// <summary>
        /// The wait cursor is set before the try, so the finally resets it on every exit: the early
        /// returns for a missing selection, the "999" and "401" returns, and any exception the
        /// catch reports.
        /// </summary>
        private void btnSelBUBackUp_Click(object sender, System.EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            try {
                if (TVSelBUSelBU.SelectedNode == null) {
                    MessageBox.Show("Select Type For BackUp");
                    return;
                }
                // The node's Name carries the type ID the branches test. Its Text is used later as
                // a folder and file-name part.
                string sID = TVSelBUSelBU.SelectedNode.Name;
                if (sID == "999") {
                    var p1 = TBStrs.GetTables_Master();
                    // Keeps only master entries whose code starts with "999". Substring(0, 3)
                    // throws if an xV1 is shorter than three characters, and the catch below
                    // would end the backup with an error message.
                    p1 = p1.FindAll(p => p.xV1.Substring(0, 3) == "999");
                    BackUpDataCQMaster xBackUpDataCQMaster = new BackUpDataCQMaster();
                    SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQMaster);
                    DBConn.Open();
                    // The loop passes TVSelBUTables to every per-table call, so the tree is
                    // emptied first and this run starts from a blank list.
                    TVSelBUTables.Nodes.Clear();
                    for (int i = 0; i < p1.Count; i++) {
                        // Each table's data goes into the same xBackUpDataCQMaster, so one file
                        // holds every filtered master entry; each entry's xV2 is what is passed
                        // per call.
                        DB_BUSel.xBackUpCQMasterData(DBConn, xBackUpDataCQMaster, p1[i].xV2,TVSelBUTables);
                    }
                    DBConn.Close();
                    string CQMasterBackUpPath = GVar.Path.Drive + "CQMaster";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    CQMasterBackUpPath = CQMasterBackUpPath + "\\" + "CQMasterBackUp";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    // The yyyyMMddHHmmss stamp is 14 digits, giving a name like CQMaster-<14
                    // digits>.CQD, so names in one folder sort by time as plain text.
                    PTMFunctions.xXmlSerialize(xBackUpDataCQMaster, CQMasterBackUpPath + "\\" + "CQMaster" + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".CQD");
                    // Refilling the file tree from the folder just written makes the new file
                    // appear at once.
                    PopTVBackUpFilesProject(CQMasterBackUpPath);
                    // Returning here keeps the "999" case away from the project path below, which
                    // would demand a project selection.
                    return;
                }
                if (sID == "401" ) {
                    // Unlike the "999" case, no prefix filter is applied: every entry from
                    // GetTables_MB is backed up.
                    var p1 = TBStrs.GetTables_MB();
                    BackUpDataMB L_DBBackUpData = new BackUpDataMB();
                    SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.MB);
                    DBConn.Open();
                    TVSelBUTables.Nodes.Clear();
                    for (int i = 0; i < p1.Count; i++) {
                        DB_BUSel.DLTBMBData(DBConn, L_DBBackUpData, p1[i].xV2,TVSelBUTables);
                    }
                    DBConn.Close();
                    string CQMasterBackUpPath = GVar.Path.Drive + "CQMyBook";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    CQMasterBackUpPath = CQMasterBackUpPath + "\\" + "DBBackUpMyBook";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    // CQMasterBackUpPath here holds the CQMyBook\DBBackUpMyBook folder, which the
                    // "401" restore rebuilds in the same way.
                    PTMFunctions.xXmlSerialize(L_DBBackUpData, CQMasterBackUpPath + "\\" + "CQMyBook" + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".CQD");
                    PopTVBackUpFilesProject(CQMasterBackUpPath);
                    return;
                }
                // The type node's Text names the subfolder that BackUpPrjData creates under the
                // project's backup folder.
                string sType = TVSelBUSelBU.SelectedNode.Text;
                // Level 0 is the tree's top level, so only a child node counts as a project.
                if (TVSelBUPrj.SelectedNode == null || TVSelBUPrj.SelectedNode.Level == 0) {
                    MessageBox.Show("Select Project For BackUp");
                    return;
                }
                // DBName is set before BackUpPrjData runs, because that method stamps it into the
                // backup record and uses it for both the folder and the file name.
                GVar.ConnString.DBName = TVSelBUPrj.SelectedNode.Text.Trim().ToUpper();
                SqlConnection DBConn1 = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
                // The connection is passed unopened and BackUpPrjData opens it. That method
                // catches its own exceptions, so control comes back here and Close runs.
                BackUpPrjData(sID, sType, DBConn1);
                DBConn1.Close();
            } catch (Exception ex) { MessageBox.Show("Error : " + ex.Message); } 
            finally {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Only "101" and "201" load table data. For any other ID the table tree is still cleared
        /// and an empty BackUpData is written to a file.
        /// </summary>
        private void BackUpPrjData(string xID, string xType, SqlConnection DBConn) {
            try {
                // The backup records its type ID and database name, and restore rejects a file
                // whose values differ from the current selection.
                BackUpData xBackUpData = new BackUpData(xID, GVar.ConnString.DBName);
                DBConn.Open();
                List<V1V2V3> LtV1V2V3 = new List<V1V2V3>();
                this.Cursor = Cursors.WaitCursor;
                TVSelBUTables.Nodes.Clear();
                if (xID == "101") {
                    // For "101" the project tables whose xV1 starts with "4" are left out, and the
                    // rest run in xSeqNo order. An empty xV1 makes Substring throw, which the
                    // catch shows as an error.
                    LtV1V2V3 = TBStrs.GetTables_Prj().FindAll(p => p.xV1.Substring(0, 1) != "4").OrderBy(p => p.xSeqNo).ToList();
                    // The container is passed by ref, so the called method may replace the object
                    // that is serialized below.
                    for (int i = 0; i < LtV1V2V3.Count; i++) { DB_BUSel.DLTBPrjData(DBConn, ref xBackUpData, LtV1V2V3[i].xV2, TVSelBUTables); }
                }
                else if (xID == "201") {
                    LtV1V2V3 = TBStrs.GetTables_MoApp().OrderBy(p => p.xSeqNo).ToList();
                    for (int i = 0; i < LtV1V2V3.Count; i++) { DB_BUSel.DLTBMoAppData(DBConn, ref xBackUpData, LtV1V2V3[i].xV2, TVSelBUTables); }
                }
                StringBuilder sb1 = new StringBuilder();
                foreach (TreeNode item in TVSelBUTables.Nodes) {
                    sb1.AppendLine(item.Text);
                }
                // TreeView.Sort with no custom sorter orders the nodes alphabetically by Text.
                TVSelBUTables.Sort();
                // The layout is Drive + DBBackUpProject\<DBName>\<type text>, with each level
                // created if missing. For example, DBName "ABC" and type text "Prj" give
                // DBBackUpProject\ABC\Prj. The restore path and TVBURoles_AfterSelect rebuild the
                // same layout.
                string xProjectBackUpPath = GVar.Path.Drive + "DBBackUpProject";
                if (!Directory.Exists(xProjectBackUpPath)) { Directory.CreateDirectory(xProjectBackUpPath); }
                xProjectBackUpPath = xProjectBackUpPath + "\\" + GVar.ConnString.DBName;
                if (!Directory.Exists(xProjectBackUpPath)) { Directory.CreateDirectory(xProjectBackUpPath); }
                xProjectBackUpPath = xProjectBackUpPath + "\\" + xType;
                if (!Directory.Exists(xProjectBackUpPath)) { Directory.CreateDirectory(xProjectBackUpPath); }
                // Project backups are binary-serialized while the master and MB backups use XML,
                // so restore must read each kind with the matching deserializer.
                xBinSerializeWithPath(xBackUpData, xProjectBackUpPath + "\\" + GVar.ConnString.DBName + "-" + TVSelBUSelBU.SelectedNode.Text +
                    "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".CQD");
                PopTVBackUpFilesProject(xProjectBackUpPath);
            } catch (Exception ex) { MessageBox.Show("Error : " + ex.Message); }
        }
        private void btnSelBURestore_Click(object sender, System.EventArgs e) {
            // This connection is opened only on the project restore path. The "999" and "401"
            // paths open their own connections.
            SqlConnection RestoreDBConn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
            try {
                if (TVSelBUSelBU.SelectedNode == null) {
                    MessageBox.Show("Select Type For Restore");
                    return;
                }
                string sID = TVSelBUSelBU.SelectedNode.Name;
                // sDBID holds the type node's Text, which is the name of the type subfolder, not a
                // database ID.
                string sDBID = TVSelBUSelBU.SelectedNode.Text;
                if (TVSelBUFilePrj.SelectedNode == null ) {
                    MessageBox.Show("Select BackUp File");
                    return;
                }
                // The cursor changes only after both selections are checked. The finally resets it
                // however the method leaves.
                this.Cursor = Cursors.WaitCursor;
                if (sID == "999") {
                    // The file node's Name is the file name inside the folder that the "999"
                    // backup writes to.
                    string L_CQMasterBackUpPath = GVar.Path.Drive + "CQMaster" + "\\" + "CQMasterBackUp" + "\\" + TVSelBUFilePrj.SelectedNode.Name;
                    BackUpDataCQMaster xBackUpDataCQMaster = new BackUpDataCQMaster();
                    xBackUpDataCQMaster = (BackUpDataCQMaster)PTMFunctions.xXmlDeserialize(xBackUpDataCQMaster, L_CQMasterBackUpPath);
                    SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQMaster);
                    DBConn.Open();
                    // The backup kept only the "999"-prefixed entries, but restore walks every
                    // master entry in xSeqNo order.
                    List<string> LtV1V2V3st = TBStrs.GetTables_Master().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                    for (int i = 0; i < LtV1V2V3st.Count; i++) {
                        DB_BUSel.xRestoreMBData(DBConn, xBackUpDataCQMaster, LtV1V2V3st[i]);
                    }
                    DBConn.Close();
                }
                else if (sID == "401") {
                    string L_CQMasterBackUpPath = GVar.Path.Drive + "CQMyBook" + "\\" + "DBBackUpMyBook" + "\\" + TVSelBUFilePrj.SelectedNode.Name;
                    BackUpDataMB xBackUpDataMB = new BackUpDataMB();
                    xBackUpDataMB = (BackUpDataMB)PTMFunctions.xXmlDeserialize(xBackUpDataMB, L_CQMasterBackUpPath);
                    SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.MB);
                    DBConn.Open();
                    List<string> LtV1V2V3st = TBStrs.GetTables_MB().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                    for (int i = 0; i < LtV1V2V3st.Count; i++) {
                        DB_BUSel.SelBURestoreMB(DBConn, xBackUpDataMB, LtV1V2V3st[i]);
                    }
                    DBConn.Close();
                }
                else {
                    // The path uses the current DBName, set when a project node was last selected,
                    // plus the type folder in sDBID.
                    string sName = GVar.Path.Drive + "DBBackUpProject" + "\\" + GVar.ConnString.DBName + "\\" + sDBID + "\\" +
                        TVSelBUFilePrj.SelectedNode.Name;
                    BackUpData xBackUpData = new BackUpData("", "");
                    xBackUpData = xBinDeSerializeWithPath(sName);
                    // The stored type must match the selected one. For example, a file written
                    // under "201" is refused while "101" is selected.
                    if (sID != xBackUpData.xType) {
                        MessageBox.Show("Error : Invalid Backup Type");
                        return;
                    }
                    // A file can only be restored into the database whose name it recorded,
                    // whatever project is selected now.
                    if (xBackUpData.xDBName != GVar.ConnString.DBName) {
                        MessageBox.Show("Error : Data Can Only Be Added To : " + xBackUpData.xDBName);
                        return;
                    }
                    RestoreDBConn.Open();
                    List<V1V2V3> LtV1V2V3 = TBStrs.GetTables_Prj();
                    List<string> LtV1V2V3st = new List<string>();
                    if (sID == "101") {
                        LtV1V2V3st = TBStrs.GetTables_Prj().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                        for (int i = 0; i < LtV1V2V3st.Count; i++) {
                            DB_BUSel.SelBURestorePrj(RestoreDBConn, xBackUpData, LtV1V2V3st[i]);
                        }
                    }
                    else if (sID=="201") {
                        LtV1V2V3st = TBStrs.GetTables_MoApp().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                        for (int i = 0; i < LtV1V2V3st.Count; i++) {
                            DB_BUSel.SelBURestoreMoApp(RestoreDBConn, xBackUpData, LtV1V2V3st[i]);
                        }
                    }
                    else {
                        LtV1V2V3.RemoveAll(p => p.xV1 == "301104");
                        LtV1V2V3st = LtV1V2V3.OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                    }
                    RestoreDBConn.Close();
                }
            } catch (Exception ex) { MessageBox.Show("Error : " + ex.Message); }
            finally {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// On a project selection this stores the project name and the node's Name in mDBID6, then
        /// reruns TVBURoles_AfterSelect so both trees reflect the new project. Any error is
        /// silently ignored.
        /// </summary>
        private void TVLocalBUPrj_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
            try {
                if (TVSelBUPrj.SelectedNode == null || TVSelBUPrj.SelectedNode.Level == 0) { return; }
                GVar.ConnString.DBName = TVSelBUPrj.SelectedNode.Text.Trim().ToUpper();
                mDBID6 = TVSelBUPrj.SelectedNode.Name;
                TVBURoles_AfterSelect(sender, new System.Windows.Forms.TreeViewEventArgs(TVSelBUPrj.SelectedNode));
            } catch { }
        }
        /// <summary>
        /// Rebuilds the table list and the backup file list for the selected type and, for project
        /// types, the current DBName. The empty catch ignores any error.
        /// </summary>
        private void TVBURoles_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
            try {
                TVSelBUTables.Nodes.Clear();
                TVSelBUTables.Nodes.Clear();
                // With no type selected, both trees stay empty for the table list and the file
                // tree is left untouched.
                if (TVSelBUSelBU.SelectedNode == null) { return; }
                string sID = TVSelBUSelBU.SelectedNode.Name;
                string sType = TVSelBUSelBU.SelectedNode.Text;
                List<V1V2V3> LtV1V2V3 = new List<V1V2V3>();
                List<string> LtV1V2V3st = new List<string>();
                string CQMasterBackUpPath = "";
                // "301104" lists the DWG tables. The backup and restore handlers have no branch of
                // their own for this ID.
                if (sID == "301104") {
                    LtV1V2V3st = TBStrs.GetTables_DWG().OrderBy(p=>p.xSeqNo).Select(p => p.xV2).ToList();
                }
                else if (sID == "999") {
                    LtV1V2V3st = TBStrs.GetTables_Master().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                }
                else if (sID=="101") {
                    LtV1V2V3st = TBStrs.GetTables_Prj().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                }
                else if (sID == "201") {
                    LtV1V2V3st = TBStrs.GetTables_MoApp().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                }
                else if (sID == "401") {
                    LtV1V2V3st = TBStrs.GetTables_MB().OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                }
                else {
                    // For any other ID, LtV1V2V3 starts as a new empty list, so no table nodes are
                    // added.
                    LtV1V2V3.RemoveAll(p => p.xV1 == "301104");
                    LtV1V2V3.RemoveAll(p => p.xV1.Substring(0,3) == "701");
                    LtV1V2V3st = LtV1V2V3.OrderBy(p => p.xSeqNo).Select(p => p.xV2).ToList();
                }
                for (int i = 0; i < LtV1V2V3st.Count; i++) {
                    // Each node gets the same string as key and text, so it can be looked up by
                    // name in the Nodes collection.
                    TVSelBUTables.Nodes.Add(LtV1V2V3st[i], LtV1V2V3st[i]);
                }
                if (sID == "999") {
                    CQMasterBackUpPath = GVar.Path.Drive + "CQMaster";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    CQMasterBackUpPath = CQMasterBackUpPath + "\\" + "CQMasterBackUp";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                } 
                else if (sID == "401") {
                    CQMasterBackUpPath = GVar.Path.Drive + "CQMyBook";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    CQMasterBackUpPath = CQMasterBackUpPath + "\\" + "DBBackUpMyBook";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                }
                else {
                    // These folders match the ones BackUpPrjData creates. If no project has been
                    // chosen yet, DBName keeps whatever value it last held.
                    CQMasterBackUpPath = GVar.Path.Drive + "DBBackUpProject";
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    CQMasterBackUpPath = CQMasterBackUpPath + "\\" + GVar.ConnString.DBName;
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                    CQMasterBackUpPath = CQMasterBackUpPath + "\\" + sType;
                    if (!Directory.Exists(CQMasterBackUpPath)) { Directory.CreateDirectory(CQMasterBackUpPath); }
                }
                PopTVBackUpFilesProject(CQMasterBackUpPath);
            } catch { }
        }
    }
}
