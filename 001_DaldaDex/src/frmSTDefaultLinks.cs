/*
 * Form handlers that edit the default links between structure items. Every database step runs
 * through xRun, which opens a fresh connection from GVar.ConnString.CQPrj, shows the wait cursor,
 * reports any exception in a message box and always closes the connection. Load downloads
 * resources and the stored links before filling both item trees and the style list. Selecting an
 * item in TVCItem refills TVSel with its links. Add and Update refill TVSel again after their
 * database step, even when that step failed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The default links between structure items (STDefaultLinks, PTM_PrjSTDefaultLink): an
    /// item, the item it follows, the link style and lag. The structure tasks planned for a work
    /// front are linked by them (TasksP, Links_Create_NonLin_Default).
    /// </summary>
    public partial class frmSTDefaultLinks : Form
    {
        public frmSTDefaultLinks()
        {
            InitializeComponent();
        }

        private void frmSTDefaultLinks_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                Resources.DownLoad(DBConn);
                STDefaultLinks.DownLoad(DBConn);
                Resources.IPopTV(TVCItem, "2", false);
                Resources.IPopTV(TVPItems, "2", false);
                PTMFunctions.xPopLinkStyle(LstStyles);
            });
        }

        private void xRun(Action<SqlConnection> xStep)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // xStep receives an open connection that is closed in finally, so it must not be
                // kept past the call.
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

        private void TVCItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            STDefaultLinks.xPopTV(TVCItem, TVSel);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STDefaultLinks.xAddClick(DBConn, TVCItem, TVPItems, LstStyles, txtLag));
            STDefaultLinks.xPopTV(TVCItem, TVSel);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (TVCItem.SelectedNode == null || TVSel.SelectedNode == null) return;
            xRun(DBConn => STDefaultLinks.xUpdate(DBConn, TVCItem, TVSel, txtLag));
            STDefaultLinks.xPopTV(TVCItem, TVSel);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STDefaultLinks.xRemoveClick(DBConn, TVCItem, TVSel));
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            xRun(DBConn => STDefaultLinks.xRemoveAll(DBConn, TVCItem, TVSel));
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Move Up and Move Down share this handler, and the direction flag is true only when
            // the sender is btnUp.
            xRun(DBConn => STDefaultLinks.MoveUpOrDown(DBConn, TVCItem, TVSel, sender == btnUp));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
