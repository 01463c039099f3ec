namespace DaldaDex
{
    public partial class frmSSs : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            this.btnItemDelMem.UseVisualStyleBackColor = true;
            this.btnItemDelMem.Click += new System.EventHandler(this.btnItemDelMem_Click);
            // 
            // btnItemMoveDown
            // 
            this.btnItemMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemMoveDown.Location = new System.Drawing.Point(12, 118);
            this.btnItemMoveDown.Name = "btnItemMoveDown";
            this.btnItemMoveDown.Size = new System.Drawing.Size(70, 25);
            this.btnItemMoveDown.TabIndex = 59;
            this.btnItemMoveDown.Text = @"\/";
            this.btnItemMoveDown.UseVisualStyleBackColor = true;
            this.btnItemMoveDown.Click += new System.EventHandler(this.btnItemMoveDownMem_Click);
            // 
            // TVItemSS
            // 
            this.TVItemSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVItemSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVItemSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVItemSS.HideSelection = false;
            this.TVItemSS.Location = new System.Drawing.Point(0, 28);
            this.TVItemSS.Name = "TVItemSS";
            this.TVItemSS.Size = new System.Drawing.Size(526, 544);
            this.TVItemSS.TabIndex = 62;
            this.TVItemSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVItemSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVItemSS_AfterSelect);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(5);
            this.label2.Size = new System.Drawing.Size(526, 28);
            this.label2.TabIndex = 56;
            this.label2.Text = "Subsets-Item";
            // 
            // tabResSS
            // 
            this.tabResSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabResSS.Controls.Add(this.splitContainer5);
            this.tabResSS.Location = new System.Drawing.Point(4, 22);
            this.tabResSS.Name = "tabResSS";
            this.tabResSS.Padding = new System.Windows.Forms.Padding(5);
            this.tabResSS.Size = new System.Drawing.Size(1133, 655);
            this.tabResSS.TabIndex = 2;
            this.tabResSS.Text = "Resource";
            this.tabResSS.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(5, 5);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.btnResGrpSS);
            this.splitContainer5.Panel1.Controls.Add(this.btnResUpDate);
            this.splitContainer5.Panel1.Controls.Add(this.txtResName);
            this.splitContainer5.Panel1.Controls.Add(this.label4);
            this.splitContainer5.Panel1.Controls.Add(this.btnResAdd);
            this.splitContainer5.Panel1.Controls.Add(this.btnResDelete);
            this.splitContainer5.Panel1.Controls.Add(this.btnResSSExit);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer5.Size = new System.Drawing.Size(1121, 643);
            this.splitContainer5.SplitterDistance = 65;
            this.splitContainer5.TabIndex = 224;
            // 
            // btnResGrpSS
            // 
            this.btnResGrpSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResGrpSS.Location = new System.Drawing.Point(536, 25);
            this.btnResGrpSS.Name = "btnResGrpSS";
            this.btnResGrpSS.Size = new System.Drawing.Size(100, 25);
            this.btnResGrpSS.TabIndex = 66;
            this.btnResGrpSS.Text = "Groups->SubSet";
            this.btnResGrpSS.UseVisualStyleBackColor = true;
            this.btnResGrpSS.Click += new System.EventHandler(this.btnResGrpSS_Click);
            // 
            // btnResUpDate
            // 
            this.btnResUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResUpDate.Location = new System.Drawing.Point(324, 25);
            this.btnResUpDate.Name = "btnResUpDate";
            this.btnResUpDate.Size = new System.Drawing.Size(100, 25);
            this.btnResUpDate.TabIndex = 65;
            this.btnResUpDate.Text = "UpDate";
            this.btnResUpDate.UseVisualStyleBackColor = true;
            this.btnResUpDate.Click += new System.EventHandler(this.btnResUpDate_Click);
            // 
            // txtResName
            // 
            this.txtResName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResName.Location = new System.Drawing.Point(5, 25);
            this.txtResName.MaxLength = 50;
            this.txtResName.Name = "txtResName";
            this.txtResName.Size = new System.Drawing.Size(200, 22);
            this.txtResName.TabIndex = 51;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 16);
            this.label4.TabIndex = 50;
            this.label4.Text = "Subset Name";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnResAdd
            // 
            this.btnResAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResAdd.Location = new System.Drawing.Point(218, 25);
            this.btnResAdd.Name = "btnResAdd";
            this.btnResAdd.Size = new System.Drawing.Size(100, 25);
            this.btnResAdd.TabIndex = 52;
            this.btnResAdd.Text = "Add";
            this.btnResAdd.UseVisualStyleBackColor = true;
            this.btnResAdd.Click += new System.EventHandler(this.btnResAddSS_Click);
            // 
            // btnResDelete
            // 
            this.btnResDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResDelete.Location = new System.Drawing.Point(430, 25);
            this.btnResDelete.Name = "btnResDelete";
            this.btnResDelete.Size = new System.Drawing.Size(100, 25);
            this.btnResDelete.TabIndex = 53;
            this.btnResDelete.Text = "Delete SS";
            this.btnResDelete.UseVisualStyleBackColor = true;
            this.btnResDelete.Click += new System.EventHandler(this.btnResDeleteSS_Click);
            // 
            // btnResSSExit
            // 
            this.btnResSSExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnResSSExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResSSExit.Location = new System.Drawing.Point(642, 25);
            this.btnResSSExit.Name = "btnResSSExit";
            this.btnResSSExit.Size = new System.Drawing.Size(100, 25);
            this.btnResSSExit.TabIndex = 61;
            this.btnResSSExit.Text = "E&xit";
            this.btnResSSExit.UseVisualStyleBackColor = true;
            this.btnResSSExit.Click += new System.EventHandler(this.btnResSSExit_Click);
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.TVResSel);
            this.splitContainer7.Panel1.Controls.Add(this.label27);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer8);
            this.splitContainer7.Size = new System.Drawing.Size(1121, 574);
            this.splitContainer7.SplitterDistance = 446;
            this.splitContainer7.TabIndex = 0;
            // 
            // TVResSel
            // 
            this.TVResSel.CheckBoxes = true;
            this.TVResSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVResSel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResSel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVResSel.HideSelection = false;
            this.TVResSel.Location = new System.Drawing.Point(0, 28);
            this.TVResSel.Name = "TVResSel";
            this.TVResSel.Size = new System.Drawing.Size(444, 544);
            this.TVResSel.TabIndex = 55;
            this.TVResSel.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVResSel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVResAll_MouseDoubleClick);
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Dock = System.Windows.Forms.DockStyle.Top;
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Padding = new System.Windows.Forms.Padding(5);
            this.label27.Size = new System.Drawing.Size(444, 28);
            this.label27.TabIndex = 49;
            this.label27.Text = "Resources";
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
            this.splitContainer8.Panel1.Controls.Add(this.btnResComp);
            this.splitContainer8.Panel1.Controls.Add(this.btnResSSAddMem);
            this.splitContainer8.Panel1.Controls.Add(this.btnResSSRead);
            this.splitContainer8.Panel1.Controls.Add(this.btnResSSMoveUpMem);
            this.splitContainer8.Panel1.Controls.Add(this.btnResSSWrite);
            this.splitContainer8.Panel1.Controls.Add(this.btnResSSDelMem);
            this.splitContainer8.Panel1.Controls.Add(this.btnResSSMoveDownMem);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.TVResSS);
            this.splitContainer8.Panel2.Controls.Add(this.label29);
            this.splitContainer8.Size = new System.Drawing.Size(671, 574);
            this.splitContainer8.SplitterDistance = 139;
            this.splitContainer8.TabIndex = 0;
            // 
            // btnResComp
            // 
            this.btnResComp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResComp.Location = new System.Drawing.Point(12, 180);
            this.btnResComp.Name = "btnResComp";
            this.btnResComp.Size = new System.Drawing.Size(70, 25);
            this.btnResComp.TabIndex = 72;
            this.btnResComp.Text = "Comp";
            this.btnResComp.UseVisualStyleBackColor = true;
            this.btnResComp.Click += new System.EventHandler(this.btnResComp_Click);
            // 
            // btnResSSAddMem
            // 
            this.btnResSSAddMem.Font = new System.Drawing.Font("Arial", 13F);
            this.btnResSSAddMem.Location = new System.Drawing.Point(12, 25);
            this.btnResSSAddMem.Name = "btnResSSAddMem";
            this.btnResSSAddMem.Size = new System.Drawing.Size(70, 25);
            this.btnResSSAddMem.TabIndex = 57;
            this.btnResSSAddMem.Text = ">";
            this.btnResSSAddMem.UseVisualStyleBackColor = true;
            this.btnResSSAddMem.Click += new System.EventHandler(this.btnResSSAddMem_Click);
            // 
            // btnResSSRead
            // 
            this.btnResSSRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResSSRead.Location = new System.Drawing.Point(12, 268);
            this.btnResSSRead.Name = "btnResSSRead";
            this.btnResSSRead.Size = new System.Drawing.Size(70, 25);
            this.btnResSSRead.TabIndex = 71;
            this.btnResSSRead.Text = "Read";
            this.btnResSSRead.UseVisualStyleBackColor = true;
            this.btnResSSRead.Click += new System.EventHandler(this.btnResSSRead_Click);
            // 
            // btnResSSMoveUpMem
            // 
            this.btnResSSMoveUpMem.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResSSMoveUpMem.ForeColor = System.Drawing.Color.Black;
            this.btnResSSMoveUpMem.Location = new System.Drawing.Point(12, 87);
            this.btnResSSMoveUpMem.Name = "btnResSSMoveUpMem";
            this.btnResSSMoveUpMem.Size = new System.Drawing.Size(70, 25);
            this.btnResSSMoveUpMem.TabIndex = 58;
            this.btnResSSMoveUpMem.Text = @"/\";
            this.btnResSSMoveUpMem.UseVisualStyleBackColor = true;
            this.btnResSSMoveUpMem.Click += new System.EventHandler(this.btnResSSMoveUpMem_Click);
            // 
            // btnResSSWrite
            // 
            this.btnResSSWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResSSWrite.Location = new System.Drawing.Point(12, 237);
            this.btnResSSWrite.Name = "btnResSSWrite";
            this.btnResSSWrite.Size = new System.Drawing.Size(70, 25);
            this.btnResSSWrite.TabIndex = 70;
            this.btnResSSWrite.Text = "Write";
            this.btnResSSWrite.UseVisualStyleBackColor = true;
            this.btnResSSWrite.Click += new System.EventHandler(this.btnResSSWrite_Click);
            // 
            // btnResSSDelMem
            // 
            this.btnResSSDelMem.Font = new System.Drawing.Font("Arial", 13F);
            this.btnResSSDelMem.Location = new System.Drawing.Point(12, 56);
            this.btnResSSDelMem.Name = "btnResSSDelMem";
            this.btnResSSDelMem.Size = new System.Drawing.Size(70, 25);
            this.btnResSSDelMem.TabIndex = 60;
            this.btnResSSDelMem.Text = "<";
            this.btnResSSDelMem.UseVisualStyleBackColor = true;
            this.btnResSSDelMem.Click += new System.EventHandler(this.btnResSSDelMem_Click);
            // 
            // btnResSSMoveDownMem
            // 
            this.btnResSSMoveDownMem.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResSSMoveDownMem.ForeColor = System.Drawing.Color.Black;
            this.btnResSSMoveDownMem.Location = new System.Drawing.Point(12, 118);
            this.btnResSSMoveDownMem.Name = "btnResSSMoveDownMem";
            this.btnResSSMoveDownMem.Size = new System.Drawing.Size(70, 25);
            this.btnResSSMoveDownMem.TabIndex = 59;
            this.btnResSSMoveDownMem.Text = @"\/";
            this.btnResSSMoveDownMem.UseVisualStyleBackColor = true;
            this.btnResSSMoveDownMem.Click += new System.EventHandler(this.btnResSSMoveDownMem_Click);
            // 
            // TVResSS
            // 
            this.TVResSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVResSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVResSS.HideSelection = false;
            this.TVResSS.Location = new System.Drawing.Point(0, 28);
            this.TVResSS.Name = "TVResSS";
            this.TVResSS.Size = new System.Drawing.Size(526, 544);
            this.TVResSS.TabIndex = 62;
            this.TVResSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVResSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVResSS_AfterSelect);
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Dock = System.Windows.Forms.DockStyle.Top;
            this.label29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Name = "label29";
            this.label29.Padding = new System.Windows.Forms.Padding(5);
            this.label29.Size = new System.Drawing.Size(526, 28);
            this.label29.TabIndex = 50;
            this.label29.Text = "Subsets-Resource";
            // 
            // tabProcessorSS
            // 
            this.tabProcessorSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProcessorSS.Controls.Add(this.splitContainer9);
            this.tabProcessorSS.Location = new System.Drawing.Point(4, 22);
            this.tabProcessorSS.Name = "tabProcessorSS";
            this.tabProcessorSS.Padding = new System.Windows.Forms.Padding(5);
            this.tabProcessorSS.Size = new System.Drawing.Size(1133, 655);
            this.tabProcessorSS.TabIndex = 3;
            this.tabProcessorSS.Text = "Processor";
            this.tabProcessorSS.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(5, 5);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.btnProcGrpSS);
            this.splitContainer9.Panel1.Controls.Add(this.btnProcUpDate);
            this.splitContainer9.Panel1.Controls.Add(this.txtProcName);
            this.splitContainer9.Panel1.Controls.Add(this.label6);
            this.splitContainer9.Panel1.Controls.Add(this.btnProcExit);
            this.splitContainer9.Panel1.Controls.Add(this.btnProcAdd);
            this.splitContainer9.Panel1.Controls.Add(this.btnProcDelete);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.splitContainer11);
            this.splitContainer9.Size = new System.Drawing.Size(1121, 643);
            this.splitContainer9.SplitterDistance = 65;
            this.splitContainer9.TabIndex = 223;
            // 
            // btnProcGrpSS
            // 
            this.btnProcGrpSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcGrpSS.Location = new System.Drawing.Point(536, 24);
            this.btnProcGrpSS.Name = "btnProcGrpSS";
            this.btnProcGrpSS.Size = new System.Drawing.Size(100, 25);
            this.btnProcGrpSS.TabIndex = 67;
            this.btnProcGrpSS.Text = "Groups->SubSet";
            this.btnProcGrpSS.UseVisualStyleBackColor = true;
            this.btnProcGrpSS.Click += new System.EventHandler(this.btnProcGrpSS_Click);
            // 
            // btnProcUpDate
            // 
            this.btnProcUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcUpDate.Location = new System.Drawing.Point(324, 25);
            this.btnProcUpDate.Name = "btnProcUpDate";
            this.btnProcUpDate.Size = new System.Drawing.Size(100, 25);
            this.btnProcUpDate.TabIndex = 66;
            this.btnProcUpDate.Text = "UpDate";
            this.btnProcUpDate.UseVisualStyleBackColor = true;
            this.btnProcUpDate.Click += new System.EventHandler(this.btnProcUpDate_Click);
            // 
            // txtProcName
            // 
            this.txtProcName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProcName.Location = new System.Drawing.Point(5, 25);
            this.txtProcName.MaxLength = 50;
            this.txtProcName.Name = "txtProcName";
            this.txtProcName.Size = new System.Drawing.Size(200, 22);
            this.txtProcName.TabIndex = 51;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 16);
            this.label6.TabIndex = 50;
            this.label6.Text = "Subset Name";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnProcExit
            // 
            this.btnProcExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnProcExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcExit.Location = new System.Drawing.Point(642, 25);
            this.btnProcExit.Name = "btnProcExit";
            this.btnProcExit.Size = new System.Drawing.Size(100, 25);
            this.btnProcExit.TabIndex = 61;
            this.btnProcExit.Text = "E&xit";
            this.btnProcExit.UseVisualStyleBackColor = true;
            this.btnProcExit.Click += new System.EventHandler(this.btnProcSSExit_Click);
            // 
            // btnProcAdd
            // 
            this.btnProcAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcAdd.Location = new System.Drawing.Point(218, 25);
            this.btnProcAdd.Name = "btnProcAdd";
            this.btnProcAdd.Size = new System.Drawing.Size(100, 25);
            this.btnProcAdd.TabIndex = 52;
            this.btnProcAdd.Text = "Add";
            this.btnProcAdd.UseVisualStyleBackColor = true;
            this.btnProcAdd.Click += new System.EventHandler(this.btnProcSSAdd_Click);
            // 
            // btnProcDelete
            // 
            this.btnProcDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcDelete.Location = new System.Drawing.Point(430, 25);
            this.btnProcDelete.Name = "btnProcDelete";
            this.btnProcDelete.Size = new System.Drawing.Size(100, 25);
            this.btnProcDelete.TabIndex = 53;
            this.btnProcDelete.Text = "Delete SS";
            this.btnProcDelete.UseVisualStyleBackColor = true;
            this.btnProcDelete.Click += new System.EventHandler(this.btnProcSSDelete_Click);
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.TVProcSel);
            this.splitContainer11.Panel1.Controls.Add(this.label8);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer11.Size = new System.Drawing.Size(1121, 574);
            this.splitContainer11.SplitterDistance = 446;
            this.splitContainer11.TabIndex = 0;
            // 
            // TVProcSel
            // 
            this.TVProcSel.CheckBoxes = true;
            this.TVProcSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcSel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcSel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVProcSel.HideSelection = false;
            this.TVProcSel.Location = new System.Drawing.Point(0, 28);
            this.TVProcSel.Name = "TVProcSel";
            this.TVProcSel.Size = new System.Drawing.Size(444, 544);
            this.TVProcSel.TabIndex = 55;
            this.TVProcSel.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcSel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVProcSSAll_MouseDoubleClick);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(5);
            this.label8.Size = new System.Drawing.Size(444, 28);
            this.label8.TabIndex = 49;
            this.label8.Text = "Processors";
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
            this.splitContainer12.Panel1.Controls.Add(this.btnProcSSAddMem);
            this.splitContainer12.Panel1.Controls.Add(this.btnProcSSMoveUpMem);
            this.splitContainer12.Panel1.Controls.Add(this.btnProcSSRead);
            this.splitContainer12.Panel1.Controls.Add(this.btnProcSSDelMem);
            this.splitContainer12.Panel1.Controls.Add(this.btnProcSSWrite);
            this.splitContainer12.Panel1.Controls.Add(this.btnProcSSMoveDownMem);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.TVProcSS);
            this.splitContainer12.Panel2.Controls.Add(this.label20);
            this.splitContainer12.Size = new System.Drawing.Size(671, 574);
            this.splitContainer12.SplitterDistance = 137;
            this.splitContainer12.TabIndex = 0;
            // 
            // btnProcSSAddMem
            // 
            this.btnProcSSAddMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcSSAddMem.Location = new System.Drawing.Point(12, 25);
            this.btnProcSSAddMem.Name = "btnProcSSAddMem";
            this.btnProcSSAddMem.Size = new System.Drawing.Size(70, 25);
            this.btnProcSSAddMem.TabIndex = 57;
            this.btnProcSSAddMem.Text = ">";
            this.btnProcSSAddMem.UseVisualStyleBackColor = true;
            this.btnProcSSAddMem.Click += new System.EventHandler(this.btnProcSSAddMem_Click);
            // 
            // btnProcSSMoveUpMem
            // 
            this.btnProcSSMoveUpMem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcSSMoveUpMem.Location = new System.Drawing.Point(12, 87);
            this.btnProcSSMoveUpMem.Name = "btnProcSSMoveUpMem";
            this.btnProcSSMoveUpMem.Size = new System.Drawing.Size(70, 25);
            this.btnProcSSMoveUpMem.TabIndex = 58;
            this.btnProcSSMoveUpMem.Text = @"/\";
            this.btnProcSSMoveUpMem.UseVisualStyleBackColor = true;
            this.btnProcSSMoveUpMem.Click += new System.EventHandler(this.btnProcSSMoveUpMem_Click);
            // 
            // btnProcSSRead
            // 
            this.btnProcSSRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcSSRead.Location = new System.Drawing.Point(12, 268);
            this.btnProcSSRead.Name = "btnProcSSRead";
            this.btnProcSSRead.Size = new System.Drawing.Size(70, 25);
            this.btnProcSSRead.TabIndex = 73;
            this.btnProcSSRead.Text = "Read";
            this.btnProcSSRead.UseVisualStyleBackColor = true;
            this.btnProcSSRead.Click += new System.EventHandler(this.btnProcSSRead_Click);
            // 
            // btnProcSSDelMem
            // 
            this.btnProcSSDelMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcSSDelMem.Location = new System.Drawing.Point(12, 56);
            this.btnProcSSDelMem.Name = "btnProcSSDelMem";
            this.btnProcSSDelMem.Size = new System.Drawing.Size(70, 25);
            this.btnProcSSDelMem.TabIndex = 60;
            this.btnProcSSDelMem.Text = "<";
            this.btnProcSSDelMem.UseVisualStyleBackColor = true;
            this.btnProcSSDelMem.Click += new System.EventHandler(this.btnProcSSDelMem_Click);
            // 
            // btnProcSSWrite
            // 
            this.btnProcSSWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcSSWrite.Location = new System.Drawing.Point(12, 237);
            this.btnProcSSWrite.Name = "btnProcSSWrite";
            this.btnProcSSWrite.Size = new System.Drawing.Size(70, 25);
            this.btnProcSSWrite.TabIndex = 72;
            this.btnProcSSWrite.Text = "Write";
            this.btnProcSSWrite.UseVisualStyleBackColor = true;
            this.btnProcSSWrite.Click += new System.EventHandler(this.btnProcSSWrite_Click);
            // 
            // btnProcSSMoveDownMem
            // 
            this.btnProcSSMoveDownMem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcSSMoveDownMem.Location = new System.Drawing.Point(12, 118);
            this.btnProcSSMoveDownMem.Name = "btnProcSSMoveDownMem";
            this.btnProcSSMoveDownMem.Size = new System.Drawing.Size(70, 25);
            this.btnProcSSMoveDownMem.TabIndex = 59;
            this.btnProcSSMoveDownMem.Text = @"\/";
            this.btnProcSSMoveDownMem.UseVisualStyleBackColor = true;
            this.btnProcSSMoveDownMem.Click += new System.EventHandler(this.btnProcSSMoveDownMem_Click);
            // 
            // TVProcSS
            // 
            this.TVProcSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProcSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProcSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVProcSS.HideSelection = false;
            this.TVProcSS.Location = new System.Drawing.Point(0, 28);
            this.TVProcSS.Name = "TVProcSS";
            this.TVProcSS.Size = new System.Drawing.Size(528, 544);
            this.TVProcSS.TabIndex = 62;
            this.TVProcSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProcSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcSS_AfterSelect);
            this.TVProcSS.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVProcSSSel_MouseDoubleClick);
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Padding = new System.Windows.Forms.Padding(5);
            this.label20.Size = new System.Drawing.Size(528, 28);
            this.label20.TabIndex = 50;
            this.label20.Text = "Subsets-Processor";
            // 
            // tabWFSS
            // 
            this.tabWFSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWFSS.Controls.Add(this.SCWFSS1);
            this.tabWFSS.Location = new System.Drawing.Point(4, 22);
            this.tabWFSS.Name = "tabWFSS";
            this.tabWFSS.Padding = new System.Windows.Forms.Padding(5);
            this.tabWFSS.Size = new System.Drawing.Size(1133, 655);
            this.tabWFSS.TabIndex = 4;
            this.tabWFSS.Text = "WorkFront";
            this.tabWFSS.UseVisualStyleBackColor = true;
            // 
            // SCWFSS1
            // 
            this.SCWFSS1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFSS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFSS1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFSS1.IsSplitterFixed = true;
            this.SCWFSS1.Location = new System.Drawing.Point(5, 5);
            this.SCWFSS1.Name = "SCWFSS1";
            this.SCWFSS1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCWFSS1.Panel1
            // 
            this.SCWFSS1.Panel1.Controls.Add(this.btnWFLinUpdate);
            this.SCWFSS1.Panel1.Controls.Add(this.txtWFLinName);
            this.SCWFSS1.Panel1.Controls.Add(this.label9);
            this.SCWFSS1.Panel1.Controls.Add(this.btnWFLinDelete);
            this.SCWFSS1.Panel1.Controls.Add(this.btnWFLinAdd);
            this.SCWFSS1.Panel1.Controls.Add(this.btnWFLinExit);
            // 
            // SCWFSS1.Panel2
            // 
            this.SCWFSS1.Panel2.Controls.Add(this.SCWFSS3);
            this.SCWFSS1.Size = new System.Drawing.Size(1121, 643);
            this.SCWFSS1.SplitterDistance = 65;
            this.SCWFSS1.TabIndex = 222;
            // 
            // btnWFLinUpdate
            // 
            this.btnWFLinUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinUpdate.Location = new System.Drawing.Point(324, 25);
            this.btnWFLinUpdate.Name = "btnWFLinUpdate";
            this.btnWFLinUpdate.Size = new System.Drawing.Size(100, 25);
            this.btnWFLinUpdate.TabIndex = 102;
            this.btnWFLinUpdate.Text = "UpDate";
            this.btnWFLinUpdate.UseVisualStyleBackColor = true;
            this.btnWFLinUpdate.Click += new System.EventHandler(this.btnWFLinUpdate_Click);
            // 
            // txtWFLinName
            // 
            this.txtWFLinName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWFLinName.Location = new System.Drawing.Point(5, 25);
            this.txtWFLinName.MaxLength = 50;
            this.txtWFLinName.Name = "txtWFLinName";
            this.txtWFLinName.Size = new System.Drawing.Size(200, 22);
            this.txtWFLinName.TabIndex = 67;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 16);
            this.label9.TabIndex = 66;
            this.label9.Text = "Subset Name";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWFLinDelete
            // 
            this.btnWFLinDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinDelete.Location = new System.Drawing.Point(430, 25);
            this.btnWFLinDelete.Name = "btnWFLinDelete";
            this.btnWFLinDelete.Size = new System.Drawing.Size(100, 25);
            this.btnWFLinDelete.TabIndex = 69;
            this.btnWFLinDelete.Text = "Delete SS";
            this.btnWFLinDelete.UseVisualStyleBackColor = true;
            this.btnWFLinDelete.Click += new System.EventHandler(this.btnWFLinDelete_Click);
            // 
            // btnWFLinAdd
            // 
            this.btnWFLinAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinAdd.Location = new System.Drawing.Point(218, 25);
            this.btnWFLinAdd.Name = "btnWFLinAdd";
            this.btnWFLinAdd.Size = new System.Drawing.Size(100, 25);
            this.btnWFLinAdd.TabIndex = 68;
            this.btnWFLinAdd.Text = "Add";
            this.btnWFLinAdd.UseVisualStyleBackColor = true;
            this.btnWFLinAdd.Click += new System.EventHandler(this.btnWFLinAdd_Click);
            // 
            // btnWFLinExit
            // 
            this.btnWFLinExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnWFLinExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinExit.Location = new System.Drawing.Point(536, 25);
            this.btnWFLinExit.Name = "btnWFLinExit";
            this.btnWFLinExit.Size = new System.Drawing.Size(100, 25);
            this.btnWFLinExit.TabIndex = 77;
            this.btnWFLinExit.Text = "E&xit";
            this.btnWFLinExit.UseVisualStyleBackColor = true;
            this.btnWFLinExit.Click += new System.EventHandler(this.btnWFLinSSExit_Click);
            // 
            // SCWFSS3
            // 
            this.SCWFSS3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFSS3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFSS3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFSS3.IsSplitterFixed = true;
            this.SCWFSS3.Location = new System.Drawing.Point(0, 0);
            this.SCWFSS3.Name = "SCWFSS3";
            // 
            // SCWFSS3.Panel1
            // 
            this.SCWFSS3.Panel1.Controls.Add(this.TVWFLinSel);
            this.SCWFSS3.Panel1.Controls.Add(this.label11);
            // 
            // SCWFSS3.Panel2
            // 
            this.SCWFSS3.Panel2.Controls.Add(this.SCWFSS4);
            this.SCWFSS3.Size = new System.Drawing.Size(1121, 574);
            this.SCWFSS3.SplitterDistance = 446;
            this.SCWFSS3.TabIndex = 0;
            // 
            // TVWFLinSel
            // 
            this.TVWFLinSel.CheckBoxes = true;
            this.TVWFLinSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFLinSel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFLinSel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVWFLinSel.HideSelection = false;
            this.TVWFLinSel.Location = new System.Drawing.Point(0, 28);
            this.TVWFLinSel.Name = "TVWFLinSel";
            this.TVWFLinSel.Size = new System.Drawing.Size(444, 544);
            this.TVWFLinSel.TabIndex = 71;
            this.TVWFLinSel.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFLinSel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVWFLinSSAll_MouseDoubleClick);
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(5);
            this.label11.Size = new System.Drawing.Size(444, 28);
            this.label11.TabIndex = 65;
            this.label11.Text = "Workfronts";
            // 
            // SCWFSS4
            // 
            this.SCWFSS4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFSS4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFSS4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFSS4.IsSplitterFixed = true;
            this.SCWFSS4.Location = new System.Drawing.Point(0, 0);
            this.SCWFSS4.Name = "SCWFSS4";
            // 
            // SCWFSS4.Panel1
            // 
            this.SCWFSS4.Panel1.Controls.Add(this.btnWFLinWrite);
            this.SCWFSS4.Panel1.Controls.Add(this.btnWFLinAddMem);
            this.SCWFSS4.Panel1.Controls.Add(this.btnWFLinRead);
            this.SCWFSS4.Panel1.Controls.Add(this.btnWFLinMoveDown);
            this.SCWFSS4.Panel1.Controls.Add(this.btnWFLinMoveUp);
            this.SCWFSS4.Panel1.Controls.Add(this.btnWFLinDelMem);
            // 
            // SCWFSS4.Panel2
            // 
            this.SCWFSS4.Panel2.Controls.Add(this.TVWFLinSS);
            this.SCWFSS4.Panel2.Controls.Add(this.label12);
            this.SCWFSS4.Size = new System.Drawing.Size(671, 574);
            this.SCWFSS4.SplitterDistance = 139;
            this.SCWFSS4.TabIndex = 0;
            // 
            // btnWFLinWrite
            // 
            this.btnWFLinWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinWrite.Location = new System.Drawing.Point(12, 237);
            this.btnWFLinWrite.Name = "btnWFLinWrite";
            this.btnWFLinWrite.Size = new System.Drawing.Size(70, 25);
            this.btnWFLinWrite.TabIndex = 80;
            this.btnWFLinWrite.Text = "Write";
            this.btnWFLinWrite.UseVisualStyleBackColor = true;
            this.btnWFLinWrite.Click += new System.EventHandler(this.btnWFLinSSWrite_Click);
            // 
            // btnWFLinAddMem
            // 
            this.btnWFLinAddMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinAddMem.Location = new System.Drawing.Point(12, 25);
            this.btnWFLinAddMem.Name = "btnWFLinAddMem";
            this.btnWFLinAddMem.Size = new System.Drawing.Size(70, 25);
            this.btnWFLinAddMem.TabIndex = 73;
            this.btnWFLinAddMem.Text = ">";
            this.btnWFLinAddMem.UseVisualStyleBackColor = true;
            this.btnWFLinAddMem.Click += new System.EventHandler(this.btnWFLinSSAddMem_Click);
            // 
            // btnWFLinRead
            // 
            this.btnWFLinRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinRead.Location = new System.Drawing.Point(12, 268);
            this.btnWFLinRead.Name = "btnWFLinRead";
            this.btnWFLinRead.Size = new System.Drawing.Size(70, 25);
            this.btnWFLinRead.TabIndex = 81;
            this.btnWFLinRead.Text = "Read";
            this.btnWFLinRead.UseVisualStyleBackColor = true;
            this.btnWFLinRead.Click += new System.EventHandler(this.btnWFLinSSRead_Click);
            // 
            // btnWFLinMoveDown
            // 
            this.btnWFLinMoveDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinMoveDown.Location = new System.Drawing.Point(12, 118);
            this.btnWFLinMoveDown.Name = "btnWFLinMoveDown";
            this.btnWFLinMoveDown.Size = new System.Drawing.Size(70, 25);
            this.btnWFLinMoveDown.TabIndex = 75;
            this.btnWFLinMoveDown.Text = @"\/";
            this.btnWFLinMoveDown.UseVisualStyleBackColor = true;
            this.btnWFLinMoveDown.Click += new System.EventHandler(this.btnWFLinSSMoveDownMem_Click);
            // 
            // btnWFLinMoveUp
            // 
            this.btnWFLinMoveUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinMoveUp.Location = new System.Drawing.Point(12, 87);
            this.btnWFLinMoveUp.Name = "btnWFLinMoveUp";
            this.btnWFLinMoveUp.Size = new System.Drawing.Size(70, 25);
            this.btnWFLinMoveUp.TabIndex = 74;
            this.btnWFLinMoveUp.Text = @"/\";
            this.btnWFLinMoveUp.UseVisualStyleBackColor = true;
            this.btnWFLinMoveUp.Click += new System.EventHandler(this.btnWFLinSSMoveUpMem_Click);
            // 
            // btnWFLinDelMem
            // 
            this.btnWFLinDelMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWFLinDelMem.Location = new System.Drawing.Point(12, 56);
            this.btnWFLinDelMem.Name = "btnWFLinDelMem";
            this.btnWFLinDelMem.Size = new System.Drawing.Size(70, 25);
            this.btnWFLinDelMem.TabIndex = 76;
            this.btnWFLinDelMem.Text = "<";
            this.btnWFLinDelMem.UseVisualStyleBackColor = true;
            this.btnWFLinDelMem.Click += new System.EventHandler(this.btnWFLinSSDelMem_Click);
            // 
            // TVWFLinSS
            // 
            this.TVWFLinSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFLinSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFLinSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVWFLinSS.HideSelection = false;
            this.TVWFLinSS.Location = new System.Drawing.Point(0, 28);
            this.TVWFLinSS.Name = "TVWFLinSS";
            this.TVWFLinSS.Size = new System.Drawing.Size(526, 544);
            this.TVWFLinSS.TabIndex = 78;
            this.TVWFLinSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFLinSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFLinSS_AfterSelect);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(5);
            this.label12.Size = new System.Drawing.Size(526, 28);
            this.label12.TabIndex = 66;
        }
    }
}
