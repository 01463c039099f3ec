namespace DaldaDex
{
    partial class frmSSs
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSSs));
            // 
            // btnBCHSSExit
            // 
            btnBCHSSExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBCHSSExit.Location = new System.Drawing.Point(430, 25);
            btnBCHSSExit.Name = "btnBCHSSExit";
            btnBCHSSExit.Size = new System.Drawing.Size(100, 25);
            btnBCHSSExit.TabIndex = 61;
            btnBCHSSExit.Text = "E&xit";
            btnBCHSSExit.UseVisualStyleBackColor = true;
            btnBCHSSExit.Click += btnBCHSSExit_Click;
            // 
            // splitContainer15
            // 
            splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer15.IsSplitterFixed = true;
            splitContainer15.Location = new System.Drawing.Point(0, 0);
            splitContainer15.Name = "splitContainer15";
            // 
            // splitContainer15.Panel1
            // 
            splitContainer15.Panel1.Controls.Add(TVBCHSel);
            splitContainer15.Panel1.Controls.Add(label19);
            // 
            // splitContainer15.Panel2
            // 
            splitContainer15.Panel2.Controls.Add(splitContainer16);
            splitContainer15.Size = new System.Drawing.Size(1121, 574);
            splitContainer15.SplitterDistance = 446;
            splitContainer15.TabIndex = 0;
            // 
            // TVBCHSel
            // 
            TVBCHSel.CheckBoxes = true;
            TVBCHSel.Dock = System.Windows.Forms.DockStyle.Fill;
            TVBCHSel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVBCHSel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVBCHSel.HideSelection = false;
            TVBCHSel.Location = new System.Drawing.Point(0, 28);
            TVBCHSel.Name = "TVBCHSel";
            TVBCHSel.Size = new System.Drawing.Size(444, 544);
            TVBCHSel.TabIndex = 55;
            TVBCHSel.DrawNode += TV_DrawNode;
            TVBCHSel.MouseDoubleClick += TVBCHSSAll_MouseDoubleClick;
            // 
            // label19
            // 
            label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label19.Dock = System.Windows.Forms.DockStyle.Top;
            label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label19.Location = new System.Drawing.Point(0, 0);
            label19.Name = "label19";
            label19.Padding = new System.Windows.Forms.Padding(5);
            label19.Size = new System.Drawing.Size(444, 28);
            label19.TabIndex = 54;
            label19.Text = "Break CH";
            // 
            // splitContainer16
            // 
            splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer16.IsSplitterFixed = true;
            splitContainer16.Location = new System.Drawing.Point(0, 0);
            splitContainer16.Name = "splitContainer16";
            // 
            // splitContainer16.Panel1
            // 
            splitContainer16.Panel1.Controls.Add(btnBCHSSAddMem);
            splitContainer16.Panel1.Controls.Add(btnBCHSSRead);
            splitContainer16.Panel1.Controls.Add(btnBCHSSMoveUpMem);
            splitContainer16.Panel1.Controls.Add(btnBCHSSWrite);
            splitContainer16.Panel1.Controls.Add(btnBCHSSDelMem);
            splitContainer16.Panel1.Controls.Add(btnBCHSSMoveDownMem);
            // 
            // splitContainer16.Panel2
            // 
            splitContainer16.Panel2.Controls.Add(TVBCHSS);
            splitContainer16.Panel2.Controls.Add(label21);
            splitContainer16.Size = new System.Drawing.Size(671, 574);
            splitContainer16.SplitterDistance = 139;
            splitContainer16.TabIndex = 0;
            // 
            // btnBCHSSAddMem
            // 
            btnBCHSSAddMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBCHSSAddMem.Location = new System.Drawing.Point(12, 25);
            btnBCHSSAddMem.Name = "btnBCHSSAddMem";
            btnBCHSSAddMem.Size = new System.Drawing.Size(70, 25);
            btnBCHSSAddMem.TabIndex = 57;
            btnBCHSSAddMem.Text = ">";
            btnBCHSSAddMem.UseVisualStyleBackColor = true;
            btnBCHSSAddMem.Click += btnBCHSSAddMem_Click;
            // 
            // btnBCHSSRead
            // 
            btnBCHSSRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBCHSSRead.Location = new System.Drawing.Point(12, 268);
            btnBCHSSRead.Name = "btnBCHSSRead";
            btnBCHSSRead.Size = new System.Drawing.Size(70, 25);
            btnBCHSSRead.TabIndex = 67;
            btnBCHSSRead.Text = "Read";
            btnBCHSSRead.UseVisualStyleBackColor = true;
            btnBCHSSRead.Click += btnBCHSSRead_Click;
            // 
            // btnBCHSSMoveUpMem
            // 
            btnBCHSSMoveUpMem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBCHSSMoveUpMem.Location = new System.Drawing.Point(12, 87);
            btnBCHSSMoveUpMem.Name = "btnBCHSSMoveUpMem";
            btnBCHSSMoveUpMem.Size = new System.Drawing.Size(70, 25);
            btnBCHSSMoveUpMem.TabIndex = 58;
            btnBCHSSMoveUpMem.Text = "/\\";
            btnBCHSSMoveUpMem.UseVisualStyleBackColor = true;
            btnBCHSSMoveUpMem.Click += btnBCHSSMoveUpMem_Click;
            // 
            // btnBCHSSWrite
            // 
            btnBCHSSWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBCHSSWrite.Location = new System.Drawing.Point(12, 237);
            btnBCHSSWrite.Name = "btnBCHSSWrite";
            btnBCHSSWrite.Size = new System.Drawing.Size(70, 25);
            btnBCHSSWrite.TabIndex = 66;
            btnBCHSSWrite.Text = "Write";
            btnBCHSSWrite.UseVisualStyleBackColor = true;
            btnBCHSSWrite.Click += btnBCHSSWrite_Click;
            // 
            // btnBCHSSDelMem
            // 
            btnBCHSSDelMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBCHSSDelMem.Location = new System.Drawing.Point(12, 56);
            btnBCHSSDelMem.Name = "btnBCHSSDelMem";
            btnBCHSSDelMem.Size = new System.Drawing.Size(70, 25);
            btnBCHSSDelMem.TabIndex = 60;
            btnBCHSSDelMem.Text = "<";
            btnBCHSSDelMem.UseVisualStyleBackColor = true;
            btnBCHSSDelMem.Click += btnBCHSSDelMem_Click;
            // 
            // btnBCHSSMoveDownMem
            // 
            btnBCHSSMoveDownMem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBCHSSMoveDownMem.Location = new System.Drawing.Point(12, 118);
            btnBCHSSMoveDownMem.Name = "btnBCHSSMoveDownMem";
            btnBCHSSMoveDownMem.Size = new System.Drawing.Size(70, 25);
            btnBCHSSMoveDownMem.TabIndex = 59;
            btnBCHSSMoveDownMem.Text = "\\/";
            btnBCHSSMoveDownMem.UseVisualStyleBackColor = true;
            btnBCHSSMoveDownMem.Click += btnBCHSSMoveDownMem_Click;
            // 
            // TVBCHSS
            // 
            TVBCHSS.Dock = System.Windows.Forms.DockStyle.Fill;
            TVBCHSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVBCHSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVBCHSS.HideSelection = false;
            TVBCHSS.Location = new System.Drawing.Point(0, 28);
            TVBCHSS.Name = "TVBCHSS";
            TVBCHSS.Size = new System.Drawing.Size(526, 544);
            TVBCHSS.TabIndex = 62;
            TVBCHSS.DrawNode += TV_DrawNode;
            TVBCHSS.AfterSelect += TVBCHSS_AfterSelect;
            // 
            // label21
            // 
            label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label21.Dock = System.Windows.Forms.DockStyle.Top;
            label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label21.Location = new System.Drawing.Point(0, 0);
            label21.Name = "label21";
            label21.Padding = new System.Windows.Forms.Padding(5);
            label21.Size = new System.Drawing.Size(526, 28);
            label21.TabIndex = 56;
            label21.Text = "Subsets-Break CH";
            // 
            // tabRTDefSS
            // 
            tabRTDefSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabRTDefSS.Controls.Add(splitContainer17);
            tabRTDefSS.Location = new System.Drawing.Point(4, 22);
            tabRTDefSS.Name = "tabRTDefSS";
            tabRTDefSS.Padding = new System.Windows.Forms.Padding(5);
            tabRTDefSS.Size = new System.Drawing.Size(1133, 655);
            tabRTDefSS.TabIndex = 7;
            tabRTDefSS.Text = "RT Def";
            tabRTDefSS.UseVisualStyleBackColor = true;
            // 
            // splitContainer17
            // 
            splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer17.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer17.IsSplitterFixed = true;
            splitContainer17.Location = new System.Drawing.Point(5, 5);
            splitContainer17.Name = "splitContainer17";
            splitContainer17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer17.Panel1
            // 
            splitContainer17.Panel1.Controls.Add(txtRTDefSSName);
            splitContainer17.Panel1.Controls.Add(label22);
            splitContainer17.Panel1.Controls.Add(btnRTDefSSDelete);
            splitContainer17.Panel1.Controls.Add(btnRTDefSSExit);
            splitContainer17.Panel1.Controls.Add(btnRTDefSSAdd);
            // 
            // splitContainer17.Panel2
            // 
            splitContainer17.Panel2.Controls.Add(splitContainer19);
            splitContainer17.Size = new System.Drawing.Size(1121, 643);
            splitContainer17.SplitterDistance = 65;
            splitContainer17.TabIndex = 282;
            // 
            // txtRTDefSSName
            // 
            txtRTDefSSName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRTDefSSName.Location = new System.Drawing.Point(5, 25);
            txtRTDefSSName.MaxLength = 50;
            txtRTDefSSName.Name = "txtRTDefSSName";
            txtRTDefSSName.Size = new System.Drawing.Size(200, 22);
            txtRTDefSSName.TabIndex = 275;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label22.Location = new System.Drawing.Point(8, 7);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(86, 16);
            label22.TabIndex = 274;
            label22.Text = "Subset Name";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRTDefSSDelete
            // 
            btnRTDefSSDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSDelete.Location = new System.Drawing.Point(324, 25);
            btnRTDefSSDelete.Name = "btnRTDefSSDelete";
            btnRTDefSSDelete.Size = new System.Drawing.Size(100, 25);
            btnRTDefSSDelete.TabIndex = 277;
            btnRTDefSSDelete.Text = "Delete SS";
            btnRTDefSSDelete.UseVisualStyleBackColor = true;
            btnRTDefSSDelete.Click += btnRTDefSSDelete_Click;
            // 
            // btnRTDefSSExit
            // 
            btnRTDefSSExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnRTDefSSExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSExit.Location = new System.Drawing.Point(430, 25);
            btnRTDefSSExit.Name = "btnRTDefSSExit";
            btnRTDefSSExit.Size = new System.Drawing.Size(100, 25);
            btnRTDefSSExit.TabIndex = 278;
            btnRTDefSSExit.Text = "E&xit";
            btnRTDefSSExit.UseVisualStyleBackColor = true;
            btnRTDefSSExit.Click += btnRTDefSSExit_Click;
            // 
            // btnRTDefSSAdd
            // 
            btnRTDefSSAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSAdd.Location = new System.Drawing.Point(218, 25);
            btnRTDefSSAdd.Name = "btnRTDefSSAdd";
            btnRTDefSSAdd.Size = new System.Drawing.Size(100, 25);
            btnRTDefSSAdd.TabIndex = 276;
            btnRTDefSSAdd.Text = "Add";
            btnRTDefSSAdd.UseVisualStyleBackColor = true;
            btnRTDefSSAdd.Click += btnRTDefSSAdd_Click;
            // 
            // splitContainer19
            // 
            splitContainer19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer19.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer19.IsSplitterFixed = true;
            splitContainer19.Location = new System.Drawing.Point(0, 0);
            splitContainer19.Name = "splitContainer19";
            // 
            // splitContainer19.Panel1
            // 
            splitContainer19.Panel1.Controls.Add(TVRTDefSel);
            splitContainer19.Panel1.Controls.Add(label24);
            // 
            // splitContainer19.Panel2
            // 
            splitContainer19.Panel2.Controls.Add(splitContainer20);
            splitContainer19.Size = new System.Drawing.Size(1121, 574);
            splitContainer19.SplitterDistance = 446;
            splitContainer19.TabIndex = 0;
            // 
            // TVRTDefSel
            // 
            TVRTDefSel.CheckBoxes = true;
            TVRTDefSel.Dock = System.Windows.Forms.DockStyle.Fill;
            TVRTDefSel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVRTDefSel.HideSelection = false;
            TVRTDefSel.Location = new System.Drawing.Point(0, 28);
            TVRTDefSel.Name = "TVRTDefSel";
            TVRTDefSel.Size = new System.Drawing.Size(444, 544);
            TVRTDefSel.TabIndex = 264;
            TVRTDefSel.DrawNode += TV_DrawNode;
            TVRTDefSel.MouseDoubleClick += TVRTDefSSAll_MouseDoubleClick;
            // 
            // label24
            // 
            label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label24.Dock = System.Windows.Forms.DockStyle.Top;
            label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label24.Location = new System.Drawing.Point(0, 0);
            label24.Name = "label24";
            label24.Padding = new System.Windows.Forms.Padding(5);
            label24.Size = new System.Drawing.Size(444, 28);
            label24.TabIndex = 266;
            label24.Text = "ResTracking Forms";
            // 
            // splitContainer20
            // 
            splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer20.IsSplitterFixed = true;
            splitContainer20.Location = new System.Drawing.Point(0, 0);
            splitContainer20.Name = "splitContainer20";
            // 
            // splitContainer20.Panel1
            // 
            splitContainer20.Panel1.Controls.Add(btnRTDefSSAddMem);
            splitContainer20.Panel1.Controls.Add(btnRTDefSSRead);
            splitContainer20.Panel1.Controls.Add(btnRTDefSSMoveUpMem);
            splitContainer20.Panel1.Controls.Add(btnRTDefSSWrite);
            splitContainer20.Panel1.Controls.Add(btnRTDefSSDelMem);
            splitContainer20.Panel1.Controls.Add(btnRTDefSSAddAll);
            splitContainer20.Panel1.Controls.Add(btnRTDefSSMoveDownMem);
            // 
            // splitContainer20.Panel2
            // 
            splitContainer20.Panel2.Controls.Add(TVRTDefSS);
            splitContainer20.Panel2.Controls.Add(label25);
            splitContainer20.Size = new System.Drawing.Size(671, 574);
            splitContainer20.SplitterDistance = 139;
            splitContainer20.TabIndex = 0;
            // 
            // btnRTDefSSAddMem
            // 
            btnRTDefSSAddMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSAddMem.Location = new System.Drawing.Point(12, 25);
            btnRTDefSSAddMem.Name = "btnRTDefSSAddMem";
            btnRTDefSSAddMem.Size = new System.Drawing.Size(70, 25);
            btnRTDefSSAddMem.TabIndex = 268;
            btnRTDefSSAddMem.Text = ">";
            btnRTDefSSAddMem.UseVisualStyleBackColor = true;
            btnRTDefSSAddMem.Click += btnRTDefSSAddMem_Click;
            // 
            // btnRTDefSSRead
            // 
            btnRTDefSSRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSRead.Location = new System.Drawing.Point(12, 268);
            btnRTDefSSRead.Name = "btnRTDefSSRead";
            btnRTDefSSRead.Size = new System.Drawing.Size(70, 25);
            btnRTDefSSRead.TabIndex = 280;
            btnRTDefSSRead.Text = "Read";
            btnRTDefSSRead.UseVisualStyleBackColor = true;
            btnRTDefSSRead.Click += btnRTDefSSRead_Click;
            // 
            // btnRTDefSSMoveUpMem
            // 
            btnRTDefSSMoveUpMem.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSMoveUpMem.Location = new System.Drawing.Point(12, 87);
            btnRTDefSSMoveUpMem.Name = "btnRTDefSSMoveUpMem";
            btnRTDefSSMoveUpMem.Size = new System.Drawing.Size(70, 25);
            btnRTDefSSMoveUpMem.TabIndex = 269;
            btnRTDefSSMoveUpMem.Text = "/\\";
            btnRTDefSSMoveUpMem.UseVisualStyleBackColor = true;
            btnRTDefSSMoveUpMem.Click += btnRTDefSSMoveUpMem_Click;
            // 
            // btnRTDefSSWrite
            // 
            btnRTDefSSWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSWrite.Location = new System.Drawing.Point(12, 237);
            btnRTDefSSWrite.Name = "btnRTDefSSWrite";
            btnRTDefSSWrite.Size = new System.Drawing.Size(70, 25);
            btnRTDefSSWrite.TabIndex = 279;
            btnRTDefSSWrite.Text = "Write";
            btnRTDefSSWrite.UseVisualStyleBackColor = true;
            btnRTDefSSWrite.Click += btnRTDefSSWrite_Click;
            // 
            // btnRTDefSSDelMem
            // 
            btnRTDefSSDelMem.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSDelMem.Location = new System.Drawing.Point(12, 56);
            btnRTDefSSDelMem.Name = "btnRTDefSSDelMem";
            btnRTDefSSDelMem.Size = new System.Drawing.Size(70, 25);
            btnRTDefSSDelMem.TabIndex = 271;
            btnRTDefSSDelMem.Text = "<";
            btnRTDefSSDelMem.UseVisualStyleBackColor = true;
            btnRTDefSSDelMem.Click += btnRTDefSSDelMem_Click;
            // 
            // btnRTDefSSAddAll
            // 
            btnRTDefSSAddAll.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSAddAll.Location = new System.Drawing.Point(12, 149);
            btnRTDefSSAddAll.Name = "btnRTDefSSAddAll";
            btnRTDefSSAddAll.Size = new System.Drawing.Size(70, 25);
            btnRTDefSSAddAll.TabIndex = 273;
            btnRTDefSSAddAll.Text = ">>";
            btnRTDefSSAddAll.UseVisualStyleBackColor = true;
            btnRTDefSSAddAll.Click += btnRTDefSSAddAll_Click;
            // 
            // btnRTDefSSMoveDownMem
            // 
            btnRTDefSSMoveDownMem.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRTDefSSMoveDownMem.Location = new System.Drawing.Point(12, 118);
            btnRTDefSSMoveDownMem.Name = "btnRTDefSSMoveDownMem";
            btnRTDefSSMoveDownMem.Size = new System.Drawing.Size(70, 25);
            btnRTDefSSMoveDownMem.TabIndex = 270;
            btnRTDefSSMoveDownMem.Text = "\\/";
            btnRTDefSSMoveDownMem.UseVisualStyleBackColor = true;
            btnRTDefSSMoveDownMem.Click += btnRTDefSSMoveDownMem_Click;
            // 
            // TVRTDefSS
            // 
            TVRTDefSS.Dock = System.Windows.Forms.DockStyle.Fill;
            TVRTDefSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVRTDefSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVRTDefSS.HideSelection = false;
            TVRTDefSS.Location = new System.Drawing.Point(0, 28);
            TVRTDefSS.Name = "TVRTDefSS";
            TVRTDefSS.Size = new System.Drawing.Size(526, 544);
            TVRTDefSS.TabIndex = 272;
            TVRTDefSS.DrawNode += TV_DrawNode;
            TVRTDefSS.AfterSelect += TVRTDefSS_AfterSelect;
            // 
            // label25
            // 
            label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label25.Dock = System.Windows.Forms.DockStyle.Top;
            label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label25.Location = new System.Drawing.Point(0, 0);
            label25.Name = "label25";
            label25.Padding = new System.Windows.Forms.Padding(5);
            label25.Size = new System.Drawing.Size(526, 28);
            label25.TabIndex = 267;
            label25.Text = "Subsets-ResTracking Forms";
            // 
            // tabReadWrite
            // 
            tabReadWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabReadWrite.Controls.Add(splitContainer30);
            tabReadWrite.Location = new System.Drawing.Point(4, 22);
            tabReadWrite.Name = "tabReadWrite";
            tabReadWrite.Padding = new System.Windows.Forms.Padding(5);
            tabReadWrite.Size = new System.Drawing.Size(1133, 655);
            tabReadWrite.TabIndex = 11;
            tabReadWrite.Text = "Read / Write";
            tabReadWrite.UseVisualStyleBackColor = true;
            // 
            // splitContainer30
            // 
            splitContainer30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer30.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer30.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer30.IsSplitterFixed = true;
            splitContainer30.Location = new System.Drawing.Point(5, 5);
            splitContainer30.Name = "splitContainer30";
            splitContainer30.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer30.Panel1
            // 
            splitContainer30.Panel1.Controls.Add(btnDeleteGarbage);
            splitContainer30.Panel1.Controls.Add(btnReadWriteSaveFile);
            splitContainer30.Panel1.Controls.Add(btnReadWriteExit);
            splitContainer30.Panel1.Controls.Add(btnReadWriteOpenFile);
            splitContainer30.Panel1.Controls.Add(btnReadWriteSave);
            // 
            // splitContainer30.Panel2
            // 
            splitContainer30.Panel2.Controls.Add(splitContainer29);
            splitContainer30.Size = new System.Drawing.Size(1121, 643);
            splitContainer30.SplitterDistance = 65;
            splitContainer30.TabIndex = 1;
            // 
            // btnDeleteGarbage
            // 
            btnDeleteGarbage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDeleteGarbage.Location = new System.Drawing.Point(1001, 23);
            btnDeleteGarbage.Name = "btnDeleteGarbage";
            btnDeleteGarbage.Size = new System.Drawing.Size(100, 25);
            btnDeleteGarbage.TabIndex = 87;
            btnDeleteGarbage.Text = "Del Garbage";
            btnDeleteGarbage.UseVisualStyleBackColor = true;
            btnDeleteGarbage.Click += btnDeleteGarbage_Click;
            // 
            // btnReadWriteSaveFile
            // 
            btnReadWriteSaveFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnReadWriteSaveFile.Location = new System.Drawing.Point(418, 23);
            btnReadWriteSaveFile.Name = "btnReadWriteSaveFile";
            btnReadWriteSaveFile.Size = new System.Drawing.Size(100, 25);
            btnReadWriteSaveFile.TabIndex = 86;
            btnReadWriteSaveFile.Text = "Save File";
            btnReadWriteSaveFile.UseVisualStyleBackColor = true;
            btnReadWriteSaveFile.Click += btnReadWriteSaveFile_Click;
            // 
            // btnReadWriteExit
            // 
            btnReadWriteExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnReadWriteExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnReadWriteExit.Location = new System.Drawing.Point(524, 23);
            btnReadWriteExit.Name = "btnReadWriteExit";
            btnReadWriteExit.Size = new System.Drawing.Size(100, 25);
            btnReadWriteExit.TabIndex = 85;
            btnReadWriteExit.Text = "E&xit";
            btnReadWriteExit.UseVisualStyleBackColor = true;
            // 
            // btnReadWriteOpenFile
            // 
            btnReadWriteOpenFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnReadWriteOpenFile.Location = new System.Drawing.Point(312, 23);
            btnReadWriteOpenFile.Name = "btnReadWriteOpenFile";
            btnReadWriteOpenFile.Size = new System.Drawing.Size(100, 25);
            btnReadWriteOpenFile.TabIndex = 84;
            btnReadWriteOpenFile.Text = "Open File";
            btnReadWriteOpenFile.UseVisualStyleBackColor = true;
            btnReadWriteOpenFile.Click += btnReadWriteOpenFile_Click;
            // 
            // btnReadWriteSave
            // 
            btnReadWriteSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnReadWriteSave.Location = new System.Drawing.Point(206, 23);
            btnReadWriteSave.Name = "btnReadWriteSave";
            btnReadWriteSave.Size = new System.Drawing.Size(100, 25);
            btnReadWriteSave.TabIndex = 83;
            btnReadWriteSave.Text = "Save";
            btnReadWriteSave.UseVisualStyleBackColor = true;
            // 
            // splitContainer29
            // 
            splitContainer29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer29.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer29.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer29.IsSplitterFixed = true;
            splitContainer29.Location = new System.Drawing.Point(0, 0);
            splitContainer29.Name = "splitContainer29";
            // 
            // splitContainer29.Panel1
            // 
            splitContainer29.Panel1.Controls.Add(lstReadWriteTypes);
            // 
            // splitContainer29.Panel2
            // 
            splitContainer29.Panel2.Controls.Add(SPSCS);
            splitContainer29.Size = new System.Drawing.Size(1121, 574);
            splitContainer29.SplitterDistance = 199;
            splitContainer29.TabIndex = 0;
            // 
            // lstReadWriteTypes
            // 
            lstReadWriteTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            lstReadWriteTypes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lstReadWriteTypes.FormattingEnabled = true;
            lstReadWriteTypes.ItemHeight = 16;
            lstReadWriteTypes.Location = new System.Drawing.Point(0, 0);
            lstReadWriteTypes.Name = "lstReadWriteTypes";
            lstReadWriteTypes.Size = new System.Drawing.Size(197, 572);
            lstReadWriteTypes.TabIndex = 34;
            lstReadWriteTypes.SelectedIndexChanged += lstReadWriteTypes_SelectedIndexChanged;
            // 
            // SPSCS
            // 
            SPSCS.Dock = System.Windows.Forms.DockStyle.Fill;
            SPSCS.Location = new System.Drawing.Point(0, 0);
            SPSCS.Name = "SPSCS";
            SPSCS.Size = new System.Drawing.Size(916, 572);
            SPSCS.TabIndex = 0;
            SPSCS.Text = "spreadsheetControl1";
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // frmSSs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1141, 681);
            Controls.Add(TC);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSSs";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "SubSets";
            Load += frmSSs_Load;
            TC.ResumeLayout(false);
            tabPhSS.ResumeLayout(false);
            SCSS1.Panel1.ResumeLayout(false);
            SCSS1.Panel1.PerformLayout();
            SCSS1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCSS1).EndInit();
            SCSS1.ResumeLayout(false);
            SCSS3.Panel1.ResumeLayout(false);
            SCSS3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCSS3).EndInit();
            SCSS3.ResumeLayout(false);
            SCSS4.Panel1.ResumeLayout(false);
            SCSS4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCSS4).EndInit();
            SCSS4.ResumeLayout(false);
            tabItemSS.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            tabResSS.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel1.PerformLayout();
            splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer5).EndInit();
            splitContainer5.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer7).EndInit();
            splitContainer7.ResumeLayout(false);
            splitContainer8.Panel1.ResumeLayout(false);
            splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer8).EndInit();
            splitContainer8.ResumeLayout(false);
            tabProcessorSS.ResumeLayout(false);
            splitContainer9.Panel1.ResumeLayout(false);
            splitContainer9.Panel1.PerformLayout();
            splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer9).EndInit();
            splitContainer9.ResumeLayout(false);
            splitContainer11.Panel1.ResumeLayout(false);
            splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer11).EndInit();
            splitContainer11.ResumeLayout(false);
            splitContainer12.Panel1.ResumeLayout(false);
            splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer12).EndInit();
            splitContainer12.ResumeLayout(false);
            tabWFSS.ResumeLayout(false);
            SCWFSS1.Panel1.ResumeLayout(false);
            SCWFSS1.Panel1.PerformLayout();
            SCWFSS1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCWFSS1).EndInit();
            SCWFSS1.ResumeLayout(false);
            SCWFSS3.Panel1.ResumeLayout(false);
            SCWFSS3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCWFSS3).EndInit();
            SCWFSS3.ResumeLayout(false);
            SCWFSS4.Panel1.ResumeLayout(false);
            SCWFSS4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCWFSS4).EndInit();
            SCWFSS4.ResumeLayout(false);
            tabWFItem.ResumeLayout(false);
            splitContainer14.Panel1.ResumeLayout(false);
            splitContainer14.Panel1.PerformLayout();
            splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer14).EndInit();
            splitContainer14.ResumeLayout(false);
            splitContainer18.Panel1.ResumeLayout(false);
            splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer18).EndInit();
            splitContainer18.ResumeLayout(false);
            splitContainer22.Panel1.ResumeLayout(false);
            splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer22).EndInit();
            splitContainer22.ResumeLayout(false);
            tabSTRSS.ResumeLayout(false);
            SCSTRSS1.Panel1.ResumeLayout(false);
            SCSTRSS1.Panel1.PerformLayout();
            SCSTRSS1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCSTRSS1).EndInit();
            SCSTRSS1.ResumeLayout(false);
            SCSTRSS3.Panel1.ResumeLayout(false);
            SCSTRSS3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCSTRSS3).EndInit();
            SCSTRSS3.ResumeLayout(false);
            SCSTRSS4.Panel1.ResumeLayout(false);
            SCSTRSS4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SCSTRSS4).EndInit();
            SCSTRSS4.ResumeLayout(false);
            tabSSofSS.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer6).EndInit();
            splitContainer6.ResumeLayout(false);
            splitContainer10.Panel1.ResumeLayout(false);
            splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer10).EndInit();
            splitContainer10.ResumeLayout(false);
            tabBreakCHSS.ResumeLayout(false);
            splitContainer13.Panel1.ResumeLayout(false);
            splitContainer13.Panel1.PerformLayout();
            splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer13).EndInit();
            splitContainer13.ResumeLayout(false);
            splitContainer15.Panel1.ResumeLayout(false);
            splitContainer15.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer15).EndInit();
            splitContainer15.ResumeLayout(false);
            splitContainer16.Panel1.ResumeLayout(false);
            splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer16).EndInit();
            splitContainer16.ResumeLayout(false);
            tabRTDefSS.ResumeLayout(false);
            splitContainer17.Panel1.ResumeLayout(false);
            splitContainer17.Panel1.PerformLayout();
            splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer17).EndInit();
            splitContainer17.ResumeLayout(false);
            splitContainer19.Panel1.ResumeLayout(false);
            splitContainer19.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer19).EndInit();
            splitContainer19.ResumeLayout(false);
            splitContainer20.Panel1.ResumeLayout(false);
            splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer20).EndInit();
            splitContainer20.ResumeLayout(false);
            tabReadWrite.ResumeLayout(false);
            splitContainer30.Panel1.ResumeLayout(false);
            splitContainer30.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer30).EndInit();
            splitContainer30.ResumeLayout(false);
            splitContainer29.Panel1.ResumeLayout(false);
            splitContainer29.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer29).EndInit();
            splitContainer29.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
