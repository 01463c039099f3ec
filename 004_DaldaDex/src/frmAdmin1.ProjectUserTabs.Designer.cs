using PTMApp.Pages2.Admin.AdminHelp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        private void InitializeComponentPart2()
        {
            this.tabMyBook.Size = new System.Drawing.Size(1362, 714);
            this.tabMyBook.TabIndex = 11;
            this.tabMyBook.Text = "MyBook";
            this.tabMyBook.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Location = new System.Drawing.Point(4, 3);
            this.splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer13.Name = "splitContainer13";
            // 
            // splitContainer13.Panel1
            // 
            this.splitContainer13.Panel1.Controls.Add(this.TVMBUsers);
            this.splitContainer13.Panel1.Controls.Add(this.lblMBUsers);
            // 
            // splitContainer13.Panel2
            // 
            this.splitContainer13.Panel2.Controls.Add(this.splitContainer14);
            this.splitContainer13.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer13.SplitterDistance = 385;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 0;
            // 
            // TVMBUsers
            // 
            this.TVMBUsers.CheckBoxes = true;
            this.TVMBUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMBUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVMBUsers.HideSelection = false;
            this.TVMBUsers.Location = new System.Drawing.Point(0, 34);
            this.TVMBUsers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVMBUsers.Name = "TVMBUsers";
            this.TVMBUsers.Size = new System.Drawing.Size(383, 670);
            this.TVMBUsers.TabIndex = 3;
            this.TVMBUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblMBUsers
            // 
            this.lblMBUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMBUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMBUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMBUsers.Location = new System.Drawing.Point(0, 0);
            this.lblMBUsers.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMBUsers.Name = "lblMBUsers";
            this.lblMBUsers.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblMBUsers.Size = new System.Drawing.Size(383, 34);
            this.lblMBUsers.TabIndex = 89;
            this.lblMBUsers.Text = "Users";
            // 
            // splitContainer14
            // 
            this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer14.IsSplitterFixed = true;
            this.splitContainer14.Location = new System.Drawing.Point(0, 0);
            this.splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer14.Name = "splitContainer14";
            // 
            // splitContainer14.Panel1
            // 
            this.splitContainer14.Panel1.Controls.Add(this.splitContainer16);
            // 
            // splitContainer14.Panel2
            // 
            this.splitContainer14.Panel2.Controls.Add(this.TVMBLog);
            this.splitContainer14.Size = new System.Drawing.Size(962, 706);
            this.splitContainer14.SplitterDistance = 233;
            this.splitContainer14.SplitterWidth = 5;
            this.splitContainer14.TabIndex = 0;
            // 
            // splitContainer16
            // 
            this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer16.IsSplitterFixed = true;
            this.splitContainer16.Location = new System.Drawing.Point(0, 0);
            this.splitContainer16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer16.Name = "splitContainer16";
            this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer16.Panel1
            // 
            this.splitContainer16.Panel1.Controls.Add(this.btnMBUnSelAll);
            this.splitContainer16.Panel1.Controls.Add(this.btnMBSelAll);
            this.splitContainer16.Panel1.Controls.Add(this.btnMBAssignAdmin);
            this.splitContainer16.Panel1.Controls.Add(this.btnMBClear);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.btnMBClrDeletedData);
            this.splitContainer16.Size = new System.Drawing.Size(233, 706);
            this.splitContainer16.SplitterDistance = 308;
            this.splitContainer16.SplitterWidth = 5;
            this.splitContainer16.TabIndex = 97;
            // 
            // btnMBUnSelAll
            // 
            this.btnMBUnSelAll.Location = new System.Drawing.Point(18, 203);
            this.btnMBUnSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBUnSelAll.Name = "btnMBUnSelAll";
            this.btnMBUnSelAll.Size = new System.Drawing.Size(189, 36);
            this.btnMBUnSelAll.TabIndex = 91;
            this.btnMBUnSelAll.Text = "Unselect All";
            this.btnMBUnSelAll.UseVisualStyleBackColor = true;
            this.btnMBUnSelAll.Click += new System.EventHandler(this.btnMBUnSelAll_Click);
            // 
            // btnMBSelAll
            // 
            this.btnMBSelAll.Location = new System.Drawing.Point(18, 160);
            this.btnMBSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBSelAll.Name = "btnMBSelAll";
            this.btnMBSelAll.Size = new System.Drawing.Size(189, 36);
            this.btnMBSelAll.TabIndex = 92;
            this.btnMBSelAll.Text = "Select All";
            this.btnMBSelAll.UseVisualStyleBackColor = true;
            this.btnMBSelAll.Click += new System.EventHandler(this.BtnMBSelAll_Click);
            // 
            // btnMBAssignAdmin
            // 
            this.btnMBAssignAdmin.Location = new System.Drawing.Point(18, 75);
            this.btnMBAssignAdmin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBAssignAdmin.Name = "btnMBAssignAdmin";
            this.btnMBAssignAdmin.Size = new System.Drawing.Size(189, 36);
            this.btnMBAssignAdmin.TabIndex = 88;
            this.btnMBAssignAdmin.Text = "Assign As Admin";
            this.btnMBAssignAdmin.UseVisualStyleBackColor = true;
            this.btnMBAssignAdmin.Click += new System.EventHandler(this.btnMBAssignAdmin_Click);
            // 
            // btnMBClear
            // 
            this.btnMBClear.Location = new System.Drawing.Point(18, 118);
            this.btnMBClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBClear.Name = "btnMBClear";
            this.btnMBClear.Size = new System.Drawing.Size(189, 36);
            this.btnMBClear.TabIndex = 89;
            this.btnMBClear.Text = "UnAssign As Admin";
            this.btnMBClear.UseVisualStyleBackColor = true;
            this.btnMBClear.Click += new System.EventHandler(this.btnMBClear_Click);
            // 
            // btnMBClrDeletedData
            // 
            this.btnMBClrDeletedData.Location = new System.Drawing.Point(34, 287);
            this.btnMBClrDeletedData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMBClrDeletedData.Name = "btnMBClrDeletedData";
            this.btnMBClrDeletedData.Size = new System.Drawing.Size(248, 27);
            this.btnMBClrDeletedData.TabIndex = 94;
            this.btnMBClrDeletedData.Text = "Clear Deleted Data";
            this.btnMBClrDeletedData.UseVisualStyleBackColor = true;
            this.btnMBClrDeletedData.Visible = false;
            this.btnMBClrDeletedData.Click += new System.EventHandler(this.btnMBClearDeletedData_Click);
            // 
            // TVMBLog
            // 
            this.TVMBLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMBLog.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVMBLog.HideSelection = false;
            this.TVMBLog.Location = new System.Drawing.Point(0, 0);
            this.TVMBLog.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVMBLog.Name = "TVMBLog";
            this.TVMBLog.Size = new System.Drawing.Size(722, 704);
            this.TVMBLog.TabIndex = 4;
            this.TVMBLog.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // tabProject
            // 
            this.tabProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProject.Controls.Add(this.splitContainer10);
            this.tabProject.Location = new System.Drawing.Point(4, 24);
            this.tabProject.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProject.Name = "tabProject";
            this.tabProject.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProject.Size = new System.Drawing.Size(1362, 714);
            this.tabProject.TabIndex = 10;
            this.tabProject.Text = "Projects";
            this.tabProject.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(4, 3);
            this.splitContainer10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer10.Name = "splitContainer10";
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.TVProjects);
            this.splitContainer10.Panel1.Controls.Add(this.lblPrjProjects);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.splitContainer34);
            this.splitContainer10.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer10.SplitterDistance = 385;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 123;
            // 
            // TVProjects
            // 
            this.TVProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProjects.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVProjects.HideSelection = false;
            this.TVProjects.Location = new System.Drawing.Point(0, 34);
            this.TVProjects.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVProjects.Name = "TVProjects";
            this.TVProjects.Size = new System.Drawing.Size(383, 670);
            this.TVProjects.TabIndex = 105;
            this.TVProjects.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProjects_AfterSelect);
            // 
            // lblPrjProjects
            // 
            this.lblPrjProjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrjProjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrjProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPrjProjects.Location = new System.Drawing.Point(0, 0);
            this.lblPrjProjects.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjProjects.Name = "lblPrjProjects";
            this.lblPrjProjects.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblPrjProjects.Size = new System.Drawing.Size(383, 34);
            this.lblPrjProjects.TabIndex = 106;
            this.lblPrjProjects.Text = "Projects";
            // 
            // splitContainer34
            // 
            this.splitContainer34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer34.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer34.IsSplitterFixed = true;
            this.splitContainer34.Location = new System.Drawing.Point(0, 0);
            this.splitContainer34.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer34.Name = "splitContainer34";
            // 
            // splitContainer34.Panel1
            // 
            this.splitContainer34.Panel1.Controls.Add(this.splitContainer30);
            // 
            // splitContainer34.Panel2
            // 
            this.splitContainer34.Panel2.Controls.Add(this.TVPrjLog);
            this.splitContainer34.Size = new System.Drawing.Size(962, 706);
            this.splitContainer34.SplitterDistance = 350;
            this.splitContainer34.SplitterWidth = 5;
            this.splitContainer34.TabIndex = 124;
            // 
            // splitContainer30
            // 
            this.splitContainer30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer30.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer30.IsSplitterFixed = true;
            this.splitContainer30.Location = new System.Drawing.Point(0, 0);
            this.splitContainer30.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer30.Name = "splitContainer30";
            this.splitContainer30.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer30.Panel1
            // 
            this.splitContainer30.Panel1.Controls.Add(this.btnPrjAddDef);
            this.splitContainer30.Panel1.Controls.Add(this.btnPrjDeleteVer);
            this.splitContainer30.Panel1.Controls.Add(this.btnPrjAddVer);
            this.splitContainer30.Panel1.Controls.Add(this.txtPrjGrp);
            this.splitContainer30.Panel1.Controls.Add(this.lblPrjGroup);
            // 
            // splitContainer30.Panel2
            // 
            this.splitContainer30.Panel2.Controls.Add(this.btnPrjWrite);
            this.splitContainer30.Panel2.Controls.Add(this.btnMoveDown);
            this.splitContainer30.Panel2.Controls.Add(this.btnMoveUp);
            this.splitContainer30.Panel2.Controls.Add(this.btnPrjUpdate);
            this.splitContainer30.Panel2.Controls.Add(this.txtPrjCode);
            this.splitContainer30.Panel2.Controls.Add(this.btnPrjExit);
            this.splitContainer30.Panel2.Controls.Add(this.txtPrjName);
            this.splitContainer30.Panel2.Controls.Add(this.btnPrjAdd);
            this.splitContainer30.Panel2.Controls.Add(this.lblPrjName);
            this.splitContainer30.Panel2.Controls.Add(this.btnPrjDelete);
            this.splitContainer30.Panel2.Controls.Add(this.lblPrjCode);
            this.splitContainer30.Panel2.Controls.Add(this.txtPrjDesc);
            this.splitContainer30.Panel2.Controls.Add(this.lblPrjDesc);
            this.splitContainer30.Size = new System.Drawing.Size(350, 706);
            this.splitContainer30.SplitterDistance = 171;
            this.splitContainer30.SplitterWidth = 5;
            this.splitContainer30.TabIndex = 123;
            // 
            // btnPrjAddDef
            // 
            this.btnPrjAddDef.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjAddDef.Location = new System.Drawing.Point(18, 111);
            this.btnPrjAddDef.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjAddDef.Name = "btnPrjAddDef";
            this.btnPrjAddDef.Size = new System.Drawing.Size(154, 29);
            this.btnPrjAddDef.TabIndex = 115;
            this.btnPrjAddDef.Text = "Add Default";
            this.btnPrjAddDef.UseVisualStyleBackColor = true;
            this.btnPrjAddDef.Click += new System.EventHandler(this.btnPrjAddDefault_Click);
            // 
            // btnPrjDeleteVer
            // 
            this.btnPrjDeleteVer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjDeleteVer.Location = new System.Drawing.Point(178, 75);
            this.btnPrjDeleteVer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjDeleteVer.Name = "btnPrjDeleteVer";
            this.btnPrjDeleteVer.Size = new System.Drawing.Size(154, 29);
            this.btnPrjDeleteVer.TabIndex = 114;
            this.btnPrjDeleteVer.Text = "Delete";
            this.btnPrjDeleteVer.UseVisualStyleBackColor = true;
            this.btnPrjDeleteVer.Click += new System.EventHandler(this.btnPrjDeleteVer_Click);
            // 
            // btnPrjAddVer
            // 
            this.btnPrjAddVer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjAddVer.Location = new System.Drawing.Point(18, 75);
            this.btnPrjAddVer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjAddVer.Name = "btnPrjAddVer";
            this.btnPrjAddVer.Size = new System.Drawing.Size(154, 29);
            this.btnPrjAddVer.TabIndex = 113;
            this.btnPrjAddVer.Text = "Add Vertical";
            this.btnPrjAddVer.UseVisualStyleBackColor = true;
            this.btnPrjAddVer.Click += new System.EventHandler(this.btnPrjAddVer_Click);
            // 
            // txtPrjGrp
            // 
            this.txtPrjGrp.Location = new System.Drawing.Point(18, 38);
            this.txtPrjGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPrjGrp.MaxLength = 10;
            this.txtPrjGrp.Name = "txtPrjGrp";
            this.txtPrjGrp.Size = new System.Drawing.Size(314, 23);
            this.txtPrjGrp.TabIndex = 110;
            // 
            // lblPrjGroup
            // 
            this.lblPrjGroup.AutoSize = true;
            this.lblPrjGroup.Location = new System.Drawing.Point(21, 20);
            this.lblPrjGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjGroup.Name = "lblPrjGroup";
            this.lblPrjGroup.Size = new System.Drawing.Size(95, 15);
            this.lblPrjGroup.TabIndex = 111;
            this.lblPrjGroup.Text = "Group ( Vertical )";
            // 
            // btnPrjWrite
            // 
            this.btnPrjWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjWrite.Location = new System.Drawing.Point(18, 348);
            this.btnPrjWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjWrite.Name = "btnPrjWrite";
            this.btnPrjWrite.Size = new System.Drawing.Size(154, 29);
            this.btnPrjWrite.TabIndex = 120;
            this.btnPrjWrite.Text = "Write";
            this.btnPrjWrite.UseVisualStyleBackColor = true;
            this.btnPrjWrite.Click += new System.EventHandler(this.btnPrjWrite_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveDown.Location = new System.Drawing.Point(178, 384);
            this.btnMoveDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(154, 29);
            this.btnMoveDown.TabIndex = 119;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveUp.Location = new System.Drawing.Point(18, 384);
            this.btnMoveUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(154, 29);
            this.btnMoveUp.TabIndex = 118;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnPrjUpdate
            // 
            this.btnPrjUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjUpdate.Location = new System.Drawing.Point(178, 313);
            this.btnPrjUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjUpdate.Name = "btnPrjUpdate";
            this.btnPrjUpdate.Size = new System.Drawing.Size(154, 29);
            this.btnPrjUpdate.TabIndex = 111;
            this.btnPrjUpdate.Text = "Update";
            this.btnPrjUpdate.UseVisualStyleBackColor = true;
            this.btnPrjUpdate.Click += new System.EventHandler(this.btnPrjUpDate_Click);
            // 
            // txtPrjCode
            // 
            this.txtPrjCode.Location = new System.Drawing.Point(18, 35);
            this.txtPrjCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPrjCode.MaxLength = 10;
            this.txtPrjCode.Name = "txtPrjCode";
            this.txtPrjCode.Size = new System.Drawing.Size(314, 23);
            this.txtPrjCode.TabIndex = 107;
            // 
            // btnPrjExit
            // 
            this.btnPrjExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrjExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjExit.Location = new System.Drawing.Point(178, 420);
            this.btnPrjExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjExit.Name = "btnPrjExit";
            this.btnPrjExit.Size = new System.Drawing.Size(154, 29);
            this.btnPrjExit.TabIndex = 115;
            this.btnPrjExit.Text = "Exit";
            this.btnPrjExit.UseVisualStyleBackColor = true;
            this.btnPrjExit.Click += new System.EventHandler(this.btnPrjExit_Click);
            // 
            // txtPrjName
            // 
            this.txtPrjName.Location = new System.Drawing.Point(18, 85);
            this.txtPrjName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPrjName.MaxLength = 100;
            this.txtPrjName.Name = "txtPrjName";
            this.txtPrjName.Size = new System.Drawing.Size(314, 23);
            this.txtPrjName.TabIndex = 106;
            // 
            // btnPrjAdd
            // 
            this.btnPrjAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjAdd.Location = new System.Drawing.Point(18, 313);
            this.btnPrjAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjAdd.Name = "btnPrjAdd";
            this.btnPrjAdd.Size = new System.Drawing.Size(154, 29);
            this.btnPrjAdd.TabIndex = 112;
            this.btnPrjAdd.Text = "Add";
            this.btnPrjAdd.UseVisualStyleBackColor = true;
            this.btnPrjAdd.Click += new System.EventHandler(this.btnPrjAdd_Click);
            // 
            // lblPrjName
            // 
            this.lblPrjName.AutoSize = true;
            this.lblPrjName.Location = new System.Drawing.Point(21, 67);
            this.lblPrjName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjName.Name = "lblPrjName";
            this.lblPrjName.Size = new System.Drawing.Size(128, 15);
            this.lblPrjName.TabIndex = 108;
            this.lblPrjName.Text = "Name ( Max 100 Char )";
            // 
            // btnPrjDelete
            // 
            this.btnPrjDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjDelete.Location = new System.Drawing.Point(178, 348);
            this.btnPrjDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjDelete.Name = "btnPrjDelete";
            this.btnPrjDelete.Size = new System.Drawing.Size(154, 29);
            this.btnPrjDelete.TabIndex = 110;
            this.btnPrjDelete.Text = "Delete";
            this.btnPrjDelete.UseVisualStyleBackColor = true;
            this.btnPrjDelete.Click += new System.EventHandler(this.btnPrjDelete_Click);
            // 
            // lblPrjCode
            // 
            this.lblPrjCode.AutoSize = true;
            this.lblPrjCode.Location = new System.Drawing.Point(21, 16);
            this.lblPrjCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjCode.Name = "lblPrjCode";
            this.lblPrjCode.Size = new System.Drawing.Size(118, 15);
            this.lblPrjCode.TabIndex = 109;
            this.lblPrjCode.Text = "Code ( Max 10 Char )";
            // 
            // txtPrjDesc
            // 
            this.txtPrjDesc.Location = new System.Drawing.Point(18, 149);
            this.txtPrjDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPrjDesc.MaxLength = 200;
            this.txtPrjDesc.Name = "txtPrjDesc";
            this.txtPrjDesc.Size = new System.Drawing.Size(314, 23);
            this.txtPrjDesc.TabIndex = 113;
            // 
            // lblPrjDesc
            // 
            this.lblPrjDesc.AutoSize = true;
            this.lblPrjDesc.Location = new System.Drawing.Point(21, 130);
            this.lblPrjDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrjDesc.Name = "lblPrjDesc";
            this.lblPrjDesc.Size = new System.Drawing.Size(156, 15);
            this.lblPrjDesc.TabIndex = 114;
            this.lblPrjDesc.Text = "Description ( Max 200 Char )";
            // 
            // TVPrjLog
            // 
            this.TVPrjLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPrjLog.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVPrjLog.HideSelection = false;
            this.TVPrjLog.Location = new System.Drawing.Point(0, 0);
            this.TVPrjLog.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPrjLog.Name = "TVPrjLog";
            this.TVPrjLog.Size = new System.Drawing.Size(605, 704);
            this.TVPrjLog.TabIndex = 106;
            this.TVPrjLog.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // tabUsers
            // 
            this.tabUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabUsers.Controls.Add(this.splitContainer36);
            this.tabUsers.Location = new System.Drawing.Point(4, 24);
            this.tabUsers.Margin = new System.Windows.Forms.Padding(2);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabUsers.Size = new System.Drawing.Size(1362, 714);
            this.tabUsers.TabIndex = 5;
            this.tabUsers.Text = "Users";
            this.tabUsers.UseVisualStyleBackColor = true;
            // 
            // splitContainer36
            // 
            this.splitContainer36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer36.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer36.IsSplitterFixed = true;
            this.splitContainer36.Location = new System.Drawing.Point(4, 3);
            this.splitContainer36.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer36.Name = "splitContainer36";
            this.splitContainer36.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer36.Panel1
            // 
            this.splitContainer36.Panel1.Controls.Add(this.txtUserName);
            this.splitContainer36.Panel1.Controls.Add(this.lblUserName);
            this.splitContainer36.Panel1.Controls.Add(this.txtUserMobileNo2);
            this.splitContainer36.Panel1.Controls.Add(this.lblUserMobileNo2);
            this.splitContainer36.Panel1.Controls.Add(this.txtUserEmail1);
            this.splitContainer36.Panel1.Controls.Add(this.lblUserEmail1);
            this.splitContainer36.Panel1.Controls.Add(this.txtUserMobileNo1);
            this.splitContainer36.Panel1.Controls.Add(this.lblUserMobileNo1);
            this.splitContainer36.Panel1.Controls.Add(this.txtUserEmail2);
            this.splitContainer36.Panel1.Controls.Add(this.lblUserEmail2);
            // 
            // splitContainer36.Panel2
            // 
            this.splitContainer36.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer36.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer36.SplitterDistance = 69;
            this.splitContainer36.SplitterWidth = 5;
            this.splitContainer36.TabIndex = 92;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(14, 24);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(248, 23);
            this.txtUserName.TabIndex = 81;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(18, 7);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(39, 15);
            this.lblUserName.TabIndex = 83;
            this.lblUserName.Text = "Name";
            // 
            // txtUserMobileNo2
            // 
            this.txtUserMobileNo2.Location = new System.Drawing.Point(1036, 24);
            this.txtUserMobileNo2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserMobileNo2.Name = "txtUserMobileNo2";
            this.txtUserMobileNo2.Size = new System.Drawing.Size(248, 23);
            this.txtUserMobileNo2.TabIndex = 112;
            // 
            // lblUserMobileNo2
            // 
            this.lblUserMobileNo2.AutoSize = true;
            this.lblUserMobileNo2.Location = new System.Drawing.Point(1040, 7);
            this.lblUserMobileNo2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserMobileNo2.Name = "lblUserMobileNo2";
            this.lblUserMobileNo2.Size = new System.Drawing.Size(78, 15);
            this.lblUserMobileNo2.TabIndex = 113;
            this.lblUserMobileNo2.Text = "Mobile No.  2";
            // 
            // txtUserEmail1
            // 
            this.txtUserEmail1.Location = new System.Drawing.Point(270, 24);
            this.txtUserEmail1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserEmail1.Name = "txtUserEmail1";
            this.txtUserEmail1.Size = new System.Drawing.Size(248, 23);
            this.txtUserEmail1.TabIndex = 94;
            // 
            // lblUserEmail1
            // 
            this.lblUserEmail1.AutoSize = true;
            this.lblUserEmail1.Location = new System.Drawing.Point(272, 6);
            this.lblUserEmail1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserEmail1.Name = "lblUserEmail1";
            this.lblUserEmail1.Size = new System.Drawing.Size(62, 15);
            this.lblUserEmail1.TabIndex = 95;
            this.lblUserEmail1.Text = "EMail ID  1";
            // 
            // txtUserMobileNo1
            // 
            this.txtUserMobileNo1.Location = new System.Drawing.Point(780, 24);
            this.txtUserMobileNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserMobileNo1.Name = "txtUserMobileNo1";
            this.txtUserMobileNo1.Size = new System.Drawing.Size(248, 23);
            this.txtUserMobileNo1.TabIndex = 110;
            // 
            // lblUserMobileNo1
            // 
            this.lblUserMobileNo1.AutoSize = true;
            this.lblUserMobileNo1.Location = new System.Drawing.Point(784, 7);
            this.lblUserMobileNo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserMobileNo1.Name = "lblUserMobileNo1";
            this.lblUserMobileNo1.Size = new System.Drawing.Size(78, 15);
            this.lblUserMobileNo1.TabIndex = 111;
            this.lblUserMobileNo1.Text = "Mobile No.  1";
            // 
            // txtUserEmail2
            // 
            this.txtUserEmail2.Location = new System.Drawing.Point(525, 24);
            this.txtUserEmail2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserEmail2.Name = "txtUserEmail2";
            this.txtUserEmail2.Size = new System.Drawing.Size(248, 23);
            this.txtUserEmail2.TabIndex = 96;
            // 
            // lblUserEmail2
            // 
            this.lblUserEmail2.AutoSize = true;
            this.lblUserEmail2.Location = new System.Drawing.Point(528, 7);
            this.lblUserEmail2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserEmail2.Name = "lblUserEmail2";
            this.lblUserEmail2.Size = new System.Drawing.Size(62, 15);
            this.lblUserEmail2.TabIndex = 97;
            this.lblUserEmail2.Text = "EMail ID  2";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TVUser);
            this.splitContainer1.Panel1.Controls.Add(this.lblUser);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer1.Size = new System.Drawing.Size(1352, 632);
            this.splitContainer1.SplitterDistance = 379;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 91;
            // 
            // TVUser
            // 
            this.TVUser.CheckBoxes = true;
            this.TVUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUser.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVUser.HideSelection = false;
            this.TVUser.Location = new System.Drawing.Point(0, 34);
            this.TVUser.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUser.Name = "TVUser";
            this.TVUser.Size = new System.Drawing.Size(377, 596);
            this.TVUser.TabIndex = 1;
            this.TVUser.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUser.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVUser_AfterSelect);
            // 
            // lblUser
            // 
            this.lblUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUser.Location = new System.Drawing.Point(0, 0);
            this.lblUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblUser.Size = new System.Drawing.Size(377, 34);
            this.lblUser.TabIndex = 87;
            this.lblUser.Text = "Users";
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.btnUserUpDateName);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserWriteSelectedGrp);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserRead);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserReSendMail);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserResetMoAppRegKey);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserUpdateMBNo);
            this.splitContainer12.Panel1.Controls.Add(this.ChkUserSendEMail);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserResetPW);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserUpdateEMail);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserDelete);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserAdd);
            this.splitContainer12.Panel1.Controls.Add(this.btnUserAddGrp);
            this.splitContainer12.Panel1.Controls.Add(this.txtUserAutoPW);
            this.splitContainer12.Panel1.Controls.Add(this.txtUserIMEI1);
            this.splitContainer12.Panel1.Controls.Add(this.lblUserAutoPW);
            this.splitContainer12.Panel1.Controls.Add(this.lblUserIMEI1);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.TVUserLog);
            this.splitContainer12.Size = new System.Drawing.Size(968, 632);
            this.splitContainer12.SplitterDistance = 233;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 95;
            // 
            // btnUserUpDateName
            // 
            this.btnUserUpDateName.Location = new System.Drawing.Point(21, 445);
            this.btnUserUpDateName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserUpDateName.Name = "btnUserUpDateName";
            this.btnUserUpDateName.Size = new System.Drawing.Size(189, 36);
            this.btnUserUpDateName.TabIndex = 119;
            this.btnUserUpDateName.Text = "Update Name";
            this.btnUserUpDateName.UseVisualStyleBackColor = true;
            this.btnUserUpDateName.Click += new System.EventHandler(this.btnUserUpDatename_Click);
            // 
            // btnUserWriteSelectedGrp
            // 
            this.btnUserWriteSelectedGrp.Location = new System.Drawing.Point(117, 531);
            this.btnUserWriteSelectedGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserWriteSelectedGrp.Name = "btnUserWriteSelectedGrp";
            this.btnUserWriteSelectedGrp.Size = new System.Drawing.Size(91, 36);
            this.btnUserWriteSelectedGrp.TabIndex = 118;
            this.btnUserWriteSelectedGrp.Text = "Write Group";
            this.btnUserWriteSelectedGrp.UseVisualStyleBackColor = true;
            this.btnUserWriteSelectedGrp.Click += new System.EventHandler(this.btnUserWriteSelectedGrp_Click);
            // 
            // btnUserRead
            // 
            this.btnUserRead.Location = new System.Drawing.Point(20, 531);
            this.btnUserRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserRead.Name = "btnUserRead";
            this.btnUserRead.Size = new System.Drawing.Size(91, 36);
            this.btnUserRead.TabIndex = 117;
            this.btnUserRead.Text = "Read Group";
            this.btnUserRead.UseVisualStyleBackColor = true;
            this.btnUserRead.Click += new System.EventHandler(this.btnUserRead_Click);
            // 
            // btnUserReSendMail
            // 
            this.btnUserReSendMail.Location = new System.Drawing.Point(21, 488);
            this.btnUserReSendMail.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserReSendMail.Name = "btnUserReSendMail";
            this.btnUserReSendMail.Size = new System.Drawing.Size(189, 36);
            this.btnUserReSendMail.TabIndex = 116;
            this.btnUserReSendMail.Text = "Resend Mail";
            this.btnUserReSendMail.UseVisualStyleBackColor = true;
            this.btnUserReSendMail.Click += new System.EventHandler(this.btnUserReSendMail_Click);
            // 
            // btnUserResetMoAppRegKey
            // 
            this.btnUserResetMoAppRegKey.Location = new System.Drawing.Point(21, 77);
            this.btnUserResetMoAppRegKey.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserResetMoAppRegKey.Name = "btnUserResetMoAppRegKey";
            this.btnUserResetMoAppRegKey.Size = new System.Drawing.Size(189, 36);
            this.btnUserResetMoAppRegKey.TabIndex = 115;
            this.btnUserResetMoAppRegKey.Text = "Reset Mobile App Reg Key";
            this.btnUserResetMoAppRegKey.UseVisualStyleBackColor = true;
            this.btnUserResetMoAppRegKey.Click += new System.EventHandler(this.btnUserResetMoAppRegKey_Click);
            // 
            // btnUserUpdateMBNo
            // 
            this.btnUserUpdateMBNo.Location = new System.Drawing.Point(21, 392);
            this.btnUserUpdateMBNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserUpdateMBNo.Name = "btnUserUpdateMBNo";
            this.btnUserUpdateMBNo.Size = new System.Drawing.Size(189, 36);
            this.btnUserUpdateMBNo.TabIndex = 114;
            this.btnUserUpdateMBNo.Text = "Update Mo.No.";
            this.btnUserUpdateMBNo.UseVisualStyleBackColor = true;
            this.btnUserUpdateMBNo.Click += new System.EventHandler(this.btnUserUpdateMBNo_Click);
            // 
            // ChkUserSendEMail
            // 
            this.ChkUserSendEMail.AutoSize = true;
            this.ChkUserSendEMail.Checked = true;
            this.ChkUserSendEMail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkUserSendEMail.Location = new System.Drawing.Point(26, 230);
            this.ChkUserSendEMail.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkUserSendEMail.Name = "ChkUserSendEMail";
            this.ChkUserSendEMail.Size = new System.Drawing.Size(78, 19);
            this.ChkUserSendEMail.TabIndex = 107;
            this.ChkUserSendEMail.Text = "Send Mail";
            this.ChkUserSendEMail.UseVisualStyleBackColor = true;
            // 
            // btnUserResetPW
            // 
            this.btnUserResetPW.Location = new System.Drawing.Point(21, 174);
            this.btnUserResetPW.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserResetPW.Name = "btnUserResetPW";
            this.btnUserResetPW.Size = new System.Drawing.Size(189, 36);
            this.btnUserResetPW.TabIndex = 99;
            this.btnUserResetPW.Text = "Reset Password";
            this.btnUserResetPW.UseVisualStyleBackColor = true;
            this.btnUserResetPW.Click += new System.EventHandler(this.btnUserResetPW_Click);
            // 
            // btnUserUpdateEMail
            // 
            this.btnUserUpdateEMail.Location = new System.Drawing.Point(21, 350);
            this.btnUserUpdateEMail.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserUpdateEMail.Name = "btnUserUpdateEMail";
            this.btnUserUpdateEMail.Size = new System.Drawing.Size(189, 36);
            this.btnUserUpdateEMail.TabIndex = 98;
            this.btnUserUpdateEMail.Text = "Update Email";
            this.btnUserUpdateEMail.UseVisualStyleBackColor = true;
            this.btnUserUpdateEMail.Click += new System.EventHandler(this.btnUserUpdate_Click);
            // 
            // btnUserDelete
            // 
            this.btnUserDelete.Location = new System.Drawing.Point(119, 307);
            this.btnUserDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserDelete.Name = "btnUserDelete";
            this.btnUserDelete.Size = new System.Drawing.Size(91, 36);
            this.btnUserDelete.TabIndex = 88;
            this.btnUserDelete.Text = "Delete";
            this.btnUserDelete.UseVisualStyleBackColor = true;
            this.btnUserDelete.Click += new System.EventHandler(this.btnUserDelete_Click);
            // 
            // btnUserAdd
            // 
            this.btnUserAdd.Location = new System.Drawing.Point(21, 307);
            this.btnUserAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserAdd.Name = "btnUserAdd";
            this.btnUserAdd.Size = new System.Drawing.Size(91, 36);
            this.btnUserAdd.TabIndex = 46;
            this.btnUserAdd.Text = "Add";
            this.btnUserAdd.UseVisualStyleBackColor = true;
            this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
            // 
            // btnUserAddGrp
            // 
            this.btnUserAddGrp.Location = new System.Drawing.Point(21, 264);
            this.btnUserAddGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserAddGrp.Name = "btnUserAddGrp";
            this.btnUserAddGrp.Size = new System.Drawing.Size(189, 36);
            this.btnUserAddGrp.TabIndex = 93;
            this.btnUserAddGrp.Text = "Add Group";
            this.btnUserAddGrp.UseVisualStyleBackColor = true;
            this.btnUserAddGrp.Click += new System.EventHandler(this.btnUserAddGrp_Click);
            // 
            // txtUserAutoPW
            // 
            this.txtUserAutoPW.Location = new System.Drawing.Point(21, 144);
            this.txtUserAutoPW.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserAutoPW.Name = "txtUserAutoPW";
            this.txtUserAutoPW.Size = new System.Drawing.Size(188, 23);
            this.txtUserAutoPW.TabIndex = 100;
            // 
            // txtUserIMEI1
            // 
            this.txtUserIMEI1.Location = new System.Drawing.Point(21, 36);
            this.txtUserIMEI1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserIMEI1.Name = "txtUserIMEI1";
            this.txtUserIMEI1.Size = new System.Drawing.Size(188, 23);
            this.txtUserIMEI1.TabIndex = 103;
            // 
            // lblUserAutoPW
            // 
            this.lblUserAutoPW.AutoSize = true;
            this.lblUserAutoPW.Location = new System.Drawing.Point(24, 127);
            this.lblUserAutoPW.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserAutoPW.Name = "lblUserAutoPW";
            this.lblUserAutoPW.Size = new System.Drawing.Size(143, 15);
            this.lblUserAutoPW.TabIndex = 101;
            this.lblUserAutoPW.Text = "Auto Generated Password";
            // 
            // lblUserIMEI1
            // 
            this.lblUserIMEI1.AutoSize = true;
            this.lblUserIMEI1.Location = new System.Drawing.Point(24, 18);
            this.lblUserIMEI1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserIMEI1.Name = "lblUserIMEI1";
            this.lblUserIMEI1.Size = new System.Drawing.Size(158, 15);
            this.lblUserIMEI1.TabIndex = 104;
            this.lblUserIMEI1.Text = "Mo App Reg Key (Enterprise)";
            // 
            // TVUserLog
            // 
            this.TVUserLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUserLog.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVUserLog.HideSelection = false;
            this.TVUserLog.Location = new System.Drawing.Point(0, 0);
            this.TVUserLog.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUserLog.Name = "TVUserLog";
            this.TVUserLog.Size = new System.Drawing.Size(728, 630);
            this.TVUserLog.TabIndex = 5;
            this.TVUserLog.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // tabPrjUsers
            // 
            this.tabPrjUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPrjUsers.Controls.Add(this.splitContainer5);
            this.tabPrjUsers.Location = new System.Drawing.Point(4, 24);
            this.tabPrjUsers.Margin = new System.Windows.Forms.Padding(2);
            this.tabPrjUsers.Name = "tabPrjUsers";
            this.tabPrjUsers.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPrjUsers.Size = new System.Drawing.Size(1362, 714);
            this.tabPrjUsers.TabIndex = 6;
            this.tabPrjUsers.Text = "Project-User";
            this.tabPrjUsers.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        }
    }
}
