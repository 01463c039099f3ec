using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Lets the user of FrmLogIn's settings change the password ("PWD"): the server login
    /// (cq_user, as the connection strings name it) gets the new password, checked against the
    /// current one. Where the login may open the master database (an administrator's), the user's
    /// record there keeps it too (Users.xUpdatePassword), as the admin console's reset does; a
    /// user's login reaches only MyBook and its projects. The new password is then the one GVar's
    /// connections use.
    /// </summary>
    public partial class frmResetPW : Form
    {
        private readonly string mType = "PWD";

        public frmResetPW(string xType)
        {
            InitializeComponent();
            mType = xType;
        }

        private void frmResetPW_Load(object sender, EventArgs e)
        {
            Text = "Change Password : " + GVar.ConnString.mUserName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (mType != "PWD") return;
            string xOld = txtOldPW.Text;
            string xNew = txtNewPW.Text;
            if (GVar.ConnString.mUserName.Trim() == "")
            {
                MessageBox.Show("Enter The User Name In Settings");
                return;
            }
            if (xNew.Trim() == "" || xNew != txtConfirmPW.Text)
            {
                MessageBox.Show("The New Password And Its Confirmation Differ");
                return;
            }
            string xLogin = GVar.ConnString.mUserName;
            if (xLogin != "sa" && xLogin != "AS") xLogin = "cq_" + xLogin;

            Cursor = Cursors.WaitCursor;
            // The user connects with the current password.
            GVar.ConnString.Password = xOld;
            SqlConnection DBServerConn = new SqlConnection(GVar.ConnString.ServerMaster);
            try
            {
                DBServerConn.Open();
                SqlCommand xCmd = new SqlCommand("DECLARE @xSql NVARCHAR(4000) = N'ALTER LOGIN ' + QUOTENAME(@xLogin) + N' WITH PASSWORD = ' + QUOTENAME(@xNewPW, '''') + N' OLD_PASSWORD = ' + QUOTENAME(@xOldPW, ''''); EXEC (@xSql);", DBServerConn);
                xCmd.Parameters.AddWithValue("@xLogin", xLogin);
                xCmd.Parameters.AddWithValue("@xNewPW", xNew);
                xCmd.Parameters.AddWithValue("@xOldPW", xOld);
                xCmd.ExecuteNonQuery();
                GVar.ConnString.Password = xNew;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Password Not Changed : " + ex.Message);
                Cursor = Cursors.Default;
                return;
            }
            finally
            {
                DBServerConn.Close();
            }

            Cursor = Cursors.Default;
            MessageBox.Show("Password Changed");
            Close();

            SqlConnection DBCQMasterConn = new SqlConnection(GVar.ConnString.CQMaster);
            try
            {
                DBCQMasterConn.Open();
                Users.DownLoad(DBCQMasterConn);
                MBUser xUser;
                if (Users.xGetByName(GVar.ConnString.mUserName, out xUser) && xUser != null)
                    Users.xUpdatePassword(DBCQMasterConn, xUser.xID, xNew, false);
            }
            catch (SqlException)
            {
                // A user's login does not open the master database; its record there is the admin's.
            }
            finally
            {
                DBCQMasterConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
