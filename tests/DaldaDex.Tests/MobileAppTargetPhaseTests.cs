using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Mobile App Forms (frmMoApp), Map Target Phase tab: the target and DPR phases picked,
    // users ticked and a field typed are saved per user; Delete and Delete By User remove them.
    public class MobileAppTargetPhaseTests : IClassFixture<MyBookDB>
    {
        readonly MyBookDB mDB;

        public MobileAppTargetPhaseTests(MyBookDB xDB)
        {
            mDB = xDB;
        }

        static string Rows(SqlConnection xConn)
        {
            List<string> xLst = new List<string>();
            using (SqlDataReader r = new SqlCommand("SELECT xProcId, V1, V2, V3 FROM PTM_MoApp_IniMsg ORDER BY xProcId", xConn).ExecuteReader())
                while (r.Read()) xLst.Add(r[0] + " " + r[1] + " " + r[2] + " " + r[3]);
            return string.Join(", ", xLst);
        }

        // Target DPR-Road, DPR DPR-Structure, two users ticked, "V2": a row per user, shown once under
        // the picked user; Delete removes the picked row, Delete By User the ticked user's rows.
        [Fact]
        public void SaveStoresTheTickedUsersRowsAndBothDeletesRemoveThem()
        {
            using (SqlConnection xConn = mDB.OpenPrj())
            using (frmMoApp xForm = new frmMoApp())
            {
                Phases.AddRange(xConn, PTM_DemoProject_1.ReadPhases());
                Processors.AddRange(xConn, new List<Processor> { new Processor("103", "Employees"), new Processor("103101", "Supervisors"),
                    new Processor("103101101", "Ravi"), new Processor("103101102", "Asha"), new Processor("103101103", "Mohan") });
                xForm.Show();
                ProjectDB.Ctl<TabControl>(xForm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabMapTargetPhase");
                foreach (string xCmb in new[] { "cmbTarget|DPR-Road", "cmbDPR|DPR-Structure" })
                {
                    ComboBox xCB = ProjectDB.Ctl<ComboBox>(xForm, xCmb.Split('|')[0]);
                    xCB.SelectedItem = xCB.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Value == xCmb.Split('|')[1]);
                }
                TreeView xUsers = ProjectDB.Ctl<TreeView>(xForm, "TVUsers");
                TreeNode xRavi = xUsers.Nodes["103"].Nodes["103101"].Nodes["103101101"];
                xRavi.Checked = xUsers.Nodes["103"].Nodes["103101"].Nodes["103101102"].Checked = true;
                xUsers.SelectedNode = xRavi;
                ProjectDB.Ctl<TextBox>(xForm, "txt3").Text = "V2";
                ProjectDB.Ctl<Button>(xForm, "btnSave").PerformClick();
                Assert.Equal("103101101 102101 102102 V2, 103101102 102101 102102 V2", Rows(xConn));
                // Saving the same phases for the same users again stores no second row.
                ProjectDB.Ctl<Button>(xForm, "btnSave").PerformClick();
                Assert.Equal("103101101 102101 102102 V2, 103101102 102101 102102 V2", Rows(xConn));
                TreeView xType = ProjectDB.Ctl<TreeView>(xForm, "TVType");
                Assert.Equal(new[] { "Target : DPR-Road : DPR-Structure : V2" }, xType.Nodes.Cast<TreeNode>().Select(p => p.Text));

                // Opening the tab again reads the rows again: each is still shown once.
                ProjectDB.Ctl<TabControl>(xForm, "TC").SelectedIndex = 0;
                ProjectDB.Ctl<TabControl>(xForm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabMapTargetPhase");
                xUsers.SelectedNode = xUsers.Nodes["103"].Nodes["103101"].Nodes["103101101"];
                Assert.Single(xType.Nodes);
                xType.SelectedNode = xType.Nodes[0];
                ProjectDB.Answer(ProjectDB.IsMessageBox, f => f.DialogResult = DialogResult.Yes);
                ProjectDB.Ctl<Button>(xForm, "btnDelete").PerformClick();
                Assert.Equal("103101102 102101 102102 V2", Rows(xConn));
                Assert.Empty(xType.Nodes);

                xUsers.Nodes["103"].Nodes["103101"].Nodes["103101102"].Checked = true;
                ProjectDB.Answer(ProjectDB.IsMessageBox, f => f.DialogResult = DialogResult.Yes);
                ProjectDB.Ctl<Button>(xForm, "btnDeleteByUser").PerformClick();
                Assert.Equal("", Rows(xConn));
            }
        }
    }
}
