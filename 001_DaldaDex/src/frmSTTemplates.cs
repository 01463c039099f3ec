/*
 * Edits the templates of structure types against the project database through a Windows form. On
 * load it downloads every related list over one connection and fills the type, work-front and
 * term-style trees. Picking a type or switching tab refills every tab's lists for that type. Each
 * button handler hands its work to a static list class through xRun, which supplies an open
 * connection, a wait cursor and a message box on failure. Handlers read the picked type and nodes
 * straight from the trees, so the tree selections are the state the tabs share.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The templates of a structure type from which a structure's item quantities are worked out
    /// (CalcStCompQuantity): its parameters (STParams), parameters worked out from others by an
    /// equation (STParamEqDefs) or a look-up table (STLookUpDefs), the order in which those run
    /// (STPreProcDefs), each item's quantity as sums of products of numbers and parameters
    /// (STItemDefs), and the values of the varying parameters for each structure (STDatas).
    /// Every tab works on the structure type picked on the left; an item belongs to the type
    /// its ID starts with.
    /// </summary>
    public partial class frmSTTemplates : Form
    {
        public frmSTTemplates()
        {
            InitializeComponent();
        }

        private void frmSTTemplates_Load(object sender, EventArgs e)
        {
            // All downloads run on one connection before any tree is filled. An exception in any
            // of them skips the rest of the block, so the trees after it are not filled and only
            // the message shows.
            xRun(DBConn =>
            {
                STTypes.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadAll(DBConn);
                STWFs.DownLoad(DBConn);
                STParams.DownLoad(DBConn);
                STParamEqDefs.DownLoad(DBConn);
                STLookUpDefs.DownLoad(DBConn);
                STPreProcDefs.DownLoad(DBConn);
                STItemDefs.DownLoad(DBConn);
                STDatas.DownLoad(DBConn);
                STTypes.xPopTV(TVSTType);
                WorkFronts.xPopTV6(TVDataWF);
                // The kinds of term of an equation (CalcStCompQuantity).
                foreach (TreeView xTV in new[] { TVParStyle, TVItemStyle })
                    foreach (string xT in new[] { "Number", "Normal", "Inverse", "Complex" }) xTV.Nodes.Add(xT, xT);
            });
        }

        /// <summary>
        /// Opens a fresh connection from GVar.ConnString.CQPrj, runs xStep on it and always closes
        /// it again, even when xStep throws. Any exception, including a failed Open, is reported
        /// only by a message box with its text, so callers get no sign of failure. The cursor is
        /// reset in the finally block as well.
        /// </summary>
        private void xRun(Action<SqlConnection> xStep)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xStep(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private string xSTType
        {
            // Empty when no type node is picked; xPopType treats empty as nothing to show.
            get { return TVSTType.SelectedNode == null ? "" : TVSTType.SelectedNode.Name; }
        }

        /// <summary>
        /// Fills every tab's lists for the structure type picked.
        /// </summary>
        private void xPopType()
        {
            // Without this guard the StartsWith test below would let every item through, since
            // every ID starts with the empty string.
            if (xSTType == "") return;
            STParams.PopTV(xSTType, tvSTParams, true);
            STParams.PopTV(xSTType, TVParam);
            STParamEqDefs.HighLiteTVNode(TVParam);
            STParams.PopTV(xSTType, TVMaster);
            STParams.PopTV(xSTType, TVChild);
            STLookUpDefs.HighLiteTreeNodes(TVChild);
            STPreProcDefs.PopTVCmdTypes(TVSTType, TVBDCommands);
            STPreProcDefs.PopTV(TVSTType, TVBDSelCommands);
            TVItem.Nodes.Clear();
            // Items with 9-character IDs become top nodes. An ID of any other length is nested
            // under the top node keyed by its first 9 characters, and is dropped if that node is
            // not yet in the tree, so a parent must come before its children in the list. For
            // example, a 12-character ID whose first 9 characters match a node already added lands
            // beneath that node.
            foreach (Resource xItem in Resources.xGetList9or12())
            {
                if (!xItem.xID.StartsWith(xSTType)) continue;
                if (xItem.xID.Length == 9) TVItem.Nodes.Add(xItem.xID, xItem.xName);
                else if (TVItem.Nodes.ContainsKey(xItem.xID.Substring(0, 9))) TVItem.Nodes[xItem.xID.Substring(0, 9)].Nodes.Add(xItem.xID, xItem.xName);
            }
            STItemDefs.HighLiteTreeNodes(TVItem, xSTType);
            STParams.PopTV(xSTType, TVDataGrp);
            // These views showed a selection made under the previous type, so they are emptied
            // rather than left stale.
            foreach (TreeView xTV in new[] { tvParEquation, tvItemEquation }) xTV.Nodes.Clear();
            DGVData.Columns.Clear();
        }

        private void TVSTType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            xPopType();
        }

        /// <summary>
        /// Every tab change refills the lists of all tabs for the picked type, not just the tab
        /// shown.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            xPopType();
        }

        // ---------------- Parameters ----------------
        private void tvSTParams_AfterSelect(object sender, TreeViewEventArgs e)
        {
            STParams.PopInRev(TVSTType, tvSTParams, tboSTParamName, tboSTParamValueMt, chkIsVar);
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // Each edit goes through xRun, so it runs only with an open connection, and a failure
            // shows as a message rather than an exception.
            xRun(DBConn => STParams.xAddGroup(DBConn, TVSTType, txtGrpName, tvSTParams));
        }

        private void btnAddPar_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STParams.xAddPar(DBConn, TVSTType, tboSTParamName, tboSTParamValueMt, tvSTParams, chkIsVar));
        }

        private void btnUpdatePar_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STParams.xUpDate(DBConn, tboSTParamName, tboSTParamValueMt, tvSTParams, chkIsVar));
        }

        private void btnDeletePar_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STParams.xDelete(DBConn, TVSTType, tvSTParams));
        }

        // ---------------- Parameter equations ----------------
        private void TVParam_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only level-1 nodes, one level below the tree's roots, bring up an equation; picking
            // a root node leaves tvParEquation unchanged.
            if (TVParam.SelectedNode != null && TVParam.SelectedNode.Level == 1) STParamEqDefs.PopTVEqu(tvParEquation, TVParam.SelectedNode.Name);
        }

        private void btnAddParSubEq_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STParamEqDefs.xAddGroup(DBConn, tboPreProDefSubIName, TVParam, tvParEquation));
        }

        private void btnAddParTerm_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STParamEqDefs.xAdd(DBConn, TxtParamOrNumber, TVParam, tvParEquation, TVParStyle));
        }

        private void btnRemoveParEq_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STParamEqDefs.xRemove(DBConn, TVParam, tvParEquation));
        }

        private void btnParEqUp_Click(object sender, EventArgs e)
        {
            // The last argument is true only when btnParEqUp raised the event; any other button
            // wired to this handler passes false.
            xRun(DBConn => STParamEqDefs.xMove(DBConn, TVSTType, TVParam, tvParEquation, sender == btnParEqUp));
        }

        // ---------------- Look ups ----------------
        private void TVChild_AfterSelect(object sender, TreeViewEventArgs e)
        {
            STLookUpDefs.xPopDGV(TVChild, TVMaster, DGVLookUp);
        }

        private void btnSaveLookUp_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STLookUpDefs.xSave(DBConn, TVMaster, TVChild, DGVLookUp));
        }

        private void btnDeleteLookUp_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STLookUpDefs.xDelete(DBConn, TVChild, DGVLookUp));
        }

        // ---------------- Pre-processing ----------------
        private void btnAddCmd_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STPreProcDefs.xAdd(DBConn, TVSTType, TVBDCommands, TVBDSelCommands));
        }

        private void btnDeleteCmd_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STPreProcDefs.xDelete(DBConn, TVSTType, TVBDSelCommands));
        }

        private void btnCmdUp_Click(object sender, EventArgs e)
        {
            // True only for btnCmdUp as sender, so one handler can serve both directions.
            xRun(DBConn => STPreProcDefs.UpOrDown(DBConn, TVSTType, TVBDSelCommands, sender == btnCmdUp));
        }

        // ---------------- Item quantities ----------------
        private void TVItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any node, top or nested, loads its equation, keyed by the node's Name, which
            // xPopType set to the item ID.
            if (TVItem.SelectedNode != null) STItemDefs.PopTVEqu(xSTType, tvItemEquation, TVItem.SelectedNode.Name);
        }

        private void btnAddItemSubEq_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STItemDefs.xAddSubEQ(DBConn, TVSTType, txtItemSubEq, TVItem, tvItemEquation));
        }

        private void btnAddItemTerm_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STItemDefs.xAdd(DBConn, TxtSTItemDefParam, TVSTType, TVItem, tvItemEquation, TVItemStyle));
        }

        private void btnRemoveItemEq_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STItemDefs.xRemove(DBConn, TVSTType, TVItem, tvItemEquation));
        }

        private void btnItemEqUp_Click(object sender, EventArgs e)
        {
            // Direction comes from the sender as in the other move handlers; note the argument
            // order differs from STParamEqDefs.xMove.
            xRun(DBConn => STItemDefs.xMove(DBConn, TVItem, tvItemEquation, TVSTType, sender == btnItemEqUp));
        }

        // ---------------- Structure data ----------------
        /// <summary>
        /// One row per structure of the work front picked, one column per varying parameter of
        /// the parameter group picked.
        /// </summary>
        private void TVData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Returns without change until both a top-level group node and a work-front node are
            // picked.
            if (TVDataGrp.SelectedNode == null || TVDataGrp.SelectedNode.Level != 0 || TVDataWF.SelectedNode == null) return;
            // Rows are cleared here, but columns are cleared only in xPopType.
            DGVData.Rows.Clear();
            STDatas.xPopDGV(TVDataGrp.SelectedNode.Name, TVDataWF.SelectedNode.Name, DGVData);
        }

        private void btnSaveData_Click(object sender, EventArgs e)
        {
            // Passes the type tree rather than the group and work-front trees the grid was filled
            // from.
            xRun(DBConn => STDatas.SaveDGV(DBConn, TVSTType, DGVData));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Only the save buttons write to the database, so unsaved grid edits are lost on
            // closing.
            Close();
        }
    }
}
