using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The planned tasks of the current plan (TasksP): the tree of work front, item and task
    /// (TasksP.xPopTVTaskLink1), the tasks of the chosen work front and item in the sheet, and the
    /// TasksP planning calls on the chosen task, or on the checked tasks where a call takes several:
    /// add, update, actual start / end, split at a chainage, merge, de-merge, critical path and
    /// rate of execution. The edits are made on the plan in memory; Save writes it back.
    /// </summary>
    public partial class frmPTMPlan_Tasks : Form
    {
        public frmPTMPlan_Tasks()
        {
            InitializeComponent();
        }

        private void frmPTMPlan_Tasks_Load(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                // A task is added to the selected phase, so the plan is made the selected phase.
                gCur.PhSelID = gCur.PhID0;
                TasksP.RefreshAll(DBConn);
                Text = "Planned Tasks : " + Phases.xGetNameFromID(gCur.PhID0);
                xPopTV("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Refills the tree and selects the task again when it is still there.
        /// </summary>
        private void xPopTV(string xTaskID)
        {
            TasksP.xPopTVTaskLink1(TVTasks);
            TVTasks.ExpandAll();
            TreeNode xNode = xTaskNodes().FirstOrDefault(p => xGetTaskID(p) == xTaskID);
            if (xNode != null) TVTasks.SelectedNode = xNode;
            xShowCur();
        }

        private IEnumerable<TreeNode> xTaskNodes()
        {
            foreach (TreeNode xWF in TVTasks.Nodes)
                foreach (TreeNode xItem in xWF.Nodes)
                    foreach (TreeNode xTask in xItem.Nodes)
                        yield return xTask;
        }

        /// <summary>
        /// A task node's key is its work front and item keys followed by the task ID.
        /// </summary>
        private static string xGetTaskID(TreeNode xNode)
        {
            return xNode != null && xNode.Level == 2 ? xNode.Name.Substring(xNode.Parent.Name.Length) : "";
        }

        private string xSelTaskID()
        {
            string xTaskID = xGetTaskID(TVTasks.SelectedNode);
            if (xTaskID == "") MessageBox.Show("Select A Task");
            return xTaskID;
        }

        private List<string> xCheckedTaskIDs()
        {
            return xTaskNodes().Where(p => p.Checked).Select(p => xGetTaskID(p)).ToList();
        }

        private void xShowCur()
        {
            lblWF.Text = "WF : " + WorkFronts.xGetNameFromID(gCur.WFID9);
            lblItemName.Text = "Item : " + Resources.xGetNameFromID(gCur.ItemID9);
            TasksP.xPopWB_SW_SI(SpSh.Document);
        }

        /// <summary>
        /// The work front and item of the node become the current ones (and the work front's
        /// alignment, whose chainages the calls read); a task fills the boxes.
        /// </summary>
        private void TVTasks_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode xWFNode = e.Node;
                while (xWFNode.Parent != null) xWFNode = xWFNode.Parent;
                gCur.WFID9 = xWFNode.Name;
                if (gCur.WFID3 != gCur.WFID9.Substring(0, 3)) gCur.WFID3 = gCur.WFID9.Substring(0, 3);
                if (e.Node.Level > 0)
                    gCur.ItemID9 = (e.Node.Level == 1 ? e.Node : e.Node.Parent).Name.Substring(gCur.WFID9.Length);
                if (e.Node.Level == 2)
                    TasksP.xPopInRev(xGetTaskID(e.Node), txtStartDate, txtCHFrom, txtCHTo, txtROE, txtQuantity);
                xShowCur();
            }
            catch
            {
            }
        }

        private void lblWF_Click(object sender, EventArgs e)
        {
            frmListTVTab frmP = new frmListTVTab("WF", "0");
            frmP.ShowDialog();
            frmP.Dispose();
            if (GVar.Misc.Cancel) return;
            if (gCur.WFID9.Length > 3 && gCur.WFID3 != gCur.WFID9.Substring(0, 3)) gCur.WFID3 = gCur.WFID9.Substring(0, 3);
            xShowCur();
        }

        private void lblItemName_Click(object sender, EventArgs e)
        {
            frmListTVTab frmP = new frmListTVTab("Item", "0");
            frmP.ShowDialog();
            frmP.Dispose();
            if (GVar.Misc.Cancel) return;
            xShowCur();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The new task goes to the database only (xAdd_FromForm opens the connection
                // itself), so the plan is saved first and read back after the add.
                DBConn.Open();
                TasksP.UpLoadDB(DBConn);
                DBConn.Close();
                // The single task's save writes back only that task's links, so the plan's links
                // are taken from the plan in memory and the plan is saved again.
                List<CQBClasses.Task> xOld = TasksP.GetListAll();
                if (!TasksP.xAdd_FromForm(DBConn, gCur.WFID9, gCur.ItemID9, txtCHFrom, txtCHTo, txtStartDate)) return;
                TasksP.RefreshAll(DBConn);
                foreach (CQBClasses.Task xT in TasksP.GetListAll())
                    xT.xParents = xOld.Find(p => p.xID == xT.xID)?.xParents ?? xT.xParents;
                TasksP.UpLoadDB(DBConn);
                TasksP.RefreshAll(DBConn);
                xPopTV(TasksP.GetList(gCur.PhID0).Select(p => p.xID).OrderBy(p => Convert.ToInt64(p)).LastOrDefault() ?? "");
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

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string xTaskID = xSelTaskID();
            if (xTaskID == "") return;
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                TasksP.xUpdate_FromForm(DBConn, xTaskID, txtStartDate, txtCHFrom, txtCHTo);
                xPopTV(xTaskID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        private void btnActualStart_Click(object sender, EventArgs e)
        {
            TasksP.xUpDate_ActualStart(SpSh.Document, lblItemName, txtStartDate);
        }

        private void btnActualEnd_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                TasksP.xUpDate_ActualEnd(DBConn, SpSh.Document, lblItemName, txtEndDate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            string xTaskID = xSelTaskID();
            if (xTaskID == "") return;
            double xRD;
            if (!KMs.xGetRD(gCur.WFID3, txtCH.Text.Trim(), out xRD))
            {
                MessageBox.Show("InValid KMtr.");
                return;
            }
            if (TasksP.xSplitTask1(xTaskID, xRD)) xPopTV(xTaskID);
        }

        /// <summary>
        /// Two checked tasks are merged into the first; more are merged into the one that starts
        /// first.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            List<string> xLst = xCheckedTaskIDs();
            if (xLst.Count < 2)
            {
                MessageBox.Show("Check The Tasks To Merge");
                return;
            }
            bool xOK = xLst.Count == 2 ? TasksP.xMergeTasks(gCur.WFID9, xLst[0], xLst[1]) : TasksP.xMergeTasksMul(gCur.WFID9, xLst);
            if (xOK) xPopTV(xLst[0]);
        }

        private void btnDeMerge_Click(object sender, EventArgs e)
        {
            string xTaskID = xSelTaskID();
            if (xTaskID == "") return;
            if (TasksP.DeMerge(xTaskID)) xPopTV("");
        }

        /// <summary>
        /// The tasks of the critical path that ends at the chosen task are checked, so Set ROE can be
        /// given to them.
        /// </summary>
        private void btnCriticalPath_Click(object sender, EventArgs e)
        {
            string xTaskID = xSelTaskID();
            if (xTaskID == "") return;
            CurrPropertys.xClearValueForMultiple("CriticalTask");
            CurrPropertys.xSetValueForMultiple("CriticalTask", xTaskID);
            List<string> xLst = TasksP.xCriticalPath();
            foreach (TreeNode xNode in xTaskNodes()) xNode.Checked = xLst.Contains(xGetTaskID(xNode));
        }

        private void btnSetROE_Click(object sender, EventArgs e)
        {
            double xROE;
            if (!double.TryParse(txtROE.Text, out xROE) || xROE <= 0)
            {
                MessageBox.Show("InValid ROE");
                return;
            }
            List<string> xLst = xCheckedTaskIDs();
            if (xLst.Count == 0 && xGetTaskID(TVTasks.SelectedNode) != "") xLst.Add(xGetTaskID(TVTasks.SelectedNode));
            TasksP.xSetROE(xLst, xROE);
            xPopTV(xGetTaskID(TVTasks.SelectedNode));
        }

        private void btnApplyROE_Click(object sender, EventArgs e)
        {
            TasksP.xApplyROE(chkFixEnd.Checked);
            xPopTV(xGetTaskID(TVTasks.SelectedNode));
        }

        private void btnLinks_Click(object sender, EventArgs e)
        {
            string xTaskID = xSelTaskID();
            if (xTaskID == "") return;
            frmLinkTask xfrm = new frmLinkTask("TaskLine", "", xTaskID, "", "");
            xfrm.ShowDialog(this);
            xfrm.Dispose();
            xPopTV(xTaskID);
        }

        private void btnCHDetails_Click(object sender, EventArgs e)
        {
            double xRD;
            if (!KMs.xGetRD(gCur.WFID3, txtCH.Text.Trim(), out xRD))
            {
                MessageBox.Show("InValid KMtr.");
                return;
            }
            frmCHTaskDetails xfrm = new frmCHTaskDetails(xRD);
            xfrm.ShowDialog(this);
            xfrm.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                MessageBox.Show(TasksP.UpLoadDB(DBConn) ? "Plan Saved" : "Plan Not Saved");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
