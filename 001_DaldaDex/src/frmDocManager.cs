/*
 * Runs the document manager window: each tree selection, button and report menu item reads the
 * current selections and passes the work to a ManDocTypes, ManDocTypeDtls, ManDocStatusTypes,
 * ManDocStatuss, ManDocs or ManRepDocs call through xRun. xRun opens a fresh connection for that
 * one action and closes it again. The type tree TVDocType is the shared selection state: its node
 * Names are the IDs passed on, and "" from the selection helpers means nothing that deep is
 * selected. Most handlers read the selection before entering xRun, so the lambdas capture plain
 * strings. The results go to the DevExpress sheets SpShTypes, SpShDtl, SpShStatus and SpShRep and
 * to the tree lists TLDocs and TLRep.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The document manager FrmLogIn opens for the project chosen in frmPrjSelPTMPlanner: the
    /// document types (groups, sub-groups and types: ManDocTypes, with their captions in
    /// ManDocTypeDtls), the status types (ManDocStatusTypes), the documents of a type with their
    /// statuses (ManDocs, ManDocStatuss), the released documents of a sub-group (ManDocs /
    /// ManDocRels) and the reports of ManRepDocs for the selected group, sub-group or all.
    /// </summary>
    public partial class frmDocManager : Form
    {
        public frmDocManager()
        {
            InitializeComponent();
        }

        private void frmDocManager_Load(object sender, EventArgs e)
        {
            // The title takes the project name from GVar.PTM.Prj, so the project must be chosen
            // before this form loads.
            Text = "Documents : " + GVar.PTM.Prj.Name;
            // Both trees are filled on one connection; if the first fill throws, the status type
            // tree is left unfilled.
            xRun(DBConn =>
            {
                ManDocTypes.xPopTV369(DBConn, TVDocType, "", "");
                ManDocStatusTypes.xPopTV(DBConn, TVStatusType);
            });
        }

        /// <summary>
        /// Runs xAction on an open connection to the project database, with the wait cursor.
        /// </summary>
        private void xRun(Action<SqlConnection> xAction)
        {
            // Each call builds its own connection from the project connection string, so no
            // connection is kept between actions.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            // The wait cursor is set before Open, so a slow connect also shows it.
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xAction(DBConn);
            }
            catch (Exception ex)
            {
                // Any exception, whether from Open or from the action, only becomes a message box;
                // the remaining steps of the action are skipped.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not Open succeeded; SqlConnection.Close does nothing on a
                // connection that never opened.
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The ID of the selected node of TVDocType at xLevel (0 group, 1 sub-group, 2 type), ""
        /// when the selection is not that deep.
        /// </summary>
        private string xSelID(int xLevel)
        {
            TreeNode xNode = TVDocType.SelectedNode;
            // A selection shallower than the asked level yields "", e.g. a group node (level 0)
            // asked for level 1.
            if (xNode == null || xNode.Level < xLevel) return "";
            while (xNode.Level > xLevel) xNode = xNode.Parent;
            return xNode.Name;
        }

        /// <summary>
        /// The selected group or sub-group (the type's sub-group for a type).
        /// </summary>
        private string xSelID3or6()
        {
            TreeNode xNode = TVDocType.SelectedNode;
            // Every caller treats "" as "do nothing" or shows a prompt.
            if (xNode == null) return "";
            return xNode.Level == 0 ? xNode.Name : xSelID(1);
        }

        private void xRefreshTV()
        {
            // Group and sub-group are read before the tree is rebuilt and passed to xPopTV369;
            // when no sub-group is selected, the fixed "999999" is passed in place of the empty
            // ID.
            string xID3 = xSelID(0), xID6 = xSelID(1);
            xRun(DBConn => ManDocTypes.xPopTV369(DBConn, TVDocType, xID3, xID6 == "" ? "999999" : xID6));
        }

        #region Document types

        private void TVDocType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            xRun(DBConn =>
            {
                // Runs for every level; the sheet and document list below depend on how deep the
                // selection is.
                ManDocTypes.xPopInRev36(DBConn, TVDocType, txtCode, txtName);
                string xID6 = xSelID(1);
                // A sub-group or type selection refills the types sheet with the sub-group's
                // DocList captions; a group selection leaves the sheet as it was.
                if (xID6 != "")
                {
                    IWorkbook WB = SpShTypes.Document;
                    // The style check is made on the workbook before xPopWS, which is handed
                    // WB.Styles.
                    DevExp.CheckWBStyle(WB, "BOLD");
                    ManDocTypes.xPopWS(DBConn, ManDocTypeDtls.DownLoad(DBConn, "DocList", xID6), WB.Worksheets.ActiveWorksheet, WB.Styles, xID6);
                }
                // Only a type node refills TLDocs, so after a group or sub-group is selected
                // TLDocs still shows the last type's documents.
                if (e.Node.Level == 2)
                    ManDocStatuss.xPopTL(DBConn, TLDocs, e.Node.Name);
            });
        }

        private void btnAdd3_Click(object sender, EventArgs e)
        {
            xRun(DBConn => ManDocTypes.xAdd3(DBConn, TVDocType, txtCode, txtName));
        }

        private void btnAdd6_Click(object sender, EventArgs e)
        {
            xRun(DBConn => ManDocTypes.xAdd6(DBConn, TVDocType, txtCode, txtName));
        }

        private void btnUpDate_Click(object sender, EventArgs e)
        {
            xRun(DBConn => ManDocTypes.xUpDate(DBConn, TVDocType, txtCode, txtName));
        }

        private void btnDelete3or6_Click(object sender, EventArgs e)
        {
            xRun(DBConn => ManDocTypes.xDelete3or6(DBConn, TVDocType));
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Up and down share xMoveUpOrDown; true means up.
            xRun(DBConn => ManDocTypes.xMoveUpOrDown(DBConn, TVDocType, true));
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            xRun(DBConn => ManDocTypes.xMoveUpOrDown(DBConn, TVDocType, false));
        }

        private void btnReadFromFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog xDlg = new OpenFileDialog())
            {
                xDlg.InitialDirectory = GVar.Path.DataFile;
                // Cancelling returns before any connection is opened.
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                // xRun is synchronous, so the lambda reads FileName while the dialog is still
                // inside its using block.
                xRun(DBConn => ManDocTypes.ReadFromFile(DBConn, TVDocType, xDlg.FileName));
            }
        }

        /// <summary>
        /// Saves the types of the selected sub-group as edited in the sheet.
        /// </summary>
        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            string xID6 = xSelID(1);
            if (xID6 == "") { MessageBox.Show("Select Sub Group"); return; }
            // Saves the active worksheet of SpShTypes, which AfterSelect filled for this
            // sub-group.
            xRun(DBConn => ManDocTypes.SaveAll(DBConn, xID6, SpShTypes.Document.Worksheets.ActiveWorksheet));
            // Runs on a second connection after SaveAll, and runs even when SaveAll failed,
            // because xRun catches the exception.
            xRefreshTV();
        }

        #endregion

        #region Captions (DocList / SetStatus)

        private void btnPopWS_DocList_Click(object sender, EventArgs e)
        {
            string xID3or6 = xSelID3or6();
            if (xID3or6 == "") return;
            // SpShDtl is the one workbook for both DocList and SetStatus captions; each Pop
            // downloads its own kind for the selected group or sub-group.
            xRun(DBConn => ManDocTypeDtls.xPopWS_DocList(ManDocTypeDtls.DownLoad(DBConn, "DocList", xID3or6), xID3or6, SpShDtl.Document));
        }

        private void btnSaveWS_DocList_Click(object sender, EventArgs e)
        {
            string xID3or6 = xSelID3or6();
            if (xID3or6 == "") return;
            // The ID is read at click time, not taken from when the sheet was filled, so selecting
            // another node between Pop and Save passes the new node's ID.
            xRun(DBConn => ManDocTypeDtls.xSaveWS_DocList(DBConn, "DocList", xID3or6, SpShDtl.Document));
        }

        private void btnPopWS_SetStatus_Click(object sender, EventArgs e)
        {
            string xID3or6 = xSelID3or6();
            if (xID3or6 == "") return;
            xRun(DBConn => ManDocTypeDtls.xPopWS_SetStatus(ManDocTypeDtls.DownLoad(DBConn, "SetStatus", xID3or6), xID3or6, SpShDtl.Document));
        }

        private void btnSaveWS_SetStatus_Click(object sender, EventArgs e)
        {
            string xID3or6 = xSelID3or6();
            if (xID3or6 == "") return;
            xRun(DBConn => ManDocTypeDtls.xSaveWS_SetStatus(DBConn, "SetStatus", xID3or6, SpShDtl.Document));
        }

        #endregion

        #region Status types

        private void btnStatusTypeAdd_Click(object sender, EventArgs e)
        {
            // The status tree is refilled on the same connection after each change; if the change
            // throws, the refill is skipped.
            xRun(DBConn => { ManDocStatusTypes.xAdd(DBConn, txtStatusType); ManDocStatusTypes.xPopTV(DBConn, TVStatusType); });
        }

        private void btnStatusTypeUpdate_Click(object sender, EventArgs e)
        {
            xRun(DBConn => { ManDocStatusTypes.xUpdate(DBConn, TVStatusType, txtStatusType); ManDocStatusTypes.xPopTV(DBConn, TVStatusType); });
        }

        private void btnStatusTypeDelete_Click(object sender, EventArgs e)
        {
            xRun(DBConn => { ManDocStatusTypes.xDelete(DBConn, TVStatusType); ManDocStatusTypes.xPopTV(DBConn, TVStatusType); });
        }

        private void btnStatusTypeMoveUp_Click(object sender, EventArgs e)
        {
            // Called without a connection and outside xRun, so there is no wait cursor and no
            // exception is caught here.
            ManDocStatusTypes.xMoveUpOrDown(TVStatusType, true);
        }

        private void btnStatusTypeMoveDown_Click(object sender, EventArgs e)
        {
            ManDocStatusTypes.xMoveUpOrDown(TVStatusType, false);
        }

        private void TVStatusType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Copies the caption into the box that Add and Update read.
            txtStatusType.Text = e.Node.Text;
        }

        #endregion

        #region Documents and their status

        private string xSelDocID12()
        {
            // Gives "" when no row is focused, or when the list has no columns yet because xPopTL
            // has not run.
            if (TLDocs.FocusedNode == null || TLDocs.Columns.Count == 0) return "";
            return Convert.ToString(TLDocs.FocusedNode.GetValue(TLDocs.Columns[0]));
        }

        /// <summary>
        /// Uploads a file as a new document (revision as typed) of the selected type.
        /// </summary>
        private void btnUpLoadSingle_Click(object sender, EventArgs e)
        {
            string xID9 = xSelID(2);
            // A type node is required; a group or sub-group is shallower than level 2 and gives
            // "".
            if (xID9 == "") { MessageBox.Show("Select Document Type"); return; }
            using (OpenFileDialog xDlg = new OpenFileDialog())
            {
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                xRun(DBConn =>
                {
                    // The revision text is trimmed and passed even when empty.
                    ManDocs.UpLoadSingle(DBConn, xID9, xDlg.FileName, txtRevisionNo.Text.Trim());
                    // The list of that type is refilled so the new document shows.
                    ManDocStatuss.xPopTL(DBConn, TLDocs, xID9);
                });
            }
        }

        private void btnDownLoadSingle_Click(object sender, EventArgs e)
        {
            string xID12 = xSelDocID12();
            if (xID12 == "") { MessageBox.Show("Select Document"); return; }
            using (SaveFileDialog xDlg = new SaveFileDialog())
            {
                xDlg.InitialDirectory = GVar.Path.Documents;
                // The third column's value of the focused row is offered as the default file name.
                xDlg.FileName = Convert.ToString(TLDocs.FocusedNode.GetValue(TLDocs.Columns[2]));
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                xRun(DBConn => ManDocs.DownLoadSingle(DBConn, xID12, xDlg.FileName));
            }
        }

        /// <summary>
        /// Shows the status captions of the selected sub-group; the values typed beside them are
        /// stored by Add Status.
        /// </summary>
        private void btnStatusPopWS_Click(object sender, EventArgs e)
        {
            string xID3or6 = xSelID3or6();
            if (xID3or6 == "") return;
            // The SetStatus captions go to SpShStatus; with a group selected, the group's ID is
            // passed.
            xRun(DBConn => ManDocStatuss.xPopWS(DBConn, "SetStatus", SpShStatus.Document, xID3or6));
        }

        private void btnStatusAdd_Click(object sender, EventArgs e)
        {
            string xID12 = xSelDocID12();
            if (xID12 == "") { MessageBox.Show("Select Document"); return; }
            // Both a document row and a status type are needed; a missing document is reported
            // first.
            if (TVStatusType.SelectedNode == null) { MessageBox.Show("Select Status"); return; }
            string xStatusID = TVStatusType.SelectedNode.Name;
            string xID9 = xSelID(2);
            xRun(DBConn =>
            {
                // The date is sent as eight digits, year then month then day, with no separators;
                // the SpShStatus workbook is passed so the values typed there go with it.
                ManDocStatuss.xAdd(DBConn, xID12, xStatusID, dtpStatusDate.Value.ToString("yyyyMMdd"), SpShStatus.Document);
                // xID9 is captured before xRun; the list is refilled only when a type node is
                // selected.
                if (xID9 != "") ManDocStatuss.xPopTL(DBConn, TLDocs, xID9);
            });
        }

        private void btnPopTLForRel_Click(object sender, EventArgs e)
        {
            string xID6 = xSelID(1);
            if (xID6 == "") { MessageBox.Show("Select Sub Group"); return; }
            // Released documents go into TLRep, the same tree list the TL reports fill.
            xRun(DBConn => ManDocs.PopTLForRel(DBConn, xID6, TLRep));
        }

        #endregion

        #region Reports (ManRepDocs): for the selected sub-group, group, or all

        /// <summary>
        /// Picks the narrowest scope: a type or sub-group selection goes to xBy6 with the sub-group
        /// ID, a group selection to xBy3, and no selection to xAll. A selected type therefore
        /// reports its whole sub-group.
        /// </summary>
        private void xReport(Action<SqlConnection, string> xBy6, Action<SqlConnection, string> xBy3, Action<SqlConnection> xAll)
        {
            string xID3 = xSelID(0), xID6 = xSelID(1);
            xRun(DBConn =>
            {
                if (xID6 != "") xBy6(DBConn, xID6);
                else if (xID3 != "") xBy3(DBConn, xID3);
                else xAll(DBConn);
            });
        }

        private string xSelStatusID()
        {
            // The prompt is shown here, so callers only need to return on "".
            if (TVStatusType.SelectedNode == null) { MessageBox.Show("Select Status"); return ""; }
            return TVStatusType.SelectedNode.Name;
        }

        private void mnuRepDocAllWS_Click(object sender, EventArgs e)
        {
            // WS variants write into the SpShRep workbook, TL variants into TLRep; the workbook is
            // captured before xReport runs.
            IWorkbook WB = SpShRep.Document;
            xReport((c, id) => ManRepDocs.PopWS_DocAllByID6(c, WB, id), (c, id) => ManRepDocs.PopWS_DocAllByID3(c, WB, id), c => ManRepDocs.PopWS_DocAllByAll(c, WB));
        }

        private void mnuRepDocAllTL_Click(object sender, EventArgs e)
        {
            xReport((c, id) => ManRepDocs.PopTL_DocAllByID6(c, TLRep, id), (c, id) => ManRepDocs.PopTL_DocAllByID3(c, TLRep, id), c => ManRepDocs.PopTL_DocAllByAll(c, TLRep));
        }

        private void mnuRepDocByStatusWS_Click(object sender, EventArgs e)
        {
            // Only the by-status reports need a selected status type; it is checked before any
            // connection is opened.
            string xSt = xSelStatusID();
            if (xSt == "") return;
            IWorkbook WB = SpShRep.Document;
            xReport((c, id) => ManRepDocs.PopWS_DocByStatusByID6(c, WB, id, xSt), (c, id) => ManRepDocs.PopWS_DocByStatusByID3(c, WB, id, xSt), c => ManRepDocs.PopWS_DocByStatusByAll(c, WB, xSt));
        }

        private void mnuRepDocByStatusTL_Click(object sender, EventArgs e)
        {
            string xSt = xSelStatusID();
            if (xSt == "") return;
            xReport((c, id) => ManRepDocs.PopTL_DocByStatusByID6(c, TLRep, id, xSt), (c, id) => ManRepDocs.PopTL_DocByStatusByID3(c, TLRep, id, xSt), c => ManRepDocs.PopTL_DocByStatusByAll(c, TLRep, xSt));
        }

        private void mnuRepDocCurStatusWS_Click(object sender, EventArgs e)
        {
            IWorkbook WB = SpShRep.Document;
            xReport((c, id) => ManRepDocs.PopWS_DocCurStatusByID6(c, WB, id), (c, id) => ManRepDocs.PopWS_DocCurStatusByID3(c, WB, id), c => ManRepDocs.PopWS_DocCurStatusByAll(c, WB));
        }

        private void mnuRepDocCurStatusTL_Click(object sender, EventArgs e)
        {
            xReport((c, id) => ManRepDocs.PopTL_DocCurStatusByID6(c, TLRep, id), (c, id) => ManRepDocs.PopTL_DocCurStatusByID3(c, TLRep, id), c => ManRepDocs.PopTL_DocCurStatusByAll(c, TLRep));
        }

        private void mnuRepDocRelForContWS_Click(object sender, EventArgs e)
        {
            IWorkbook WB = SpShRep.Document;
            // Same three-way dispatch as the other reports; only the ManRepDocs methods differ.
            xReport((c, id) => ManRepDocs.PopWS_DocRelForContByID6(c, WB, id), (c, id) => ManRepDocs.PopWS_DocRelForContByID3(c, WB, id), c => ManRepDocs.PopWS_DocRelForContByAll(c, WB));
        }

        private void mnuRepDocRelForContTL_Click(object sender, EventArgs e)
        {
            xReport((c, id) => ManRepDocs.PopTL_DocRelForContByID6(c, TLRep, id), (c, id) => ManRepDocs.PopTL_DocRelForContByID3(c, TLRep, id), c => ManRepDocs.PopTL_DocRelForContByAll(c, TLRep));
        }

        #endregion
    }
}
