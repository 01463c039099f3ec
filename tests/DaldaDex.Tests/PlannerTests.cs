using System;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The planner's way in: the admin console's classes build a project database with a PLANNER
    // user, then the calls frmPrjSelPTMPlanner (picking the project) and frmCQMainPTM (loading it)
    // make, on the planner's own connection.
    public class PlannerTests
    {
        // As frmAdmin1 adds a project (TBStrs.CreateDB_Prj, DB.CheckDBSchema) and a user's login
        // (LogIns.Create, "cq_" database user), with the PLANNER role of the Users-Roles tab.
        static string NewProjectWithPlanner(string xUser, string xPW)
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "pl-data-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.xServerName = "NonAzure";
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            string xName = "PL" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xMaster.Open();
                Assert.True(TBStrs.CreateDB_Prj(xMaster, xName, new TreeNode()));
                Assert.True(DB.CheckDBSchema(new MBProject { xID = "101101", xName = xName }, new TreeNode()));
                LogIns.Create(xMaster, new MBUser("101101", xUser, "-", "-", "-", "-", "-", xPW), new TreeNode(), false);
            }
            GVar.ConnString.DBName = xName;
            using (SqlConnection xPrj = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xPrj.Open();
                new SqlCommand("Create USER [cq_" + xUser + "] FOR LOGIN [cq_" + xUser + "]", xPrj).ExecuteNonQuery();
                new SqlCommand("ALTER ROLE PLANNER ADD MEMBER [cq_" + xUser + "]", xPrj).ExecuteNonQuery();
            }
            GVar.ConnString.mUserName = xUser;
            GVar.ConnString.Password = xPW;
            return xName;
        }

        // The planner is found in the project by the user name the log-in form holds (the
        // database user is "cq_" + name), has the PLANNER role, and the main window's load
        // registers the log-in and initialises the project's settings and plans.
        [Fact]
        public void PlannerPicksProjectAndMainWindowLoadsIt()
        {
            NewProjectWithPlanner("PLANA", "pw1");
            using (SqlConnection cnn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                cnn.Open();
                // frmPrjSelPTMPlanner.xConnect
                string xPID;
                Assert.True(PTMFunctions.xGetPID(cnn, GVar.ConnString.mUserName, out xPID));
                Assert.Contains("PLANNER", PTMFunctions.xGetLstRoleNames(cnn, xPID));
                PTMFunctions.xDownLoadPTMDPRData(cnn);
                string xPhID;
                Assert.True(Phases.GetDefaultPlan(out xPhID));
                Assert.Equal("Base Plan", Phases.xGetNameFromID(xPhID));

                // frmCQMainPTM_Load
                string xCurUser;
                Assert.True(CheckPlannerLogIns.RegisterLogIn(cnn, out xCurUser));
                ProjectPropertys.DownLoad(cnn);
                DwgSetups.DownLoad(cnn);
                LineProps.DownLoad(cnn);
                SelLists.DownLoad(cnn);
                Assert.True(clsIniProject.IniProject());
            }
        }

        // Only one planner works on a project at a time: a second planner is told who holds it
        // until the first one's main window closes (RegisterLogOut).
        [Fact]
        public void SecondPlannerIsRefusedUntilFirstLogsOut()
        {
            NewProjectWithPlanner("PLANB", "pw2");
            using (SqlConnection cnn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                cnn.Open();
                string xCurUser;
                Assert.True(CheckPlannerLogIns.RegisterLogIn(cnn, out xCurUser));
                GVar.ConnString.mUserName = "PLANC";
                Assert.False(CheckPlannerLogIns.RegisterLogIn(cnn, out xCurUser));
                Assert.Equal("PLANB", xCurUser);
                GVar.ConnString.mUserName = "PLANB";
                CheckPlannerLogIns.RegisterLogOut(cnn);
                GVar.ConnString.mUserName = "PLANC";
                Assert.True(CheckPlannerLogIns.RegisterLogIn(cnn, out xCurUser));
            }
        }
    

        // frmItem: a group, a sub-group and an item added with the screen's calls are listed again
        // when the screen is opened anew on the project's data read back from the database.
        [Fact]
        public void ItemAddedInItemScreenIsListedAgain()
        {
            NewProjectWithPlanner("PLAND", "pw3");
            using (SqlConnection cnn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                cnn.Open();
                PTMFunctions.xDownLoadPTMDPRData(cnn);
                Func<string, TextBox> T = x => new TextBox { Text = x };
                TreeView TVGroup = new TreeView();
                Resources.IPopTV6(TVGroup, "1");
                Resources.xAdd3Click(cnn, TVGroup, T("GRP901"), T(""), T(""), T("Earthwork"), T("Earthwork"), T("0"), "1");
                TVGroup.SelectedNode = TVGroup.Nodes[0];
                Resources.IAdd6Click(cnn, TVGroup, T("SGR901"), T(""), T(""), T("Embankment"), T("Embankment"), T("0"), "1");

                TreeView TVItem = new TreeView();
                Resources.IPopTV(TVItem, "1", true);
                TVItem.SelectedNode = TVItem.Nodes[0].Nodes[0];
                TreeView TVUnit = new TreeView();
                Units.xPopTV(TVUnit);
                TVUnit.SelectedNode = TVUnit.Nodes[0];
                Units.xAddClick6(cnn, TVUnit, T("Cum"), T("Cubic Metre"));
                Resources.IAdd9Click(cnn, TVItem, T("ITM901"), T(""), T(""), T("Subgrade"), T("Subgrade Preparation"), TVUnit, T("120"), T("55"), T("50"), 'Q',
                    new RadioButton(), T("0"), T("0"), T("0"), T("0"), T("100"), new CheckBox(), "1", T("1"));

                Resources.DownLoad(cnn);
                TreeView TVAgain = new TreeView();
                Resources.IPopTV(TVAgain, "1", true);
                TreeNode xItem = TVAgain.Nodes[0].Nodes[0].Nodes[0];
                Assert.Contains("Subgrade", xItem.Text);
                Assert.Equal(120, Resources.xGetByID(xItem.Name).xQuantityT, 6);

                // Items > quantities written to a file and read back: an item named with a comma
                // gets its executed quantity, not its total one.
                Resource xRes = Resources.xGetByID(xItem.Name);
                xRes.xName = "Subgrade, Layer 1";
                xRes.xQuantityE = 7;
                string xFile = Path.Combine(Path.GetTempPath(), "PLAND_ItemDesQty.csv");
                Resources.IWriteToFileItemDesQty(xFile);
                xRes.xQuantityE = 0;
                Assert.True(Resources.IReadFileItemDesQty(cnn, xFile));
                Assert.Equal(7, xRes.xQuantityE, 6);
            }
        }
    }
}
