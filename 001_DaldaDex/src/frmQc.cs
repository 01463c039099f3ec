/*
 * Runs a Quality Control window with four tabs: vendors picked from processors, resources picked
 * from project resources, tests, and links between resources and tests. On load it opens one
 * project-database connection, downloads the four QC lists into their static holders and fills the
 * first trees. Each tab switch refills that tab's trees from those holders, and the buttons pass
 * the tree views and text boxes to static helpers that edit the lists. On close, all four lists
 * are uploaded through one connection. Most handlers wrap their work in an empty catch, so a
 * failing step ends that handler without any message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CQBClasses;

using DevExpress.Utils;
using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    public class frmQc : Form
    {
        /// <summary>
        /// Holds designer components; Dispose releases it only when it was created.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Changing the selected tab triggers TC_SelectedIndexChanged, which refills the trees on
        /// the newly shown page.
        /// </summary>
        private TabControl TC;
        private TabPage tabVendors;
        private TabPage tabResources;
        private TabPage tabTests;

        private TreeView TVPrjProcessor;
        private Label label1;
        private Label label6;

        private Button btnMapMinorDelete;
        private Button btnMapMinorAdd;
        private Label label3;
        private TreeView TVQCVendors;
        private Button btnQCVCtreateTable;
        private Button btnQCResCreateTable;
        private Button btnQCResDelete;
        private Button btnQCResAdd;
        private Label label2;
        private TreeView TVQCRes;
        private Label label4;
        private TreeView TVPrjRes;
        private Label label5;
        private Label label58;
        private TextBox txtTestName;
        private Label label51;
        private TextBox txtTestDesc;
        private TreeView TVQCTests;
        private Button btnQCTestAddGr;
        private Button btnQCTestUpDate;
        private Button btnQCTestDelete;
        private Button btnQCTestAdd;
        private Button btnQCTestExit;
        private Button btnQCTestCreateTable;
        private Button btnQCTestWrite;
        private Button btnQCTestRead;
        /// <summary>
        /// One open-file dialog, reused by the Read button; its filter and start folder are reset
        /// on every use.
        /// </summary>
        private OpenFileDialog mOpenFile;
        private Button btnQCMoveDwn;
        private Button btnQCMoveUp;
        private TabPage tabResTests;
        private Label label7;
        private TreeView TVResTestQCRes;
        private Label label8;
        private TreeView TVResTestQCTests;
        private TreeView TVQCResTest;
        private Button btnResTestDelete;
        private Button btnResTestAdd;
        private Button btnResTestCreateTable;

        public frmQc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Downloads must come before any xPopTV of the same list, since the trees are filled from
        /// the downloaded data. Here only the vendor tree is filled at once; the QC resource and
        /// test trees are filled when their tab is selected. A throw at any step skips every later
        /// download.
        /// </summary>
        private void frmQc_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection ConnT = new(GVar.ConnString.CQPrj);
                ConnT.Open();
                Processors.xPopTV(TVPrjProcessor);
                QCsVendors.DownLoad(ConnT);
                QCsVendors.xPopTV(TVQCVendors);
                Resources.RPopTV12(TVPrjRes, true);
                QCResources.DownLoad(ConnT, false);
                QCTests.DownLoad(ConnT);
                QCResTests.DownLoad(ConnT);
                ConnT.Close();
            }
            catch { }
        }

        /// <summary>
        /// Every tree view on the form uses owner-drawn text, and all of their DrawNode events come
        /// here, so drawing changes apply to all eight trees.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try { BCFunctions.TVDrawNode(sender, e); } catch { }
        }

        /// <summary>
        /// The processor tree shows checkboxes; the helper gets the source and target trees and
        /// updates the vendor list and tree.
        /// </summary>
        private void btnMapMinorAdd_Click(object sender, EventArgs e)
        {
            QCsVendors.xAddVendors(TVPrjProcessor, TVQCVendors);
        }

        /// <summary>
        /// Each Create Table button opens its own connection, separate from the one used on load
        /// and close.
        /// </summary>
        private void btnQCVCtreateTable_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection ConnT = new(GVar.ConnString.CQPrj);
                ConnT.Open();
                QCsVendors.CreateTable(ConnT);
                ConnT.Close();
            }
            catch { }
        }

        /// <summary>
        /// The finally closes the connection even when an upload fails. Uploads run in the order
        /// vendors, resources, tests, resource-tests, and a throw stops the uploads after it.
        /// </summary>
        private void frmQc_FormClosing(object sender, FormClosingEventArgs e)
        {
            SqlConnection ConnT = new(GVar.ConnString.CQPrj);
            try
            {
                // The four QC lists are kept in memory while the form is open and written on close.
                ConnT.Open();
                QCsVendors.UpLoad(ConnT);
                QCResources.UpLoad(ConnT);
                QCTests.UpLoad(ConnT);
                QCResTests.UpLoad(ConnT);
            }
            catch { }
            finally
            {
                ConnT.Close();
            }
        }

        private void btnMapMinorDelete_Click(object sender, EventArgs e)
        {
            try
            {
                QCsVendors.xDelete(TVQCVendors);
            }
            catch { }
        }

        /// <summary>
        /// On the Vendors tab only the processor tree is refilled; the QC vendor tree keeps what
        /// load or the Add/Delete helpers put there. On Resource Tests, both source trees are
        /// rebuilt from the in-memory QC lists, so edits made on earlier tabs show up there.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TC.SelectedTab == tabVendors)
            {
                Processors.xPopTV(TVPrjProcessor);
            }
            else if (TC.SelectedTab == tabResources)
            {
                Resources.RPopTV12(TVPrjRes, true);
                QCResources.xPopTV(TVQCRes);
            }
            else if (TC.SelectedTab == tabTests)
            {
                QCTests.xPopTV(TVQCTests);
            }
            else if (TC.SelectedTab == tabResTests)
            {
                QCResources.xPopTV(TVResTestQCRes);
                QCTests.xPopTV(TVResTestQCTests);
            }
        }

        private void btnQCResCreateTable_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection ConnT = new(GVar.ConnString.CQPrj);
                ConnT.Open();
                QCResources.CreateTable(ConnT);
                ConnT.Close();
            }
            catch { }
        }

        private void btnQCResAdd_Click(object sender, EventArgs e)
        {
            QCResources.xAddResources(TVPrjRes, TVQCRes);
        }

        private void btnQCResDelete_Click(object sender, EventArgs e)
        {
            QCResources.xDelete(TVQCRes);
        }

        /// <summary>
        /// Close raises FormClosing, so leaving through this button also uploads all four lists.
        /// </summary>
        private void btnQCTestExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// The Add Gr button calls xAddClick6 and the Add button calls xAddClick9; both take the
        /// test tree and the name and description boxes.
        /// </summary>
        private void btnQCTestAddGr_Click(object sender, EventArgs e)
        {
            try
            {
                QCTests.xAddClick6(TVQCTests, txtTestName, txtTestDesc);
            }
            catch { }
        }

        private void btnQCTestCreateTable_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection ConnT = new(GVar.ConnString.CQPrj);
                ConnT.Open();
                QCTests.CreateTable(ConnT);
                ConnT.Close();
            }
            catch { }
        }

        private void btnQCTestAdd_Click(object sender, EventArgs e)
        {
            try
            {
                QCTests.xAddClick9(TVQCTests, txtTestName, txtTestDesc);
            }
            catch { }
        }

        private void btnQCTestUpDate_Click(object sender, EventArgs e)
        {
            try
            {
                QCTests.xUpDateClick(TVQCTests, txtTestName, txtTestDesc);
            }
            catch { }
        }

        /// <summary>
        /// Copies the selected test into the name and description boxes, which the UpDate button
        /// then writes back through xUpDateClick.
        /// </summary>
        private void TVQCTests_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                QCTests.xPopInRev(TVQCTests, txtTestName, txtTestDesc);
            }
            catch
            { }
        }

        private void btnQCTestDelete_Click(object sender, EventArgs e)
        {
            try
            {
                QCTests.xDeleteClick(TVQCTests);
            }
            catch
            { }
        }

        /// <summary>
        /// Returns early on Cancel and when the chosen file does not exist. After a successful read
        /// the test tree is rebuilt, so the loaded tests appear at once.
        /// </summary>
        private void btnQCTestRead_Click(object sender, EventArgs e)
        {
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return;
                string fileName = mOpenFile.FileName;
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("File Not Found : " + fileName);
                    return;
                }
                QCTests.xReadFile(fileName);
                QCTests.xPopTV(TVQCTests);
            }
            catch
            { }
        }

        private void btnQCTestWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes to a fixed file name in the data folder, so each Write replaces the
                // previous file there.
                QCTests.xWriteFile(GVar.Path.DataFile + "\\BreakCH.csv", true);
            }
            catch
            { }
        }

        /// <summary>
        /// The null check keeps xUpOrDown from running with nothing selected; true moves up and
        /// false moves down.
        /// </summary>
        private void btnQCMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVQCTests.SelectedNode == null) return;
                QCTests.xUpOrDown(TVQCTests, true);
            }
            catch { }
        }

        private void btnQCMoveDwn_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVQCTests.SelectedNode == null) return;
                QCTests.xUpOrDown(TVQCTests, false);
            }
            catch { }
        }

        /// <summary>
        /// The &gt; button, a single click and a double click on a test node all call the same
        /// helper with the resource, test and link trees.
        /// </summary>
        private void btnResTestAdd_Click(object sender, EventArgs e)
        {
            try
            {
                QCResTests.xAddClick(TVResTestQCRes, TVResTestQCTests, TVQCResTest);
            }
            catch
            { }
        }

        private void btnResTestCreateTable_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection ConnT = new(GVar.ConnString.CQPrj);
                ConnT.Open();
                QCResTests.CreateTable(ConnT);
                ConnT.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Only nodes at level 2 or deeper carry resource-test links. For example, selecting a root
        /// (level 0) or its child (level 1) clears the link tree, while selecting a grandchild
        /// loads the links stored under that node's Name.
        /// </summary>
        private void TVResTestQCRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVResTestQCRes.SelectedNode == null || TVResTestQCRes.SelectedNode.Level < 2)
                {
                    TVQCResTest.Nodes.Clear();
                    return;
                }
                QCResTests.xPopTV(TVResTestQCRes.SelectedNode.Name, TVQCResTest);
            }
            catch
            { }
        }

        private void TVResTestQCTests_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                QCResTests.xAddClick(TVResTestQCRes, TVResTestQCTests, TVQCResTest);
            }
            catch
            { }
        }

        private void TVResTestQCTests_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                QCResTests.xAddClick(TVResTestQCRes, TVResTestQCTests, TVQCResTest);
            }
            catch
            { }
        }

        /// <summary>
        /// After deleting, the link tree is rebuilt for the resource still selected, so it matches
        /// the list. With no resource selected, the refresh throws and the empty catch ends the
        /// handler.
        /// </summary>
        private void btnResTestDelete_Click(object sender, EventArgs e)
        {
            try
            {
                QCResTests.xDeleteClick(TVResTestQCRes, TVQCResTest);
                QCResTests.xPopTV(TVResTestQCRes.SelectedNode.Name, TVQCResTest);
            }
            catch
            { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four tab pages, places their controls and wires every event handler used
        /// above. Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmQc));
            TC = new TabControl();
            tabVendors = new TabPage();
            btnQCVCtreateTable = new Button();
            btnMapMinorDelete = new Button();
            btnMapMinorAdd = new Button();
            label3 = new Label();
            TVQCVendors = new TreeView();
            label1 = new Label();
            label6 = new Label();
            TVPrjProcessor = new TreeView();
            tabResources = new TabPage();
            btnQCResCreateTable = new Button();
            btnQCResDelete = new Button();
            btnQCResAdd = new Button();
            label2 = new Label();
            TVQCRes = new TreeView();
            label4 = new Label();
            TVPrjRes = new TreeView();
            tabTests = new TabPage();
            btnQCMoveDwn = new Button();
            btnQCMoveUp = new Button();
            btnQCTestWrite = new Button();
            btnQCTestRead = new Button();
            btnQCTestCreateTable = new Button();
            btnQCTestAddGr = new Button();
            btnQCTestUpDate = new Button();
            btnQCTestDelete = new Button();
            btnQCTestAdd = new Button();
            btnQCTestExit = new Button();
            label5 = new Label();
            label58 = new Label();
            txtTestName = new TextBox();
            label51 = new Label();
            txtTestDesc = new TextBox();
            TVQCTests = new TreeView();
            tabResTests = new TabPage();
            btnResTestCreateTable = new Button();
            TVQCResTest = new TreeView();
            btnResTestDelete = new Button();
            btnResTestAdd = new Button();
            label8 = new Label();
            TVResTestQCTests = new TreeView();
            label7 = new Label();
            TVResTestQCRes = new TreeView();
            mOpenFile = new OpenFileDialog();
            TC.SuspendLayout();
            tabVendors.SuspendLayout();
            tabResources.SuspendLayout();
            tabTests.SuspendLayout();
            tabResTests.SuspendLayout();
            SuspendLayout();
            // 
            // TC
            // 
            TC.Controls.Add(tabVendors);
            TC.Controls.Add(tabResources);
            TC.Controls.Add(tabTests);
            TC.Controls.Add(tabResTests);
            TC.Location = new Point(12, 12);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(948, 514);
            TC.TabIndex = 0;
            TC.SelectedIndexChanged += new EventHandler(TC_SelectedIndexChanged);
            // 
            // tabVendors
            // 
            tabVendors.Controls.Add(btnQCVCtreateTable);
            tabVendors.Controls.Add(btnMapMinorDelete);
            tabVendors.Controls.Add(btnMapMinorAdd);
            tabVendors.Controls.Add(label3);
            tabVendors.Controls.Add(TVQCVendors);
            tabVendors.Controls.Add(label1);
            tabVendors.Controls.Add(label6);
            tabVendors.Controls.Add(TVPrjProcessor);
            tabVendors.Location = new Point(4, 22);
            tabVendors.Name = "tabVendors";
            tabVendors.Padding = new Padding(3);
            tabVendors.Size = new Size(940, 488);
            tabVendors.TabIndex = 0;
            tabVendors.Text = "Vendors";
            tabVendors.UseVisualStyleBackColor = true;
            // 
            // btnQCVCtreateTable
            // 
            btnQCVCtreateTable.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCVCtreateTable.Location = new Point(353, 452);
            btnQCVCtreateTable.Name = "btnQCVCtreateTable";
            btnQCVCtreateTable.Size = new Size(100, 25);
            btnQCVCtreateTable.TabIndex = 212;
            btnQCVCtreateTable.Text = "Create Table";
            btnQCVCtreateTable.UseVisualStyleBackColor = true;
            btnQCVCtreateTable.Click += new EventHandler(btnQCVCtreateTable_Click);
            // 
            // btnMapMinorDelete
            // 
            btnMapMinorDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnMapMinorDelete.Location = new Point(353, 63);
            btnMapMinorDelete.Name = "btnMapMinorDelete";
            btnMapMinorDelete.Size = new Size(100, 25);
            btnMapMinorDelete.TabIndex = 211;
            btnMapMinorDelete.Text = "Delete";
            btnMapMinorDelete.UseVisualStyleBackColor = true;
            btnMapMinorDelete.Click += new EventHandler(btnMapMinorDelete_Click);
            // 
            // btnMapMinorAdd
            // 
            btnMapMinorAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnMapMinorAdd.Location = new Point(353, 32);
            btnMapMinorAdd.Name = "btnMapMinorAdd";
            btnMapMinorAdd.Size = new Size(100, 25);
            btnMapMinorAdd.TabIndex = 210;
            btnMapMinorAdd.Text = "Add";
            btnMapMinorAdd.UseVisualStyleBackColor = true;
            btnMapMinorAdd.Click += new EventHandler(btnMapMinorAdd_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Arial", 9.75F);
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(462, 13);
            label3.Name = "label3";
            label3.Size = new Size(55, 16);
            label3.TabIndex = 36;
            label3.Text = "Vendors";
            // 
            // TVQCVendors
            // 
            TVQCVendors.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVQCVendors.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVQCVendors.FullRowSelect = true;
            TVQCVendors.HideSelection = false;
            TVQCVendors.Location = new Point(459, 32);
            TVQCVendors.Margin = new Padding(3, 4, 3, 4);
            TVQCVendors.Name = "TVQCVendors";
            TVQCVendors.Size = new Size(341, 445);
            TVQCVendors.TabIndex = 35;
            TVQCVendors.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Arial", 9.75F);
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(9, 13);
            label1.Name = "label1";
            label1.Size = new Size(133, 16);
            label1.TabIndex = 34;
            label1.Text = "Resource Processors";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Location = new Point(6, 32);
            label6.Name = "label6";
            label6.Size = new Size(0, 16);
            label6.TabIndex = 33;
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TVPrjProcessor
            // 
            TVPrjProcessor.CheckBoxes = true;
            TVPrjProcessor.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVPrjProcessor.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVPrjProcessor.FullRowSelect = true;
            TVPrjProcessor.HideSelection = false;
            TVPrjProcessor.Location = new Point(6, 32);
            TVPrjProcessor.Margin = new Padding(3, 4, 3, 4);
            TVPrjProcessor.Name = "TVPrjProcessor";
            TVPrjProcessor.Size = new Size(341, 445);
            TVPrjProcessor.TabIndex = 32;
            TVPrjProcessor.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // tabResources
            // 
            tabResources.Controls.Add(btnQCResCreateTable);
            tabResources.Controls.Add(btnQCResDelete);
            tabResources.Controls.Add(btnQCResAdd);
            tabResources.Controls.Add(label2);
            tabResources.Controls.Add(TVQCRes);
            tabResources.Controls.Add(label4);
            tabResources.Controls.Add(TVPrjRes);
            tabResources.Location = new Point(4, 22);
            tabResources.Name = "tabResources";
            tabResources.Padding = new Padding(3);
            tabResources.Size = new Size(940, 488);
            tabResources.TabIndex = 1;
            tabResources.Text = "Resources";
            tabResources.UseVisualStyleBackColor = true;
            // 
            // btnQCResCreateTable
            // 
            btnQCResCreateTable.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCResCreateTable.Location = new Point(353, 449);
            btnQCResCreateTable.Name = "btnQCResCreateTable";
            btnQCResCreateTable.Size = new Size(100, 25);
            btnQCResCreateTable.TabIndex = 219;
            btnQCResCreateTable.Text = "Create Table";
            btnQCResCreateTable.UseVisualStyleBackColor = true;
            btnQCResCreateTable.Click += new EventHandler(btnQCResCreateTable_Click);
            // 
            // btnQCResDelete
            // 
            btnQCResDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCResDelete.Location = new Point(353, 63);
            btnQCResDelete.Name = "btnQCResDelete";
            btnQCResDelete.Size = new Size(100, 25);
            btnQCResDelete.TabIndex = 218;
            btnQCResDelete.Text = "Delete";
            btnQCResDelete.UseVisualStyleBackColor = true;
            btnQCResDelete.Click += new EventHandler(btnQCResDelete_Click);
            // 
            // btnQCResAdd
            // 
            btnQCResAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCResAdd.Location = new Point(353, 32);
            btnQCResAdd.Name = "btnQCResAdd";
            btnQCResAdd.Size = new Size(100, 25);
            btnQCResAdd.TabIndex = 217;
            btnQCResAdd.Text = "Add";
            btnQCResAdd.UseVisualStyleBackColor = true;
            btnQCResAdd.Click += new EventHandler(btnQCResAdd_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Arial", 9.75F);
            label2.ForeColor = SystemColors.ControlText;
            label2.Location = new Point(463, 13);
            label2.Name = "label2";
            label2.Size = new Size(70, 16);
            label2.TabIndex = 216;
            label2.Text = "Resources";
            // 
            // TVQCRes
            // 
            TVQCRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVQCRes.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVQCRes.FullRowSelect = true;
            TVQCRes.HideSelection = false;
            TVQCRes.Location = new Point(459, 32);
            TVQCRes.Margin = new Padding(3, 4, 3, 4);
            TVQCRes.Name = "TVQCRes";
            TVQCRes.Size = new Size(341, 445);
            TVQCRes.TabIndex = 215;
            TVQCRes.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Arial", 9.75F);
            label4.ForeColor = SystemColors.ControlText;
            label4.Location = new Point(9, 13);
            label4.Name = "label4";
            label4.Size = new Size(115, 16);
            label4.TabIndex = 214;
            label4.Text = "Project Resources";
            // 
            // TVPrjRes
            // 
            TVPrjRes.CheckBoxes = true;
            TVPrjRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVPrjRes.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVPrjRes.FullRowSelect = true;
            TVPrjRes.HideSelection = false;
            TVPrjRes.Location = new Point(6, 32);
            TVPrjRes.Margin = new Padding(3, 4, 3, 4);
            TVPrjRes.Name = "TVPrjRes";
            TVPrjRes.Size = new Size(341, 445);
            TVPrjRes.TabIndex = 213;
            TVPrjRes.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // tabTests
            // 
            tabTests.Controls.Add(btnQCMoveDwn);
            tabTests.Controls.Add(btnQCMoveUp);
            tabTests.Controls.Add(btnQCTestWrite);
            tabTests.Controls.Add(btnQCTestRead);
            tabTests.Controls.Add(btnQCTestCreateTable);
            tabTests.Controls.Add(btnQCTestAddGr);
            tabTests.Controls.Add(btnQCTestUpDate);
            tabTests.Controls.Add(btnQCTestDelete);
            tabTests.Controls.Add(btnQCTestAdd);
            tabTests.Controls.Add(btnQCTestExit);
            tabTests.Controls.Add(label5);
            tabTests.Controls.Add(label58);
            tabTests.Controls.Add(txtTestName);
            tabTests.Controls.Add(label51);
            tabTests.Controls.Add(txtTestDesc);
            tabTests.Controls.Add(TVQCTests);
            tabTests.Location = new Point(4, 22);
            tabTests.Name = "tabTests";
            tabTests.Size = new Size(940, 488);
            tabTests.TabIndex = 2;
            tabTests.Text = "Tests";
            tabTests.UseVisualStyleBackColor = true;
            // 
            // btnQCMoveDwn
            // 
            btnQCMoveDwn.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCMoveDwn.Location = new Point(459, 422);
            btnQCMoveDwn.Name = "btnQCMoveDwn";
            btnQCMoveDwn.Size = new Size(100, 25);
            btnQCMoveDwn.TabIndex = 224;
            btnQCMoveDwn.Text = "Move Down";
            btnQCMoveDwn.UseVisualStyleBackColor = true;
            btnQCMoveDwn.Click += new EventHandler(btnQCMoveDwn_Click);
            // 
            // btnQCMoveUp
            // 
            btnQCMoveUp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCMoveUp.Location = new Point(353, 422);
            btnQCMoveUp.Name = "btnQCMoveUp";
            btnQCMoveUp.Size = new Size(100, 25);
            btnQCMoveUp.TabIndex = 223;
            btnQCMoveUp.Text = "Move Up ";
            btnQCMoveUp.UseVisualStyleBackColor = true;
            btnQCMoveUp.Click += new EventHandler(btnQCMoveUp_Click);
            // 
            // btnQCTestWrite
            // 
            btnQCTestWrite.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestWrite.Location = new Point(459, 391);
            btnQCTestWrite.Name = "btnQCTestWrite";
            btnQCTestWrite.Size = new Size(100, 25);
            btnQCTestWrite.TabIndex = 222;
            btnQCTestWrite.Text = "Write";
            btnQCTestWrite.UseVisualStyleBackColor = true;
            btnQCTestWrite.Click += new EventHandler(btnQCTestWrite_Click);
            // 
            // btnQCTestRead
            // 
            btnQCTestRead.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestRead.Location = new Point(353, 391);
            btnQCTestRead.Name = "btnQCTestRead";
            btnQCTestRead.Size = new Size(100, 25);
            btnQCTestRead.TabIndex = 221;
            btnQCTestRead.Text = "Read";
            btnQCTestRead.UseVisualStyleBackColor = true;
            btnQCTestRead.Click += new EventHandler(btnQCTestRead_Click);
            // 
            // btnQCTestCreateTable
            // 
            btnQCTestCreateTable.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestCreateTable.Location = new Point(353, 453);
            btnQCTestCreateTable.Name = "btnQCTestCreateTable";
            btnQCTestCreateTable.Size = new Size(100, 25);
            btnQCTestCreateTable.TabIndex = 220;
            btnQCTestCreateTable.Text = "Create Table";
            btnQCTestCreateTable.UseVisualStyleBackColor = true;
            btnQCTestCreateTable.Click += new EventHandler(btnQCTestCreateTable_Click);
            // 
            // btnQCTestAddGr
            // 
            btnQCTestAddGr.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestAddGr.Location = new Point(353, 329);
            btnQCTestAddGr.Name = "btnQCTestAddGr";
            btnQCTestAddGr.Size = new Size(100, 25);
            btnQCTestAddGr.TabIndex = 54;
            btnQCTestAddGr.Text = "Add Gr";
            btnQCTestAddGr.UseVisualStyleBackColor = true;
            btnQCTestAddGr.Click += new EventHandler(btnQCTestAddGr_Click);
            // 
            // btnQCTestUpDate
            // 
            btnQCTestUpDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestUpDate.Location = new Point(353, 360);
            btnQCTestUpDate.Name = "btnQCTestUpDate";
            btnQCTestUpDate.Size = new Size(100, 25);
            btnQCTestUpDate.TabIndex = 53;
            btnQCTestUpDate.Text = "UpDate";
            btnQCTestUpDate.UseVisualStyleBackColor = true;
            btnQCTestUpDate.Click += new EventHandler(btnQCTestUpDate_Click);
            // 
            // btnQCTestDelete
            // 
            btnQCTestDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestDelete.Location = new Point(459, 360);
            btnQCTestDelete.Name = "btnQCTestDelete";
            btnQCTestDelete.Size = new Size(100, 25);
            btnQCTestDelete.TabIndex = 52;
            btnQCTestDelete.Text = "Delete";
            btnQCTestDelete.UseVisualStyleBackColor = true;
            btnQCTestDelete.Click += new EventHandler(btnQCTestDelete_Click);
            // 
            // btnQCTestAdd
            // 
            btnQCTestAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestAdd.Location = new Point(459, 329);
            btnQCTestAdd.Name = "btnQCTestAdd";
            btnQCTestAdd.Size = new Size(100, 25);
            btnQCTestAdd.TabIndex = 50;
            btnQCTestAdd.Text = "Add";
            btnQCTestAdd.UseVisualStyleBackColor = true;
            btnQCTestAdd.Click += new EventHandler(btnQCTestAdd_Click);
            // 
            // btnQCTestExit
            // 
            btnQCTestExit.DialogResult = DialogResult.Cancel;
            btnQCTestExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnQCTestExit.Location = new Point(459, 453);
            btnQCTestExit.Name = "btnQCTestExit";
            btnQCTestExit.Size = new Size(100, 25);
            btnQCTestExit.TabIndex = 51;
            btnQCTestExit.Text = "E&xit";
            btnQCTestExit.UseVisualStyleBackColor = true;
            btnQCTestExit.Click += new EventHandler(btnQCTestExit_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(9, 13);
            label5.Name = "label5";
            label5.Size = new Size(62, 16);
            label5.TabIndex = 49;
            label5.Text = "QC Tests";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label58.Location = new Point(356, 33);
            label58.Name = "label58";
            label58.Size = new Size(42, 16);
            label58.TabIndex = 47;
            label58.Text = "Name";
            label58.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtTestName
            // 
            txtTestName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTestName.Location = new Point(353, 51);
            txtTestName.Name = "txtTestName";
            txtTestName.Size = new Size(132, 22);
            txtTestName.TabIndex = 48;
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label51.Location = new Point(356, 85);
            label51.Name = "label51";
            label51.Size = new Size(73, 16);
            label51.TabIndex = 45;
            label51.Text = "Description";
            label51.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtTestDesc
            // 
            txtTestDesc.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTestDesc.Location = new Point(353, 103);
            txtTestDesc.Name = "txtTestDesc";
            txtTestDesc.Size = new Size(132, 22);
            txtTestDesc.TabIndex = 46;
            // 
            // TVQCTests
            // 
            TVQCTests.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVQCTests.HideSelection = false;
            TVQCTests.Location = new Point(6, 32);
            TVQCTests.Name = "TVQCTests";
            TVQCTests.Size = new Size(341, 445);
            TVQCTests.TabIndex = 44;
            TVQCTests.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVQCTests.AfterSelect += new TreeViewEventHandler(TVQCTests_AfterSelect);
            // 
            // tabResTests
            // 
            tabResTests.Controls.Add(btnResTestCreateTable);
            tabResTests.Controls.Add(TVQCResTest);
            tabResTests.Controls.Add(btnResTestDelete);
            tabResTests.Controls.Add(btnResTestAdd);
            tabResTests.Controls.Add(label8);
            tabResTests.Controls.Add(TVResTestQCTests);
            tabResTests.Controls.Add(label7);
            tabResTests.Controls.Add(TVResTestQCRes);
            tabResTests.Location = new Point(4, 22);
            tabResTests.Name = "tabResTests";
            tabResTests.Size = new Size(940, 488);
            tabResTests.TabIndex = 3;
            tabResTests.Text = "Resource Tests";
            tabResTests.UseVisualStyleBackColor = true;
            // 
            // btnResTestCreateTable
            // 
            btnResTestCreateTable.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnResTestCreateTable.Location = new Point(834, 4);
            btnResTestCreateTable.Name = "btnResTestCreateTable";
            btnResTestCreateTable.Size = new Size(100, 25);
            btnResTestCreateTable.TabIndex = 224;
            btnResTestCreateTable.Text = "Create Table";
            btnResTestCreateTable.UseVisualStyleBackColor = true;
            btnResTestCreateTable.Click += new EventHandler(btnResTestCreateTable_Click);
            // 
            // TVQCResTest
            // 
            TVQCResTest.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVQCResTest.HideSelection = false;
            TVQCResTest.Location = new Point(620, 32);
            TVQCResTest.Name = "TVQCResTest";
            TVQCResTest.Size = new Size(312, 445);
            TVQCResTest.TabIndex = 223;
            TVQCResTest.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // btnResTestDelete
            // 
            btnResTestDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnResTestDelete.Location = new Point(568, 180);
            btnResTestDelete.Name = "btnResTestDelete";
            btnResTestDelete.Size = new Size(45, 25);
            btnResTestDelete.TabIndex = 222;
            btnResTestDelete.Text = "<";
            btnResTestDelete.UseVisualStyleBackColor = true;
            btnResTestDelete.Click += new EventHandler(btnResTestDelete_Click);
            // 
            // btnResTestAdd
            // 
            btnResTestAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnResTestAdd.Location = new Point(568, 149);
            btnResTestAdd.Name = "btnResTestAdd";
            btnResTestAdd.Size = new Size(45, 25);
            btnResTestAdd.TabIndex = 221;
            btnResTestAdd.Text = ">";
            btnResTestAdd.UseVisualStyleBackColor = true;
            btnResTestAdd.Click += new EventHandler(btnResTestAdd_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(290, 13);
            label8.Name = "label8";
            label8.Size = new Size(62, 16);
            label8.TabIndex = 220;
            label8.Text = "QC Tests";
            label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TVResTestQCTests
            // 
            TVResTestQCTests.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVResTestQCTests.HideSelection = false;
            TVResTestQCTests.Location = new Point(287, 32);
            TVResTestQCTests.Name = "TVResTestQCTests";
            TVResTestQCTests.Size = new Size(275, 445);
            TVResTestQCTests.TabIndex = 219;
            TVResTestQCTests.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVResTestQCTests.NodeMouseClick += new TreeNodeMouseClickEventHandler(TVResTestQCTests_NodeMouseClick);
            TVResTestQCTests.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(TVResTestQCTests_NodeMouseDoubleClick);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Arial", 9.75F);
            label7.ForeColor = SystemColors.ControlText;
            label7.Location = new Point(9, 13);
            label7.Name = "label7";
            label7.Size = new Size(93, 16);
            label7.TabIndex = 218;
            label7.Text = "QC Resources";
            // 
            // TVResTestQCRes
            // 
            TVResTestQCRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVResTestQCRes.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVResTestQCRes.FullRowSelect = true;
            TVResTestQCRes.HideSelection = false;
            TVResTestQCRes.Location = new Point(6, 32);
            TVResTestQCRes.Margin = new Padding(3, 4, 3, 4);
            TVResTestQCRes.Name = "TVResTestQCRes";
            TVResTestQCRes.Size = new Size(275, 445);
            TVResTestQCRes.TabIndex = 217;
            TVResTestQCRes.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVResTestQCRes.AfterSelect += new TreeViewEventHandler(TVResTestQCRes_AfterSelect);
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // frmQc
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1010, 534);
            Controls.Add(TC);
            ForeColor = SystemColors.ControlText;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmQc";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Quality Control";
            FormClosing += new FormClosingEventHandler(frmQc_FormClosing);
            Load += new EventHandler(frmQc_Load);
            TC.ResumeLayout(false);
            tabVendors.ResumeLayout(false);
            tabVendors.PerformLayout();
            tabResources.ResumeLayout(false);
            tabResources.PerformLayout();
            tabTests.ResumeLayout(false);
            tabTests.PerformLayout();
            tabResTests.ResumeLayout(false);
            tabResTests.PerformLayout();
            ResumeLayout(false);
        }
    }
}
