using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        private void InitializeComponentPart3()
        {
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(4, 3);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.TVPrjUserProjects);
            this.splitContainer5.Panel1.Controls.Add(this.lblPrjUserProjects);
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer5.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer5.SplitterDistance = 350;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 0;
            //
            // TVPrjUserProjects
            //
            this.TVPrjUserProjects.Dock = DockStyle.Fill;
            this.TVPrjUserProjects.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPrjUserProjects.HideSelection = false;
            this.TVPrjUserProjects.Location = new System.Drawing.Point(0, 34);
            this.TVPrjUserProjects.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPrjUserProjects.Name = "TVPrjUserProjects";
            this.TVPrjUserProjects.Size = new System.Drawing.Size(348, 670);
            this.TVPrjUserProjects.TabIndex = 83;
            this.TVPrjUserProjects.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVPrjUserProjects.AfterSelect += new TreeViewEventHandler(this.TVPrjUserProjects_AfterSelect);
            //
            // lblPrjUserProjects
            //
            this.lblPrjUserProjects.BorderStyle = BorderStyle.FixedSingle;
            this.lblPrjUserProjects.Dock = DockStyle.Top;
            this.lblPrjUserProjects.Location = new System.Drawing.Point(0, 0);
            this.lblPrjUserProjects.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjUserProjects.Name = "lblPrjUserProjects";
            this.lblPrjUserProjects.Padding = new System.Windows.Forms.Padding(6);
            this.lblPrjUserProjects.Size = new System.Drawing.Size(348, 34);
            this.lblPrjUserProjects.TabIndex = 108;
            this.lblPrjUserProjects.Text = "Projects";
            //
            // splitContainer4
            //
            this.splitContainer4.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.FixedPanel = FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.TVPrjUserUsers);
            this.splitContainer4.Panel1.Controls.Add(this.lblPrjUserUsers);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer4.Size = new System.Drawing.Size(997, 706);
            this.splitContainer4.SplitterDistance = 350;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 85;
            //
            // TVPrjUserUsers
            //
            this.TVPrjUserUsers.CheckBoxes = true;
            this.TVPrjUserUsers.Dock = DockStyle.Fill;
            this.TVPrjUserUsers.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPrjUserUsers.HideSelection = false;
            this.TVPrjUserUsers.Location = new System.Drawing.Point(0, 34);
            this.TVPrjUserUsers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPrjUserUsers.Name = "TVPrjUserUsers";
            this.TVPrjUserUsers.Size = new System.Drawing.Size(348, 670);
            this.TVPrjUserUsers.TabIndex = 47;
            this.TVPrjUserUsers.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            //
            // lblPrjUserUsers
            //
            this.lblPrjUserUsers.BorderStyle = BorderStyle.FixedSingle;
            this.lblPrjUserUsers.Dock = DockStyle.Top;
            this.lblPrjUserUsers.Location = new System.Drawing.Point(0, 0);
            this.lblPrjUserUsers.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjUserUsers.Name = "lblPrjUserUsers";
            this.lblPrjUserUsers.Padding = new System.Windows.Forms.Padding(6);
            this.lblPrjUserUsers.Size = new System.Drawing.Size(348, 34);
            this.lblPrjUserUsers.TabIndex = 89;
            this.lblPrjUserUsers.Text = "Users";
            //
            // splitContainer6
            //
            this.splitContainer6.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer6.Dock = DockStyle.Fill;
            this.splitContainer6.FixedPanel = FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.btnPrjUserUnSelAll);
            this.splitContainer6.Panel1.Controls.Add(this.cmbPrjUserGrade);
            this.splitContainer6.Panel1.Controls.Add(this.btnPrjUserAdd);
            this.splitContainer6.Panel1.Controls.Add(this.btnPrjUserDelete);
            this.splitContainer6.Panel2.Controls.Add(this.TVPrjUsers);
            this.splitContainer6.Panel2.Controls.Add(this.lblPrjUserProjectUsers);
            this.splitContainer6.Size = new System.Drawing.Size(642, 706);
            this.splitContainer6.SplitterDistance = 292;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 0;
            //
            // btnPrjUserUnSelAll
            //
            this.btnPrjUserUnSelAll.Location = new System.Drawing.Point(19, 262);
            this.btnPrjUserUnSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjUserUnSelAll.Name = "btnPrjUserUnSelAll";
            this.btnPrjUserUnSelAll.Size = new System.Drawing.Size(252, 36);
            this.btnPrjUserUnSelAll.TabIndex = 86;
            this.btnPrjUserUnSelAll.Text = "UnSelect All";
            this.btnPrjUserUnSelAll.UseVisualStyleBackColor = true;
            this.btnPrjUserUnSelAll.Click += new EventHandler(this.btnPrjUserUnSelAll_Click);
            //
            // cmbPrjUserGrade
            //
            this.cmbPrjUserGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPrjUserGrade.FormattingEnabled = true;
            this.cmbPrjUserGrade.Location = new System.Drawing.Point(20, 35);
            this.cmbPrjUserGrade.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbPrjUserGrade.Name = "cmbPrjUserGrade";
            this.cmbPrjUserGrade.Size = new System.Drawing.Size(250, 28);
            this.cmbPrjUserGrade.TabIndex = 85;
            //
            // btnPrjUserAdd
            //
            this.btnPrjUserAdd.Location = new System.Drawing.Point(20, 100);
            this.btnPrjUserAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjUserAdd.Name = "btnPrjUserAdd";
            this.btnPrjUserAdd.Size = new System.Drawing.Size(252, 36);
            this.btnPrjUserAdd.TabIndex = 48;
            this.btnPrjUserAdd.Text = "Add";
            this.btnPrjUserAdd.UseVisualStyleBackColor = true;
            this.btnPrjUserAdd.Click += new EventHandler(this.btnPrjUserAdd_Click);
            //
            // btnPrjUserDelete
            //
            this.btnPrjUserDelete.Location = new System.Drawing.Point(19, 143);
            this.btnPrjUserDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjUserDelete.Name = "btnPrjUserDelete";
            this.btnPrjUserDelete.Size = new System.Drawing.Size(252, 36);
            this.btnPrjUserDelete.TabIndex = 84;
            this.btnPrjUserDelete.Text = "Remove";
            this.btnPrjUserDelete.UseVisualStyleBackColor = true;
            this.btnPrjUserDelete.Click += new EventHandler(this.btnPrjUserDelete_Click);
            //
            // TVPrjUsers
            //
            this.TVPrjUsers.Dock = DockStyle.Fill;
            this.TVPrjUsers.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPrjUsers.HideSelection = false;
            this.TVPrjUsers.Location = new System.Drawing.Point(0, 34);
            this.TVPrjUsers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPrjUsers.Name = "TVPrjUsers";
            this.TVPrjUsers.Size = new System.Drawing.Size(343, 670);
            this.TVPrjUsers.TabIndex = 90;
            this.TVPrjUsers.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVPrjUsers.AfterSelect += new TreeViewEventHandler(this.TVPrjUsers_AfterSelect);
            //
            // lblPrjUserProjectUsers
            //
            this.lblPrjUserProjectUsers.BorderStyle = BorderStyle.FixedSingle;
            this.lblPrjUserProjectUsers.Dock = DockStyle.Top;
            this.lblPrjUserProjectUsers.Location = new System.Drawing.Point(0, 0);
            this.lblPrjUserProjectUsers.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjUserProjectUsers.Name = "lblPrjUserProjectUsers";
            this.lblPrjUserProjectUsers.Padding = new System.Windows.Forms.Padding(6);
            this.lblPrjUserProjectUsers.Size = new System.Drawing.Size(343, 34);
            this.lblPrjUserProjectUsers.TabIndex = 89;
            this.lblPrjUserProjectUsers.Text = "Project-Users";
            //
            // tabUserRoles
            //
            this.tabUserRoles.BorderStyle = BorderStyle.FixedSingle;
            this.tabUserRoles.Controls.Add(this.splitContainer7);
            this.tabUserRoles.Location = new System.Drawing.Point(4, 24);
            this.tabUserRoles.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabUserRoles.Name = "tabUserRoles";
            this.tabUserRoles.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabUserRoles.Size = new System.Drawing.Size(1362, 714);
            this.tabUserRoles.TabIndex = 1;
            this.tabUserRoles.Text = "User - Roles";
            this.tabUserRoles.UseVisualStyleBackColor = true;
            //
            // splitContainer7
            //
            this.splitContainer7.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer7.FixedPanel = FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(4, 3);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Panel1.Controls.Add(this.splitContainer8);
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer7.Size = new System.Drawing.Size(1371, 703);
            this.splitContainer7.SplitterDistance = 700;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 88;
            //
            // splitContainer8
            //
            this.splitContainer8.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer8.Dock = DockStyle.Fill;
            this.splitContainer8.FixedPanel = FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Panel1.Controls.Add(this.TVUserRolePrj);
            this.splitContainer8.Panel1.Controls.Add(this.lblUserRolePrj);
            this.splitContainer8.Panel2.Controls.Add(this.TVUserRoleRoles);
            this.splitContainer8.Panel2.Controls.Add(this.lblUserRoleRoles);
            this.splitContainer8.Size = new System.Drawing.Size(700, 703);
            this.splitContainer8.SplitterDistance = 350;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 0;
            //
            // TVUserRolePrj
            //
            this.TVUserRolePrj.Dock = DockStyle.Fill;
            this.TVUserRolePrj.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVUserRolePrj.HideSelection = false;
            this.TVUserRolePrj.Location = new System.Drawing.Point(0, 34);
            this.TVUserRolePrj.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUserRolePrj.Name = "TVUserRolePrj";
            this.TVUserRolePrj.Size = new System.Drawing.Size(348, 667);
            this.TVUserRolePrj.TabIndex = 85;
            this.TVUserRolePrj.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUserRolePrj.AfterSelect += new TreeViewEventHandler(this.TVUserRolePrj_AfterSelect);
            //
            // lblUserRolePrj
            //
            this.lblUserRolePrj.BorderStyle = BorderStyle.FixedSingle;
            this.lblUserRolePrj.Dock = DockStyle.Top;
            this.lblUserRolePrj.Location = new System.Drawing.Point(0, 0);
            this.lblUserRolePrj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserRolePrj.Name = "lblUserRolePrj";
            this.lblUserRolePrj.Padding = new System.Windows.Forms.Padding(6);
            this.lblUserRolePrj.Size = new System.Drawing.Size(348, 34);
            this.lblUserRolePrj.TabIndex = 109;
            this.lblUserRolePrj.Text = "Projects";
            //
            // TVUserRoleRoles
            //
            this.TVUserRoleRoles.CheckBoxes = true;
            this.TVUserRoleRoles.Dock = DockStyle.Fill;
            this.TVUserRoleRoles.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVUserRoleRoles.HideSelection = false;
            this.TVUserRoleRoles.Location = new System.Drawing.Point(0, 34);
            this.TVUserRoleRoles.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUserRoleRoles.Name = "TVUserRoleRoles";
            this.TVUserRoleRoles.Size = new System.Drawing.Size(343, 667);
            this.TVUserRoleRoles.TabIndex = 2;
            this.TVUserRoleRoles.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            //
            // lblUserRoleRoles
            //
            this.lblUserRoleRoles.BorderStyle = BorderStyle.FixedSingle;
            this.lblUserRoleRoles.Dock = DockStyle.Top;
            this.lblUserRoleRoles.Location = new System.Drawing.Point(0, 0);
            this.lblUserRoleRoles.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserRoleRoles.Name = "lblUserRoleRoles";
            this.lblUserRoleRoles.Padding = new System.Windows.Forms.Padding(6);
            this.lblUserRoleRoles.Size = new System.Drawing.Size(343, 34);
            this.lblUserRoleRoles.TabIndex = 110;
            this.lblUserRoleRoles.Text = "Roles";
            //
            // splitContainer9
            //
            this.splitContainer9.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer9.Dock = DockStyle.Fill;
            this.splitContainer9.FixedPanel = FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Panel1.Controls.Add(this.btnRoleAssign);
            this.splitContainer9.Panel1.Controls.Add(this.btnRoleClear);
            this.splitContainer9.Panel2.Controls.Add(this.TVUserRoleUserRoles);
            this.splitContainer9.Panel2.Controls.Add(this.lblUserRoleUserRoles);
            this.splitContainer9.Size = new System.Drawing.Size(666, 703);
            this.splitContainer9.SplitterDistance = 233;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 0;
            //
            // btnRoleAssign
            //
            this.btnRoleAssign.Location = new System.Drawing.Point(22, 32);
            this.btnRoleAssign.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRoleAssign.Name = "btnRoleAssign";
            this.btnRoleAssign.Size = new System.Drawing.Size(189, 36);
            this.btnRoleAssign.TabIndex = 86;
            this.btnRoleAssign.Text = ">";
            this.btnRoleAssign.UseVisualStyleBackColor = true;
            this.btnRoleAssign.Click += new EventHandler(this.btnRoleAssign_Click);
            //
            // btnRoleClear
            //
            this.btnRoleClear.Location = new System.Drawing.Point(22, 75);
            this.btnRoleClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRoleClear.Name = "btnRoleClear";
            this.btnRoleClear.Size = new System.Drawing.Size(189, 36);
            this.btnRoleClear.TabIndex = 87;
            this.btnRoleClear.Text = "<";
            this.btnRoleClear.UseVisualStyleBackColor = true;
            this.btnRoleClear.Click += new EventHandler(this.btnRoleClear_Click);
            //
            // TVUserRoleUserRoles
            //
            this.TVUserRoleUserRoles.Dock = DockStyle.Fill;
            this.TVUserRoleUserRoles.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVUserRoleUserRoles.HideSelection = false;
            this.TVUserRoleUserRoles.Location = new System.Drawing.Point(0, 34);
            this.TVUserRoleUserRoles.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUserRoleUserRoles.Name = "TVUserRoleUserRoles";
            this.TVUserRoleUserRoles.Size = new System.Drawing.Size(426, 667);
            this.TVUserRoleUserRoles.TabIndex = 1;
            this.TVUserRoleUserRoles.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            //
            // lblUserRoleUserRoles
            //
            this.lblUserRoleUserRoles.BorderStyle = BorderStyle.FixedSingle;
            this.lblUserRoleUserRoles.Dock = DockStyle.Top;
            this.lblUserRoleUserRoles.Location = new System.Drawing.Point(0, 0);
            this.lblUserRoleUserRoles.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserRoleUserRoles.Name = "lblUserRoleUserRoles";
            this.lblUserRoleUserRoles.Padding = new System.Windows.Forms.Padding(6);
            this.lblUserRoleUserRoles.Size = new System.Drawing.Size(426, 34);
            this.lblUserRoleUserRoles.TabIndex = 89;
            this.lblUserRoleUserRoles.Text = "User-Roles";
            //
            // tabUpdatePrj
            //
            this.tabUpdatePrj.BorderStyle = BorderStyle.FixedSingle;
            this.tabUpdatePrj.Controls.Add(this.splitContainer2);
            this.tabUpdatePrj.Location = new System.Drawing.Point(4, 24);
            this.tabUpdatePrj.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabUpdatePrj.Name = "tabUpdatePrj";
            this.tabUpdatePrj.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabUpdatePrj.Size = new System.Drawing.Size(1362, 714);
            this.tabUpdatePrj.TabIndex = 4;
            this.tabUpdatePrj.Text = "Update Project DB";
            this.tabUpdatePrj.UseVisualStyleBackColor = true;
            //
            // splitContainer2
            //
            this.splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(4, 3);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.TVUpdateMain);
            this.splitContainer2.Panel1.Controls.Add(this.lblCDBProjects);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer21);
            this.splitContainer2.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer2.SplitterDistance = 350;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 86;
            //
            // TVUpdateMain
            //
            this.TVUpdateMain.CheckBoxes = true;
            this.TVUpdateMain.Dock = DockStyle.Fill;
            this.TVUpdateMain.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVUpdateMain.HideSelection = false;
            this.TVUpdateMain.Location = new System.Drawing.Point(0, 34);
            this.TVUpdateMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUpdateMain.Name = "TVUpdateMain";
            this.TVUpdateMain.Size = new System.Drawing.Size(348, 670);
            this.TVUpdateMain.TabIndex = 82;
            this.TVUpdateMain.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUpdateMain.AfterSelect += new TreeViewEventHandler(this.TVUpdatePrjMain_AfterSelect);
            //
            // lblCDBProjects
            //
            this.lblCDBProjects.BorderStyle = BorderStyle.FixedSingle;
            this.lblCDBProjects.Dock = DockStyle.Top;
            this.lblCDBProjects.Location = new System.Drawing.Point(0, 0);
            this.lblCDBProjects.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDBProjects.Name = "lblCDBProjects";
            this.lblCDBProjects.Padding = new System.Windows.Forms.Padding(6);
            this.lblCDBProjects.Size = new System.Drawing.Size(348, 34);
            this.lblCDBProjects.TabIndex = 107;
            this.lblCDBProjects.Text = "Projects";
            //
            // splitContainer21
            //
            this.splitContainer21.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer21.Dock = DockStyle.Fill;
            this.splitContainer21.FixedPanel = FixedPanel.Panel1;
            this.splitContainer21.IsSplitterFixed = true;
            this.splitContainer21.Location = new System.Drawing.Point(0, 0);
            this.splitContainer21.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer21.Name = "splitContainer21";
            this.splitContainer21.Panel1.Controls.Add(this.btnUpdateForceLogout);
            this.splitContainer21.Panel1.Controls.Add(this.btnUpdateUnSelAll);
            this.splitContainer21.Panel1.Controls.Add(this.btnUpdateSelAll);
            this.splitContainer21.Panel1.Controls.Add(this.btnUpdatePrj);
            this.splitContainer21.Panel2.Controls.Add(this.TVCDBLog);
            this.splitContainer21.Size = new System.Drawing.Size(997, 706);
            this.splitContainer21.SplitterDistance = 233;
            this.splitContainer21.SplitterWidth = 5;
            this.splitContainer21.TabIndex = 99;
            //
            // btnUpdateForceLogout
            //
            this.btnUpdateForceLogout.Location = new System.Drawing.Point(22, 225);
            this.btnUpdateForceLogout.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdateForceLogout.Name = "btnUpdateForceLogout";
            this.btnUpdateForceLogout.Size = new System.Drawing.Size(189, 36);
            this.btnUpdateForceLogout.TabIndex = 102;
            this.btnUpdateForceLogout.Text = "Force Log-Out ";
            this.btnUpdateForceLogout.UseVisualStyleBackColor = true;
            this.btnUpdateForceLogout.Click += new EventHandler(this.btnUpdatePrjForceLogout_Click);
            //
            // btnUpdateUnSelAll
            //
            this.btnUpdateUnSelAll.Location = new System.Drawing.Point(22, 77);
            this.btnUpdateUnSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdateUnSelAll.Name = "btnUpdateUnSelAll";
            this.btnUpdateUnSelAll.Size = new System.Drawing.Size(189, 36);
            this.btnUpdateUnSelAll.TabIndex = 101;
            this.btnUpdateUnSelAll.Text = "Unselect All";
            this.btnUpdateUnSelAll.UseVisualStyleBackColor = true;
            this.btnUpdateUnSelAll.Click += new EventHandler(this.btnUpdatePrjUnSelAll_Click);
            //
            // btnUpdateSelAll
            //
            this.btnUpdateSelAll.Location = new System.Drawing.Point(22, 32);
            this.btnUpdateSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdateSelAll.Name = "btnUpdateSelAll";
            this.btnUpdateSelAll.Size = new System.Drawing.Size(189, 36);
            this.btnUpdateSelAll.TabIndex = 100;
            this.btnUpdateSelAll.Text = "Select All";
            this.btnUpdateSelAll.UseVisualStyleBackColor = true;
            this.btnUpdateSelAll.Click += new EventHandler(this.btnUpdatePrjSelAll_Click);
            //
            // btnUpdatePrj
            //
            this.btnUpdatePrj.Location = new System.Drawing.Point(22, 164);
            this.btnUpdatePrj.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdatePrj.Name = "btnUpdatePrj";
            this.btnUpdatePrj.Size = new System.Drawing.Size(189, 36);
            this.btnUpdatePrj.TabIndex = 99;
            this.btnUpdatePrj.Text = "Update  Project DB";
            this.btnUpdatePrj.UseVisualStyleBackColor = true;
            this.btnUpdatePrj.Click += new EventHandler(this.btnUpdatePrjAllProject_Click);
            //
            // TVCDBLog
            //
            this.TVCDBLog.Dock = DockStyle.Fill;
            this.TVCDBLog.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVCDBLog.HideSelection = false;
            this.TVCDBLog.Location = new System.Drawing.Point(0, 0);
            this.TVCDBLog.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVCDBLog.Name = "TVCDBLog";
            this.TVCDBLog.Size = new System.Drawing.Size(757, 704);
            this.TVCDBLog.TabIndex = 83;
            this.TVCDBLog.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            //
            // tabSelBU
            //
            this.tabSelBU.BorderStyle = BorderStyle.FixedSingle;
            this.tabSelBU.Controls.Add(this.splitContainer17);
            this.tabSelBU.Location = new System.Drawing.Point(4, 24);
            this.tabSelBU.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSelBU.Name = "tabSelBU";
            this.tabSelBU.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSelBU.Size = new System.Drawing.Size(1362, 714);
            this.tabSelBU.TabIndex = 13;
            this.tabSelBU.Text = "Selective Backup";
            this.tabSelBU.UseVisualStyleBackColor = true;
            //
            // splitContainer17
            //
            this.splitContainer17.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer17.Dock = DockStyle.Fill;
            this.splitContainer17.Location = new System.Drawing.Point(4, 3);
            this.splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer17.Name = "splitContainer17";
            this.splitContainer17.Panel1.Controls.Add(this.splitContainer18);
            this.splitContainer17.Panel2.Controls.Add(this.splitContainer19);
            this.splitContainer17.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer17.SplitterDistance = 690;
            this.splitContainer17.SplitterWidth = 5;
            this.splitContainer17.TabIndex = 47;
            //
            // splitContainer18
            //
            this.splitContainer18.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer18.Dock = DockStyle.Fill;
            this.splitContainer18.FixedPanel = FixedPanel.Panel1;
            this.splitContainer18.IsSplitterFixed = true;
            this.splitContainer18.Location = new System.Drawing.Point(0, 0);
            this.splitContainer18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer18.Name = "splitContainer18";
            this.splitContainer18.Orientation = Orientation.Horizontal;
            this.splitContainer18.Panel1.Controls.Add(this.CmbSelBULocalDrive);
            this.splitContainer18.Panel1.Controls.Add(this.lblSelBULocalDrive);
            this.splitContainer18.Panel1.Controls.Add(this.btnSelBUBackUp);
            this.splitContainer18.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer18.Size = new System.Drawing.Size(690, 706);
            this.splitContainer18.SplitterDistance = 69;
            this.splitContainer18.SplitterWidth = 5;
            this.splitContainer18.TabIndex = 0;
            //
            // CmbSelBULocalDrive
            //
            this.CmbSelBULocalDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbSelBULocalDrive.FormattingEnabled = true;
            this.CmbSelBULocalDrive.Location = new System.Drawing.Point(470, 14);
            this.CmbSelBULocalDrive.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbSelBULocalDrive.Name = "CmbSelBULocalDrive";
            this.CmbSelBULocalDrive.Size = new System.Drawing.Size(208, 23);
            this.CmbSelBULocalDrive.TabIndex = 98;
            this.CmbSelBULocalDrive.SelectedIndexChanged += new EventHandler(this.CmbDrive_SelectedIndexChanged);
            //
            // lblSelBULocalDrive
            //
            this.lblSelBULocalDrive.AutoSize = true;
            this.lblSelBULocalDrive.BackColor = Color.Transparent;
            this.lblSelBULocalDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelBULocalDrive.Location = new System.Drawing.Point(390, 17);
            this.lblSelBULocalDrive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelBULocalDrive.Name = "lblSelBULocalDrive";
            this.lblSelBULocalDrive.Size = new System.Drawing.Size(67, 13);
            this.lblSelBULocalDrive.TabIndex = 99;
            this.lblSelBULocalDrive.Text = "Local Drive :";
            this.lblSelBULocalDrive.TextAlign = ContentAlignment.MiddleLeft;
            //
            // btnSelBUBackUp
            //
            this.btnSelBUBackUp.Location = new System.Drawing.Point(4, 17);
            this.btnSelBUBackUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelBUBackUp.Name = "btnSelBUBackUp";
            this.btnSelBUBackUp.Size = new System.Drawing.Size(189, 29);
            this.btnSelBUBackUp.TabIndex = 43;
            this.btnSelBUBackUp.Text = "Backup Database Data";
            this.btnSelBUBackUp.UseVisualStyleBackColor = true;
            this.btnSelBUBackUp.Click += new EventHandler(this.btnSelBUBackUp_Click);
            //
            // splitContainer22
            //
            this.splitContainer22.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer22.Dock = DockStyle.Fill;
            this.splitContainer22.FixedPanel = FixedPanel.Panel1;
            this.splitContainer22.IsSplitterFixed = true;
            this.splitContainer22.Location = new System.Drawing.Point(0, 0);
            this.splitContainer22.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer22.Name = "splitContainer22";
            this.splitContainer22.Panel1.Controls.Add(this.TVSelBUPrj);
            this.splitContainer22.Panel1.Controls.Add(this.lblSelUpProjects);
            this.splitContainer22.Panel2.Controls.Add(this.splitContainer39);
            this.splitContainer22.Size = new System.Drawing.Size(690, 632);
            this.splitContainer22.SplitterDistance = 350;
            this.splitContainer22.SplitterWidth = 5;
            this.splitContainer22.TabIndex = 47;
            //
            // TVSelBUPrj
            //
            this.TVSelBUPrj.Dock = DockStyle.Fill;
            this.TVSelBUPrj.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVSelBUPrj.HideSelection = false;
            this.TVSelBUPrj.Location = new System.Drawing.Point(0, 34);
            this.TVSelBUPrj.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVSelBUPrj.Name = "TVSelBUPrj";
            this.TVSelBUPrj.Size = new System.Drawing.Size(348, 596);
            this.TVSelBUPrj.TabIndex = 108;
            this.TVSelBUPrj.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSelBUPrj.AfterSelect += new TreeViewEventHandler(this.TVLocalBUPrj_AfterSelect);
            //
            // lblSelUpProjects
            //
            this.lblSelUpProjects.BorderStyle = BorderStyle.FixedSingle;
            this.lblSelUpProjects.Dock = DockStyle.Top;
            this.lblSelUpProjects.Location = new System.Drawing.Point(0, 0);
            this.lblSelUpProjects.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelUpProjects.Name = "lblSelUpProjects";
            this.lblSelUpProjects.Padding = new System.Windows.Forms.Padding(6);
            this.lblSelUpProjects.Size = new System.Drawing.Size(348, 34);
            this.lblSelUpProjects.TabIndex = 109;
            this.lblSelUpProjects.Text = "Projects";
            //
            // splitContainer39
            //
            this.splitContainer39.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer39.Dock = DockStyle.Fill;
            this.splitContainer39.FixedPanel = FixedPanel.Panel1;
            this.splitContainer39.IsSplitterFixed = true;
            this.splitContainer39.Location = new System.Drawing.Point(0, 0);
            this.splitContainer39.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer39.Name = "splitContainer39";
            this.splitContainer39.Orientation = Orientation.Horizontal;
            this.splitContainer39.Panel1.Controls.Add(this.TVSelBUSelBU);
            this.splitContainer39.Panel1.Controls.Add(this.lblSelBUSelectiveBackup);
            this.splitContainer39.Panel2.Controls.Add(this.TVSelBUTables);
            this.splitContainer39.Panel2.Controls.Add(this.lblSelBUTables);
            this.splitContainer39.Size = new System.Drawing.Size(335, 632);
            this.splitContainer39.SplitterDistance = 164;
            this.splitContainer39.SplitterWidth = 5;
            this.splitContainer39.TabIndex = 46;
            //
            // TVSelBUSelBU
            //
            this.TVSelBUSelBU.BorderStyle = BorderStyle.FixedSingle;
            this.TVSelBUSelBU.Dock = DockStyle.Fill;
            this.TVSelBUSelBU.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVSelBUSelBU.HideSelection = false;
            this.TVSelBUSelBU.Location = new System.Drawing.Point(0, 34);
            this.TVSelBUSelBU.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVSelBUSelBU.Name = "TVSelBUSelBU";
            this.TVSelBUSelBU.Size = new System.Drawing.Size(333, 128);
            this.TVSelBUSelBU.TabIndex = 46;
            this.TVSelBUSelBU.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSelBUSelBU.AfterSelect += new TreeViewEventHandler(this.TVBURoles_AfterSelect);
            //
            // lblSelBUSelectiveBackup
            //
            this.lblSelBUSelectiveBackup.BorderStyle = BorderStyle.FixedSingle;
            this.lblSelBUSelectiveBackup.Dock = DockStyle.Top;
            this.lblSelBUSelectiveBackup.Location = new System.Drawing.Point(0, 0);
            this.lblSelBUSelectiveBackup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelBUSelectiveBackup.Name = "lblSelBUSelectiveBackup";
            this.lblSelBUSelectiveBackup.Padding = new System.Windows.Forms.Padding(6);
            this.lblSelBUSelectiveBackup.Size = new System.Drawing.Size(333, 34);
            this.lblSelBUSelectiveBackup.TabIndex = 88;
            this.lblSelBUSelectiveBackup.Text = "Selective Backup";
            //
            // TVSelBUTables
            //
            this.TVSelBUTables.BorderStyle = BorderStyle.FixedSingle;
            this.TVSelBUTables.Dock = DockStyle.Fill;
            this.TVSelBUTables.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVSelBUTables.HideSelection = false;
            this.TVSelBUTables.Location = new System.Drawing.Point(0, 34);
            this.TVSelBUTables.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVSelBUTables.Name = "TVSelBUTables";
            this.TVSelBUTables.Size = new System.Drawing.Size(333, 427);
            this.TVSelBUTables.TabIndex = 45;
            this.TVSelBUTables.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            //
            // lblSelBUTables
            //
            this.lblSelBUTables.BorderStyle = BorderStyle.FixedSingle;
            this.lblSelBUTables.Dock = DockStyle.Top;
            this.lblSelBUTables.Location = new System.Drawing.Point(0, 0);
            this.lblSelBUTables.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelBUTables.Name = "lblSelBUTables";
            this.lblSelBUTables.Padding = new System.Windows.Forms.Padding(6);
            this.lblSelBUTables.Size = new System.Drawing.Size(333, 34);
            this.lblSelBUTables.TabIndex = 88;
            this.lblSelBUTables.Text = "Tables";
            //
            // splitContainer19
            //
            this.splitContainer19.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer19.Dock = DockStyle.Fill;
            this.splitContainer19.FixedPanel = FixedPanel.Panel1;
            this.splitContainer19.IsSplitterFixed = true;
            this.splitContainer19.Location = new System.Drawing.Point(0, 0);
            this.splitContainer19.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer19.Name = "splitContainer19";
            this.splitContainer19.Orientation = Orientation.Horizontal;
            this.splitContainer19.Panel1.Controls.Add(this.btnSelBURestore);
            this.splitContainer19.Panel2.Controls.Add(this.TVSelBUFilePrj);
            this.splitContainer19.Panel2.Controls.Add(this.lblSelBUBackUpFiles);
            this.splitContainer19.Size = new System.Drawing.Size(657, 706);
            this.splitContainer19.SplitterDistance = 69;
            this.splitContainer19.SplitterWidth = 5;
            this.splitContainer19.TabIndex = 47;
            //
            // btnSelBURestore
            //
            this.btnSelBURestore.Location = new System.Drawing.Point(159, 14);
            this.btnSelBURestore.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelBURestore.Name = "btnSelBURestore";
            this.btnSelBURestore.Size = new System.Drawing.Size(188, 29);
            this.btnSelBURestore.TabIndex = 44;
            this.btnSelBURestore.Text = "Restore";
            this.btnSelBURestore.UseVisualStyleBackColor = true;
            this.btnSelBURestore.Click += new EventHandler(this.btnSelBURestore_Click);
            //
            // TVSelBUFilePrj
            //
            this.TVSelBUFilePrj.BorderStyle = BorderStyle.FixedSingle;
            this.TVSelBUFilePrj.Dock = DockStyle.Fill;
            this.TVSelBUFilePrj.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVSelBUFilePrj.HideSelection = false;
            this.TVSelBUFilePrj.Location = new System.Drawing.Point(0, 34);
            this.TVSelBUFilePrj.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVSelBUFilePrj.Name = "TVSelBUFilePrj";
            this.TVSelBUFilePrj.Size = new System.Drawing.Size(655, 596);
            this.TVSelBUFilePrj.TabIndex = 46;
            this.TVSelBUFilePrj.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            //
            // lblSelBUBackUpFiles
            //
            this.lblSelBUBackUpFiles.BorderStyle = BorderStyle.FixedSingle;
            this.lblSelBUBackUpFiles.Dock = DockStyle.Top;
            this.lblSelBUBackUpFiles.Location = new System.Drawing.Point(0, 0);
            this.lblSelBUBackUpFiles.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelBUBackUpFiles.Name = "lblSelBUBackUpFiles";
            this.lblSelBUBackUpFiles.Padding = new System.Windows.Forms.Padding(6);
            this.lblSelBUBackUpFiles.Size = new System.Drawing.Size(655, 34);
            this.lblSelBUBackUpFiles.TabIndex = 88;
            this.lblSelBUBackUpFiles.Text = "BackUp Files";
            //
            // tabServerBU
            //
            this.tabServerBU.BorderStyle = BorderStyle.FixedSingle;
            this.tabServerBU.Controls.Add(this.splitContainer11);
            this.tabServerBU.Location = new System.Drawing.Point(4, 24);
            this.tabServerBU.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabServerBU.Name = "tabServerBU";
            this.tabServerBU.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabServerBU.Size = new System.Drawing.Size(1362, 714);
            this.tabServerBU.TabIndex = 8;
            this.tabServerBU.Text = "Server Backup";
            this.tabServerBU.UseVisualStyleBackColor = true;
            //
            // splitContainer11
            //
            this.splitContainer11.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer11.Dock = DockStyle.Fill;
            this.splitContainer11.FixedPanel = FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(4, 3);
            this.splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Panel1.Controls.Add(this.TVSerBUPrj);
            this.splitContainer11.Panel1.Controls.Add(this.lblSerBUProjects);
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer11.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer11.SplitterDistance = 350;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 87;
            //
            // TVSerBUPrj
            //
            this.TVSerBUPrj.CheckBoxes = true;
            this.TVSerBUPrj.Dock = DockStyle.Fill;
            this.TVSerBUPrj.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVSerBUPrj.HideSelection = false;
            this.TVSerBUPrj.Location = new System.Drawing.Point(0, 34);
            this.TVSerBUPrj.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVSerBUPrj.Name = "TVSerBUPrj";
            this.TVSerBUPrj.Size = new System.Drawing.Size(348, 670);
            this.TVSerBUPrj.TabIndex = 83;
            this.TVSerBUPrj.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSerBUPrj.AfterSelect += new TreeViewEventHandler(this.TVDBBU_AfterSelect);
            //
            // lblSerBUProjects
            //
            this.lblSerBUProjects.BorderStyle = BorderStyle.FixedSingle;
            this.lblSerBUProjects.Dock = DockStyle.Top;
            this.lblSerBUProjects.Location = new System.Drawing.Point(0, 0);
            this.lblSerBUProjects.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSerBUProjects.Name = "lblSerBUProjects";
            this.lblSerBUProjects.Padding = new System.Windows.Forms.Padding(6);
            this.lblSerBUProjects.Size = new System.Drawing.Size(348, 34);
            this.lblSerBUProjects.TabIndex = 108;
            this.lblSerBUProjects.Text = "Projects";
            //
            // splitContainer15
            //
            this.splitContainer15.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer15.Dock = DockStyle.Fill;
            this.splitContainer15.FixedPanel = FixedPanel.Panel1;
            this.splitContainer15.IsSplitterFixed = true;
            this.splitContainer15.Location = new System.Drawing.Point(0, 0);
            this.splitContainer15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer15.Name = "splitContainer15";
            this.splitContainer15.Panel1.Controls.Add(this.splitContainer33);
            this.splitContainer15.Panel2.Controls.Add(this.TVSerBUFiles);
            this.splitContainer15.Panel2.Controls.Add(this.label6);
            this.splitContainer15.Size = new System.Drawing.Size(997, 706);
            this.splitContainer15.SplitterDistance = 292;
            this.splitContainer15.SplitterWidth = 5;
            this.splitContainer15.TabIndex = 87;
            //
            // splitContainer33
            //
            this.splitContainer33.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer33.Dock = DockStyle.Fill;
            this.splitContainer33.FixedPanel = FixedPanel.Panel1;
            this.splitContainer33.IsSplitterFixed = true;
            this.splitContainer33.Location = new System.Drawing.Point(0, 0);
            this.splitContainer33.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer33.Name = "splitContainer33";
            this.splitContainer33.Orientation = Orientation.Horizontal;
            this.splitContainer33.Panel1.Controls.Add(this.btnserBUUsersLogins);
            this.splitContainer33.Panel1.Controls.Add(this.btnSerBUUnSelAll);
            this.splitContainer33.Panel1.Controls.Add(this.btnSerBUSelAll);
            this.splitContainer33.Panel1.Controls.Add(this.txtSerBUTimeOut);
            this.splitContainer33.Panel1.Controls.Add(this.lblSerBUTimeOut);
            this.splitContainer33.Panel1.Controls.Add(this.cmbSerBUServerDrive);
            this.splitContainer33.Panel1.Controls.Add(this.btnSerBURestore);
            this.splitContainer33.Panel1.Controls.Add(this.lblSerBUServerDrive);
            this.splitContainer33.Panel1.Controls.Add(this.btnSerBUDelete);
            this.splitContainer33.Panel1.Controls.Add(this.btnSerBUBackUp);
            this.splitContainer33.Size = new System.Drawing.Size(292, 706);
            this.splitContainer33.SplitterDistance = 396;
            this.splitContainer33.SplitterWidth = 5;
            this.splitContainer33.TabIndex = 90;
            //
            // btnserBUUsersLogins
            //
            this.btnserBUUsersLogins.Location = new System.Drawing.Point(15, 337);
            this.btnserBUUsersLogins.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnserBUUsersLogins.Name = "btnserBUUsersLogins";
            this.btnserBUUsersLogins.Size = new System.Drawing.Size(247, 36);
            this.btnserBUUsersLogins.TabIndex = 104;
            this.btnserBUUsersLogins.Text = "Back Up Users-Logins";
            this.btnserBUUsersLogins.UseVisualStyleBackColor = true;
            this.btnserBUUsersLogins.Click += new EventHandler(this.btnserBUUsersLogins_Click);
            //
            // btnSerBUUnSelAll
            //
            this.btnSerBUUnSelAll.Location = new System.Drawing.Point(15, 294);
            this.btnSerBUUnSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSerBUUnSelAll.Name = "btnSerBUUnSelAll";
            this.btnSerBUUnSelAll.Size = new System.Drawing.Size(247, 36);
            this.btnSerBUUnSelAll.TabIndex = 103;
            this.btnSerBUUnSelAll.Text = "Unselect All";
            this.btnSerBUUnSelAll.UseVisualStyleBackColor = true;
            this.btnSerBUUnSelAll.Click += new EventHandler(this.btnSerBUUnSelAll_Click);
            //
            // btnSerBUSelAll
            //
            this.btnSerBUSelAll.Location = new System.Drawing.Point(15, 252);
            this.btnSerBUSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSerBUSelAll.Name = "btnSerBUSelAll";
            this.btnSerBUSelAll.Size = new System.Drawing.Size(247, 36);
            this.btnSerBUSelAll.TabIndex = 102;
            this.btnSerBUSelAll.Text = "Select All";
            this.btnSerBUSelAll.UseVisualStyleBackColor = true;
            this.btnSerBUSelAll.Click += new EventHandler(this.btnSerBUSelAll_Click);
            //
            // txtSerBUTimeOut
            //
            this.txtSerBUTimeOut.Location = new System.Drawing.Point(15, 84);
            this.txtSerBUTimeOut.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtSerBUTimeOut.Name = "txtSerBUTimeOut";
            this.txtSerBUTimeOut.Size = new System.Drawing.Size(247, 23);
            this.txtSerBUTimeOut.TabIndex = 90;
            this.txtSerBUTimeOut.Text = "30";
            //
            // lblSerBUTimeOut
            //
            this.lblSerBUTimeOut.AutoSize = true;
        }
    }
}
