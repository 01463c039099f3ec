using System;
using System.Windows.Forms;
using System.Drawing;

namespace DaldaDex
{
    public partial class frmSSs : Form
    {
      private void InitializeComponentPart3()
      {
            label12.Text = "Subsets-Workfront";
            tabWFItem.BorderStyle = BorderStyle.FixedSingle;
            tabWFItem.Controls.Add(splitContainer14);
            tabWFItem.Location = new System.Drawing.Point(4, 22);
            tabWFItem.Name = "tabWFItem";
            tabWFItem.Padding = new Padding(5);
            tabWFItem.Size = new System.Drawing.Size(1133, 655);
            tabWFItem.TabIndex = 13;
            tabWFItem.Text = "WF-Item";
            tabWFItem.UseVisualStyleBackColor = true;
            // 
            // splitContainer14
            // 
            splitContainer14.BorderStyle = BorderStyle.FixedSingle;
            splitContainer14.Dock = DockStyle.Fill;
            splitContainer14.FixedPanel = FixedPanel.Panel1;
            splitContainer14.IsSplitterFixed = true;
            splitContainer14.Location = new Point(5, 5);
            splitContainer14.Name = "splitContainer14";
            splitContainer14.Orientation = Orientation.Horizontal;
            // 
            // splitContainer14.Panel1
            // 
            splitContainer14.Panel1.Controls.Add(btnWFItemUpdate);
            splitContainer14.Panel1.Controls.Add(txtWFItemName);
            splitContainer14.Panel1.Controls.Add(label13);
            splitContainer14.Panel1.Controls.Add(btnWFItemDeleteSS);
            splitContainer14.Panel1.Controls.Add(btnWFItemAdd);
            splitContainer14.Panel1.Controls.Add(btnWFItemExit);
            // 
            // splitContainer14.Panel2
            // 
            splitContainer14.Panel2.Controls.Add(splitContainer18);
            splitContainer14.Size = new Size(1121, 643);
            splitContainer14.SplitterDistance = 65;
            splitContainer14.TabIndex = 223;
            // 
            // btnWFItemUpdate
            // 
            btnWFItemUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemUpdate.Location = new Point(324, 25);
            btnWFItemUpdate.Name = "btnWFItemUpdate";
            btnWFItemUpdate.Size = new Size(100, 25);
            btnWFItemUpdate.TabIndex = 102;
            btnWFItemUpdate.Text = "UpDate";
            btnWFItemUpdate.UseVisualStyleBackColor = true;
            btnWFItemUpdate.Click += new EventHandler(btnWFItemUpdate_Click);
            // 
            // txtWFItemName
            // 
            txtWFItemName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtWFItemName.Location = new Point(5, 25);
            txtWFItemName.MaxLength = 50;
            txtWFItemName.Name = "txtWFItemName";
            txtWFItemName.Size = new Size(200, 22);
            txtWFItemName.TabIndex = 67;
            txtWFItemName.TextChanged += new EventHandler(txtWFItemName_TextChanged);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(8, 7);
            label13.Name = "label13";
            label13.Size = new Size(86, 16);
            label13.TabIndex = 66;
            label13.Text = "Subset Name";
            label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnWFItemDeleteSS
            // 
            btnWFItemDeleteSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemDeleteSS.Location = new Point(430, 25);
            btnWFItemDeleteSS.Name = "btnWFItemDeleteSS";
            btnWFItemDeleteSS.Size = new Size(100, 25);
            btnWFItemDeleteSS.TabIndex = 69;
            btnWFItemDeleteSS.Text = "Delete SS";
            btnWFItemDeleteSS.UseVisualStyleBackColor = true;
            btnWFItemDeleteSS.Click += new EventHandler(btnWFItemDelete_Click);
            // 
            // btnWFItemAdd
            // 
            btnWFItemAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemAdd.Location = new Point(218, 25);
            btnWFItemAdd.Name = "btnWFItemAdd";
            btnWFItemAdd.Size = new Size(100, 25);
            btnWFItemAdd.TabIndex = 68;
            btnWFItemAdd.Text = "Add";
            btnWFItemAdd.UseVisualStyleBackColor = true;
            btnWFItemAdd.Click += new EventHandler(btnWFItemAdd_Click);
            // 
            // btnWFItemExit
            // 
            btnWFItemExit.DialogResult = DialogResult.Cancel;
            btnWFItemExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemExit.Location = new Point(536, 25);
            btnWFItemExit.Name = "btnWFItemExit";
            btnWFItemExit.Size = new Size(100, 25);
            btnWFItemExit.TabIndex = 77;
            btnWFItemExit.Text = "E&xit";
            btnWFItemExit.UseVisualStyleBackColor = true;
            btnWFItemExit.Click += new System.EventHandler(btnWFItemExit_Click);
            // 
            // splitContainer18
            // 
            splitContainer18.BorderStyle = BorderStyle.FixedSingle;
            splitContainer18.Dock = DockStyle.Fill;
            splitContainer18.FixedPanel = FixedPanel.Panel1;
            splitContainer18.IsSplitterFixed = true;
            splitContainer18.Location = new Point(0, 0);
            splitContainer18.Name = "splitContainer18";
            // 
            // splitContainer18.Panel1
            // 
            splitContainer18.Panel1.Controls.Add(TVWFItemSel);
            splitContainer18.Panel1.Controls.Add(label15);
            // 
            // splitContainer18.Panel2
            // 
            splitContainer18.Panel2.Controls.Add(splitContainer22);
            splitContainer18.Size = new Size(1121, 574);
            splitContainer18.SplitterDistance = 446;
            splitContainer18.TabIndex = 0;
            // 
            // TVWFItemSel
            // 
            TVWFItemSel.CheckBoxes = true;
            TVWFItemSel.Dock = DockStyle.Fill;
            TVWFItemSel.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVWFItemSel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVWFItemSel.HideSelection = false;
            TVWFItemSel.Location = new Point(0, 28);
            TVWFItemSel.Name = "TVWFItemSel";
            TVWFItemSel.Size = new Size(444, 544);
            TVWFItemSel.TabIndex = 71;
            TVWFItemSel.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVWFItemSel.AfterSelect += new TreeViewEventHandler(TVWFItemSel_AfterSelect);
            
            // 
            // label15
            // 
            label15.BorderStyle = BorderStyle.FixedSingle;
            label15.Dock = DockStyle.Top;
            label15.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.Location = new Point(0, 0);
            label15.Name = "label15";
            label15.Padding = new Padding(5);
            label15.Size = new Size(444, 28);
            label15.TabIndex = 65;
            label15.Text = "WF Items";
            // 
            // splitContainer22
            // 
            splitContainer22.BorderStyle = BorderStyle.FixedSingle;
            splitContainer22.Dock = DockStyle.Fill;
            splitContainer22.FixedPanel = FixedPanel.Panel1;
            splitContainer22.IsSplitterFixed = true;
            splitContainer22.Location = new Point(0, 0);
            splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            splitContainer22.Panel1.Controls.Add(btnWFItemWrite);
            splitContainer22.Panel1.Controls.Add(btnWFItemAddMem);
            splitContainer22.Panel1.Controls.Add(btnWFItemRead);
            splitContainer22.Panel1.Controls.Add(btnWFItemMoveDown);
            splitContainer22.Panel1.Controls.Add(btnWFItemMoveUp);
            splitContainer22.Panel1.Controls.Add(btnWFItemRemoveMem);
            // 
            // splitContainer22.Panel2
            // 
            splitContainer22.Panel2.Controls.Add(TVWFItemSS);
            splitContainer22.Panel2.Controls.Add(label17);
            splitContainer22.Size = new Size(671, 574);
            splitContainer22.SplitterDistance = 139;
            splitContainer22.TabIndex = 0;
            // 
            // btnWFItemWrite
            // 
            btnWFItemWrite.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemWrite.Location = new Point(12, 237);
            btnWFItemWrite.Name = "btnWFItemWrite";
            btnWFItemWrite.Size = new Size(70, 25);
            btnWFItemWrite.TabIndex = 80;
            btnWFItemWrite.Text = "Write";
            btnWFItemWrite.UseVisualStyleBackColor = true;
            btnWFItemWrite.Click += new EventHandler(btnWFItemWrite_Click);
            // 
            // btnWFItemAddMem
            // 
            btnWFItemAddMem.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemAddMem.Location = new Point(12, 25);
            btnWFItemAddMem.Name = "btnWFItemAddMem";
            btnWFItemAddMem.Size = new Size(70, 25);
            btnWFItemAddMem.TabIndex = 73;
            btnWFItemAddMem.Text = ">";
            btnWFItemAddMem.UseVisualStyleBackColor = true;
            btnWFItemAddMem.Click += new EventHandler(btnWFItemAddMem_Click);
            // 
            // btnWFItemRead
            // 
            btnWFItemRead.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemRead.Location = new Point(12, 268);
            btnWFItemRead.Name = "btnWFItemRead";
            btnWFItemRead.Size = new Size(70, 25);
            btnWFItemRead.TabIndex = 81;
            btnWFItemRead.Text = "Read";
            btnWFItemRead.UseVisualStyleBackColor = true;
            btnWFItemRead.Click += new EventHandler(btnWFItemRead_Click);
            // 
            // btnWFItemMoveDown
            // 
            btnWFItemMoveDown.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemMoveDown.Location = new Point(12, 118);
            btnWFItemMoveDown.Name = "btnWFItemMoveDown";
            btnWFItemMoveDown.Size = new Size(70, 25);
            btnWFItemMoveDown.TabIndex = 75;
            btnWFItemMoveDown.Text = @"\/";
            btnWFItemMoveDown.UseVisualStyleBackColor = true;
            btnWFItemMoveDown.Click += new EventHandler(btnWFItemMoveDown_Click);
            // 
            // btnWFItemMoveUp
            // 
            btnWFItemMoveUp.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemMoveUp.Location = new Point(12, 87);
            btnWFItemMoveUp.Name = "btnWFItemMoveUp";
            btnWFItemMoveUp.Size = new Size(70, 25);
            btnWFItemMoveUp.TabIndex = 74;
            btnWFItemMoveUp.Text = @"/\";
            btnWFItemMoveUp.UseVisualStyleBackColor = true;
            btnWFItemMoveUp.Click += new EventHandler(btnWFItemMoveUp_Click);
            // 
            // btnWFItemRemoveMem
            // 
            btnWFItemRemoveMem.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnWFItemRemoveMem.Location = new Point(12, 56);
            btnWFItemRemoveMem.Name = "btnWFItemRemoveMem";
            btnWFItemRemoveMem.Size = new Size(70, 25);
            btnWFItemRemoveMem.TabIndex = 76;
            btnWFItemRemoveMem.Text = "<";
            btnWFItemRemoveMem.UseVisualStyleBackColor = true;
            btnWFItemRemoveMem.Click += new EventHandler(btnWFItemRemoveMem_Click);
            // 
            // TVWFItemSS
            // 
            TVWFItemSS.Dock = DockStyle.Fill;
            TVWFItemSS.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVWFItemSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVWFItemSS.HideSelection = false;
            TVWFItemSS.Location = new Point(0, 28);
            TVWFItemSS.Name = "TVWFItemSS";
            TVWFItemSS.Size = new Size(526, 544);
            TVWFItemSS.TabIndex = 78;
            TVWFItemSS.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVWFItemSS.AfterSelect += new TreeViewEventHandler(TVWFItemSS_AfterSelect);
            // 
            // label17
            // 
            label17.BorderStyle = BorderStyle.FixedSingle;
            label17.Dock = DockStyle.Top;
            label17.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.Location = new Point(0, 0);
            label17.Name = "label17";
            label17.Padding = new Padding(5);
            label17.Size = new Size(526, 28);
            label17.TabIndex = 66;
            label17.Text = "Subsets-WF Items";
            // 
            // tabSTRSS
            // 
            tabSTRSS.BorderStyle = BorderStyle.FixedSingle;
            tabSTRSS.Controls.Add(SCSTRSS1);
            tabSTRSS.Location = new System.Drawing.Point(4, 22);
            tabSTRSS.Name = "tabSTRSS";
            tabSTRSS.Padding = new Padding(5);
            tabSTRSS.Size = new System.Drawing.Size(1133, 655);
            tabSTRSS.TabIndex = 10;
            tabSTRSS.Text = "Structure";
            tabSTRSS.UseVisualStyleBackColor = true;
            // 
            // SCSTRSS1
            // 
            SCSTRSS1.BorderStyle = BorderStyle.FixedSingle;
            SCSTRSS1.Dock = DockStyle.Fill;
            SCSTRSS1.FixedPanel = FixedPanel.Panel1;
            SCSTRSS1.IsSplitterFixed = true;
            SCSTRSS1.Location = new Point(5, 5);
            SCSTRSS1.Name = "SCSTRSS1";
            SCSTRSS1.Orientation = Orientation.Horizontal;
            // 
            // SCSTRSS1.Panel1
            // 
            SCSTRSS1.Panel1.Controls.Add(btnSTRUpDate);
            SCSTRSS1.Panel1.Controls.Add(txtSTRName);
            SCSTRSS1.Panel1.Controls.Add(label38);
            SCSTRSS1.Panel1.Controls.Add(btnSTRExit);
            SCSTRSS1.Panel1.Controls.Add(btnSTRDelete);
            SCSTRSS1.Panel1.Controls.Add(btnSTRAdd);
            // 
            // SCSTRSS1.Panel2
            // 
            SCSTRSS1.Panel2.Controls.Add(SCSTRSS3);
            SCSTRSS1.Size = new Size(1121, 643);
            SCSTRSS1.SplitterDistance = 65;
            SCSTRSS1.TabIndex = 244;
            // 
            // btnSTRUpDate
            // 
            btnSTRUpDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRUpDate.Location = new Point(324, 25);
            btnSTRUpDate.Name = "btnSTRUpDate";
            btnSTRUpDate.Size = new Size(100, 25);
            btnSTRUpDate.TabIndex = 237;
            btnSTRUpDate.Text = "UpDate";
            btnSTRUpDate.UseVisualStyleBackColor = true;
            btnSTRUpDate.Click += new EventHandler(btnSTRUpDate_Click);
            // 
            // txtSTRName
            // 
            txtSTRName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtSTRName.Location = new Point(5, 25);
            txtSTRName.MaxLength = 50;
            txtSTRName.Name = "txtSTRName";
            txtSTRName.Size = new Size(200, 22);
            txtSTRName.TabIndex = 225;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label38.Location = new Point(8, 7);
            label38.Name = "label38";
            label38.Size = new Size(86, 16);
            label38.TabIndex = 224;
            label38.Text = "Subset Name";
            label38.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSTRExit
            // 
            btnSTRExit.DialogResult = DialogResult.Cancel;
            btnSTRExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRExit.Location = new Point(536, 25);
            btnSTRExit.Name = "btnSTRExit";
            btnSTRExit.Size = new Size(100, 25);
            btnSTRExit.TabIndex = 235;
            btnSTRExit.Text = "E&xit";
            btnSTRExit.UseVisualStyleBackColor = true;
            btnSTRExit.Click += new System.EventHandler(btnSTRSSExit_Click);
            // 
            // btnSTRDelete
            // 
            btnSTRDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRDelete.Location = new Point(430, 25);
            btnSTRDelete.Name = "btnSTRDelete";
            btnSTRDelete.Size = new Size(100, 25);
            btnSTRDelete.TabIndex = 227;
            btnSTRDelete.Text = "Delete SS";
            btnSTRDelete.UseVisualStyleBackColor = true;
            btnSTRDelete.Click += new EventHandler(btnSTRSSDelete_Click);
            // 
            // btnSTRAdd
            // 
            btnSTRAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRAdd.Location = new Point(218, 25);
            btnSTRAdd.Name = "btnSTRAdd";
            btnSTRAdd.Size = new Size(100, 25);
            btnSTRAdd.TabIndex = 226;
            btnSTRAdd.Text = "Add";
            btnSTRAdd.UseVisualStyleBackColor = true;
            btnSTRAdd.Click += new EventHandler(btnSTRSSAdd_Click);
            // 
            // SCSTRSS3
            // 
            SCSTRSS3.BorderStyle = BorderStyle.FixedSingle;
            SCSTRSS3.Dock = DockStyle.Fill;
            SCSTRSS3.FixedPanel = FixedPanel.Panel1;
            SCSTRSS3.IsSplitterFixed = true;
            SCSTRSS3.Location = new Point(0, 0);
            SCSTRSS3.Name = "SCSTRSS3";
            // 
            // SCSTRSS3.Panel1
            // 
            SCSTRSS3.Panel1.Controls.Add(TVStrSel);
            SCSTRSS3.Panel1.Controls.Add(label40);
            // 
            // SCSTRSS3.Panel2
            // 
            SCSTRSS3.Panel2.Controls.Add(SCSTRSS4);
            SCSTRSS3.Size = new Size(1121, 574);
            SCSTRSS3.SplitterDistance = 446;
            SCSTRSS3.TabIndex = 0;
            // 
            // TVStrSel
            // 
            TVStrSel.CheckBoxes = true;
            TVStrSel.Dock = DockStyle.Fill;
            TVStrSel.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVStrSel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVStrSel.HideSelection = false;
            TVStrSel.Location = new Point(0, 28);
            TVStrSel.Name = "TVStrSel";
            TVStrSel.Size = new Size(444, 544);
            TVStrSel.TabIndex = 229;

            TVStrSel.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVStrSel.AfterSelect += new TreeViewEventHandler(TVStrSel_AfterSelect);
            TVStrSel.MouseDoubleClick += new MouseEventHandler(TVSTRSSAll_MouseDoubleClick);
            // 
            // label40
            // 
            label40.BorderStyle = BorderStyle.FixedSingle;
            label40.Dock = DockStyle.Top;
            label40.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label40.Location = new Point(0, 0);
            label40.Name = "label40";
            label40.Padding = new Padding(5);
            label40.Size = new Size(444, 28);
            label40.TabIndex = 223;
            label40.Text = "Structures";
            // 
            // SCSTRSS4
            // 
            SCSTRSS4.BorderStyle = BorderStyle.FixedSingle;
            SCSTRSS4.Dock = DockStyle.Fill;
            SCSTRSS4.FixedPanel = FixedPanel.Panel1;
            SCSTRSS4.IsSplitterFixed = true;
            SCSTRSS4.Location = new Point(0, 0);
            SCSTRSS4.Name = "SCSTRSS4";
            // 
            // SCSTRSS4.Panel1
            // 
            SCSTRSS4.Panel1.Controls.Add(btnSTRAddMember);
            SCSTRSS4.Panel1.Controls.Add(btnSTRMoveUp);
            SCSTRSS4.Panel1.Controls.Add(btnSTRMoveDown);
            SCSTRSS4.Panel1.Controls.Add(btnSTRRead);
            SCSTRSS4.Panel1.Controls.Add(btnSTRWrite);
            SCSTRSS4.Panel1.Controls.Add(btnSTRDeleteMember);
            // 
            // SCSTRSS4.Panel2
            // 
            SCSTRSS4.Panel2.Controls.Add(TVStrSS);
            SCSTRSS4.Panel2.Controls.Add(label41);
            SCSTRSS4.Size = new Size(671, 574);
            SCSTRSS4.SplitterDistance = 139;
            SCSTRSS4.TabIndex = 0;
            // 
            // btnSTRAddMember
            // 
            btnSTRAddMember.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRAddMember.Location = new Point(12, 25);
            btnSTRAddMember.Name = "btnSTRAddMember";
            btnSTRAddMember.Size = new Size(70, 25);
            btnSTRAddMember.TabIndex = 231;
            btnSTRAddMember.Text = ">";
            btnSTRAddMember.UseVisualStyleBackColor = true;
            btnSTRAddMember.Click += new EventHandler(btnSTRSSAddMember_Click);
            // 
            // btnSTRMoveUp
            // 
            btnSTRMoveUp.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRMoveUp.Location = new Point(12, 87);
            btnSTRMoveUp.Name = "btnSTRMoveUp";
            btnSTRMoveUp.Size = new Size(70, 25);
            btnSTRMoveUp.TabIndex = 232;
            btnSTRMoveUp.Text = @"/\";
            btnSTRMoveUp.UseVisualStyleBackColor = true;
            btnSTRMoveUp.Click += new EventHandler(btnSTRSSMoveUp_Click);
            // 
            // btnSTRMoveDown
            // 
            btnSTRMoveDown.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRMoveDown.Location = new Point(12, 118);
            btnSTRMoveDown.Name = "btnSTRMoveDown";
            btnSTRMoveDown.Size = new Size(70, 25);
            btnSTRMoveDown.TabIndex = 233;
            btnSTRMoveDown.Text = @"\/";
            btnSTRMoveDown.UseVisualStyleBackColor = true;
            btnSTRMoveDown.Click += new EventHandler(btnSTRSSMoveDown_Click);
            // 
            // btnSTRRead
            // 
            btnSTRRead.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRRead.Location = new Point(12, 268);
            btnSTRRead.Name = "btnSTRRead";
            btnSTRRead.Size = new Size(70, 25);
            btnSTRRead.TabIndex = 238;
            btnSTRRead.Text = "Read";
            btnSTRRead.UseVisualStyleBackColor = true;
            btnSTRRead.Click += new EventHandler(btnSTRSSRead_Click);
            // 
            // btnSTRWrite
            // 
            btnSTRWrite.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRWrite.Location = new Point(12, 237);
            btnSTRWrite.Name = "btnSTRWrite";
            btnSTRWrite.Size = new Size(70, 25);
            btnSTRWrite.TabIndex = 237;
            btnSTRWrite.Text = "Write";
            btnSTRWrite.UseVisualStyleBackColor = true;
            btnSTRWrite.Click += new EventHandler(btnSTRSSWrite_Click);
            // 
            // btnSTRDeleteMember
            // 
            btnSTRDeleteMember.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSTRDeleteMember.Location = new Point(12, 56);
            btnSTRDeleteMember.Name = "btnSTRDeleteMember";
            btnSTRDeleteMember.Size = new Size(70, 25);
            btnSTRDeleteMember.TabIndex = 234;
            btnSTRDeleteMember.Text = "<";
            btnSTRDeleteMember.UseVisualStyleBackColor = true;
            btnSTRDeleteMember.Click += new EventHandler(btnSTRSSDeleteMember_Click);
            // 
            // TVStrSS
            // 
            TVStrSS.Dock = DockStyle.Fill;
            TVStrSS.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVStrSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVStrSS.HideSelection = false;
            TVStrSS.Location = new Point(0, 28);
            TVStrSS.Name = "TVStrSS";
            TVStrSS.Size = new Size(526, 544);
            TVStrSS.TabIndex = 236;
            TVStrSS.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVStrSS.AfterSelect += new TreeViewEventHandler(TVStrSS_AfterSelect);
            // 
            // label41
            // 
            label41.BorderStyle = BorderStyle.FixedSingle;
            label41.Dock = DockStyle.Top;
            label41.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label41.Location = new Point(0, 0);
            label41.Name = "label41";
            label41.Padding = new Padding(5);
            label41.Size = new Size(526, 28);
            label41.TabIndex = 224;
            label41.Text = "Subsets-Structure";
            // 
            // tabSSofSS
            // 
            tabSSofSS.BorderStyle = BorderStyle.FixedSingle;
            tabSSofSS.Controls.Add(splitContainer2);
            tabSSofSS.Location = new System.Drawing.Point(4, 22);
            tabSSofSS.Name = "tabSSofSS";
            tabSSofSS.Padding = new Padding(5);
            tabSSofSS.Size = new System.Drawing.Size(1133, 655);
            tabSSofSS.TabIndex = 12;
            tabSSofSS.Text = "SS of SS";
            tabSSofSS.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(5, 5);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(btnSSUpdate);
            splitContainer2.Panel1.Controls.Add(txtSSName);
            splitContainer2.Panel1.Controls.Add(label5);
            splitContainer2.Panel1.Controls.Add(btnSSAdd);
            splitContainer2.Panel1.Controls.Add(btnSSDelSS);
            splitContainer2.Panel1.Controls.Add(btnSSExit);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer6);
            splitContainer2.Size = new Size(1121, 643);
            splitContainer2.SplitterDistance = 65;
            splitContainer2.TabIndex = 221;
            // 
            // btnSSUpdate
            // 
            btnSSUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSUpdate.Location = new Point(324, 25);
            btnSSUpdate.Name = "btnSSUpdate";
            btnSSUpdate.Size = new Size(100, 25);
            btnSSUpdate.TabIndex = 46;
            btnSSUpdate.Text = "UpDate";
            btnSSUpdate.UseVisualStyleBackColor = true;
            btnSSUpdate.Click += new EventHandler(btnSSUpdate_Click);
            // 
            // txtSSName
            // 
            txtSSName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtSSName.Location = new Point(5, 25);
            txtSSName.MaxLength = 50;
            txtSSName.Name = "txtSSName";
            txtSSName.Size = new Size(200, 22);
            txtSSName.TabIndex = 35;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(8, 7);
            label5.Name = "label5";
            label5.Size = new Size(86, 16);
            label5.TabIndex = 34;
            label5.Text = "Subset Name";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSSAdd
            // 
            btnSSAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSAdd.Location = new Point(218, 25);
            btnSSAdd.Name = "btnSSAdd";
            btnSSAdd.Size = new Size(100, 25);
            btnSSAdd.TabIndex = 36;
            btnSSAdd.Text = "Add";
            btnSSAdd.UseVisualStyleBackColor = true;
            btnSSAdd.Click += new EventHandler(btnSSAdd_Click);
            // 
            // btnSSDelSS
            // 
            btnSSDelSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSDelSS.Location = new Point(430, 25);
            btnSSDelSS.Name = "btnSSDelSS";
            btnSSDelSS.Size = new Size(100, 25);
            btnSSDelSS.TabIndex = 37;
            btnSSDelSS.Text = "Delete SS";
            btnSSDelSS.UseVisualStyleBackColor = true;
            btnSSDelSS.Click += new EventHandler(btnSSDelSS_Click);
            // 
            // btnSSExit
            // 
            btnSSExit.DialogResult = DialogResult.Cancel;
            btnSSExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSExit.Location = new Point(536, 25);
            btnSSExit.Name = "btnSSExit";
            btnSSExit.Size = new Size(100, 25);
            btnSSExit.TabIndex = 45;
            btnSSExit.Text = "E&xit";
            btnSSExit.UseVisualStyleBackColor = true;
            btnSSExit.Click += new System.EventHandler(btnSSExit_Click);
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = BorderStyle.FixedSingle;
            splitContainer6.Dock = DockStyle.Fill;
            splitContainer6.FixedPanel = FixedPanel.Panel1;
            splitContainer6.IsSplitterFixed = true;
            splitContainer6.Location = new Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(TVSSSel);
            splitContainer6.Panel1.Controls.Add(label7);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(splitContainer10);
            splitContainer6.Size = new Size(1121, 574);
            splitContainer6.SplitterDistance = 446;
            splitContainer6.TabIndex = 0;
            // 
            // TVSSSel
            // 
            TVSSSel.CheckBoxes = true;
            TVSSSel.Dock = DockStyle.Fill;
            TVSSSel.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVSSSel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVSSSel.HideSelection = false;
            TVSSSel.Location = new Point(0, 28);
            TVSSSel.Name = "TVSSSel";
            TVSSSel.Size = new Size(444, 544);
            TVSSSel.TabIndex = 39;
            TVSSSel.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVSSSel.MouseDoubleClick += new MouseEventHandler(TVSSSel_MouseDoubleClick);
            // 
            // label7
            // 
            label7.BorderStyle = BorderStyle.FixedSingle;
            label7.Dock = DockStyle.Top;
            label7.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.Location = new Point(0, 0);
            label7.Name = "label7";
            label7.Padding = new Padding(5);
            label7.Size = new Size(444, 28);
            label7.TabIndex = 33;
            label7.Text = "SubSets";
            // 
            // splitContainer10
            // 
            splitContainer10.BorderStyle = BorderStyle.FixedSingle;
            splitContainer10.Dock = DockStyle.Fill;
            splitContainer10.FixedPanel = FixedPanel.Panel1;
            splitContainer10.IsSplitterFixed = true;
            splitContainer10.Location = new Point(0, 0);
            splitContainer10.Name = "splitContainer10";
            // 
            // splitContainer10.Panel1
            // 
            splitContainer10.Panel1.Controls.Add(btnSSAddMember);
            splitContainer10.Panel1.Controls.Add(btnSSReadMember);
            splitContainer10.Panel1.Controls.Add(btnSSMoveUpMember);
            splitContainer10.Panel1.Controls.Add(btnSSWriteMember);
            splitContainer10.Panel1.Controls.Add(btnSSRemoveMember);
            splitContainer10.Panel1.Controls.Add(btnSSMoveDownMember);
            // 
            // splitContainer10.Panel2
            // 
            splitContainer10.Panel2.Controls.Add(TVSSSS);
            splitContainer10.Panel2.Controls.Add(label10);
            splitContainer10.Size = new Size(671, 574);
            splitContainer10.SplitterDistance = 139;
            splitContainer10.TabIndex = 0;
            // 
            // btnSSAddMember
            // 
            btnSSAddMember.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSAddMember.Location = new Point(12, 25);
            btnSSAddMember.Name = "btnSSAddMember";
            btnSSAddMember.Size = new Size(70, 25);
            btnSSAddMember.TabIndex = 41;
            btnSSAddMember.Text = ">";
            btnSSAddMember.UseVisualStyleBackColor = true;
            btnSSAddMember.Click += new EventHandler(btnSSAddMember_Click);
            // 
            // btnSSReadMember
            // 
            btnSSReadMember.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSReadMember.Location = new Point(12, 268);
            btnSSReadMember.Name = "btnSSReadMember";
            btnSSReadMember.Size = new Size(70, 25);
            btnSSReadMember.TabIndex = 69;
            btnSSReadMember.Text = "Read";
            btnSSReadMember.UseVisualStyleBackColor = true;
            btnSSReadMember.Click += new System.EventHandler(btnSSReadMember_Click);
            // 
            // btnSSMoveUpMember
            // 
            btnSSMoveUpMember.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSMoveUpMember.Location = new Point(12, 87);
            btnSSMoveUpMember.Name = "btnSSMoveUpMember";
            btnSSMoveUpMember.Size = new Size(70, 25);
            btnSSMoveUpMember.TabIndex = 42;
            btnSSMoveUpMember.Text = @"/\";
            btnSSMoveUpMember.UseVisualStyleBackColor = true;
            btnSSMoveUpMember.Click += new System.EventHandler(btnSSMoveUpMember_Click);
            // 
            // btnSSWriteMember
            // 
            btnSSWriteMember.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSWriteMember.Location = new Point(12, 237);
            btnSSWriteMember.Name = "btnSSWriteMember";
            btnSSWriteMember.Size = new Size(70, 25);
            btnSSWriteMember.TabIndex = 68;
            btnSSWriteMember.Text = "Write";
            btnSSWriteMember.UseVisualStyleBackColor = true;
            btnSSWriteMember.Click += new System.EventHandler(btnSSWriteMember_Click);
            // 
            // btnSSRemoveMember
            // 
            btnSSRemoveMember.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSRemoveMember.Location = new Point(12, 56);
            btnSSRemoveMember.Name = "btnSSRemoveMember";
            btnSSRemoveMember.Size = new Size(70, 25);
            btnSSRemoveMember.TabIndex = 44;
            btnSSRemoveMember.Text = "<";
            btnSSRemoveMember.UseVisualStyleBackColor = true;
            btnSSRemoveMember.Click += new System.EventHandler(btnSSRemoveMember_Click);
            // 
            // btnSSMoveDownMember
            // 
            btnSSMoveDownMember.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSMoveDownMember.Location = new Point(12, 118);
            btnSSMoveDownMember.Name = "btnSSMoveDownMember";
            btnSSMoveDownMember.Size = new Size(70, 25);
            btnSSMoveDownMember.TabIndex = 43;
            btnSSMoveDownMember.Text = @"\/";
            btnSSMoveDownMember.UseVisualStyleBackColor = true;
            btnSSMoveDownMember.Click += new EventHandler(btnSSMoveDownMember_Click);
            // 
            // TVSSSS
            // 
            TVSSSS.Dock = DockStyle.Fill;
            TVSSSS.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVSSSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVSSSS.HideSelection = false;
            TVSSSS.Location = new Point(0, 28);
            TVSSSS.Name = "TVSSSS";
            TVSSSS.Size = new Size(526, 544);
            TVSSSS.TabIndex = 46;
            TVSSSS.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVSSSS.AfterSelect += new TreeViewEventHandler(TVSSSS_AfterSelect);
            // 
            // label10
            // 
            label10.BorderStyle = BorderStyle.FixedSingle;
            label10.Dock = DockStyle.Top;
            label10.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.Location = new Point(0, 0);
            label10.Name = "label10";
            label10.Padding = new Padding(5);
            label10.Size = new Size(526, 28);
            label10.TabIndex = 34;
            label10.Text = "Subsets-SubSet";
            // 
            // tabBreakCHSS
            // 
            tabBreakCHSS.BorderStyle = BorderStyle.FixedSingle;
            tabBreakCHSS.Controls.Add(splitContainer13);
            tabBreakCHSS.Location = new System.Drawing.Point(4, 22);
            tabBreakCHSS.Name = "tabBreakCHSS";
            tabBreakCHSS.Padding = new Padding(5);
            tabBreakCHSS.Size = new System.Drawing.Size(1133, 655);
            tabBreakCHSS.TabIndex = 6;
            tabBreakCHSS.Text = "Break CH";
            tabBreakCHSS.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            splitContainer13.BorderStyle = BorderStyle.FixedSingle;
            splitContainer13.Dock = DockStyle.Fill;
            splitContainer13.FixedPanel = FixedPanel.Panel1;
            splitContainer13.IsSplitterFixed = true;
            splitContainer13.Location = new Point(5, 5);
            splitContainer13.Name = "splitContainer13";
            splitContainer13.Orientation = Orientation.Horizontal;
            // 
            // splitContainer13.Panel1
            // 
            splitContainer13.Panel1.Controls.Add(txtBCHSSName);
            splitContainer13.Panel1.Controls.Add(label16);
            splitContainer13.Panel1.Controls.Add(btnBCHSSDeleteSS);
            splitContainer13.Panel1.Controls.Add(btnBCHSSAdd);
            splitContainer13.Panel1.Controls.Add(btnBCHSSExit);
            // 
            // splitContainer13.Panel2
            // 
            splitContainer13.Panel2.Controls.Add(splitContainer15);
            splitContainer13.Size = new Size(1121, 643);
            splitContainer13.SplitterDistance = 65;
            splitContainer13.TabIndex = 221;
            // 
            // txtBCHSSName
            // 
            txtBCHSSName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBCHSSName.Location = new Point(5, 25);
            txtBCHSSName.MaxLength = 50;
            txtBCHSSName.Name = "txtBCHSSName";
            txtBCHSSName.Size = new Size(200, 22);
            txtBCHSSName.TabIndex = 51;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label16.Location = new Point(8, 7);
            label16.Name = "label16";
            label16.Size = new Size(86, 16);
            label16.TabIndex = 50;
            label16.Text = "Subset Name";
            label16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnBCHSSDeleteSS
            // 
            btnBCHSSDeleteSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBCHSSDeleteSS.Location = new Point(324, 25);
            btnBCHSSDeleteSS.Name = "btnBCHSSDeleteSS";
            btnBCHSSDeleteSS.Size = new Size(100, 25);
            btnBCHSSDeleteSS.TabIndex = 53;
            btnBCHSSDeleteSS.Text = "Delete SS";
            btnBCHSSDeleteSS.UseVisualStyleBackColor = true;
            btnBCHSSDeleteSS.Click += new System.EventHandler(btnBCHSSDeleteSS_Click);
            // 
            // btnBCHSSAdd
            // 
            btnBCHSSAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBCHSSAdd.Location = new Point(218, 25);
            btnBCHSSAdd.Name = "btnBCHSSAdd";
            btnBCHSSAdd.Size = new Size(100, 25);
            btnBCHSSAdd.TabIndex = 52;
            btnBCHSSAdd.Text = "Add";
            btnBCHSSAdd.UseVisualStyleBackColor = true;
            btnBCHSSAdd.Click += new EventHandler(btnBCHSSAdd_Click);
            // 
            // btnBCHSSExit
            // 
            btnBCHSSExit.DialogResult = DialogResult.Cancel;
      }
    }
}
