/*
 * Collects a server address, port, user name and password on a small launcher window, signs the
 * user in, and then opens one of several modules as modal dialogs. Each launch button first copies
 * the text boxes into the shared GVar.ConnString through SetServerString and opens a connection on
 * GVar.ConnString.MB. It then looks up the user, checks the release stamp taken from the first
 * eight characters of GVar.Version, and stores the inputs with xSaveSettings. Project-based
 * modules next show frmPrjSelPTMPlanner and go on only while GVar.ConnString.xLogInFailed is
 * false. The other group goes through PTMEnterpriseLogIn, which also requires a role. Saved inputs
 * are read back from the per-user application registry on load, and most paths close the launcher
 * when the module returns.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DaldaDex
{
    /// <summary>
    /// Holds two overlapping panels inside the lower half of splitContainer2. panel1 carries the
    /// module buttons and panel2 carries the credential inputs; btnSettings and btnBack swap which
    /// one is visible.
    /// </summary>
    public class FrmLogIn : Form
    {
       /// <summary>
       /// Created in FrmLogIn_Load rather than by the designer, so it is null until Load runs;
       /// xGetSettings depends on it being set first.
       /// </summary>
       private ToolTip xToolTip;
       private System.ComponentModel.IContainer components;
       private Button btnPlanning;
       private TextBox txtIPAddress;
       private TextBox txtUserName;
       private TextBox txtPW;
       private Label lblIPAdd;
       private Label label2;
       private CheckBox chkSavePW;
       private Button btnMBRes;
       private Button btnDocManager;
       private SplitContainer splitContainer2;
       private Button btnResetPW;
       private Button btnMBProcessor;
       private Button btnMBIDC;
       private Button btnResTrac;
       private Button btnDPRRFI;
       private Button btnMeetings;
       private Label label9;
       private Label label8;
       private RadioButton rbtnAdminLAzure;
       private RadioButton rbtnAdminLNonAzure;
       private Button btnMBMonitor;
       private Button btnDataCollection;
       private Button btnFieldBook;
       private RadioButton rbtMain;
       private RadioButton rbtSettings;
       private Button btnDBAdmin;
       private Panel panel1;
       private Panel panel2;
       private Button btnSettings;
       private Button btnRA;
       private Button btnBack;
       private Label label1;
       private TextBox txtPort;

       /// <summary>
       /// These four colours are applied to the panels, label8 and the main buttons in
       /// FrmLogIn_Load, and they replace the colours set in InitializeComponent. TitleColor is
       /// used as the button text colour.
       /// </summary>
       private System.Drawing.Color BGColor = System.Drawing.Color.FromArgb(240, 240, 255);
       private System.Drawing.Color BtnColor = System.Drawing.Color.FromArgb(220, 220, 255);
       private System.Drawing.Color TextColor = System.Drawing.Color.FromArgb(200, 0, 200);
       private System.Drawing.Color TitleColor = System.Drawing.Color.FromArgb(0, 0, 0);
       public FrmLogIn()
       {
            // A failure while building the controls is shown in a message box instead of being
            // thrown, so the form can still be constructed with some controls missing.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
       }
       private void FrmLogIn_Load(object sender, EventArgs e)
       {
           try
           {
                // Must come before xGetSettings, which puts the release text on this tooltip.
                // Without it, SetToolTip would throw inside xGetSettings's inner catch and the
                // user would see two message boxes.
                xToolTip = new ToolTip();
               xGetSettings();
               // Called directly with null arguments to start on panel1, the module buttons. The
               // designer leaves panel2 docked to Fill.
               btnBack_Click(null, null);

               splitContainer2.Panel1.BackColor = BGColor;
               splitContainer2.Panel2.BackColor = BGColor;
               label8.BackColor = BGColor;
               label8.ForeColor = TextColor;

               rbtMain.BackColor = BGColor;

               panel2.BackColor = BGColor;

               btnDBAdmin.BackColor = BtnColor;
               btnDBAdmin.ForeColor = TitleColor;
               btnPlanning.BackColor = BtnColor;
               btnPlanning.ForeColor = TitleColor;
               btnResetPW.BackColor = BtnColor;
               btnResetPW.ForeColor = TitleColor;
               btnBack.BackColor = BtnColor;
               btnBack.ForeColor  = TitleColor;
               btnRA.BackColor = BtnColor;
               btnRA.ForeColor = TitleColor;
               btnSettings.BackColor = BtnColor;
               btnSettings.ForeColor = TitleColor;
               btnDocManager.BackColor = BtnColor;
               btnDocManager.ForeColor = TitleColor;
               btnMBMonitor.BackColor = BtnColor;
               btnMBMonitor.ForeColor = TitleColor;


               // The second call refills only boxes that are still empty and rebuilds the window
               // title, so anything loaded by the first call is kept.
               xGetSettings();
               this.Refresh();
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
        }
       /// <summary>
       /// Starts a program from the application's own folder. Any failure, such as the file not
       /// being found, is swallowed, and xSaveSettings is skipped because it runs only after a
       /// successful start.
       /// </summary>
       private void btnCAD_Click(object sender, EventArgs e)
       {
           try
           {
               this.Cursor = Cursors.WaitCursor;
               Process.Start(Application.StartupPath + "\\vdfCAD.exe");
               xSaveSettings();
           }
           catch
           {
           }
           finally
           {
               this.Cursor = Cursors.Default;
           }
        }
       private void btnExcel_Click(object sender, EventArgs e)
       {
           try
           {
               this.Cursor = Cursors.WaitCursor;
               Process.Start(Application.StartupPath + "\\CQExcel.exe");
               xSaveSettings();
           }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
       /// <summary>
       /// Shared sign-in path for the project modules. StartApp is passed unchanged to
       /// frmCQMainPTM; the buttons send "Planning", "DPR", "RT" or "DC".
       /// </summary>
       private void Planning_Click(string StartApp)
       {
           try
           {
               this.Cursor = Cursors.WaitCursor;
               // Copies the text boxes into GVar.ConnString before the MB connection string is
               // read on the next lines.
               SetServerString();
               GVar.ConnString.DBName = "master";
               GVar.ConnString.LogInApp = "PTM";
               GVar.ConnString.UserRole = "-";

               SqlConnection xConnMB = new SqlConnection(GVar.ConnString.MB);
               xConnMB.Open();

               DrareRel.MBUser xMBUser = new MBUser();
               // Loads the user list over the open connection so that xGetByName can search it. An
               // unknown user name closes the launcher without any message.
               MyBookUsers.DL_MB(xConnMB);

               if (!MyBookUsers.xGetByName(GVar.ConnString.mUserName, out xMBUser))
               {
                   Close();
                   return;
               }

               // xIMEINo1 from the user record is stored as RegKey, next to the user ID.
               GVar.ConnString.UserID = xMBUser.xID;
               GVar.ConnString.RegKey = xMBUser.xIMEINo1;


               // Only the first eight characters of GVar.Version are compared. A shorter version
               // string would make Substring throw, and the catch below would show that as a
               // message.
               if (!MyBookRelDates.xCheckRelDate(xConnMB, GVar.Version.Substring(0, 8)))
               {
                   MessageBox.Show("You Are Using An Old Edition....Please Install Edition Dated..." + GVar.Version.Substring(0, 8));
                   Close();
                   return;

               }


               xConnMB.Close();

               // Saved only after the user lookup and release check have passed. A rejected
               // sign-in therefore leaves the previously stored values unchanged.
               xSaveSettings();
               frmPrjSelPTMPlanner xfrmPrjSel = new frmPrjSelPTMPlanner();
               xfrmPrjSel.ShowDialog();
               xfrmPrjSel.Dispose();
               xfrmPrjSel.Close();
               // The project selection dialog reports its outcome through
               // GVar.ConnString.xLogInFailed instead of a return value. On failure the four boxes
               // are cleared, but they are not saved here.
               if (!GVar.ConnString.xLogInFailed)
               {
                   frmCQMainPTM xfrmCQMain = new frmCQMainPTM(StartApp);
                   xfrmCQMain.ShowDialog();
                   xfrmCQMain.Dispose();
               }
               else
               {
                   txtIPAddress.Text = "";
                   txtPort.Text = "";
                   txtUserName.Text = "";
                   txtPW.Text = "";

               }

               // The launcher closes whether or not the main form was opened.
               Close();
               return;
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
           finally
           {
               this.Cursor = Cursors.Default;

           }
       }
       private void btnPlanning_Click(object sender, EventArgs e)
       {
           try
           {
               // Planning_Click catches and shows its own errors, so this outer handler reacts
               // only to errors that escape that method.
               Planning_Click("Planning");
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
        }
       private void btnDPRRFI_Click(object sender, EventArgs e)
       {
           try
           {
               Planning_Click("DPR");
           }
           catch
           {
           }
        }
       private void btnResTrac_Click(object sender, EventArgs e)
       {
           try
           {
               Planning_Click("RT");
           }
           catch
           {
           }
        }

       private void btnDataCollection_Click(object sender, EventArgs e)
       {
           try
           {
               Planning_Click("DC");
           }
           catch
           {
           }

       }
        /// <summary>
        /// Follows the same steps as Planning_Click, but takes the user ID straight from
        /// xGetIDFromName instead of loading the user list. It also leaves DBName and UserRole
        /// unchanged and does not set RegKey.
        /// </summary>
        private void btnLabTests_Click(object sender, EventArgs e)
       {
           try
           {
               SetServerString();
               GVar.ConnString.LogInApp = "PTM";
               SqlConnection xConnMB = new SqlConnection(GVar.ConnString.MB);
               xConnMB.Open();

               if (!MyBookRelDates.xCheckRelDate(xConnMB, GVar.Version.Substring(0, 8)))
               {
                   MessageBox.Show("Invalid Edition");
                   Close();
                   return;
               }

               GVar.ConnString.UserID = MyBookUsers.xGetIDFromName(xConnMB, GVar.ConnString.mUserName);
               xConnMB.Close();


               xSaveSettings();
               frmPrjSelPTMPlanner xfrmPrjSel = new frmPrjSelPTMPlanner();
               xfrmPrjSel.ShowDialog();
               xfrmPrjSel.Dispose();
               xfrmPrjSel.Close();
               if (!GVar.ConnString.xLogInFailed)
               {
                   SqlConnection xConn1 = new SqlConnection(GVar.ConnString.CQPrj);
                   frmLabTestDef xfrmLTestDef = new frmLabTestDef();
                   xfrmLTestDef.ShowDialog();
                   xfrmLTestDef.Dispose();
               }

               Close();
               return;
           }
           catch
           {
           }
        }
       /// <summary>
       /// Checks the release before looking up the user, which is the reverse of Planning_Click.
       /// After a project is chosen, it opens a second connection on GVar.ConnString.CQPrj and
       /// downloads data over it before frmDocManager is shown.
       /// </summary>
       private void btnDocManager_Click(object sender, EventArgs e)
       {
           try
           {


               SetServerString();
               GVar.ConnString.LogInApp = "PTM";
               SqlConnection xConnMB = new SqlConnection(GVar.ConnString.MB);
               xConnMB.Open();


               if (!MyBookRelDates.xCheckRelDate(xConnMB, GVar.Version.Substring(0, 8)))
               {
                   MessageBox.Show("Invalid Edition");
                   Close();
                   return;
               }

                DrareRel.MBUser xMBUser = new MBUser();
                MyBookUsers.DL_MB(xConnMB);

                if (!MyBookUsers.xGetByName(GVar.ConnString.mUserName, out xMBUser))
                {
                    Close();
                    return;
                }

                GVar.ConnString.UserID = xMBUser.xID;
                GVar.ConnString.RegKey = xMBUser.xIMEINo1;

               xConnMB.Close();

               xSaveSettings();
               frmPrjSelPTMPlanner xfrmPrjSel = new frmPrjSelPTMPlanner();
               xfrmPrjSel.ShowDialog();
               xfrmPrjSel.Dispose();
               xfrmPrjSel.Close();
               if (!GVar.ConnString.xLogInFailed)
               {
                   SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
                   xConn.Open();
                   PTMFunctions.xDownLoadPTMDWGManagerData(xConn);

                   frmDocManager xfrmDocManager = new frmDocManager();
                   xfrmDocManager.ShowDialog();
                   xfrmDocManager.Dispose();
                   xConn.Close();
               }
               Close();
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
       }
       private void btnMeetings_Click(object sender, EventArgs e)
       {
           // Created outside the try block so that the finally block can close it on every path.
           // Closing a connection that is already closed does not throw.
           SqlConnection xConnMB = new SqlConnection();
           try
           {


               SetServerString();
               GVar.ConnString.LogInApp = "PTM";

               xConnMB.ConnectionString = GVar.ConnString.MB;
               xConnMB.Open();

               if (!MyBookRelDates.xCheckRelDate(xConnMB, GVar.Version.Substring(0, 8)))
               {
                   MessageBox.Show("Invalid Edition");
               }



               GVar.ConnString.UserID = MyBookUsers.xGetIDFromName(xConnMB, GVar.ConnString.mUserName);

               xSaveSettings();


               // Runs a download over the MB connection and then ends; no form is opened here. The
               // finally block closes the launcher whatever the outcome.
               PTMFunctions.DownLoadMBData(xConnMB);

               xConnMB.Close();


           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
           finally
           {
               xConnMB.Close();
               Close();
           }

       }
        private void btnFieldBook_Click(object sender, EventArgs e)
       {
           try
           {
               SetServerString();
               GVar.ConnString.DBName = "master";
               GVar.ConnString.LogInApp = "PTM";
               GVar.ConnString.UserRole = "-";
               SqlConnection xConnMB = new SqlConnection(GVar.ConnString.MB);
               xConnMB.Open();

               // Here the user ID is fetched before the release check, so GVar.ConnString.UserID
               // is already updated even when the edition is then rejected.
               GVar.ConnString.UserID = MyBookUsers.xGetIDFromName(xConnMB, GVar.ConnString.mUserName);


               if (!MyBookRelDates.xCheckRelDate(xConnMB, GVar.Version.Substring(0, 8)))
               {
                   MessageBox.Show("Invalid Edition");
                   Close();
                   return;
               }


               xConnMB.Close();

               xSaveSettings();
               frmFieldBook xfrmFB = new frmFieldBook();
               xfrmFB.ShowDialog();
               xfrmFB.Close();

           }
           catch
           {
           }
        }
       private void btnNotesHelp_Click(object sender, EventArgs e)
       {
       }

       /// <summary>
       /// Sign-in for the second group of modules. It returns true only when the user's role list
       /// contains "MBADMIN" or "MBREADER", and in that case it has also set
       /// GVar.ConnString.UserRole. It sets the wait cursor but never resets it, so every caller
       /// resets it in its own finally block.
       /// </summary>
       private bool PTMEnterpriseLogIn()
       {
           this.Cursor = Cursors.WaitCursor;

           SqlConnection xConnMB = new SqlConnection();
           try
           {
               SetServerString();
               GVar.ConnString.LogInApp = "MyBook";
               // Saves the typed values before any check. They are therefore stored even when the
               // sign-in fails.
               xSaveSettings();

               xConnMB.ConnectionString = GVar.ConnString.MB;
               xConnMB.Open();
               GVar.ConnString.UserID = MyBookUsers.xGetIDFromName(xConnMB, GVar.ConnString.mUserName);

               if (!MyBookRelDates.xCheckRelDate(xConnMB, GVar.Version.Substring(0, 8)))
               {
                   MessageBox.Show("Invalid Edition");
                   xConnMB.Close();
                   return false;
               }

               string xPID = "";
               // A false result from xGetPID ends the sign-in silently, without a message.
               if (!PTMFunctions.xGetPID(xConnMB, GVar.ConnString.mUserName, out xPID))
               {
                   xConnMB.Close();
                   return false;
               }

               List<string> xUserRoles = PTMFunctions.xGetLstRoleNames(xConnMB, xPID);

               // A user with neither role has the four boxes cleared, and the cleared values are
               // saved at once. The stored user name, address, port and (if the checkbox is
               // ticked) password are overwritten with empty text.
               if (!xUserRoles.Contains("MBADMIN") && !xUserRoles.Contains("MBREADER"))
               {
                   txtIPAddress.Text = "";
                   txtPort.Text = "";
                   txtUserName.Text = "";
                   txtPW.Text = "";
                   xSaveSettings();
                   MessageBox.Show("LogIn Failed");
                   xConnMB.Close();
                   return false;
               }

               // When both roles are present, "MBADMIN" wins. For example, ["MBREADER", "MBADMIN"]
               // gives a UserRole of "MBADMIN".
               if (xUserRoles.Contains("MBADMIN"))
               {
                   GVar.ConnString.UserRole = "MBADMIN";
               }
               else if (xUserRoles.Contains("MBREADER"))
               {
                   GVar.ConnString.UserRole = "MBREADER";
               }

               return true;
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
               return false;
           }
           finally
           {
               xConnMB.Close();

           }

       }
        private void btnMBRes_Click(object sender, EventArgs e)
       {
           // The return inside try still runs the finally block, which resets the cursor and
           // closes the launcher, so the form closes after a sign-in whether it succeeded or
           // failed.
           this.Cursor = Cursors.WaitCursor;

           try
           {
               if (PTMEnterpriseLogIn())
               {
                   frmMyBookRes xfrmRes = new frmMyBookRes();
                   xfrmRes.ShowDialog();
                   xfrmRes.Dispose();
               }
               Close();
               return;

           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
           finally
           {
               this.Cursor = Cursors.Default;
               Close();
           }
        }
       private void btnMBIDC_Click(object sender, EventArgs e)
       {
           this.Cursor = Cursors.WaitCursor;

           try
           {
               if (PTMEnterpriseLogIn())
               {


                   frmMyBookIDC xfrmIdc = new frmMyBookIDC();
                   xfrmIdc.ShowDialog();
                   xfrmIdc.Dispose();
               }
               return;

           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
           finally
           {
               this.Cursor = Cursors.Default;
               Close();
           }
        }
       private void btnMBProcessor_Click(object sender, EventArgs e)
       {
           try
           {
               this.Cursor = Cursors.WaitCursor;

               if (PTMEnterpriseLogIn())
               {
                   frmMyBookProcessor xfrmcq = new frmMyBookProcessor();
                   xfrmcq.ShowDialog();
                   xfrmcq.Dispose();
               }
               return;

           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
           finally
           {
               this.Cursor = Cursors.Default;
               Close();
           }
        }
       /// <summary>
       /// This handler does not set the wait cursor itself; PTMEnterpriseLogIn sets it, and the
       /// finally block here resets it.
       /// </summary>
       private void btnMBMonitor_Click(object sender, EventArgs e)
       {
           try
           {
               if (PTMEnterpriseLogIn())
               {
                   frmEnterprise_Monitor xfrmcq = new frmEnterprise_Monitor();
                   xfrmcq.ShowDialog();
                   xfrmcq.Dispose();
               }
               return;

           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
           finally
           {
               this.Cursor = Cursors.Default;
               Close();
           }
       }
       private void rbtnAdminLAzure_CheckedChanged(object sender, EventArgs e)
       {
       }

       private void rbtnAdminLNonAzure_CheckedChanged(object sender, EventArgs e)
       {
       }

        private void rbtMain_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtSettings_CheckedChanged(object sender, EventArgs e)
        {

        }

       /// <summary>
       /// Both radio buttons are hidden, and the non-Azure one is checked at design time. The else
       /// branch therefore runs unless Checked is changed in code. All values are trimmed, so a
       /// name typed as " abc " is stored as "abc".
       /// </summary>
       private void SetServerString()
       {
           try
           {
               if (rbtnAdminLAzure.Checked)
               {
                   // In Azure mode the IP address is cleared, but Port keeps whatever value it had
                   // before.
                   GVar.ConnString.xServerName = "Azure";
                   GVar.ConnString.DB_IPAddress = "";


               }
               else
               {

                   GVar.ConnString.xServerName = "NonAzure";
                   GVar.ConnString.DB_IPAddress = txtIPAddress.Text.Trim();
                   GVar.ConnString.Port = txtPort.Text.Trim();
               }
               GVar.ConnString.mUserName = txtUserName.Text.Trim();
               GVar.ConnString.Password = txtPW.Text.Trim();
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }

       }
       private void btnResetPW_Click(object sender, EventArgs e)
       {
           try
           {
               // SetServerString runs before the Azure check, so GVar.ConnString holds the typed
               // credentials even when the dialog is refused.
               this.Cursor = Cursors.WaitCursor;
               SetServerString();

               if (rbtnAdminLAzure.Checked)
               {
                   MessageBox.Show("Please Contact Your Administrator to Change the Password for Azure Server");
                   return;
               }
               frmResetPW xfrmResetPW = new frmResetPW("PWD");
               xfrmResetPW.ShowDialog();
               xfrmResetPW.Dispose();

           }
           catch
           {
           }
           finally
           {
               this.Cursor = Cursors.Default;

           }
       }
       /// <summary>
       /// Writes to Application.UserAppDataRegistry, the per-user registry key for this
       /// application. Key names carry an AZ or NonAZ marker depending on
       /// GVar.ConnString.xServerName, so the value from SetServerString must be set before this
       /// runs.
       /// </summary>
       private void xSaveSettings()
       {
           try
           {

               string xxx = GVar.ConnString.xServerName;
               Application.UserAppDataRegistry.SetValue("AdminServerType",
                                               xxx);
               if(xxx == "Azure")
               {
                   Application.UserAppDataRegistry.SetValue("CQMainAZUserName", txtUserName.Text);
                   // The password is stored as plain text only when the checkbox is ticked.
                   // Unticking it writes only the "false" flag: the earlier password value stays
                   // in the registry, but xGetSettings does not read it while the flag is not
                   // "true".
                   if (chkSavePW.Checked)
                   {
                       Application.UserAppDataRegistry.SetValue("CQMainAZChkPW", "true");
                       Application.UserAppDataRegistry.SetValue("CQMainAZPW", txtPW.Text);
                   }
                   else
                   {
                       Application.UserAppDataRegistry.SetValue("CQMainAZChkPW", "false");
                   }
               }
               else
               {
                   Application.UserAppDataRegistry.SetValue("CQMainNonAZIPAddress", txtIPAddress.Text);
                   Application.UserAppDataRegistry.SetValue("CQMainNonAZPort", txtPort.Text);
                   Application.UserAppDataRegistry.SetValue("CQMainNonAZUserName", txtUserName.Text);
                   if (chkSavePW.Checked)
                   {
                        Application.UserAppDataRegistry.SetValue("CQMainNonAZChkPW", "true");
                        Application.UserAppDataRegistry.SetValue("CQMainNonAZPW", txtPW.Text);
                   }
                   else
                   {
                        Application.UserAppDataRegistry.SetValue("CQMainNonAZChkPW", "false");
                   }

               }



           }
           catch (Exception ex)
           {

               MessageBox.Show(ex.Message);
           }

       }
        /// <summary>
        /// Builds the window title and tooltip and fills empty boxes from the registry. Only the
        /// NonAZ keys are read, whichever server type was saved last.
        /// </summary>
        private void xGetSettings()
       {
           try
               {
               string tTip = string.Empty;
               try
               {
                   // Splits the version into groups of 4, 2, 2 and 2 characters. For example,
                   // "1234567890" gives "Rel Date : 1234 56 78 [ 90 ] ". A string shorter than ten
                   // characters throws here, and the catch then shows both the error and the
                   // partial text.
                   tTip = "Rel Date : " + GVar.Version.Substring(0, 4);
                   tTip = tTip + " " + GVar.Version.Substring(4, 2);
                   tTip = tTip + " " + GVar.Version.Substring(6, 2);
                   tTip = tTip + " [ " + GVar.Version.Substring(8, 2) + " ] ";
                   xToolTip.SetToolTip(this, tTip);
               }
               catch (Exception ex)
               {
                   MessageBox.Show(ex.Message);
                   MessageBox.Show(tTip);
               }

               if (rbtnAdminLNonAzure.Checked)
               {
                   rbtnAdminLNonAzure.Checked = true;
               }

               // Only empty boxes are filled, so text that is already in a box is never
               // overwritten by a stored value.
               if (txtIPAddress.Text.Trim() == "")
               {
                   txtIPAddress.Text = (Application.UserAppDataRegistry.GetValue("CQMainNonAZIPAddress", "").ToString());
               }

               if (txtPort.Text.Trim() == "")
               {
                   // If no port has been stored, the box gets "80".
                   txtPort.Text = (Application.UserAppDataRegistry.GetValue("CQMainNonAZPort", "80").ToString());
               }

               if (txtUserName.Text.Trim() == "")
               {
                   txtUserName.Text = (Application.UserAppDataRegistry.GetValue("CQMainNonAZUserName", "").ToString());
               }

               // The checkbox is ticked again, and the stored password loaded, only when the
               // stored flag is exactly "true". A missing key gives "" and leaves the box
               // unticked.
               chkSavePW.Checked = false;
               if (Application.UserAppDataRegistry.GetValue("CQMainNonAZChkPW", "").ToString() == "true")
               {
                   if (txtPW.Text.Trim() == "")
                   {
                       txtPW.Text = (Application.UserAppDataRegistry.GetValue("CQMainNonAZPW", "").ToString());
                   }
                   chkSavePW.Checked = true;
               }

               string xx = Application.UserAppDataRegistry.GetValue("KXRegistration",
                                               "Demo").ToString();

               // Adds the loaded connection details to the title. With an empty IP, port "80" and
               // user "abc", the title ends with " ( Port : 80 ) ( User : abc ) ".
               if (txtIPAddress.Text.Trim() != "")
               {
                   tTip = tTip + " ( IP : " + txtIPAddress.Text.Trim() + " ) ";
               }

               if (txtPort.Text.Trim() != "")
               {
                    tTip = tTip + " ( Port : " + txtPort.Text.Trim() + " ) ";
               }

               if (txtUserName.Text.Trim() != "")
               {
                    tTip = tTip + " ( User : " + txtUserName.Text.Trim() + " ) ";
               }
               this.Text = tTip;
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
       }
       private void btnDBAdmin_Click(object sender, EventArgs e)
       {
           try
           {
               frmAdmin1 xfrmAdmin = new frmAdmin1();
               xfrmAdmin.ShowDialog();
               xfrmAdmin.Dispose();
               // Saves the current inputs after the admin dialog closes. The cursor is reset in
               // finally even though this handler never changes it.
               xSaveSettings();
           }
           catch
           {
           }
           finally
           {
               this.Cursor = Cursors.Default;
           }
        }

        private void label8_Click(object sender, EventArgs e)
        {
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
           try
           {
               // The hidden panel's Dock is set to None and the shown panel's Dock to Fill, so
               // only the visible panel fills the lower half of the split container.
               panel1.Visible = false;
               panel2.Visible = true;

               panel1.Dock = DockStyle.None;
               panel2.Dock = DockStyle.Fill;

           }
           catch
           {

           }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = true;
                panel2.Visible = false;

                panel2.Dock = DockStyle.None;
                panel1.Dock = DockStyle.Fill;

                // Puts panel1 above its sibling controls in the z-order so that none of them draw
                // over it.
                panel1.BringToFront();
            }

            catch
            {

            }
        }

        private void btnRA_Click(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;

            }
        }

        #region windows

        /// <summary>
        /// Disposes the designer's component container, when one exists, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls while layout is suspended and resumes it at the end. Each panel's
        /// child controls are added in the panel2 section below, so whether a button belongs to
        /// panel1 or panel2 is decided there, not in the button's own section.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogIn));
            this.btnPlanning = new System.Windows.Forms.Button();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPW = new System.Windows.Forms.TextBox();
            this.lblIPAdd = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkSavePW = new System.Windows.Forms.CheckBox();
            this.btnMBRes = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDocManager = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnRA = new System.Windows.Forms.Button();
            this.btnDBAdmin = new System.Windows.Forms.Button();
            this.btnMBMonitor = new System.Windows.Forms.Button();
            this.rbtnAdminLAzure = new System.Windows.Forms.RadioButton();
            this.rbtnAdminLNonAzure = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.rbtMain = new System.Windows.Forms.RadioButton();
            this.rbtSettings = new System.Windows.Forms.RadioButton();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnResTrac = new System.Windows.Forms.Button();
            this.btnFieldBook = new System.Windows.Forms.Button();
            this.btnMBProcessor = new System.Windows.Forms.Button();
            this.btnDataCollection = new System.Windows.Forms.Button();
            this.btnMBIDC = new System.Windows.Forms.Button();
            this.btnMeetings = new System.Windows.Forms.Button();
            this.btnDPRRFI = new System.Windows.Forms.Button();
            this.btnResetPW = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPlanning
            // 
            this.btnPlanning.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnPlanning.Location = new System.Drawing.Point(6, 12);
            this.btnPlanning.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPlanning.Name = "btnPlanning";
            this.btnPlanning.Size = new System.Drawing.Size(134, 29);
            this.btnPlanning.TabIndex = 1;
            this.btnPlanning.Text = "P.T.M.";
            this.btnPlanning.UseVisualStyleBackColor = true;
            this.btnPlanning.Click += new System.EventHandler(this.btnPlanning_Click);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(203, 31);
            this.txtIPAddress.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(157, 23);
            this.txtIPAddress.TabIndex = 116;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(13, 31);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(182, 23);
            this.txtUserName.TabIndex = 117;
            // 
            // txtPW
            // 
            this.txtPW.Location = new System.Drawing.Point(13, 83);
            this.txtPW.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPW.Name = "txtPW";
            this.txtPW.PasswordChar = '*';
            this.txtPW.Size = new System.Drawing.Size(182, 23);
            this.txtPW.TabIndex = 118;
            // 
            // lblIPAdd
            // 
            this.lblIPAdd.AutoSize = true;
            this.lblIPAdd.Location = new System.Drawing.Point(206, 14);
            this.lblIPAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIPAdd.Name = "lblIPAdd";
            this.lblIPAdd.Size = new System.Drawing.Size(62, 15);
            this.lblIPAdd.TabIndex = 120;
            this.lblIPAdd.Text = "IP Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 121;
            this.label2.Text = "User Name";
            // 
            // chkSavePW
            // 
            this.chkSavePW.AutoSize = true;
            this.chkSavePW.Location = new System.Drawing.Point(16, 61);
            this.chkSavePW.Margin = new System.Windows.Forms.Padding(0);
            this.chkSavePW.Name = "chkSavePW";
            this.chkSavePW.Size = new System.Drawing.Size(103, 19);
            this.chkSavePW.TabIndex = 125;
            this.chkSavePW.Text = "Save Password";
            this.chkSavePW.UseVisualStyleBackColor = true;
            // 
            // btnMBRes
            // 
            this.btnMBRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMBRes.Location = new System.Drawing.Point(6, 82);
            this.btnMBRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBRes.Name = "btnMBRes";
            this.btnMBRes.Size = new System.Drawing.Size(177, 29);
            this.btnMBRes.TabIndex = 126;
            this.btnMBRes.Text = "Resources";
            this.btnMBRes.UseVisualStyleBackColor = true;
            this.btnMBRes.Click += new System.EventHandler(this.btnMBRes_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(6, 6);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Panel2.Controls.Add(this.rbtnAdminLAzure);
            this.splitContainer2.Panel2.Controls.Add(this.rbtnAdminLNonAzure);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Size = new System.Drawing.Size(433, 187);
            this.splitContainer2.SplitterDistance = 58;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 137;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label9.ForeColor = System.Drawing.Color.Maroon;
            this.label9.Location = new System.Drawing.Point(547, 15);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(287, 18);
            this.label9.TabIndex = 123;
            this.label9.Text = "A Complete Solution For Linear Projects";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(21, 15);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 24);
            this.label8.TabIndex = 122;
            this.label8.Text = "PelbeLia";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDocManager);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Controls.Add(this.btnRA);
            this.panel1.Controls.Add(this.btnDBAdmin);
            this.panel1.Controls.Add(this.btnPlanning);
            this.panel1.Controls.Add(this.btnMBMonitor);
            this.panel1.Location = new System.Drawing.Point(4, 133);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 126);
            this.panel1.TabIndex = 145;
            // 
            // btnDocManager
            // 
            this.btnDocManager.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnDocManager.Location = new System.Drawing.Point(146, 12);
            this.btnDocManager.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDocManager.Name = "btnDocManager";
            this.btnDocManager.Size = new System.Drawing.Size(134, 29);
            this.btnDocManager.TabIndex = 128;
            this.btnDocManager.Text = "Documents";
            this.btnDocManager.UseVisualStyleBackColor = true;
            this.btnDocManager.Click += new System.EventHandler(this.btnDocManager_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnSettings.Location = new System.Drawing.Point(288, 47);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(134, 29);
            this.btnSettings.TabIndex = 150;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnRA
            // 
            this.btnRA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnRA.Location = new System.Drawing.Point(288, 12);
            this.btnRA.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRA.Name = "btnRA";
            this.btnRA.Size = new System.Drawing.Size(134, 29);
            this.btnRA.TabIndex = 148;
            this.btnRA.Text = "Rate Analysis";
            this.btnRA.UseVisualStyleBackColor = true;
            this.btnRA.Click += new System.EventHandler(this.btnRA_Click);
            // 
            // btnDBAdmin
            // 
            this.btnDBAdmin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnDBAdmin.Location = new System.Drawing.Point(6, 47);
            this.btnDBAdmin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDBAdmin.Name = "btnDBAdmin";
            this.btnDBAdmin.Size = new System.Drawing.Size(134, 29);
            this.btnDBAdmin.TabIndex = 145;
            this.btnDBAdmin.Text = "DB Admin";
            this.btnDBAdmin.UseVisualStyleBackColor = true;
            this.btnDBAdmin.Click += new System.EventHandler(this.btnDBAdmin_Click);
            // 
            // btnMBMonitor
            // 
            this.btnMBMonitor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMBMonitor.Location = new System.Drawing.Point(148, 47);
            this.btnMBMonitor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBMonitor.Name = "btnMBMonitor";
            this.btnMBMonitor.Size = new System.Drawing.Size(134, 29);
            this.btnMBMonitor.TabIndex = 143;
            this.btnMBMonitor.Text = "Monitor";
            this.btnMBMonitor.UseVisualStyleBackColor = true;
            this.btnMBMonitor.Click += new System.EventHandler(this.btnMBMonitor_Click);
            // 
            // rbtnAdminLAzure
            // 
            this.rbtnAdminLAzure.AutoSize = true;
            this.rbtnAdminLAzure.Location = new System.Drawing.Point(730, 3);
            this.rbtnAdminLAzure.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnAdminLAzure.Name = "rbtnAdminLAzure";
            this.rbtnAdminLAzure.Size = new System.Drawing.Size(55, 19);
            this.rbtnAdminLAzure.TabIndex = 141;
            this.rbtnAdminLAzure.Text = "Azure";
            this.rbtnAdminLAzure.UseVisualStyleBackColor = true;
            this.rbtnAdminLAzure.Visible = false;
            this.rbtnAdminLAzure.CheckedChanged += new System.EventHandler(this.rbtnAdminLAzure_CheckedChanged);
            // 
            // rbtnAdminLNonAzure
            // 
            this.rbtnAdminLNonAzure.AutoSize = true;
            this.rbtnAdminLNonAzure.Checked = true;
            this.rbtnAdminLNonAzure.Location = new System.Drawing.Point(622, 3);
            this.rbtnAdminLNonAzure.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnAdminLNonAzure.Name = "rbtnAdminLNonAzure";
            this.rbtnAdminLNonAzure.Size = new System.Drawing.Size(78, 19);
            this.rbtnAdminLNonAzure.TabIndex = 142;
            this.rbtnAdminLNonAzure.TabStop = true;
            this.rbtnAdminLNonAzure.Text = "NonAzure";
            this.rbtnAdminLNonAzure.UseVisualStyleBackColor = true;
            this.rbtnAdminLNonAzure.Visible = false;
            this.rbtnAdminLNonAzure.CheckedChanged += new System.EventHandler(this.rbtnAdminLNonAzure_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtPort);
            this.panel2.Controls.Add(this.rbtMain);
            this.panel2.Controls.Add(this.rbtSettings);
            this.panel2.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.btnResTrac);
            this.panel1.Controls.Add(this.btnFieldBook);
            this.panel1.Controls.Add(this.btnMBProcessor);
            this.panel1.Controls.Add(this.btnDataCollection);
            this.panel1.Controls.Add(this.btnMBIDC);
            this.panel1.Controls.Add(this.btnMeetings);
            this.panel2.Controls.Add(this.txtUserName);
            this.panel2.Controls.Add(this.chkSavePW);
            this.panel1.Controls.Add(this.btnMBRes);
            this.panel1.Controls.Add(this.btnDPRRFI);
            this.panel2.Controls.Add(this.txtIPAddress);
            this.panel2.Controls.Add(this.btnResetPW);
            this.panel2.Controls.Add(this.txtPW);
            this.panel2.Controls.Add(this.lblIPAdd);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(431, 122);
            this.panel2.TabIndex = 146;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(371, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 15);
            this.label1.TabIndex = 146;
            this.label1.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(368, 32);
            this.txtPort.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(47, 23);
            this.txtPort.TabIndex = 145;
            // 
            // rbtMain
            // 
            this.rbtMain.AutoSize = true;
            this.rbtMain.Checked = true;
            this.rbtMain.Location = new System.Drawing.Point(734, 35);
            this.rbtMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtMain.Name = "rbtMain";
            this.rbtMain.Size = new System.Drawing.Size(52, 19);
            this.rbtMain.TabIndex = 4;
            this.rbtMain.TabStop = true;
            this.rbtMain.Text = "Main";
            this.rbtMain.UseVisualStyleBackColor = true;
            this.rbtMain.CheckedChanged += new System.EventHandler(this.rbtMain_CheckedChanged);
            // 
            // rbtSettings
            // 
            this.rbtSettings.AutoSize = true;
            this.rbtSettings.Location = new System.Drawing.Point(621, 35);
            this.rbtSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtSettings.Name = "rbtSettings";
            this.rbtSettings.Size = new System.Drawing.Size(67, 19);
            this.rbtSettings.TabIndex = 3;
            this.rbtSettings.Text = "Settings";
            this.rbtSettings.UseVisualStyleBackColor = true;
            this.rbtSettings.CheckedChanged += new System.EventHandler(this.rbtSettings_CheckedChanged);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnBack.Location = new System.Drawing.Point(324, 77);
            this.btnBack.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(91, 29);
            this.btnBack.TabIndex = 140;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnResTrac
            // 
            this.btnResTrac.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnResTrac.Location = new System.Drawing.Point(190, 117);
            this.btnResTrac.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnResTrac.Name = "btnResTrac";
            this.btnResTrac.Size = new System.Drawing.Size(177, 29);
            this.btnResTrac.TabIndex = 143;
            this.btnResTrac.Text = "Resource Tracking";
            this.btnResTrac.UseVisualStyleBackColor = true;
            this.btnResTrac.Click += new System.EventHandler(this.btnResTrac_Click);
            // 
            // btnFieldBook
            // 
            this.btnFieldBook.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnFieldBook.Location = new System.Drawing.Point(190, 187);
            this.btnFieldBook.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFieldBook.Name = "btnFieldBook";
            this.btnFieldBook.Size = new System.Drawing.Size(177, 29);
            this.btnFieldBook.TabIndex = 144;
            this.btnFieldBook.Text = "Field Book";
            this.btnFieldBook.UseVisualStyleBackColor = true;
            this.btnFieldBook.Click += new System.EventHandler(this.btnFieldBook_Click);
            // 
            // btnMBProcessor
            // 
            this.btnMBProcessor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMBProcessor.Location = new System.Drawing.Point(6, 117);
            this.btnMBProcessor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBProcessor.Name = "btnMBProcessor";
            this.btnMBProcessor.Size = new System.Drawing.Size(177, 29);
            this.btnMBProcessor.TabIndex = 142;
            this.btnMBProcessor.Text = "Processors";
            this.btnMBProcessor.UseVisualStyleBackColor = true;
            this.btnMBProcessor.Click += new System.EventHandler(this.btnMBProcessor_Click);
            // 
            // btnDataCollection
            // 
            this.btnDataCollection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnDataCollection.Location = new System.Drawing.Point(190, 152);
            this.btnDataCollection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDataCollection.Name = "btnDataCollection";
            this.btnDataCollection.Size = new System.Drawing.Size(177, 29);
            this.btnDataCollection.TabIndex = 144;
            this.btnDataCollection.Text = "Data Collection";
            this.btnDataCollection.UseVisualStyleBackColor = true;
            this.btnDataCollection.Click += new System.EventHandler(this.btnDataCollection_Click);
            // 
            // btnMBIDC
            // 
            this.btnMBIDC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMBIDC.Location = new System.Drawing.Point(190, 82);
            this.btnMBIDC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBIDC.Name = "btnMBIDC";
            this.btnMBIDC.Size = new System.Drawing.Size(177, 29);
            this.btnMBIDC.TabIndex = 141;
            this.btnMBIDC.Text = "InDirect Costs";
            this.btnMBIDC.UseVisualStyleBackColor = true;
            this.btnMBIDC.Click += new System.EventHandler(this.btnMBIDC_Click);
            // 
            // btnMeetings
            // 
            this.btnMeetings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMeetings.Location = new System.Drawing.Point(6, 187);
            this.btnMeetings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMeetings.Name = "btnMeetings";
            this.btnMeetings.Size = new System.Drawing.Size(177, 29);
            this.btnMeetings.TabIndex = 143;
            this.btnMeetings.Text = "Meetings";
            this.btnMeetings.UseVisualStyleBackColor = true;
            this.btnMeetings.Click += new System.EventHandler(this.btnMeetings_Click);
            // 
            // btnDPRRFI
            // 
            this.btnDPRRFI.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnDPRRFI.Location = new System.Drawing.Point(6, 152);
            this.btnDPRRFI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRRFI.Name = "btnDPRRFI";
            this.btnDPRRFI.Size = new System.Drawing.Size(177, 29);
            this.btnDPRRFI.TabIndex = 142;
            this.btnDPRRFI.Text = "DPR / RFI / Bills";
            this.btnDPRRFI.UseVisualStyleBackColor = true;
            this.btnDPRRFI.Click += new System.EventHandler(this.btnDPRRFI_Click);
            // 
            // btnResetPW
            // 
            this.btnResetPW.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnResetPW.Location = new System.Drawing.Point(203, 77);
            this.btnResetPW.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnResetPW.Name = "btnResetPW";
            this.btnResetPW.Size = new System.Drawing.Size(114, 29);
            this.btnResetPW.TabIndex = 138;
            this.btnResetPW.Text = "Reset";
            this.btnResetPW.UseVisualStyleBackColor = true;
            this.btnResetPW.Click += new System.EventHandler(this.btnResetPW_Click);
            // 
            // FrmLogIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(445, 300);
            this.Controls.Add(this.splitContainer2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogIn";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log In";
            this.Load += new System.EventHandler(this.FrmLogIn_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
