using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        /// <summary>
        /// Trees use OwnerDrawText, so each keeps TV_DrawNode attached to render labels.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.splitContainer16.Panel1.Controls.Add(this.btnMBUnSelAll);
            this.splitContainer16.Panel1.Controls.Add(this.btnMBSelAll);
            this.splitContainer16.Panel1.Controls.Add(this.btnMBAssignAdmin);
            this.splitContainer16.Panel1.Controls.Add(this.btnMBClear);
            this.splitContainer16.Panel2.Controls.Add(this.btnMBClrDeletedData);
            this.splitContainer16.Size = new System.Drawing.Size(200, 609);
            this.splitContainer16.SplitterDistance = 267;
            this.splitContainer16.TabIndex = 97;
            // 
            // btnMBUnSelAll
            // 
            this.btnMBUnSelAll.Location = new System.Drawing.Point(15, 176);
            this.btnMBUnSelAll.Name = "btnMBUnSelAll";
            this.btnMBUnSelAll.Size = new System.Drawing.Size(162, 31);
            this.btnMBUnSelAll.TabIndex = 91;
            this.btnMBUnSelAll.Text = "Unselect All";
            this.btnMBUnSelAll.UseVisualStyleBackColor = true;
            this.btnMBUnSelAll.Click += new System.EventHandler(this.btnMBUnSelAll_Click);
            // 
            // btnMBSelAll
            // 
            this.btnMBSelAll.Location = new System.Drawing.Point(15, 139);
            this.btnMBSelAll.Name = "btnMBSelAll";
            this.btnMBSelAll.Size = new System.Drawing.Size(162, 31);
            this.btnMBSelAll.TabIndex = 92;
            this.btnMBSelAll.Text = "Select All";
            this.btnMBSelAll.UseVisualStyleBackColor = true;
            this.btnMBSelAll.Click += new System.EventHandler(this.BtnMBSelAll_Click);
            // 
            // btnMBAssignAdmin
            // 
            this.btnMBAssignAdmin.Location = new System.Drawing.Point(15, 65);
            this.btnMBAssignAdmin.Name = "btnMBAssignAdmin";
            this.btnMBAssignAdmin.Size = new System.Drawing.Size(162, 31);
            this.btnMBAssignAdmin.TabIndex = 88;
            this.btnMBAssignAdmin.Text = "Assign As Admin";
            this.btnMBAssignAdmin.UseVisualStyleBackColor = true;
            this.btnMBAssignAdmin.Click += new System.EventHandler(this.btnMBAssignAdmin_Click);
            // 
            // btnMBClear
            // 
            this.btnMBClear.Location = new System.Drawing.Point(15, 102);
            this.btnMBClear.Name = "btnMBClear";
            this.btnMBClear.Size = new System.Drawing.Size(162, 31);
            this.btnMBClear.TabIndex = 89;
            this.btnMBClear.Text = "UnAssign As Admin";
            this.btnMBClear.UseVisualStyleBackColor = true;
            this.btnMBClear.Click += new System.EventHandler(this.btnMBClear_Click);
            // 
            // btnMBClrDeletedData
            // 
            this.btnMBClrDeletedData.Location = new System.Drawing.Point(29, 249);
            this.btnMBClrDeletedData.Name = "btnMBClrDeletedData";
            this.btnMBClrDeletedData.Size = new System.Drawing.Size(213, 23);
            this.btnMBClrDeletedData.TabIndex = 94;
            this.btnMBClrDeletedData.Text = "Clear Deleted Data";
            this.btnMBClrDeletedData.UseVisualStyleBackColor = true;
            this.btnMBClrDeletedData.Visible = false;
            this.btnMBClrDeletedData.Click += new System.EventHandler(this.btnMBClearDeletedData_Click);
            // 
            // TVMBLog
            // 
            this.TVMBLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMBLog.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVMBLog.HideSelection = false;
            this.TVMBLog.Location = new System.Drawing.Point(0, 0);
            this.TVMBLog.Name = "TVMBLog";
            this.TVMBLog.Size = new System.Drawing.Size(635, 607);
            this.TVMBLog.TabIndex = 4;
            this.TVMBLog.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // tabProject
            // 
            this.tabProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProject.Controls.Add(this.splitContainer10);
            this.tabProject.Location = new System.Drawing.Point(4, 22);
            this.tabProject.Name = "tabProject";
            this.tabProject.Padding = new System.Windows.Forms.Padding(3);
            this.tabProject.Size = new System.Drawing.Size(1183, 617);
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
            this.splitContainer10.Location = new System.Drawing.Point(3, 3);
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
            this.splitContainer10.Size = new System.Drawing.Size(1175, 609);
            this.splitContainer10.SplitterDistance = 330;
            this.splitContainer10.TabIndex = 123;
            // 
            // TVProjects
            // 
            this.TVProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProjects.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVProjects.HideSelection = false;
            this.TVProjects.Location = new System.Drawing.Point(0, 30);
            this.TVProjects.Name = "TVProjects";
            this.TVProjects.Size = new System.Drawing.Size(328, 577);
            this.TVProjects.TabIndex = 105;
            this.TVProjects.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            this.TVProjects.AfterSelect += new TreeViewEventHandler(this.TVProjects_AfterSelect);
            // 
            // lblPrjProjects
            // 
            this.lblPrjProjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrjProjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrjProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.lblPrjProjects.Location = new System.Drawing.Point(0, 0);
            this.lblPrjProjects.Name = "lblPrjProjects";
            this.lblPrjProjects.Padding = new System.Windows.Forms.Padding(5);
            this.lblPrjProjects.Size = new System.Drawing.Size(328, 30);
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
            this.splitContainer34.Name = "splitContainer34";
            // 
            // splitContainer34.Panel1
            // 
            this.splitContainer34.Panel1.Controls.Add(this.splitContainer30);
            // 
            // splitContainer34.Panel2
            // 
            this.splitContainer34.Panel2.Controls.Add(this.TVPrjLog);
            this.splitContainer34.Size = new System.Drawing.Size(841, 609);
            this.splitContainer34.SplitterDistance = 300;
            this.splitContainer34.TabIndex = 124;
            // 
            // splitContainer30
            // 
            this.splitContainer30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer30.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer30.IsSplitterFixed = true;
            this.splitContainer30.Location = new System.Drawing.Point(0, 0);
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
            this.splitContainer30.Size = new System.Drawing.Size(300, 609);
            this.splitContainer30.SplitterDistance = 148;
            this.splitContainer30.TabIndex = 123;
            // 
            // btnPrjAddDef
            // 
            this.btnPrjAddDef.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjAddDef.Location = new System.Drawing.Point(15, 96);
            this.btnPrjAddDef.Name = "btnPrjAddDef";
            this.btnPrjAddDef.Size = new System.Drawing.Size(132, 25);
            this.btnPrjAddDef.TabIndex = 115;
            this.btnPrjAddDef.Text = "Add Default";
            this.btnPrjAddDef.UseVisualStyleBackColor = true;
            this.btnPrjAddDef.Click += new System.EventHandler(this.btnPrjAddDefault_Click);
            // 
            // btnPrjDeleteVer
            // 
            this.btnPrjDeleteVer.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjDeleteVer.Location = new System.Drawing.Point(153, 65);
            this.btnPrjDeleteVer.Name = "btnPrjDeleteVer";
            this.btnPrjDeleteVer.Size = new System.Drawing.Size(132, 25);
            this.btnPrjDeleteVer.TabIndex = 114;
            this.btnPrjDeleteVer.Text = "Delete";
            this.btnPrjDeleteVer.UseVisualStyleBackColor = true;
            this.btnPrjDeleteVer.Click += new System.EventHandler(this.btnPrjDeleteVer_Click);
            // 
            // btnPrjAddVer
            // 
            this.btnPrjAddVer.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjAddVer.Location = new System.Drawing.Point(15, 65);
            this.btnPrjAddVer.Name = "btnPrjAddVer";
            this.btnPrjAddVer.Size = new System.Drawing.Size(132, 25);
            this.btnPrjAddVer.TabIndex = 113;
            this.btnPrjAddVer.Text = "Add Vertical";
            this.btnPrjAddVer.UseVisualStyleBackColor = true;
            this.btnPrjAddVer.Click += new System.EventHandler(this.btnPrjAddVer_Click);
            // 
            // txtPrjGrp
            // 
            this.txtPrjGrp.Location = new System.Drawing.Point(15, 33);
            this.txtPrjGrp.MaxLength = 10;
            this.txtPrjGrp.Name = "txtPrjGrp";
            this.txtPrjGrp.Size = new System.Drawing.Size(270, 20);
            this.txtPrjGrp.TabIndex = 110;
            // 
            // lblPrjGroup
            // 
            this.lblPrjGroup.AutoSize = true;
            this.lblPrjGroup.Location = new System.Drawing.Point(18, 17);
            this.lblPrjGroup.Name = "lblPrjGroup";
            this.lblPrjGroup.Size = new System.Drawing.Size(86, 13);
            this.lblPrjGroup.TabIndex = 111;
            this.lblPrjGroup.Text = "Group ( Vertical )";
            // 
            // btnPrjWrite
            // 
            this.btnPrjWrite.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjWrite.Location = new System.Drawing.Point(15, 302);
            this.btnPrjWrite.Name = "btnPrjWrite";
            this.btnPrjWrite.Size = new System.Drawing.Size(132, 25);
            this.btnPrjWrite.TabIndex = 120;
            this.btnPrjWrite.Text = "Write";
            this.btnPrjWrite.UseVisualStyleBackColor = true;
            this.btnPrjWrite.Click += new System.EventHandler(this.btnPrjWrite_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnMoveDown.Location = new System.Drawing.Point(153, 333);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(132, 25);
            this.btnMoveDown.TabIndex = 119;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnMoveUp.Location = new System.Drawing.Point(15, 333);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(132, 25);
            this.btnMoveUp.TabIndex = 118;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnPrjUpdate
            // 
            this.btnPrjUpdate.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjUpdate.Location = new System.Drawing.Point(153, 271);
            this.btnPrjUpdate.Name = "btnPrjUpdate";
            this.btnPrjUpdate.Size = new System.Drawing.Size(132, 25);
            this.btnPrjUpdate.TabIndex = 111;
            this.btnPrjUpdate.Text = "Update";
            this.btnPrjUpdate.UseVisualStyleBackColor = true;
            this.btnPrjUpdate.Click += new System.EventHandler(this.btnPrjUpDate_Click);
            // 
            // txtPrjCode
            // 
            this.txtPrjCode.Location = new System.Drawing.Point(15, 30);
            this.txtPrjCode.MaxLength = 10;
            this.txtPrjCode.Name = "txtPrjCode";
            this.txtPrjCode.Size = new System.Drawing.Size(270, 20);
            this.txtPrjCode.TabIndex = 107;
            // 
            // btnPrjExit
            // 
            this.btnPrjExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrjExit.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjExit.Location = new System.Drawing.Point(153, 364);
            this.btnPrjExit.Name = "btnPrjExit";
            this.btnPrjExit.Size = new System.Drawing.Size(132, 25);
            this.btnPrjExit.TabIndex = 115;
            this.btnPrjExit.Text = "Exit";
            this.btnPrjExit.UseVisualStyleBackColor = true;
            this.btnPrjExit.Click += new System.EventHandler(this.btnPrjExit_Click);
            // 
            // txtPrjName
            // 
            this.txtPrjName.Location = new System.Drawing.Point(15, 74);
            this.txtPrjName.MaxLength = 100;
            this.txtPrjName.Name = "txtPrjName";
            this.txtPrjName.Size = new System.Drawing.Size(270, 20);
            this.txtPrjName.TabIndex = 106;
            // 
            // btnPrjAdd
            // 
            this.btnPrjAdd.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjAdd.Location = new System.Drawing.Point(15, 271);
            this.btnPrjAdd.Name = "btnPrjAdd";
            this.btnPrjAdd.Size = new System.Drawing.Size(132, 25);
            this.btnPrjAdd.TabIndex = 112;
            this.btnPrjAdd.Text = "Add";
            this.btnPrjAdd.UseVisualStyleBackColor = true;
            this.btnPrjAdd.Click += new System.EventHandler(this.btnPrjAdd_Click);
            // 
            // lblPrjName
            // 
            this.lblPrjName.AutoSize = true;
            this.lblPrjName.Location = new System.Drawing.Point(18, 58);
            this.lblPrjName.Name = "lblPrjName";
            this.lblPrjName.Size = new System.Drawing.Size(116, 13);
            this.lblPrjName.TabIndex = 108;
            this.lblPrjName.Text = "Name ( Max 100 Char )";
            // 
            // btnPrjDelete
            // 
            this.btnPrjDelete.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrjDelete.Location = new System.Drawing.Point(153, 302);
            this.btnPrjDelete.Name = "btnPrjDelete";
            this.btnPrjDelete.Size = new System.Drawing.Size(132, 25);
            this.btnPrjDelete.TabIndex = 110;
            this.btnPrjDelete.Text = "Delete";
            this.btnPrjDelete.UseVisualStyleBackColor = true;
            this.btnPrjDelete.Click += new System.EventHandler(this.btnPrjDelete_Click);
            // 
            // lblPrjCode
            // 
            this.lblPrjCode.AutoSize = true;
            this.lblPrjCode.Location = new System.Drawing.Point(18, 14);
            this.lblPrjCode.Name = "lblPrjCode";
            this.lblPrjCode.Size = new System.Drawing.Size(107, 13);
            this.lblPrjCode.TabIndex = 109;
            this.lblPrjCode.Text = "Code ( Max 10 Char )";
            // 
            // txtPrjDesc
            // 
            this.txtPrjDesc.Location = new System.Drawing.Point(15, 129);
            this.txtPrjDesc.MaxLength = 200;
            this.txtPrjDesc.Name = "txtPrjDesc";
            this.txtPrjDesc.Size = new System.Drawing.Size(270, 20);
            this.txtPrjDesc.TabIndex = 113;
            // 
            // lblPrjDesc
            // 
            this.lblPrjDesc.AutoSize = true;
            this.lblPrjDesc.Location = new System.Drawing.Point(18, 113);
            this.lblPrjDesc.Name = "lblPrjDesc";
            this.lblPrjDesc.Size = new System.Drawing.Size(141, 13);
            this.lblPrjDesc.TabIndex = 114;
            this.lblPrjDesc.Text = "Description ( Max 200 Char )";
            // 
            // TVPrjLog
            // 
            this.TVPrjLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPrjLog.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPrjLog.HideSelection = false;
            this.TVPrjLog.Location = new System.Drawing.Point(0, 0);
            this.TVPrjLog.Name = "TVPrjLog";
            this.TVPrjLog.Size = new System.Drawing.Size(535, 607);
            this.TVPrjLog.TabIndex = 106;
            this.TVPrjLog.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // tabUsers
            // 
            this.tabUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabUsers.Controls.Add(this.splitContainer36);
            this.tabUsers.Location = new System.Drawing.Point(4, 22);
            this.tabUsers.Margin = new System.Windows.Forms.Padding(2);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabUsers.Size = new System.Drawing.Size(1183, 617);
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
            this.splitContainer36.Location = new System.Drawing.Point(3, 3);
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
            this.splitContainer36.Size = new System.Drawing.Size(1175, 609);
            this.splitContainer36.SplitterDistance = 60;
            this.splitContainer36.TabIndex = 92;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(12, 21);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(213, 20);
            this.txtUserName.TabIndex = 81;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(15, 6);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(35, 13);
            this.lblUserName.TabIndex = 83;
            this.lblUserName.Text = "Name";
            // 
            // txtUserMobileNo2
            // 
            this.txtUserMobileNo2.Location = new System.Drawing.Point(888, 21);
            this.txtUserMobileNo2.Name = "txtUserMobileNo2";
            this.txtUserMobileNo2.Size = new System.Drawing.Size(213, 20);
            this.txtUserMobileNo2.TabIndex = 112;
            // 
            // lblUserMobileNo2
            // 
            this.lblUserMobileNo2.AutoSize = true;
            this.lblUserMobileNo2.Location = new System.Drawing.Point(891, 6);
            this.lblUserMobileNo2.Name = "lblUserMobileNo2";
            this.lblUserMobileNo2.Size = new System.Drawing.Size(70, 13);
            this.lblUserMobileNo2.TabIndex = 113;
            this.lblUserMobileNo2.Text = "Mobile No.  2";
            // 
            // txtUserEmail1
            // 
            this.txtUserEmail1.Location = new System.Drawing.Point(231, 21);
            this.txtUserEmail1.Name = "txtUserEmail1";
            this.txtUserEmail1.Size = new System.Drawing.Size(213, 20);
            this.txtUserEmail1.TabIndex = 94;
            // 
            // lblUserEmail1
            // 
            this.lblUserEmail1.AutoSize = true;
            this.lblUserEmail1.Location = new System.Drawing.Point(233, 5);
            this.lblUserEmail1.Name = "lblUserEmail1";
            this.lblUserEmail1.Size = new System.Drawing.Size(59, 13);
            this.lblUserEmail1.TabIndex = 95;
            this.lblUserEmail1.Text = "EMail ID  1";
            // 
            // txtUserMobileNo1
            // 
            this.txtUserMobileNo1.Location = new System.Drawing.Point(669, 21);
            this.txtUserMobileNo1.Name = "txtUserMobileNo1";
            this.txtUserMobileNo1.Size = new System.Drawing.Size(213, 20);
            this.txtUserMobileNo1.TabIndex = 110;
            // 
            // lblUserMobileNo1
            // 
            this.lblUserMobileNo1.AutoSize = true;
            this.lblUserMobileNo1.Location = new System.Drawing.Point(672, 6);
            this.lblUserMobileNo1.Name = "lblUserMobileNo1";
            this.lblUserMobileNo1.Size = new System.Drawing.Size(70, 13);
            this.lblUserMobileNo1.TabIndex = 111;
            this.lblUserMobileNo1.Text = "Mobile No.  1";
            // 
            // txtUserEmail2
            // 
            this.txtUserEmail2.Location = new System.Drawing.Point(450, 21);
            this.txtUserEmail2.Name = "txtUserEmail2";
            this.txtUserEmail2.Size = new System.Drawing.Size(213, 20);
            this.txtUserEmail2.TabIndex = 96;
            // 
            // lblUserEmail2
            // 
            this.lblUserEmail2.AutoSize = true;
            this.lblUserEmail2.Location = new System.Drawing.Point(453, 6);
            this.lblUserEmail2.Name = "lblUserEmail2";
            this.lblUserEmail2.Size = new System.Drawing.Size(59, 13);
            this.lblUserEmail2.TabIndex = 97;
            this.lblUserEmail2.Text = "EMail ID  2";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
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
            this.splitContainer1.Size = new System.Drawing.Size(1175, 545);
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.TabIndex = 91;
            // 
            // TVUser
            // 
            this.TVUser.CheckBoxes = true;
            this.TVUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUser.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVUser.HideSelection = false;
            this.TVUser.Location = new System.Drawing.Point(0, 30);
            this.TVUser.Name = "TVUser";
            this.TVUser.Size = new System.Drawing.Size(328, 513);
            this.TVUser.TabIndex = 1;
            this.TVUser.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUser.AfterSelect += new TreeViewEventHandler(this.TVUser_AfterSelect);
            // 
            // lblUser
            // 
            this.lblUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUser.Location = new System.Drawing.Point(0, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new System.Windows.Forms.Padding(5);
            this.lblUser.Size = new System.Drawing.Size(328, 30);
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
            this.splitContainer12.Size = new System.Drawing.Size(841, 545);
            this.splitContainer12.SplitterDistance = 200;
            this.splitContainer12.TabIndex = 95;
            // 
            // btnUserUpDateName
            // 
            this.btnUserUpDateName.Location = new System.Drawing.Point(18, 386);
            this.btnUserUpDateName.Name = "btnUserUpDateName";
            this.btnUserUpDateName.Size = new System.Drawing.Size(162, 31);
            this.btnUserUpDateName.TabIndex = 119;
            this.btnUserUpDateName.Text = "Update Name";
            this.btnUserUpDateName.UseVisualStyleBackColor = true;
            this.btnUserUpDateName.Click += new System.EventHandler(this.btnUserUpDatename_Click);
            // 
            // btnUserWriteSelectedGrp
            // 
            this.btnUserWriteSelectedGrp.Location = new System.Drawing.Point(100, 460);
            this.btnUserWriteSelectedGrp.Name = "btnUserWriteSelectedGrp";
            this.btnUserWriteSelectedGrp.Size = new System.Drawing.Size(78, 31);
            this.btnUserWriteSelectedGrp.TabIndex = 118;
            this.btnUserWriteSelectedGrp.Text = "Write Group";
            this.btnUserWriteSelectedGrp.UseVisualStyleBackColor = true;
            this.btnUserWriteSelectedGrp.Click += new System.EventHandler(this.btnUserWriteSelectedGrp_Click);
            // 
            // btnUserRead
            // 
            this.btnUserRead.Location = new System.Drawing.Point(17, 460);
            this.btnUserRead.Name = "btnUserRead";
            this.btnUserRead.Size = new System.Drawing.Size(78, 31);
            this.btnUserRead.TabIndex = 117;
            this.btnUserRead.Text = "Read Group";
            this.btnUserRead.UseVisualStyleBackColor = true;
            this.btnUserRead.Click += new System.EventHandler(this.btnUserRead_Click);
            // 
            // btnUserReSendMail
            // 
            this.btnUserReSendMail.Location = new System.Drawing.Point(18, 423);
            this.btnUserReSendMail.Name = "btnUserReSendMail";
            this.btnUserReSendMail.Size = new System.Drawing.Size(162, 31);
            this.btnUserReSendMail.TabIndex = 116;
            this.btnUserReSendMail.Text = "Resend Mail";
            this.btnUserReSendMail.UseVisualStyleBackColor = true;
            this.btnUserReSendMail.Click += new System.EventHandler(this.btnUserReSendMail_Click);
            // 
            // btnUserResetMoAppRegKey
            // 
            this.btnUserResetMoAppRegKey.Location = new System.Drawing.Point(18, 67);
            this.btnUserResetMoAppRegKey.Name = "btnUserResetMoAppRegKey";
            this.btnUserResetMoAppRegKey.Size = new System.Drawing.Size(162, 31);
            this.btnUserResetMoAppRegKey.TabIndex = 115;
            this.btnUserResetMoAppRegKey.Text = "Reset Mobile App Reg Key";
            this.btnUserResetMoAppRegKey.UseVisualStyleBackColor = true;
            this.btnUserResetMoAppRegKey.Click += new System.EventHandler(this.btnUserResetMoAppRegKey_Click);
            // 
            // btnUserUpdateMBNo
            // 
            this.btnUserUpdateMBNo.Location = new System.Drawing.Point(18, 340);
            this.btnUserUpdateMBNo.Name = "btnUserUpdateMBNo";
            this.btnUserUpdateMBNo.Size = new System.Drawing.Size(162, 31);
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
            this.ChkUserSendEMail.Location = new System.Drawing.Point(22, 199);
            this.ChkUserSendEMail.Name = "ChkUserSendEMail";
            this.ChkUserSendEMail.Size = new System.Drawing.Size(73, 17);
            this.ChkUserSendEMail.TabIndex = 107;
            this.ChkUserSendEMail.Text = "Send Mail";
            this.ChkUserSendEMail.UseVisualStyleBackColor = true;
            // 
            // btnUserResetPW
            // 
            this.btnUserResetPW.Location = new System.Drawing.Point(18, 151);
            this.btnUserResetPW.Name = "btnUserResetPW";
            this.btnUserResetPW.Size = new System.Drawing.Size(162, 31);
            this.btnUserResetPW.TabIndex = 99;
            this.btnUserResetPW.Text = "Reset Password";
            this.btnUserResetPW.UseVisualStyleBackColor = true;
            this.btnUserResetPW.Click += new System.EventHandler(this.btnUserResetPW_Click);
            // 
            // btnUserUpdateEMail
            // 
            this.btnUserUpdateEMail.Location = new System.Drawing.Point(18, 303);
            this.btnUserUpdateEMail.Name = "btnUserUpdateEMail";
            this.btnUserUpdateEMail.Size = new System.Drawing.Size(162, 31);
            this.btnUserUpdateEMail.TabIndex = 98;
            this.btnUserUpdateEMail.Text = "Update Email";
            this.btnUserUpdateEMail.UseVisualStyleBackColor = true;
            this.btnUserUpdateEMail.Click += new System.EventHandler(this.btnUserUpdate_Click);
            // 
            // btnUserDelete
            // 
            this.btnUserDelete.Location = new System.Drawing.Point(102, 266);
            this.btnUserDelete.Name = "btnUserDelete";
            this.btnUserDelete.Size = new System.Drawing.Size(78, 31);
            this.btnUserDelete.TabIndex = 88;
            this.btnUserDelete.Text = "Delete";
            this.btnUserDelete.UseVisualStyleBackColor = true;
            this.btnUserDelete.Click += new System.EventHandler(this.btnUserDelete_Click);
            // 
            // btnUserAdd
            // 
            this.btnUserAdd.Location = new System.Drawing.Point(18, 266);
            this.btnUserAdd.Name = "btnUserAdd";
            this.btnUserAdd.Size = new System.Drawing.Size(78, 31);
            this.btnUserAdd.TabIndex = 46;
            this.btnUserAdd.Text = "Add";
            this.btnUserAdd.UseVisualStyleBackColor = true;
            this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
            // 
            // btnUserAddGrp
            // 
            this.btnUserAddGrp.Location = new System.Drawing.Point(18, 229);
            this.btnUserAddGrp.Name = "btnUserAddGrp";
            this.btnUserAddGrp.Size = new System.Drawing.Size(162, 31);
            this.btnUserAddGrp.TabIndex = 93;
            this.btnUserAddGrp.Text = "Add Group";
            this.btnUserAddGrp.UseVisualStyleBackColor = true;
            this.btnUserAddGrp.Click += new System.EventHandler(this.btnUserAddGrp_Click);
            // 
            // txtUserAutoPW
            // 
            this.txtUserAutoPW.Location = new System.Drawing.Point(18, 125);
            this.txtUserAutoPW.Name = "txtUserAutoPW";
            this.txtUserAutoPW.Size = new System.Drawing.Size(162, 20);
            this.txtUserAutoPW.TabIndex = 100;
            // 
            // txtUserIMEI1
            // 
            this.txtUserIMEI1.Location = new System.Drawing.Point(18, 31);
            this.txtUserIMEI1.Name = "txtUserIMEI1";
            this.txtUserIMEI1.Size = new System.Drawing.Size(162, 20);
            this.txtUserIMEI1.TabIndex = 103;
            // 
            // lblUserAutoPW
            // 
            this.lblUserAutoPW.AutoSize = true;
            this.lblUserAutoPW.Location = new System.Drawing.Point(21, 110);
            this.lblUserAutoPW.Name = "lblUserAutoPW";
            this.lblUserAutoPW.Size = new System.Drawing.Size(131, 13);
            this.lblUserAutoPW.TabIndex = 101;
            this.lblUserAutoPW.Text = "Auto Generated Password";
            // 
            // lblUserIMEI1
            // 
            this.lblUserIMEI1.AutoSize = true;
            this.lblUserIMEI1.Location = new System.Drawing.Point(21, 16);
            this.lblUserIMEI1.Name = "lblUserIMEI1";
            this.lblUserIMEI1.Size = new System.Drawing.Size(144, 13);
            this.lblUserIMEI1.TabIndex = 104;
            this.lblUserIMEI1.Text = "Mo App Reg Key (Enterprise)";
            // 
            // TVUserLog
            // 
            this.TVUserLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUserLog.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVUserLog.HideSelection = false;
            this.TVUserLog.Location = new System.Drawing.Point(0, 0);
            this.TVUserLog.Name = "TVUserLog";
            this.TVUserLog.Size = new System.Drawing.Size(635, 543);
            this.TVUserLog.TabIndex = 5;
            this.TVUserLog.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // tabPrjUsers
            // 
            this.tabPrjUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPrjUsers.Controls.Add(this.splitContainer5);
            this.tabPrjUsers.Location = new System.Drawing.Point(4, 22);
            this.tabPrjUsers.Margin = new System.Windows.Forms.Padding(2);
            this.tabPrjUsers.Name = "tabPrjUsers";
            this.tabPrjUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrjUsers.Size = new System.Drawing.Size(1183, 617);
            this.tabPrjUsers.TabIndex = 6;
            this.tabPrjUsers.Text = "Project-User";
            this.tabPrjUsers.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.TVPrjUserProjects);
            this.splitContainer5.Panel1.Controls.Add(this.lblPrjUserProjects);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer5.Size = new System.Drawing.Size(1175, 609);
            this.splitContainer5.SplitterDistance = 300;
            this.splitContainer5.TabIndex = 0;
            // 
            // TVPrjUserProjects
            // 
            this.TVPrjUserProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPrjUserProjects.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPrjUserProjects.HideSelection = false;
            this.TVPrjUserProjects.Location = new System.Drawing.Point(0, 30);
            this.TVPrjUserProjects.Name = "TVPrjUserProjects";
            this.TVPrjUserProjects.Size = new System.Drawing.Size(298, 577);
            this.TVPrjUserProjects.TabIndex = 83;
            this.TVPrjUserProjects.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            this.TVPrjUserProjects.AfterSelect += new TreeViewEventHandler(this.TVPrjUserProjects_AfterSelect);
            // 
            // lblPrjUserProjects
            // 
            this.lblPrjUserProjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrjUserProjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrjUserProjects.Location = new System.Drawing.Point(0, 0);
            this.lblPrjUserProjects.Name = "lblPrjUserProjects";
            this.lblPrjUserProjects.Padding = new System.Windows.Forms.Padding(5);
            this.lblPrjUserProjects.Size = new System.Drawing.Size(298, 30);
            this.lblPrjUserProjects.TabIndex = 108;
            this.lblPrjUserProjects.Text = "Projects";
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVPrjUserUsers);
            this.splitContainer4.Panel1.Controls.Add(this.lblPrjUserUsers);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer4.Size = new System.Drawing.Size(871, 609);
            this.splitContainer4.SplitterDistance = 300;
            this.splitContainer4.TabIndex = 85;
            // 
            // TVPrjUserUsers
            // 
            this.TVPrjUserUsers.CheckBoxes = true;
            this.TVPrjUserUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPrjUserUsers.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPrjUserUsers.HideSelection = false;
            this.TVPrjUserUsers.Location = new System.Drawing.Point(0, 30);
            this.TVPrjUserUsers.Name = "TVPrjUserUsers";
            this.TVPrjUserUsers.Size = new System.Drawing.Size(298, 577);
            this.TVPrjUserUsers.TabIndex = 47;
            this.TVPrjUserUsers.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // lblPrjUserUsers
            // 
            this.lblPrjUserUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrjUserUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrjUserUsers.Location = new System.Drawing.Point(0, 0);
            this.lblPrjUserUsers.Name = "lblPrjUserUsers";
            this.lblPrjUserUsers.Padding = new System.Windows.Forms.Padding(5);
            this.lblPrjUserUsers.Size = new System.Drawing.Size(298, 30);
            this.lblPrjUserUsers.TabIndex = 89;
            this.lblPrjUserUsers.Text = "Users";
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.btnPrjUserUnSelAll);
            this.splitContainer6.Panel1.Controls.Add(this.cmbPrjUserGrade);
            this.splitContainer6.Panel1.Controls.Add(this.btnPrjUserAdd);
            this.splitContainer6.Panel1.Controls.Add(this.btnPrjUserDelete);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.TVPrjUsers);
            this.splitContainer6.Panel2.Controls.Add(this.lblPrjUserProjectUsers);
            this.splitContainer6.Size = new System.Drawing.Size(567, 609);
            this.splitContainer6.SplitterDistance = 250;
            this.splitContainer6.TabIndex = 0;
            // 
            // btnPrjUserUnSelAll
            // 
            this.btnPrjUserUnSelAll.Location = new System.Drawing.Point(16, 227);
            this.btnPrjUserUnSelAll.Name = "btnPrjUserUnSelAll";
            this.btnPrjUserUnSelAll.Size = new System.Drawing.Size(216, 31);
            this.btnPrjUserUnSelAll.TabIndex = 86;
            this.btnPrjUserUnSelAll.Text = "UnSelect All";
            this.btnPrjUserUnSelAll.UseVisualStyleBackColor = true;
            this.btnPrjUserUnSelAll.Click += new System.EventHandler(this.btnPrjUserUnSelAll_Click);
            // 
            // cmbPrjUserGrade
            // 
            this.cmbPrjUserGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbPrjUserGrade.FormattingEnabled = true;
            this.cmbPrjUserGrade.Location = new System.Drawing.Point(17, 30);
            this.cmbPrjUserGrade.Name = "cmbPrjUserGrade";
            this.cmbPrjUserGrade.Size = new System.Drawing.Size(215, 28);
            this.cmbPrjUserGrade.TabIndex = 85;
            // 
            // btnPrjUserAdd
            // 
            this.btnPrjUserAdd.Location = new System.Drawing.Point(17, 87);
            this.btnPrjUserAdd.Name = "btnPrjUserAdd";
            this.btnPrjUserAdd.Size = new System.Drawing.Size(216, 31);
            this.btnPrjUserAdd.TabIndex = 48;
            this.btnPrjUserAdd.Text = "Add";
            this.btnPrjUserAdd.UseVisualStyleBackColor = true;
            this.btnPrjUserAdd.Click += new System.EventHandler(this.btnPrjUserAdd_Click);
            // 
            // btnPrjUserDelete
            // 
            this.btnPrjUserDelete.Location = new System.Drawing.Point(16, 124);
            this.btnPrjUserDelete.Name = "btnPrjUserDelete";
            this.btnPrjUserDelete.Size = new System.Drawing.Size(216, 31);
            this.btnPrjUserDelete.TabIndex = 84;
            this.btnPrjUserDelete.Text = "Remove";
            this.btnPrjUserDelete.UseVisualStyleBackColor = true;
            this.btnPrjUserDelete.Click += new System.EventHandler(this.btnPrjUserDelete_Click);
            // 
            // TVPrjUsers
            // 
            this.TVPrjUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPrjUsers.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVPrjUsers.HideSelection = false;
            this.TVPrjUsers.Location = new System.Drawing.Point(0, 30);
            this.TVPrjUsers.Name = "TVPrjUsers";
            this.TVPrjUsers.Size = new System.Drawing.Size(311, 577);
            this.TVPrjUsers.TabIndex = 90;
            this.TVPrjUsers.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            this.TVPrjUsers.AfterSelect += new TreeViewEventHandler(this.TVPrjUsers_AfterSelect);
            // 
            // lblPrjUserProjectUsers
            // 
            this.lblPrjUserProjectUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrjUserProjectUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrjUserProjectUsers.Location = new System.Drawing.Point(0, 0);
            this.lblPrjUserProjectUsers.Name = "lblPrjUserProjectUsers";
            this.lblPrjUserProjectUsers.Padding = new System.Windows.Forms.Padding(5);
            this.lblPrjUserProjectUsers.Size = new System.Drawing.Size(311, 30);
            this.lblPrjUserProjectUsers.TabIndex = 89;
            this.lblPrjUserProjectUsers.Text = "Project-Users";
            // 
            // tabUserRoles
            // 
            this.tabUserRoles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabUserRoles.Controls.Add(this.splitContainer7);
            this.tabUserRoles.Location = new System.Drawing.Point(4, 22);
            this.tabUserRoles.Name = "tabUserRoles";
            this.tabUserRoles.Padding = new System.Windows.Forms.Padding(3);
            this.tabUserRoles.Size = new System.Drawing.Size(1183, 617);
            this.tabUserRoles.TabIndex = 1;
            this.tabUserRoles.Text = "User - Roles";
            this.tabUserRoles.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(3, 3);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.splitContainer8);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer7.Size = new System.Drawing.Size(1175, 609);
            this.splitContainer7.SplitterDistance = 600;
            this.splitContainer7.TabIndex = 88;
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
           this.splitContainer8.Panel1.Controls.Add(this.TVUserRolePrj);
            this.splitContainer8.Panel1.Controls.Add(this.lblUserRolePrj);
        }
    }
}
