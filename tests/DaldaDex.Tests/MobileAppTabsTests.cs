using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Mobile App Forms (frmMoApp): each tab holds the controls its handlers use.
    public class MobileAppTabsTests : IClassFixture<ProjectDB>
    {
        readonly ProjectDB mDB;

        public MobileAppTabsTests(ProjectDB xDB)
        {
            mDB = xDB;
        }

        // Phases: a phase picked, a processor ticked and Save lists the phase's users beside it, with the
        // delete buttons, and picking the user lists the user's phases; Map Target Phase's combos and the Submissions' RT / DPR choice sit on their tabs; the
        // trees whose ticks the tabs' Save reads show tick boxes.
        [Fact]
        public void PhasesTabListsThePickedPhasesUsers()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                Processors.AddRange(xConn, new List<Processor> { new Processor("103", "Employees"), new Processor("103101", "Supervisors"),
                    new Processor("103101001", "Asha Rao") });
                Phases.AddRange(xConn, new List<Phase> { new Phase("102", "D P R", 102, "0"), new Phase("102101", "DPR-Road", 101, "1") });
            }
            using (frmMoApp xFrm = new frmMoApp())
            {
                xFrm.Show();
                ProjectDB.Ctl<TabControl>(xFrm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xFrm, "tabPhases");
                TreeView xPhases = ProjectDB.Ctl<TreeView>(xFrm, "TVDPRPhase");
                xPhases.SelectedNode = xPhases.Nodes["102"].Nodes["102101"];
                ProjectDB.Ctl<TreeView>(xFrm, "TVDPRUsers").Nodes["103"].Nodes["103101"].Nodes["103101001"].Checked = true;
                ProjectDB.Ctl<Button>(xFrm, "btnDPRFrmAssignSave").PerformClick();

                TreeView xUsers = ProjectDB.Ctl<TreeView>(xFrm, "TVDPRPhaseUsers");
                Assert.Equal(new[] { "Data Entry : Asha Rao" }, xUsers.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeView xProcessors = ProjectDB.Ctl<TreeView>(xFrm, "TVDPRUsers");
                xProcessors.SelectedNode = xProcessors.Nodes["103"].Nodes["103101"].Nodes["103101001"];
                Assert.Equal(new[] { "DPR-Road : Data Entry" }, ProjectDB.Ctl<TreeView>(xFrm, "TVDPRUsersPhase").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "tabPhases", "tabPhases", "tabPhases", "tabMapTargetPhase", "tabMapTargetPhase", "tabSubmissions", "tabSubmissions" },
                    new[] { "TVDPRPhaseUsers", "btnDPRDelByUser", "btnDPRDelByPhase", "cmbTarget", "cmbDPR", "rbtSubRT", "rbtSubDPR" }
                        .Select(n => ProjectDB.Ctl<Control>(xFrm, n).Parent.Name));
                Assert.All(new[] { "TVRndKeys", "TVDPRUsers", "TVUsers", "TVRTUsers", "TVRDCUsers", "TVSSUser", "TVDocUsers", "TVLabTestUser" },
                    n => Assert.True(ProjectDB.Ctl<TreeView>(xFrm, n).CheckBoxes, n));
            }
        }
    }
}
