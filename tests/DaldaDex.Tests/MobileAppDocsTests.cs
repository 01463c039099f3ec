using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Mobile App Forms (frmMoApp), Docs tab: a document folder made as the Doc Manager
    // makes it, given to a processor by Doc Save and taken back by the single delete.
    public class MobileAppDocsTests : IClassFixture<MyBookDB>
    {
        readonly MyBookDB mDB;

        public MobileAppDocsTests(MyBookDB xDB)
        {
            mDB = xDB;
        }

        [Fact]
        public void SingleDeleteRemovesTheUsersFolder()
        {
            TreeView TVDocType = new TreeView();
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                Processors.AddRange(xConn, new List<Processor> { new Processor("103", "Employees"), new Processor("103101", "Engineers"),
                    new Processor("103101101", "Ravi") });
                ManDocTypes.xAdd3(xConn, TVDocType, ProjectDB.T("DWG"), ProjectDB.T("Drawings"));
                ManDocTypes.xAdd6(xConn, TVDocType, ProjectDB.T("GAD"), ProjectDB.T("General Arrangement"));
            }
            string xFolder = TVDocType.SelectedNode.Name;
            List<string> xMsgs = new List<string>();
            using (frmMoApp xForm = new frmMoApp())
            using (Timer xT = new Timer { Interval = 50 })
            {
                xForm.Show();
                // The tab last open is opened at load (user registry); the Docs tab is filled when opened.
                ProjectDB.Ctl<TabControl>(xForm, "TC").SelectedIndex = 0;
                ProjectDB.Ctl<TabControl>(xForm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabDocs");
                TreeView TVUsers = ProjectDB.Ctl<TreeView>(xForm, "TVDocUsers"), TVFolders = ProjectDB.Ctl<TreeView>(xForm, "TVDocsFolders");
                // The folder is picked first: picking a folder clears the user pick.
                TVFolders.SelectedNode = TVFolders.Nodes.Find(xFolder, true)[0];
                TVUsers.Nodes.Find("103101101", true)[0].Checked = true;
                ProjectDB.Click(xForm, "btnDocSave_Click");
                TVUsers.SelectedNode = TVUsers.Nodes.Find("103101101", true)[0];
                TreeView TVUserFolders = ProjectDB.Ctl<TreeView>(xForm, "TVDocUserFormSS");
                Assert.Equal(xFolder, TVUserFolders.Nodes[0].Nodes[0].Name);

                xT.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(ProjectDB.IsMessageBox).ToList().ForEach(f =>
                {
                    xMsgs.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(f))));
                    f.Close();
                });
                xT.Start();
                ProjectDB.Click(xForm, "btnDocFrmAssignDelUserForm_Click");
                Assert.Empty(xMsgs);
                Assert.Empty(TVUserFolders.Nodes);
            }
            using (SqlConnection xConn = mDB.OpenPrj())
                Assert.Empty(MoApp_UserForms.GetListByUser(xConn, "103101101", "DocFolder"));
        }
    }
}
