/*
 * Restores a record from the deleted-data tree, and also holds a web-user setup helper and the
 * form's Dispose override. The recover button asks for a confirmation key twice. It then hands a
 * connection built from the project connection string, with the tree, to xReCover. xReCover maps
 * the selected node's parent text to one Recover routine and opens the connection just before
 * calling it, and the button handler closes that connection afterwards. AddWebUser opens three
 * connections, creates a web user through the CQ master connection and passes the result on for
 * role and login setup.
 */
using Microsoft.Data.SqlClient;
using Microsoft.VisualBasic;
using System;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static System.Runtime.CompilerServices.RuntimeHelpers;

using CQBClasses;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        /// <summary>
        /// Recovery runs only when both confirmation prompts give the expected key; a wrong key at
        /// either prompt shows a message and returns before any database work. Any exception from
        /// the dialogs or the recovery is caught and dropped without a message.
        /// </summary>
        private void btnDelDataViewerRecover_Click(object sender, EventArgs e)
        {
            // The connection is created closed; xReCover opens it only for a table name it
            // recognises, and the finally block closes it in every case.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                string strRes = "Deleted Data For Del_Table Will Be Recovered , Do You Wish To Recover";
                string Key = "";

                // The key comes from the dialog constructor's out parameter and is compared with
                // GVar.PTM.Sel.Confirmation after the dialog has been shown and disposed.
                frmPTMSel_Confirmation FN = new frmPTMSel_Confirmation(strRes, out Key);
                FN.ShowDialog();
                FN.Dispose();
                if (Key != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }

                // A second, identical prompt; both keys must match before anything is recovered.
                FN = new frmPTMSel_Confirmation(strRes, out Key);
                FN.ShowDialog();
                FN.Dispose();
                if (Key != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }

                // Passes the form's own tree, so whichever node is selected at this moment decides
                // what is recovered.
                xReCover(DBConn, TVDelDataViewerTables);
            }
            catch
            {

            }
            finally
            {
                // Runs whether or not xReCover opened the connection; closing an unopened
                // SqlConnection does not throw.
                DBConn.Close();

            }
        }
        /// <summary>
        /// Acts only on a selected node at tree level 1, a direct child of a root node whose text
        /// names the source table; a missing selection, root nodes and deeper nodes do nothing. The
        /// child's Name is sent as the deleted record's identifier string. Each branch opens the
        /// connection and calls the matching static Recover, so a table name with no branch leaves
        /// the connection closed and recovers nothing. Exceptions raised by any branch are
        /// swallowed here.
        /// </summary>
        private void xReCover(SqlConnection DBConn, TreeView TVDelDataViewerTables)
        {
            try
            {
                if (TVDelDataViewerTables.SelectedNode == null) { return; }
                if (TVDelDataViewerTables.SelectedNode.Level == 1)
                {
                    // For example, a node named "42" under a root labelled "PTM_PrjUnit" sends the
                    // string "42" to Units.Recover over the freshly opened connection.
                    string Del_Table = TVDelDataViewerTables.SelectedNode.Parent.Text;
                    string Del_ID_Str = TVDelDataViewerTables.SelectedNode.Name;
                    if (Del_Table == "PTM_ResTransfer1")
                    {
                        DBConn.Open();
                        ResTransfers.Recover(DBConn, Del_ID_Str);

                    }
                    else if (Del_Table == "PTM_PrjTask1")
                    {
                        DBConn.Open();
                        MultiTasks.Recover(DBConn, Del_ID_Str);

                    }
                    else if (Del_Table == "PTM_PrjItem")
                    {
                        DBConn.Open();
                        Resources.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjResource")
                    {
                        DBConn.Open();
                        Resources.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjBaseCH")
                    {
                        DBConn.Open();
                        BaseCHS.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjCalenderDay")
                    {
                        DBConn.Open();
                        CalenderDays.Recover(DBConn, Del_ID_Str);
                    }

                    else if (Del_Table == "PTM_PrjSS")
                    {
                        DBConn.Open();
                        SSs.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjWorkFront")
                    {
                        DBConn.Open();
                        WorkFronts.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjWFItem")
                    {
                        DBConn.Open();
                        WFItems.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjWFCH")
                    {
                        DBConn.Open();
                        WFCHs.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjUnit")
                    {
                        DBConn.Open();
                        Units.Recover(DBConn, Del_ID_Str);
                    }

                    else if (Del_Table == "PTM_PrjItemQuantity")
                    {
                        DBConn.Open();
                        ItemQuantitys.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjQtByLBD")
                    {
                        DBConn.Open();
                        QtByLBDs.Recover(DBConn, Del_ID_Str);
                    }

                    else if (Del_Table == "PTM_PrjResComposition")
                    {
                        DBConn.Open();
                        ResCompositions.Recover(DBConn, Del_ID_Str);
                    }

                    else if (Del_Table == "PTM_PrjSTType")
                    {
                        DBConn.Open();
                        STTypes.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjSTData")
                    {
                        DBConn.Open();
                        STDatas.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjStQuant")
                    {
                        DBConn.Open();
                        StQuants.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjStructure")
                    {
                        DBConn.Open();
                        Structures.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjStrWF1")
                    {
                        DBConn.Open();
                        STWFs.Recover(DBConn, Del_ID_Str);
                    }


                    else if (Del_Table == "PTM_RTRepDef1")
                    {
                        DBConn.Open();
                        RTRepDef1s.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_RTFormDef36")
                    {
                        DBConn.Open();
                        RTFormDef36s.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_RTFormDef912")
                    {
                        DBConn.Open();
                        RTFormDef912s.Recover(DBConn, Del_ID_Str);
                    }


                    else if (Del_Table == "PTM_PrjReportDef")
                    {
                        DBConn.Open();
                        ReportDefs.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjProcessor")
                    {
                        DBConn.Open();
                        Processors.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjPhase")
                    {
                        DBConn.Open();
                        Phases.Recover(DBConn, Del_ID_Str);
                    }
                    else if (Del_Table == "PTM_PrjPhaseDetail")
                    {
                        DBConn.Open();
                        PhaseDetails.Recover(DBConn, Del_ID_Str);
                    }


                    else if (Del_Table == "PTM_MoApp_UserForm")
                    {
                        DBConn.Open();
                        MoApp_UserForms.Recover(DBConn, Del_ID_Str);
                    }

                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens three connections, creates a web user, then adds its role and login through
        /// User_Add_Role_LogIn. Any failure stops the remaining steps, and all three connections
        /// are closed in finally.
        /// </summary>
        private void AddWebUser()
        {
            // Connections to the CQ master database, the server master database and the MB
            // database, each taken from GVar.ConnString.
            SqlConnection DBConn_CQmaster = new SqlConnection(GVar.ConnString.CQMaster);
            SqlConnection DBConn_server_master = new SqlConnection(GVar.ConnString.ServerMaster);
            SqlConnection DBConn_MoApp = new SqlConnection(GVar.ConnString.MB);

            try
            {
                // If any Open throws, the later connections stay unopened, user creation is
                // skipped, and the exception is discarded after the finally block closes all
                // three.
                DBConn_CQmaster.Open();
                DBConn_server_master.Open();
                DBConn_MoApp.Open();

                MBUser oMBUser = new MBUser();
                // The MBUser created above is replaced by the one Users.xAddWeUser returns through
                // its out parameter.
                Users.xAddWeUser(DBConn_CQmaster,out oMBUser);


                TreeNode treenode = new TreeNode();
                // A new, empty TreeNode is passed along with the new user and the other two
                // connections.
                User_Add_Role_LogIn(DBConn_server_master, DBConn_MoApp, oMBUser, treenode);
            }
            catch
            {
            }
            finally
            {
                DBConn_CQmaster.Close();
                DBConn_server_master.Close();
                DBConn_MoApp.Close();
            }
        }

        /// <summary>
        /// Disposes the component container only when called with disposing set to true, then
        /// always runs the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
