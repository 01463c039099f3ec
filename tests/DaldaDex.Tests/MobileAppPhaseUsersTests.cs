using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Mobile App Forms (frmMoApp), Phases tab: the phases assigned to a user.
    public class MobileAppPhaseUsersTests : IClassFixture<ProjectDB>
    {
        readonly ProjectDB mDB;

        public MobileAppPhaseUsersTests(ProjectDB xDB)
        {
            mDB = xDB;
        }

        // A phase picked, a user ticked and Save (data entry); then picking the user lists that phase.
        [Fact]
        public void PickingAUserListsThePhaseSavedForIt()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                Processors.AddRange(xConn, new List<Processor> { new Processor("103", "Employees"), new Processor("103101", "Supervisors"), new Processor("103101101", "Ravi") });
                Phases.AddRange(xConn, new List<Phase> { new Phase("102", "D P R", 102, "0"), new Phase("102101", "DPR-Road", 101, "1") });
            }
            using (frmMoApp xFrm = new frmMoApp())
            {
                xFrm.Show();
                ProjectDB.Ctl<TabControl>(xFrm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xFrm, "tabPhases");
                TreeView xPhases = ProjectDB.Ctl<TreeView>(xFrm, "TVDPRPhase");
                TreeView xUsers = ProjectDB.Ctl<TreeView>(xFrm, "TVDPRUsers");
                xPhases.SelectedNode = xPhases.Nodes["102"].Nodes["102101"];
                xUsers.Nodes["103"].Nodes["103101"].Nodes["103101101"].Checked = true;
                ProjectDB.Ctl<Button>(xFrm, "btnDPRFrmAssignSave").PerformClick();
                xUsers.SelectedNode = xUsers.Nodes["103"].Nodes["103101"].Nodes["103101101"];
                Assert.Equal(new[] { "DPR-Road : Data Entry" }, ProjectDB.Ctl<TreeView>(xFrm, "TVDPRUsersPhase").Nodes.Cast<TreeNode>().Select(p => p.Text));
            }
        }
    }
}
