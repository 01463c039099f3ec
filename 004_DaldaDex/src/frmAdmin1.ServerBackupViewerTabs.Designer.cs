namespace DaldaDex
{
    public partial class frmAdmin1 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            ((System.Windows.Forms.Control)lblSerBUTimeOut).Location = new System.Drawing.Point(19, 67);
            ((System.Windows.Forms.Control)lblSerBUTimeOut).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)lblSerBUTimeOut).Name = "lblSerBUTimeOut";
            ((System.Windows.Forms.Control)lblSerBUTimeOut).Size = new System.Drawing.Size(120, 15);
            ((System.Windows.Forms.Control)lblSerBUTimeOut).TabIndex = 91;
            ((System.Windows.Forms.Control)lblSerBUTimeOut).Text = "Conn. TimeOut (Sec.)";
            // 
            // cmbSerBUServerDrive
            // 
            cmbSerBUServerDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSerBUServerDrive.FormattingEnabled = true;
            ((System.Windows.Forms.Control)cmbSerBUServerDrive).Location = new System.Drawing.Point(15, 31);
            ((System.Windows.Forms.Control)cmbSerBUServerDrive).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)cmbSerBUServerDrive).Name = "cmbSerBUServerDrive";
            ((System.Windows.Forms.Control)cmbSerBUServerDrive).Size = new System.Drawing.Size(248, 23);
            ((System.Windows.Forms.Control)cmbSerBUServerDrive).TabIndex = 85;
            cmbSerBUServerDrive.SelectedIndexChanged += cmbBURestDrive_SelectedIndexChanged;
            // 
            // btnSerBURestore
            // 
            ((System.Windows.Forms.Control)btnSerBURestore).Location = new System.Drawing.Point(15, 166);
            ((System.Windows.Forms.Control)btnSerBURestore).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnSerBURestore).Name = "btnSerBURestore";
            ((System.Windows.Forms.Control)btnSerBURestore).Size = new System.Drawing.Size(247, 36);
            ((System.Windows.Forms.Control)btnSerBURestore).TabIndex = 89;
            ((System.Windows.Forms.Control)btnSerBURestore).Text = "Restore";
            ((System.Windows.Forms.ButtonBase)btnSerBURestore).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnSerBURestore).Click += btnRestore_Click;
            // 
            // lblSerBUServerDrive
            // 
            ((System.Windows.Forms.Control)lblSerBUServerDrive).AutoSize = true;
            ((System.Windows.Forms.Control)lblSerBUServerDrive).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)lblSerBUServerDrive).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)lblSerBUServerDrive).Location = new System.Drawing.Point(19, 14);
            ((System.Windows.Forms.Control)lblSerBUServerDrive).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)lblSerBUServerDrive).Name = "lblSerBUServerDrive";
            ((System.Windows.Forms.Control)lblSerBUServerDrive).Size = new System.Drawing.Size(72, 13);
            ((System.Windows.Forms.Control)lblSerBUServerDrive).TabIndex = 86;
            ((System.Windows.Forms.Control)lblSerBUServerDrive).Text = "Server Drive :";
            lblSerBUServerDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSerBUDelete
            // 
            ((System.Windows.Forms.Control)btnSerBUDelete).Location = new System.Drawing.Point(15, 209);
            ((System.Windows.Forms.Control)btnSerBUDelete).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnSerBUDelete).Name = "btnSerBUDelete";
            ((System.Windows.Forms.Control)btnSerBUDelete).Size = new System.Drawing.Size(247, 36);
            ((System.Windows.Forms.Control)btnSerBUDelete).TabIndex = 88;
            ((System.Windows.Forms.Control)btnSerBUDelete).Text = "Delete Selected Backup File";
            ((System.Windows.Forms.ButtonBase)btnSerBUDelete).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnSerBUDelete).Click += btnDelSelBUFile_Click;
            // 
            // btnSerBUBackUp
            // 
            ((System.Windows.Forms.Control)btnSerBUBackUp).Location = new System.Drawing.Point(15, 123);
            ((System.Windows.Forms.Control)btnSerBUBackUp).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnSerBUBackUp).Name = "btnSerBUBackUp";
            ((System.Windows.Forms.Control)btnSerBUBackUp).Size = new System.Drawing.Size(247, 36);
            ((System.Windows.Forms.Control)btnSerBUBackUp).TabIndex = 84;
            ((System.Windows.Forms.Control)btnSerBUBackUp).Text = "Backup";
            ((System.Windows.Forms.ButtonBase)btnSerBUBackUp).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnSerBUBackUp).Click += btnBackUp_Click;
            // 
            // TVSerBUFiles
            // 
            ((System.Windows.Forms.Control)TVSerBUFiles).Dock = System.Windows.Forms.DockStyle.Fill;
            TVSerBUFiles.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVSerBUFiles.HideSelection = false;
            ((System.Windows.Forms.Control)TVSerBUFiles).Location = new System.Drawing.Point(0, 34);
            ((System.Windows.Forms.Control)TVSerBUFiles).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVSerBUFiles).Name = "TVSerBUFiles";
            ((System.Windows.Forms.Control)TVSerBUFiles).Size = new System.Drawing.Size(698, 670);
            ((System.Windows.Forms.Control)TVSerBUFiles).TabIndex = 84;
            TVSerBUFiles.DrawNode += TV_DrawNode;
            // 
            // label6
            // 
            label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)label6).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)label6).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)label6).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)label6).Name = "label6";
            ((System.Windows.Forms.Control)label6).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)label6).Size = new System.Drawing.Size(698, 34);
            ((System.Windows.Forms.Control)label6).TabIndex = 109;
            ((System.Windows.Forms.Control)label6).Text = "Log / Local Files (...CQ_Projects\\BackUp\\ProjectName*.bak)";
            // 
            // tabDataViewer
            // 
            ((System.Windows.Forms.Panel)tabDataViewer).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)tabDataViewer).Controls.Add(splitContainer23);
            ((System.Windows.Forms.TabPage)tabDataViewer).Location = new System.Drawing.Point(4, 24);
            ((System.Windows.Forms.Control)tabDataViewer).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)tabDataViewer).Name = "tabDataViewer";
            ((System.Windows.Forms.Control)tabDataViewer).Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.TabPage)tabDataViewer).Size = new System.Drawing.Size(1362, 714);
            ((System.Windows.Forms.TabPage)tabDataViewer).TabIndex = 18;
            ((System.Windows.Forms.TabPage)tabDataViewer).Text = "Data Viewer";
            tabDataViewer.UseVisualStyleBackColor = true;
            // 
            // splitContainer23
            // 
            splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)splitContainer23).Location = new System.Drawing.Point(4, 3);
            ((System.Windows.Forms.Control)splitContainer23).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer23).Name = "splitContainer23";
            splitContainer23.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer23.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer23.Panel1).Controls.Add(btnDViewerView);
            ((System.Windows.Forms.Control)splitContainer23.Panel1).Controls.Add(btnDViewerClearGarbage);
            ((System.Windows.Forms.Control)splitContainer23.Panel1).Controls.Add(btnDViewerExit);
            // 
            // splitContainer23.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer23.Panel2).Controls.Add(splitContainer24);
            ((System.Windows.Forms.Control)splitContainer23).Size = new System.Drawing.Size(1352, 706);
            splitContainer23.SplitterDistance = 69;
            splitContainer23.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer23).TabIndex = 82;
            // 
            // btnDViewerView
            // 
            ((System.Windows.Forms.Control)btnDViewerView).Location = new System.Drawing.Point(8, 20);
            ((System.Windows.Forms.Control)btnDViewerView).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDViewerView).Name = "btnDViewerView";
            ((System.Windows.Forms.Control)btnDViewerView).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDViewerView).TabIndex = 78;
            ((System.Windows.Forms.Control)btnDViewerView).Text = "View";
            ((System.Windows.Forms.ButtonBase)btnDViewerView).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDViewerView).Click += btnView_Click;
            // 
            // btnDViewerClearGarbage
            // 
            ((System.Windows.Forms.Control)btnDViewerClearGarbage).Location = new System.Drawing.Point(203, 20);
            ((System.Windows.Forms.Control)btnDViewerClearGarbage).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDViewerClearGarbage).Name = "btnDViewerClearGarbage";
            ((System.Windows.Forms.Control)btnDViewerClearGarbage).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDViewerClearGarbage).TabIndex = 80;
            ((System.Windows.Forms.Control)btnDViewerClearGarbage).Text = "Clear Garbage";
            ((System.Windows.Forms.ButtonBase)btnDViewerClearGarbage).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDViewerClearGarbage).Click += btnClearGarbage_Click;
            // 
            // btnDViewerExit
            // 
            ((System.Windows.Forms.Control)btnDViewerExit).Location = new System.Drawing.Point(398, 20);
            ((System.Windows.Forms.Control)btnDViewerExit).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDViewerExit).Name = "btnDViewerExit";
            ((System.Windows.Forms.Control)btnDViewerExit).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDViewerExit).TabIndex = 77;
            ((System.Windows.Forms.Control)btnDViewerExit).Text = "Exit";
            ((System.Windows.Forms.ButtonBase)btnDViewerExit).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDViewerExit).Click += btnDataViewerExit_Click;
            // 
            // splitContainer24
            // 
            splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer24.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)splitContainer24).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)splitContainer24).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer24).Name = "splitContainer24";
            // 
            // splitContainer24.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer24.Panel1).Controls.Add(splitContainer27);
            // 
            // splitContainer24.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer24.Panel2).Controls.Add(SPSCDViewer);
            ((System.Windows.Forms.Control)splitContainer24).Size = new System.Drawing.Size(1352, 632);
            splitContainer24.SplitterDistance = 700;
            splitContainer24.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer24).TabIndex = 0;
            // 
            // splitContainer27
            // 
            splitContainer27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer27.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer27.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer27.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)splitContainer27).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)splitContainer27).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer27).Name = "splitContainer27";
            // 
            // splitContainer27.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer27.Panel1).Controls.Add(TVDViewerProjects);
            ((System.Windows.Forms.Control)splitContainer27.Panel1).Controls.Add(lblDViewerProjects);
            // 
            // splitContainer27.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer27.Panel2).Controls.Add(TVDViewerTables);
            ((System.Windows.Forms.Control)splitContainer27.Panel2).Controls.Add(lblDViewerTables);
            ((System.Windows.Forms.Control)splitContainer27).Size = new System.Drawing.Size(700, 632);
            splitContainer27.SplitterDistance = 350;
            splitContainer27.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer27).TabIndex = 77;
            // 
            // TVDViewerProjects
            // 
            ((System.Windows.Forms.Control)TVDViewerProjects).Dock = System.Windows.Forms.DockStyle.Fill;
            TVDViewerProjects.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDViewerProjects.HideSelection = false;
            ((System.Windows.Forms.Control)TVDViewerProjects).Location = new System.Drawing.Point(0, 34);
            ((System.Windows.Forms.Control)TVDViewerProjects).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVDViewerProjects).Name = "TVDViewerProjects";
            ((System.Windows.Forms.Control)TVDViewerProjects).Size = new System.Drawing.Size(348, 596);
            ((System.Windows.Forms.Control)TVDViewerProjects).TabIndex = 84;
            TVDViewerProjects.DrawNode += TV_DrawNode;
            TVDViewerProjects.AfterSelect += TVDataViewerDB_AfterSelect;
            // 
            // lblDViewerProjects
            // 
            lblDViewerProjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)lblDViewerProjects).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)lblDViewerProjects).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)lblDViewerProjects).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)lblDViewerProjects).Name = "lblDViewerProjects";
            ((System.Windows.Forms.Control)lblDViewerProjects).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)lblDViewerProjects).Size = new System.Drawing.Size(348, 34);
            ((System.Windows.Forms.Control)lblDViewerProjects).TabIndex = 109;
            ((System.Windows.Forms.Control)lblDViewerProjects).Text = "Projects";
            // 
            // TVDViewerTables
            // 
            TVDViewerTables.CheckBoxes = true;
            ((System.Windows.Forms.Control)TVDViewerTables).Dock = System.Windows.Forms.DockStyle.Fill;
            TVDViewerTables.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDViewerTables.HideSelection = false;
            ((System.Windows.Forms.Control)TVDViewerTables).Location = new System.Drawing.Point(0, 34);
            ((System.Windows.Forms.Control)TVDViewerTables).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVDViewerTables).Name = "TVDViewerTables";
            ((System.Windows.Forms.Control)TVDViewerTables).Size = new System.Drawing.Size(343, 596);
            ((System.Windows.Forms.Control)TVDViewerTables).TabIndex = 76;
            TVDViewerTables.DrawNode += TV_DrawNode;
            // 
            // lblDViewerTables
            // 
            lblDViewerTables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)lblDViewerTables).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)lblDViewerTables).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)lblDViewerTables).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)lblDViewerTables).Name = "lblDViewerTables";
            ((System.Windows.Forms.Control)lblDViewerTables).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)lblDViewerTables).Size = new System.Drawing.Size(343, 34);
            ((System.Windows.Forms.Control)lblDViewerTables).TabIndex = 110;
            ((System.Windows.Forms.Control)lblDViewerTables).Text = "Tables";
            // 
            // SPSCDViewer
            // 
            ((System.Windows.Forms.Control)SPSCDViewer).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)SPSCDViewer).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)SPSCDViewer).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)SPSCDViewer).Name = "SPSCDViewer";
            ((System.Windows.Forms.Control)SPSCDViewer).Size = new System.Drawing.Size(645, 630);
            ((System.Windows.Forms.Control)SPSCDViewer).TabIndex = 81;
            ((System.Windows.Forms.Control)SPSCDViewer).Text = "spreadsheetControl1";
            // 
            // tabDataViewer1
            // 
            ((System.Windows.Forms.Control)tabDataViewer1).Controls.Add(splitContainer45);
            ((System.Windows.Forms.TabPage)tabDataViewer1).Location = new System.Drawing.Point(4, 24);
            ((System.Windows.Forms.Control)tabDataViewer1).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)tabDataViewer1).Name = "tabDataViewer1";
            ((System.Windows.Forms.Control)tabDataViewer1).Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.TabPage)tabDataViewer1).Size = new System.Drawing.Size(1362, 714);
            ((System.Windows.Forms.TabPage)tabDataViewer1).TabIndex = 24;
            ((System.Windows.Forms.TabPage)tabDataViewer1).Text = "DataViewer1";
            tabDataViewer1.UseVisualStyleBackColor = true;
            // 
            // splitContainer45
            // 
            splitContainer45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer45.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)splitContainer45).Location = new System.Drawing.Point(4, 3);
            ((System.Windows.Forms.Control)splitContainer45).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer45).Name = "splitContainer45";
            splitContainer45.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer45.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer45.Panel1).Controls.Add(btnDataViewewr1ViewTableCount);
            ((System.Windows.Forms.Control)splitContainer45.Panel1).Controls.Add(btnDataViewer1View);
            // 
            // splitContainer45.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer45.Panel2).Controls.Add(splitContainer46);
            ((System.Windows.Forms.Control)splitContainer45).Size = new System.Drawing.Size(1354, 708);
            splitContainer45.SplitterDistance = 69;
            splitContainer45.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer45).TabIndex = 83;
            // 
            // btnDataViewewr1ViewTableCount
            // 
            ((System.Windows.Forms.Control)btnDataViewewr1ViewTableCount).Location = new System.Drawing.Point(592, 24);
            ((System.Windows.Forms.Control)btnDataViewewr1ViewTableCount).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDataViewewr1ViewTableCount).Name = "btnDataViewewr1ViewTableCount";
            ((System.Windows.Forms.Control)btnDataViewewr1ViewTableCount).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDataViewewr1ViewTableCount).TabIndex = 82;
            ((System.Windows.Forms.Control)btnDataViewewr1ViewTableCount).Text = "View Table Count";
            ((System.Windows.Forms.ButtonBase)btnDataViewewr1ViewTableCount).UseVisualStyleBackColor = true;
            // 
            // btnDataViewer1View
            // 
            ((System.Windows.Forms.Control)btnDataViewer1View).Location = new System.Drawing.Point(22, 24);
            ((System.Windows.Forms.Control)btnDataViewer1View).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDataViewer1View).Name = "btnDataViewer1View";
            ((System.Windows.Forms.Control)btnDataViewer1View).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDataViewer1View).TabIndex = 81;
            ((System.Windows.Forms.Control)btnDataViewer1View).Text = "View";
            ((System.Windows.Forms.ButtonBase)btnDataViewer1View).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDataViewer1View).Click += btnDataViewer1View_Click;
            // 
            // splitContainer46
            // 
            splitContainer46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer46.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer46.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer46.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)splitContainer46).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)splitContainer46).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer46).Name = "splitContainer46";
            splitContainer46.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer46.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer46.Panel1).Controls.Add(splitContainer47);
            // 
            // splitContainer46.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer46.Panel2).Controls.Add(SpShDataViewer1);
            ((System.Windows.Forms.Control)splitContainer46).Size = new System.Drawing.Size(1354, 634);
            splitContainer46.SplitterDistance = 330;
            splitContainer46.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer46).TabIndex = 0;
            // 
            // splitContainer47
            // 
            splitContainer47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer47.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer47.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer47.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)splitContainer47).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)splitContainer47).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer47).Name = "splitContainer47";
            // 
            // splitContainer47.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer47.Panel1).Controls.Add(TVDataViewer1Prj);
            ((System.Windows.Forms.Control)splitContainer47.Panel1).Controls.Add(label3);
            // 
            // splitContainer47.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer47.Panel2).Controls.Add(TVDataViewer1Table);
            ((System.Windows.Forms.Control)splitContainer47.Panel2).Controls.Add(label4);
            ((System.Windows.Forms.Control)splitContainer47).Size = new System.Drawing.Size(1354, 330);
            splitContainer47.SplitterDistance = 685;
            splitContainer47.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer47).TabIndex = 80;
            // 
            // TVDataViewer1Prj
            // 
            ((System.Windows.Forms.Control)TVDataViewer1Prj).Dock = System.Windows.Forms.DockStyle.Fill;
            TVDataViewer1Prj.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDataViewer1Prj.HideSelection = false;
            ((System.Windows.Forms.Control)TVDataViewer1Prj).Location = new System.Drawing.Point(0, 34);
            ((System.Windows.Forms.Control)TVDataViewer1Prj).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVDataViewer1Prj).Name = "TVDataViewer1Prj";
            ((System.Windows.Forms.Control)TVDataViewer1Prj).Size = new System.Drawing.Size(683, 294);
            ((System.Windows.Forms.Control)TVDataViewer1Prj).TabIndex = 85;
            TVDataViewer1Prj.DrawNode += TV_DrawNode;
            TVDataViewer1Prj.AfterSelect += TVDataViewer1Prj_AfterSelect;
            // 
            // label3
            // 
            label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)label3).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)label3).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)label3).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)label3).Name = "label3";
            ((System.Windows.Forms.Control)label3).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)label3).Size = new System.Drawing.Size(683, 34);
            ((System.Windows.Forms.Control)label3).TabIndex = 110;
            ((System.Windows.Forms.Control)label3).Text = "Projects";
            // 
            // TVDataViewer1Table
            // 
            ((System.Windows.Forms.Control)TVDataViewer1Table).Dock = System.Windows.Forms.DockStyle.Fill;
            TVDataViewer1Table.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDataViewer1Table.HideSelection = false;
            ((System.Windows.Forms.Control)TVDataViewer1Table).Location = new System.Drawing.Point(0, 34);
            ((System.Windows.Forms.Control)TVDataViewer1Table).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVDataViewer1Table).Name = "TVDataViewer1Table";
            ((System.Windows.Forms.Control)TVDataViewer1Table).Size = new System.Drawing.Size(662, 294);
            ((System.Windows.Forms.Control)TVDataViewer1Table).TabIndex = 79;
            TVDataViewer1Table.DrawNode += TV_DrawNode;
            // 
            // label4
            // 
            label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)label4).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)label4).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)label4).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)label4).Name = "label4";
            ((System.Windows.Forms.Control)label4).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)label4).Size = new System.Drawing.Size(662, 34);
            ((System.Windows.Forms.Control)label4).TabIndex = 111;
            ((System.Windows.Forms.Control)label4).Text = "Tables";
            // 
            // SpShDataViewer1
            // 
            ((System.Windows.Forms.Control)SpShDataViewer1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)SpShDataViewer1).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)SpShDataViewer1).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)SpShDataViewer1).Name = "SpShDataViewer1";
            ((System.Windows.Forms.Control)SpShDataViewer1).Size = new System.Drawing.Size(1352, 297);
            ((System.Windows.Forms.Control)SpShDataViewer1).TabIndex = 80;
            ((System.Windows.Forms.Control)SpShDataViewer1).Text = "spreadsheetControl1";
            // 
            // tabDelDataViewer
            // 
            ((System.Windows.Forms.Panel)tabDelDataViewer).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)tabDelDataViewer).Controls.Add(splitContainer25);
            ((System.Windows.Forms.TabPage)tabDelDataViewer).Location = new System.Drawing.Point(4, 24);
            ((System.Windows.Forms.Control)tabDelDataViewer).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)tabDelDataViewer).Name = "tabDelDataViewer";
            ((System.Windows.Forms.Control)tabDelDataViewer).Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.TabPage)tabDelDataViewer).Size = new System.Drawing.Size(1362, 714);
            ((System.Windows.Forms.TabPage)tabDelDataViewer).TabIndex = 19;
            ((System.Windows.Forms.TabPage)tabDelDataViewer).Text = "Deleted Data Viewer";
            tabDelDataViewer.UseVisualStyleBackColor = true;
            // 
            // splitContainer25
            // 
            splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer25.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)splitContainer25).Location = new System.Drawing.Point(4, 3);
            ((System.Windows.Forms.Control)splitContainer25).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer25).Name = "splitContainer25";
            splitContainer25.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer25.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer25.Panel1).Controls.Add(btnDelDataViewerRecover);
            ((System.Windows.Forms.Control)splitContainer25.Panel1).Controls.Add(btnDelDataViewerDelSelTable);
            ((System.Windows.Forms.Control)splitContainer25.Panel1).Controls.Add(btnDelDataViewerDelAll);
            ((System.Windows.Forms.Control)splitContainer25.Panel1).Controls.Add(txtDelDataViewerDate);
            ((System.Windows.Forms.Control)splitContainer25.Panel1).Controls.Add(label9);
            ((System.Windows.Forms.Control)splitContainer25.Panel1).Controls.Add(btnDelDataViewerView);
            // 
            // splitContainer25.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer25.Panel2).Controls.Add(splitContainer26);
            ((System.Windows.Forms.Control)splitContainer25).Size = new System.Drawing.Size(1352, 706);
            splitContainer25.SplitterDistance = 69;
            splitContainer25.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer25).TabIndex = 82;
            // 
            // btnDelDataViewerRecover
            // 
            ((System.Windows.Forms.Control)btnDelDataViewerRecover).Location = new System.Drawing.Point(232, 23);
            ((System.Windows.Forms.Control)btnDelDataViewerRecover).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDelDataViewerRecover).Name = "btnDelDataViewerRecover";
            ((System.Windows.Forms.Control)btnDelDataViewerRecover).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDelDataViewerRecover).TabIndex = 419;
            ((System.Windows.Forms.Control)btnDelDataViewerRecover).Text = "Recover";
            ((System.Windows.Forms.ButtonBase)btnDelDataViewerRecover).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDelDataViewerRecover).Click += btnDelDataViewerRecover_Click;
            // 
            // btnDelDataViewerDelSelTable
            // 
            ((System.Windows.Forms.Control)btnDelDataViewerDelSelTable).Location = new System.Drawing.Point(944, 22);
            ((System.Windows.Forms.Control)btnDelDataViewerDelSelTable).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDelDataViewerDelSelTable).Name = "btnDelDataViewerDelSelTable";
            ((System.Windows.Forms.Control)btnDelDataViewerDelSelTable).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDelDataViewerDelSelTable).TabIndex = 418;
            ((System.Windows.Forms.Control)btnDelDataViewerDelSelTable).Text = "Delete Selected Del_Table Data";
            ((System.Windows.Forms.ButtonBase)btnDelDataViewerDelSelTable).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDelDataViewerDelSelTable).Click += btnDelDataViewerDelSelTable_Click;
            // 
            // btnDelDataViewerDelAll
            // 
            ((System.Windows.Forms.Control)btnDelDataViewerDelAll).Location = new System.Drawing.Point(1158, 22);
            ((System.Windows.Forms.Control)btnDelDataViewerDelAll).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDelDataViewerDelAll).Name = "btnDelDataViewerDelAll";
            ((System.Windows.Forms.Control)btnDelDataViewerDelAll).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDelDataViewerDelAll).TabIndex = 417;
            ((System.Windows.Forms.Control)btnDelDataViewerDelAll).Text = "Delete All Del_Table Data";
            ((System.Windows.Forms.ButtonBase)btnDelDataViewerDelAll).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDelDataViewerDelAll).Click += btnDelDataViewerDelAll_Click;
            // 
            // txtDelDataViewerDate
            // 
            ((System.Windows.Forms.Control)txtDelDataViewerDate).Location = new System.Drawing.Point(761, 27);
            ((System.Windows.Forms.Control)txtDelDataViewerDate).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)txtDelDataViewerDate).Name = "txtDelDataViewerDate";
            ((System.Windows.Forms.Control)txtDelDataViewerDate).Size = new System.Drawing.Size(151, 23);
            ((System.Windows.Forms.Control)txtDelDataViewerDate).TabIndex = 416;
            ((System.Windows.Forms.Control)txtDelDataViewerDate).DoubleClick += txtDelDataViewerDate_DoubleClick;
            // 
            // label9
            // 
            ((System.Windows.Forms.Control)label9).AutoSize = true;
            ((System.Windows.Forms.Control)label9).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)label9).Location = new System.Drawing.Point(715, 29);
            ((System.Windows.Forms.Control)label9).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)label9).Name = "label9";
            ((System.Windows.Forms.Control)label9).Size = new System.Drawing.Size(34, 16);
            ((System.Windows.Forms.Control)label9).TabIndex = 415;
            ((System.Windows.Forms.Control)label9).Text = "Date";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelDataViewerView
            // 
            ((System.Windows.Forms.Control)btnDelDataViewerView).Location = new System.Drawing.Point(27, 22);
            ((System.Windows.Forms.Control)btnDelDataViewerView).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnDelDataViewerView).Name = "btnDelDataViewerView";
            ((System.Windows.Forms.Control)btnDelDataViewerView).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnDelDataViewerView).TabIndex = 81;
            ((System.Windows.Forms.Control)btnDelDataViewerView).Text = "View";
            ((System.Windows.Forms.ButtonBase)btnDelDataViewerView).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)btnDelDataViewerView).Click += btnDelDataView_Click;
            // 
            // splitContainer26
            // 
            splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer26.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)splitContainer26).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)splitContainer26).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer26).Name = "splitContainer26";
            splitContainer26.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer26.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer26.Panel1).Controls.Add(splitContainer28);
            // 
            // splitContainer26.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer26.Panel2).Controls.Add(SPSCDelDataViewer);
            ((System.Windows.Forms.Control)splitContainer26).Size = new System.Drawing.Size(1352, 632);
            splitContainer26.SplitterDistance = 335;
            splitContainer26.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer26).TabIndex = 0;
            // 
            // splitContainer28
            // 
            splitContainer28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer28.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer28.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer28.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)splitContainer28).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)splitContainer28).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer28).Name = "splitContainer28";
            // 
            // splitContainer28.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer28.Panel1).Controls.Add(TVDelDataViewerProjects);
            ((System.Windows.Forms.Control)splitContainer28.Panel1).Controls.Add(lblDelDataViewerProjects);
            // 
            // splitContainer28.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer28.Panel2).Controls.Add(CalDelDataViewer);
            ((System.Windows.Forms.Control)splitContainer28.Panel2).Controls.Add(TVDelDataViewerTables);
            ((System.Windows.Forms.Control)splitContainer28.Panel2).Controls.Add(lblDelDataViewerTables);
            ((System.Windows.Forms.Control)splitContainer28).Size = new System.Drawing.Size(1352, 335);
            splitContainer28.SplitterDistance = 685;
            splitContainer28.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer28).TabIndex = 80;
            // 
            // TVDelDataViewerProjects
            // 
            ((System.Windows.Forms.Control)TVDelDataViewerProjects).Dock = System.Windows.Forms.DockStyle.Fill;
            TVDelDataViewerProjects.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDelDataViewerProjects.HideSelection = false;
            ((System.Windows.Forms.Control)TVDelDataViewerProjects).Location = new System.Drawing.Point(0, 34);
            ((System.Windows.Forms.Control)TVDelDataViewerProjects).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVDelDataViewerProjects).Name = "TVDelDataViewerProjects";
            ((System.Windows.Forms.Control)TVDelDataViewerProjects).Size = new System.Drawing.Size(683, 299);
            ((System.Windows.Forms.Control)TVDelDataViewerProjects).TabIndex = 85;
            TVDelDataViewerProjects.DrawNode += TV_DrawNode;
            TVDelDataViewerProjects.AfterSelect += TVDelDataViewerDB_AfterSelect;
            // 
            // lblDelDataViewerProjects
            // 
            lblDelDataViewerProjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).Name = "lblDelDataViewerProjects";
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).Size = new System.Drawing.Size(683, 34);
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).TabIndex = 110;
            ((System.Windows.Forms.Control)lblDelDataViewerProjects).Text = "Projects";
            // 
            // CalDelDataViewer
            // 
            ((System.Windows.Forms.Control)CalDelDataViewer).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)CalDelDataViewer).Location = new System.Drawing.Point(57, 9);
            ((System.Windows.Forms.Control)CalDelDataViewer).Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            ((System.Windows.Forms.Control)CalDelDataViewer).Name = "CalDelDataViewer";
            ((System.Windows.Forms.Control)CalDelDataViewer).TabIndex = 413;
            ((System.Windows.Forms.Control)CalDelDataViewer).Visible = false;
            CalDelDataViewer.DateSelected += CalDelDataViewer_DateSelected;
            // 
            // TVDelDataViewerTables
            // 
            TVDelDataViewerTables.CheckBoxes = true;
            ((System.Windows.Forms.Control)TVDelDataViewerTables).Dock = System.Windows.Forms.DockStyle.Fill;
            TVDelDataViewerTables.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDelDataViewerTables.HideSelection = false;
            ((System.Windows.Forms.Control)TVDelDataViewerTables).Location = new System.Drawing.Point(0, 34);
            ((System.Windows.Forms.Control)TVDelDataViewerTables).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVDelDataViewerTables).Name = "TVDelDataViewerTables";
            ((System.Windows.Forms.Control)TVDelDataViewerTables).Size = new System.Drawing.Size(660, 299);
            ((System.Windows.Forms.Control)TVDelDataViewerTables).TabIndex = 79;
            TVDelDataViewerTables.DrawNode += TV_DrawNode;
            TVDelDataViewerTables.AfterSelect += TVDelData_AfterSelect;
            // 
            // lblDelDataViewerTables
            // 
            lblDelDataViewerTables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)lblDelDataViewerTables).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)lblDelDataViewerTables).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)lblDelDataViewerTables).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)lblDelDataViewerTables).Name = "lblDelDataViewerTables";
            ((System.Windows.Forms.Control)lblDelDataViewerTables).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)lblDelDataViewerTables).Size = new System.Drawing.Size(660, 34);
            ((System.Windows.Forms.Control)lblDelDataViewerTables).TabIndex = 111;
            ((System.Windows.Forms.Control)lblDelDataViewerTables).Text = "Tables";
            // 
            // SPSCDelDataViewer
            // 
            ((System.Windows.Forms.Control)SPSCDelDataViewer).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)SPSCDelDataViewer).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)SPSCDelDataViewer).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)SPSCDelDataViewer).Name = "SPSCDelDataViewer";
            ((System.Windows.Forms.Control)SPSCDelDataViewer).Size = new System.Drawing.Size(1350, 290);
            ((System.Windows.Forms.Control)SPSCDelDataViewer).TabIndex = 80;
            ((System.Windows.Forms.Control)SPSCDelDataViewer).Text = "spreadsheetControl1";
            // 
            // tabPrjStatus
            // 
            ((System.Windows.Forms.Panel)tabPrjStatus).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)tabPrjStatus).Controls.Add(splitContainer32);
            ((System.Windows.Forms.TabPage)tabPrjStatus).Location = new System.Drawing.Point(4, 24);
            ((System.Windows.Forms.Control)tabPrjStatus).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)tabPrjStatus).Name = "tabPrjStatus";
            ((System.Windows.Forms.Control)tabPrjStatus).Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.TabPage)tabPrjStatus).Size = new System.Drawing.Size(1362, 714);
            ((System.Windows.Forms.TabPage)tabPrjStatus).TabIndex = 21;
            ((System.Windows.Forms.TabPage)tabPrjStatus).Text = "Project Status";
            tabPrjStatus.UseVisualStyleBackColor = true;
            // 
            // splitContainer32
            // 
            splitContainer32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer32.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)splitContainer32).Location = new System.Drawing.Point(4, 3);
            ((System.Windows.Forms.Control)splitContainer32).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer32).Name = "splitContainer32";
            splitContainer32.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer32.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer32.Panel1).Controls.Add(btnPrjStatusSaveFile);
            ((System.Windows.Forms.Control)splitContainer32.Panel1).Controls.Add(btnPrjStatusStop);
            ((System.Windows.Forms.Control)splitContainer32.Panel1).Controls.Add(btnPrjStatusSendMail);
            ((System.Windows.Forms.Control)splitContainer32.Panel1).Controls.Add(btnPrjStatusShow);
            // 
            // splitContainer32.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer32.Panel2).Controls.Add(splitContainer38);
            ((System.Windows.Forms.Control)splitContainer32).Size = new System.Drawing.Size(1352, 706);
            splitContainer32.SplitterDistance = 69;
            splitContainer32.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer32).TabIndex = 0;
            // 
            // btnPrjStatusSaveFile
            // 
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).Location = new System.Drawing.Point(939, 18);
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).Name = "btnPrjStatusSaveFile";
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).TabIndex = 28;
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).Text = "Save File";
            ((System.Windows.Forms.ButtonBase)btnPrjStatusSaveFile).UseVisualStyleBackColor = false;
            ((System.Windows.Forms.Control)btnPrjStatusSaveFile).Click += btnPrjStatusSaveFile_Click;
            // 
            // btnPrjStatusStop
            // 
            ((System.Windows.Forms.Control)btnPrjStatusStop).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)btnPrjStatusStop).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)btnPrjStatusStop).Location = new System.Drawing.Point(492, 18);
            ((System.Windows.Forms.Control)btnPrjStatusStop).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnPrjStatusStop).Name = "btnPrjStatusStop";
            ((System.Windows.Forms.Control)btnPrjStatusStop).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnPrjStatusStop).TabIndex = 27;
            ((System.Windows.Forms.Control)btnPrjStatusStop).Text = "Stop";
            ((System.Windows.Forms.ButtonBase)btnPrjStatusStop).UseVisualStyleBackColor = false;
            ((System.Windows.Forms.Control)btnPrjStatusStop).Click += btnPrjStatusStop_Click;
            // 
            // btnPrjStatusSendMail
            // 
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).Location = new System.Drawing.Point(1135, 18);
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).Name = "btnPrjStatusSendMail";
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).TabIndex = 27;
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).Text = "Send Mail";
            ((System.Windows.Forms.ButtonBase)btnPrjStatusSendMail).UseVisualStyleBackColor = false;
            ((System.Windows.Forms.Control)btnPrjStatusSendMail).Click += btnSendMail_Click;
            // 
            // btnPrjStatusShow
            // 
            ((System.Windows.Forms.Control)btnPrjStatusShow).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)btnPrjStatusShow).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)btnPrjStatusShow).Location = new System.Drawing.Point(296, 18);
            ((System.Windows.Forms.Control)btnPrjStatusShow).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnPrjStatusShow).Name = "btnPrjStatusShow";
            ((System.Windows.Forms.Control)btnPrjStatusShow).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnPrjStatusShow).TabIndex = 26;
            ((System.Windows.Forms.Control)btnPrjStatusShow).Text = "Show";
            ((System.Windows.Forms.ButtonBase)btnPrjStatusShow).UseVisualStyleBackColor = false;
            ((System.Windows.Forms.Control)btnPrjStatusShow).Click += btnShowPrjStatus_Click;
            // 
            // splitContainer38
            // 
            splitContainer38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer38.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer38.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer38.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)splitContainer38).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)splitContainer38).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer38).Name = "splitContainer38";
            // 
            // splitContainer38.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer38.Panel1).Controls.Add(SPSCPrjStatus);
            // 
            // splitContainer38.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer38.Panel2).Controls.Add(TVPrjStatusUserSS);
            ((System.Windows.Forms.Control)splitContainer38.Panel2).Controls.Add(lblPrjStatusUserSS);
            ((System.Windows.Forms.Control)splitContainer38).Size = new System.Drawing.Size(1352, 632);
            splitContainer38.SplitterDistance = 1056;
            splitContainer38.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer38).TabIndex = 82;
            // 
            // SPSCPrjStatus
            // 
            ((System.Windows.Forms.Control)SPSCPrjStatus).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)SPSCPrjStatus).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)SPSCPrjStatus).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)SPSCPrjStatus).Name = "SPSCPrjStatus";
            ((System.Windows.Forms.Control)SPSCPrjStatus).Size = new System.Drawing.Size(1054, 630);
            ((System.Windows.Forms.Control)SPSCPrjStatus).TabIndex = 81;
            ((System.Windows.Forms.Control)SPSCPrjStatus).Text = "spreadsheetControl1";
            // 
            // TVPrjStatusUserSS
            // 
            TVPrjStatusUserSS.CheckBoxes = true;
            ((System.Windows.Forms.Control)TVPrjStatusUserSS).Dock = System.Windows.Forms.DockStyle.Fill;
            TVPrjStatusUserSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            ((System.Windows.Forms.Control)TVPrjStatusUserSS).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVPrjStatusUserSS.HideSelection = false;
            ((System.Windows.Forms.Control)TVPrjStatusUserSS).Location = new System.Drawing.Point(0, 32);
            ((System.Windows.Forms.Control)TVPrjStatusUserSS).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)TVPrjStatusUserSS).Name = "TVPrjStatusUserSS";
            ((System.Windows.Forms.Control)TVPrjStatusUserSS).Size = new System.Drawing.Size(289, 598);
            ((System.Windows.Forms.Control)TVPrjStatusUserSS).TabIndex = 84;
            TVPrjStatusUserSS.DrawNode += TV_DrawNode;
            // 
            // lblPrjStatusUserSS
            // 
            lblPrjStatusUserSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Name = "lblPrjStatusUserSS";
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Size = new System.Drawing.Size(289, 32);
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).TabIndex = 83;
            ((System.Windows.Forms.Control)lblPrjStatusUserSS).Text = "User SubSets";
            // 
            // tabTraining
            // 
            ((System.Windows.Forms.Control)tabTraining).Controls.Add(splitContainer42);
            ((System.Windows.Forms.TabPage)tabTraining).Location = new System.Drawing.Point(4, 24);
            ((System.Windows.Forms.Control)tabTraining).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)tabTraining).Name = "tabTraining";
            ((System.Windows.Forms.Control)tabTraining).Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.TabPage)tabTraining).Size = new System.Drawing.Size(1362, 714);
            ((System.Windows.Forms.TabPage)tabTraining).TabIndex = 23;
            ((System.Windows.Forms.TabPage)tabTraining).Text = "Training";
            tabTraining.UseVisualStyleBackColor = true;
            // 
            // splitContainer42
            // 
            splitContainer42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer42.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer42.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer42.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)splitContainer42).Location = new System.Drawing.Point(4, 3);
            ((System.Windows.Forms.Control)splitContainer42).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)splitContainer42).Name = "splitContainer42";
            splitContainer42.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer42.Panel1
            // 
            ((System.Windows.Forms.Control)splitContainer42.Panel1).Controls.Add(btnTrainingSelectFolder);
            ((System.Windows.Forms.Control)splitContainer42.Panel1).Controls.Add(chkTrainingLoadDemoData);
            ((System.Windows.Forms.Control)splitContainer42.Panel1).Controls.Add(btnTrainingDelAll);
            ((System.Windows.Forms.Control)splitContainer42.Panel1).Controls.Add(txtCount);
            ((System.Windows.Forms.Control)splitContainer42.Panel1).Controls.Add(btnTrainingCreatePrj);
            // 
            // splitContainer42.Panel2
            // 
            ((System.Windows.Forms.Control)splitContainer42.Panel2).Controls.Add(splitContainer43);
            ((System.Windows.Forms.Control)splitContainer42).Size = new System.Drawing.Size(1354, 708);
            splitContainer42.SplitterDistance = 69;
            splitContainer42.SplitterWidth = 5;
            ((System.Windows.Forms.Control)splitContainer42).TabIndex = 1;
            // 
            // btnTrainingSelectFolder
            // 
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Enabled = false;
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Location = new System.Drawing.Point(735, 27);
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Name = "btnTrainingSelectFolder";
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).TabIndex = 114;
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Text = "Select Folder";
            ((System.Windows.Forms.ButtonBase)btnTrainingSelectFolder).UseVisualStyleBackColor = false;
            ((System.Windows.Forms.Control)btnTrainingSelectFolder).Click += btnTrainingSelectFolder_Click;
            // 
            // chkTrainingLoadDemoData
            // 
            ((System.Windows.Forms.Control)chkTrainingLoadDemoData).AutoSize = true;
            ((System.Windows.Forms.Control)chkTrainingLoadDemoData).Location = new System.Drawing.Point(569, 32);
            ((System.Windows.Forms.Control)chkTrainingLoadDemoData).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)chkTrainingLoadDemoData).Name = "chkTrainingLoadDemoData";
            ((System.Windows.Forms.Control)chkTrainingLoadDemoData).Size = new System.Drawing.Size(114, 19);
            ((System.Windows.Forms.Control)chkTrainingLoadDemoData).TabIndex = 113;
            ((System.Windows.Forms.Control)chkTrainingLoadDemoData).Text = "Load Demo Data";
            ((System.Windows.Forms.ButtonBase)chkTrainingLoadDemoData).UseVisualStyleBackColor = true;
            chkTrainingLoadDemoData.CheckedChanged += chkTrainingLoadDemoData_CheckedChanged;
            // 
            // btnTrainingDelAll
            // 
            ((System.Windows.Forms.Control)btnTrainingDelAll).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)btnTrainingDelAll).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)btnTrainingDelAll).Location = new System.Drawing.Point(30, 22);
            ((System.Windows.Forms.Control)btnTrainingDelAll).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.Control)btnTrainingDelAll).Name = "btnTrainingDelAll";
            ((System.Windows.Forms.Control)btnTrainingDelAll).Size = new System.Drawing.Size(189, 29);
            ((System.Windows.Forms.Control)btnTrainingDelAll).TabIndex = 112;
            ((System.Windows.Forms.Control)btnTrainingDelAll).Text = "Delete All";
            ((System.Windows.Forms.ButtonBase)btnTrainingDelAll).UseVisualStyleBackColor = false;
            ((System.Windows.Forms.Control)btnTrainingDelAll).Click += btnTrainingDelAll_Click;
            // 
            // txtCount
            // 
            ((System.Windows.Forms.TextBoxBase)txtCount).AcceptsTab = true;
            ((System.Windows.Forms.TextBoxBase)txtCount).HideSelection = false;
            ((System.Windows.Forms.Control)txtCount).Location = new System.Drawing.Point(433, 27);
            ((System.Windows.Forms.Control)txtCount).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ((System.Windows.Forms.TextBoxBase)txtCount).MaxLength = 100;
            ((System.Windows.Forms.Control)txtCount).Name = "txtCount";
            ((System.Windows.Forms.Control)txtCount).Size = new System.Drawing.Size(78, 23);
            ((System.Windows.Forms.Control)txtCount).TabIndex = 111;
            ((System.Windows.Forms.Control)txtCount).Text = "3";
            // 
            // btnTrainingCreatePrj
            // 
            ((System.Windows.Forms.Control)btnTrainingCreatePrj).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)btnTrainingCreatePrj).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.Windows.Forms.Control)btnTrainingCreatePrj).Location = new System.Drawing.Point(226, 23);
            ((System.Windows.Forms.Control)btnTrainingCreatePrj).Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        }
    }
}
