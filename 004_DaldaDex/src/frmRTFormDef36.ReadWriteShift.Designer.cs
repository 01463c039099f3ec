namespace DaldaDex {
    public partial class frmRTFormDef36 : System.Windows.Forms.Form {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRTFormDef36));
            this.splitContainer28.Size = (new System.Drawing.Size(669, 231));
            this.splitContainer28.SplitterDistance = (335);
            this.splitContainer28.SplitterWidth = (5);
            this.splitContainer28.TabIndex = (0);
            // 
            // TVDEStyleProc12_123
            // 
            this.TVDEStyleProc12_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc12_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc12_123.HideSelection = false;
            this.TVDEStyleProc12_123.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleProc12_123.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleProc12_123.Name = "TVDEStyleProc12_123";
            this.TVDEStyleProc12_123.Size = new System.Drawing.Size(333, 197);
            this.TVDEStyleProc12_123.TabIndex = 253;
            this.TVDEStyleProc12_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc12_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc12_123_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc12_123
            // 
            this.lblDEStyleProc12_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc12_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc12_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc12_123.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleProc12_123.Name = "lblDEStyleProc12_123";
            this.lblDEStyleProc12_123.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleProc12_123.Size = new System.Drawing.Size(333, 32);
            this.lblDEStyleProc12_123.TabIndex = 254;
            this.lblDEStyleProc12_123.Text = "Processor 12";
            this.lblDEStyleProc12_123.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleProc13_123
            // 
            this.TVDEStyleProc13_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc13_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc13_123.HideSelection = false;
            this.TVDEStyleProc13_123.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleProc13_123.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleProc13_123.Name = "TVDEStyleProc13_123";
            this.TVDEStyleProc13_123.Size = new System.Drawing.Size(327, 197);
            this.TVDEStyleProc13_123.TabIndex = 255;
            this.TVDEStyleProc13_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc13_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc13_123_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc13_123
            // 
            this.lblDEStyleProc13_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc13_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc13_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc13_123.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleProc13_123.Name = "lblDEStyleProc13_123";
            this.lblDEStyleProc13_123.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleProc13_123.Size = new System.Drawing.Size(327, 32);
            this.lblDEStyleProc13_123.TabIndex = 256;
            this.lblDEStyleProc13_123.Text = "Processor 13";
            this.lblDEStyleProc13_123.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpShDEStyle123
            // 
            this.SpShDEStyle123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDEStyle123.Location = new System.Drawing.Point(0, 0);
            this.SpShDEStyle123.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShDEStyle123.Name = "SpShDEStyle123";
            this.SpShDEStyle123.Size = new System.Drawing.Size(1342, 184);
            this.SpShDEStyle123.TabIndex = 1;
            this.SpShDEStyle123.Text = "spreadsheetControl1";
            this.SpShDEStyle123.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(SpSh_CustomDrawColumnHeader);
            this.SpShDEStyle123.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDEStyle123_MouseClick);
            // 
            // tabDPR
            // 
            this.tabDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDPR.Controls.Add(this.splitContainer10);
            this.tabDPR.Location = new System.Drawing.Point(4, 22);
            this.tabDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDPR.Name = "tabDPR";
            this.tabDPR.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDPR.Size = new System.Drawing.Size(1354, 717);
            this.tabDPR.TabIndex = 19;
            this.tabDPR.Text = "Def Style (DPR)";
            this.tabDPR.UseVisualStyleBackColor = true;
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
            this.splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.label21);
            this.splitContainer10.Panel1.Controls.Add(this.lblDPRFormName);
            this.splitContainer10.Panel1.Controls.Add(this.btnDPRUpDate);
            this.splitContainer10.Panel1.Controls.Add(this.btnDPRAdd);
            this.splitContainer10.Panel1.Controls.Add(this.txtDPRName);
            this.splitContainer10.Panel1.Controls.Add(this.btnDPRDelete);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.splitContainer42);
            this.splitContainer10.Size = new System.Drawing.Size(1344, 709);
            this.splitContainer10.SplitterDistance = 58;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 253;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(551, 22);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 15);
            this.label21.TabIndex = 248;
            this.label21.Text = "Name";
            // 
            // lblDPRFormName
            // 
            this.lblDPRFormName.AutoSize = true;
            this.lblDPRFormName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRFormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPRFormName.Location = new System.Drawing.Point(20, 14);
            this.lblDPRFormName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPRFormName.Name = "lblDPRFormName";
            this.lblDPRFormName.Size = new System.Drawing.Size(53, 22);
            this.lblDPRFormName.TabIndex = 251;
            this.lblDPRFormName.Text = "Name";
            // 
            // btnDPRUpDate
            // 
            this.btnDPRUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDPRUpDate.Location = new System.Drawing.Point(1052, 16);
            this.btnDPRUpDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRUpDate.Name = "btnDPRUpDate";
            this.btnDPRUpDate.Size = new System.Drawing.Size(117, 29);
            this.btnDPRUpDate.TabIndex = 249;
            this.btnDPRUpDate.Text = "Update";
            this.btnDPRUpDate.UseVisualStyleBackColor = true;
            this.btnDPRUpDate.Click += new System.EventHandler(this.btnDPRUpDate_Click);
            // 
            // btnDPRAdd
            // 
            this.btnDPRAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDPRAdd.Location = new System.Drawing.Point(924, 16);
            this.btnDPRAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRAdd.Name = "btnDPRAdd";
            this.btnDPRAdd.Size = new System.Drawing.Size(117, 29);
            this.btnDPRAdd.TabIndex = 196;
            this.btnDPRAdd.Text = "Add";
            this.btnDPRAdd.UseVisualStyleBackColor = true;
            this.btnDPRAdd.Click += new System.EventHandler(this.btnDPRAdd_Click);
            // 
            // txtDPRName
            // 
            this.txtDPRName.Location = new System.Drawing.Point(597, 18);
            this.txtDPRName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDPRName.Name = "txtDPRName";
            this.txtDPRName.Size = new System.Drawing.Size(320, 23);
            this.txtDPRName.TabIndex = 245;
            // 
            // btnDPRDelete
            // 
            this.btnDPRDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDPRDelete.Location = new System.Drawing.Point(1181, 16);
            this.btnDPRDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDelete.Name = "btnDPRDelete";
            this.btnDPRDelete.Size = new System.Drawing.Size(117, 29);
            this.btnDPRDelete.TabIndex = 200;
            this.btnDPRDelete.Text = "Delete";
            this.btnDPRDelete.UseVisualStyleBackColor = true;
            this.btnDPRDelete.Click += new System.EventHandler(this.btnDPRDelete_Click);
            // 
            // splitContainer42
            // 
            this.splitContainer42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer42.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer42.IsSplitterFixed = true;
            this.splitContainer42.Location = new System.Drawing.Point(0, 0);
            this.splitContainer42.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer42.Name = "splitContainer42";
            this.splitContainer42.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer42.Panel1
            // 
            this.splitContainer42.Panel1.Controls.Add(this.splitContainer45);
            // 
            // splitContainer42.Panel2
            // 
            this.splitContainer42.Panel2.Controls.Add(this.splitContainer49);
            this.splitContainer42.Size = new System.Drawing.Size(1344, 646);
            this.splitContainer42.SplitterDistance = 346;
            this.splitContainer42.SplitterWidth = 5;
            this.splitContainer42.TabIndex = 251;
            // 
            // splitContainer45
            // 
            this.splitContainer45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer45.Location = new System.Drawing.Point(0, 0);
            this.splitContainer45.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer45.Name = "splitContainer45";
            // 
            // splitContainer45.Panel1
            // 
            this.splitContainer45.Panel1.Controls.Add(this.TVGenDPR);
            this.splitContainer45.Panel1.Controls.Add(this.label22);
            // 
            // splitContainer45.Panel2
            // 
            this.splitContainer45.Panel2.Controls.Add(this.splitContainer46);
            this.splitContainer45.Size = new System.Drawing.Size(1344, 346);
            this.splitContainer45.SplitterDistance = 316;
            this.splitContainer45.SplitterWidth = 5;
            this.splitContainer45.TabIndex = 0;
            // 
            // TVGenDPR
            // 
            this.TVGenDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenDPR.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenDPR.HideSelection = false;
            this.TVGenDPR.Location = new System.Drawing.Point(0, 32);
            this.TVGenDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenDPR.Name = "TVGenDPR";
            this.TVGenDPR.Size = new System.Drawing.Size(314, 312);
            this.TVGenDPR.TabIndex = 240;
            this.TVGenDPR.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenDPR.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVGenDPR_AfterSelect);
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Dock = System.Windows.Forms.DockStyle.Top;
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Padding = new System.Windows.Forms.Padding(6);
            this.label22.Size = new System.Drawing.Size(314, 32);
            this.label22.TabIndex = 242;
            this.label22.Text = "Forms - Style";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer46
            // 
            this.splitContainer46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer46.Location = new System.Drawing.Point(0, 0);
            this.splitContainer46.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer46.Name = "splitContainer46";
            // 
            // splitContainer46.Panel1
            // 
            this.splitContainer46.Panel1.Controls.Add(this.TVDPRProc1);
            this.splitContainer46.Panel1.Controls.Add(this.lblDPRProc1);
            // 
            // splitContainer46.Panel2
            // 
            this.splitContainer46.Panel2.Controls.Add(this.splitContainer48);
            this.splitContainer46.Size = new System.Drawing.Size(1023, 346);
            this.splitContainer46.SplitterDistance = 318;
            this.splitContainer46.SplitterWidth = 5;
            this.splitContainer46.TabIndex = 0;
            // 
            // TVDPRProc1
            // 
            this.TVDPRProc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc1.HideSelection = false;
            this.TVDPRProc1.Location = new System.Drawing.Point(0, 32);
            this.TVDPRProc1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDPRProc1.Name = "TVDPRProc1";
            this.TVDPRProc1.Size = new System.Drawing.Size(316, 312);
            this.TVDPRProc1.TabIndex = 241;
            this.TVDPRProc1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDPRProc1
            // 
            this.lblDPRProc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRProc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDPRProc1.Location = new System.Drawing.Point(0, 0);
            this.lblDPRProc1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPRProc1.Name = "lblDPRProc1";
            this.lblDPRProc1.Padding = new System.Windows.Forms.Padding(6);
            this.lblDPRProc1.Size = new System.Drawing.Size(316, 32);
            this.lblDPRProc1.TabIndex = 243;
            this.lblDPRProc1.Text = "SS Processor 1";
            this.lblDPRProc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer48
            // 
            this.splitContainer48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer48.Location = new System.Drawing.Point(0, 0);
            this.splitContainer48.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer48.Name = "splitContainer48";
            // 
            // splitContainer48.Panel2
            // 
            this.splitContainer48.Panel2.Controls.Add(this.TVDPRProc3);
            this.splitContainer48.Panel2.Controls.Add(this.lblDPRProc3);
            this.splitContainer48.Size = new System.Drawing.Size(700, 346);
            this.splitContainer48.SplitterDistance = 317;
            this.splitContainer48.SplitterWidth = 5;
            this.splitContainer48.TabIndex = 0;
            // 
            // TVDPRProc3
            // 
            this.TVDPRProc3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc3.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc3.HideSelection = false;
            this.TVDPRProc3.Location = new System.Drawing.Point(0, 32);
            this.TVDPRProc3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDPRProc3.Name = "TVDPRProc3";
            this.TVDPRProc3.Size = new System.Drawing.Size(376, 312);
            this.TVDPRProc3.TabIndex = 250;
            this.TVDPRProc3.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDPRProc3
            // 
            this.lblDPRProc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRProc3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDPRProc3.Location = new System.Drawing.Point(0, 0);
            this.lblDPRProc3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPRProc3.Name = "lblDPRProc3";
            this.lblDPRProc3.Padding = new System.Windows.Forms.Padding(6);
            this.lblDPRProc3.Size = new System.Drawing.Size(376, 32);
            this.lblDPRProc3.TabIndex = 253;
            this.lblDPRProc3.Text = "SS Transporter";
            this.lblDPRProc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer49
            // 
            this.splitContainer49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer49.Location = new System.Drawing.Point(0, 0);
            this.splitContainer49.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer49.Name = "splitContainer49";
            // 
            // splitContainer49.Panel2
            // 
            this.splitContainer49.Panel2.Controls.Add(this.splitContainer50);
            this.splitContainer49.Size = new System.Drawing.Size(1344, 295);
            this.splitContainer49.SplitterDistance = 316;
            this.splitContainer49.SplitterWidth = 5;
            this.splitContainer49.TabIndex = 1;
            // 
            // splitContainer50
            // 
            this.splitContainer50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer50.Location = new System.Drawing.Point(0, 0);
            this.splitContainer50.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer50.Name = "splitContainer50";
            // 
            // splitContainer50.Panel1
            // 
            this.splitContainer50.Panel1.Controls.Add(this.TVDPRProc11);
            this.splitContainer50.Panel1.Controls.Add(this.lblDPRProc11);
            // 
            // splitContainer50.Panel2
            // 
            this.splitContainer50.Panel2.Controls.Add(this.splitContainer51);
            this.splitContainer50.Size = new System.Drawing.Size(1023, 295);
            this.splitContainer50.SplitterDistance = 318;
            this.splitContainer50.SplitterWidth = 5;
            this.splitContainer50.TabIndex = 0;
            // 
            // TVDPRProc11
            // 
            this.TVDPRProc11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc11.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc11.HideSelection = false;
            this.TVDPRProc11.Location = new System.Drawing.Point(0, 32);
            this.TVDPRProc11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDPRProc11.Name = "TVDPRProc11";
            this.TVDPRProc11.Size = new System.Drawing.Size(316, 261);
            this.TVDPRProc11.TabIndex = 240;
            this.TVDPRProc11.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDPRProc11
            // 
            this.lblDPRProc11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRProc11.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDPRProc11.Location = new System.Drawing.Point(0, 0);
            this.lblDPRProc11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPRProc11.Name = "lblDPRProc11";
            this.lblDPRProc11.Padding = new System.Windows.Forms.Padding(6);
            this.lblDPRProc11.Size = new System.Drawing.Size(316, 32);
            this.lblDPRProc11.TabIndex = 243;
            this.lblDPRProc11.Text = "SS Proc11";
            this.lblDPRProc11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer51
            // 
            this.splitContainer51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer51.Location = new System.Drawing.Point(0, 0);
            this.splitContainer51.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer51.Name = "splitContainer51";
            // 
            // splitContainer51.Panel1
            // 
            this.splitContainer51.Panel1.Controls.Add(this.TVDPRProc12);
            this.splitContainer51.Panel1.Controls.Add(this.lblDPRProc12);
            // 
            // splitContainer51.Panel2
            // 
            this.splitContainer51.Panel2.Controls.Add(this.TVDPRProc13);
            this.splitContainer51.Panel2.Controls.Add(this.lblDPRProc13);
            this.splitContainer51.Size = new System.Drawing.Size(700, 295);
            this.splitContainer51.SplitterDistance = 317;
            this.splitContainer51.SplitterWidth = 5;
            this.splitContainer51.TabIndex = 0;
            // 
            // TVDPRProc12
            // 
            this.TVDPRProc12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc12.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc12.HideSelection = false;
            this.TVDPRProc12.Location = new System.Drawing.Point(0, 32);
            this.TVDPRProc12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDPRProc12.Name = "TVDPRProc12";
            this.TVDPRProc12.Size = new System.Drawing.Size(315, 261);
            this.TVDPRProc12.TabIndex = 241;
            this.TVDPRProc12.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDPRProc12
            // 
            this.lblDPRProc12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRProc12.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDPRProc12.Location = new System.Drawing.Point(0, 0);
            this.lblDPRProc12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPRProc12.Name = "lblDPRProc12";
            this.lblDPRProc12.Padding = new System.Windows.Forms.Padding(6);
            this.lblDPRProc12.Size = new System.Drawing.Size(315, 32);
            this.lblDPRProc12.TabIndex = 244;
            this.lblDPRProc12.Text = "SS Proc12";
            this.lblDPRProc12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDPRProc13
            // 
            this.TVDPRProc13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc13.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc13.HideSelection = false;
            this.TVDPRProc13.Location = new System.Drawing.Point(0, 32);
            this.TVDPRProc13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDPRProc13.Name = "TVDPRProc13";
            this.TVDPRProc13.Size = new System.Drawing.Size(376, 261);
            this.TVDPRProc13.TabIndex = 249;
            this.TVDPRProc13.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDPRProc13
            // 
            this.lblDPRProc13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRProc13.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDPRProc13.Location = new System.Drawing.Point(0, 0);
            this.lblDPRProc13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPRProc13.Name = "lblDPRProc13";
            this.lblDPRProc13.Padding = new System.Windows.Forms.Padding(6);
            this.lblDPRProc13.Size = new System.Drawing.Size(376, 32);
            this.lblDPRProc13.TabIndex = 251;
            this.lblDPRProc13.Text = "SS Proc13";
            this.lblDPRProc13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabStyleReadWrite
            // 
            this.tabStyleReadWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStyleReadWrite.Controls.Add(this.splitContainer47);
            this.tabStyleReadWrite.Location = new System.Drawing.Point(4, 22);
            this.tabStyleReadWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStyleReadWrite.Name = "tabStyleReadWrite";
            this.tabStyleReadWrite.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStyleReadWrite.Size = new System.Drawing.Size(1354, 717);
            this.tabStyleReadWrite.TabIndex = 15;
            this.tabStyleReadWrite.Text = "Style Read Write";
            this.tabStyleReadWrite.UseVisualStyleBackColor = true;
            // 
            // splitContainer47
            // 
            this.splitContainer47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer47.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer47.IsSplitterFixed = true;
            this.splitContainer47.Location = new System.Drawing.Point(4, 3);
            this.splitContainer47.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer47.Name = "splitContainer47";
            this.splitContainer47.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer47.Panel1
            // 
            this.splitContainer47.Panel1.Controls.Add(this.CmbStyleReadWriteReadFrmGrp);
            this.splitContainer47.Panel1.Controls.Add(this.label26);
            this.splitContainer47.Panel1.Controls.Add(this.CmbStyleReadWriteReadFrm);
            this.splitContainer47.Panel1.Controls.Add(this.label27);
            this.splitContainer47.Panel1.Controls.Add(this.StyleReadWriteReadForm);
            this.splitContainer47.Panel1.Controls.Add(this.StyleReadWriteWritedForm);
            // 
            // splitContainer47.Panel2
            // 
            this.splitContainer47.Panel2.Controls.Add(this.btnStyleReadWriteReadAll);
            this.splitContainer47.Panel2.Controls.Add(this.btnStyleReadWriteWriteAll);
            this.splitContainer47.Size = new System.Drawing.Size(1344, 709);
            this.splitContainer47.SplitterDistance = 63;
            this.splitContainer47.SplitterWidth = 5;
            this.splitContainer47.TabIndex = 399;
            // 
            // CmbStyleReadWriteReadFrmGrp
            // 
            this.CmbStyleReadWriteReadFrmGrp.FormattingEnabled = true;
            this.CmbStyleReadWriteReadFrmGrp.Location = new System.Drawing.Point(20, 25);
            this.CmbStyleReadWriteReadFrmGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbStyleReadWriteReadFrmGrp.Name = "CmbStyleReadWriteReadFrmGrp";
            this.CmbStyleReadWriteReadFrmGrp.Size = new System.Drawing.Size(349, 23);
            this.CmbStyleReadWriteReadFrmGrp.TabIndex = 408;
            this.CmbStyleReadWriteReadFrmGrp.SelectedIndexChanged += new System.EventHandler(this.CmbStyleReadWriteReadFrmGrp_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(23, 6);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 16);
            this.label26.TabIndex = 407;
            this.label26.Text = "Form Group";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CmbStyleReadWriteReadFrm
            // 
            this.CmbStyleReadWriteReadFrm.FormattingEnabled = true;
            this.CmbStyleReadWriteReadFrm.Location = new System.Drawing.Point(380, 25);
            this.CmbStyleReadWriteReadFrm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbStyleReadWriteReadFrm.Name = "CmbStyleReadWriteReadFrm";
            this.CmbStyleReadWriteReadFrm.Size = new System.Drawing.Size(349, 23);
            this.CmbStyleReadWriteReadFrm.TabIndex = 406;
            this.CmbStyleReadWriteReadFrm.SelectedIndexChanged += new System.EventHandler(this.CmbStyleReadWriteReadFrm_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(384, 5);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 16);
            this.label27.TabIndex = 405;
            this.label27.Text = "Forms";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StyleReadWriteReadForm
            // 
            this.StyleReadWriteReadForm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StyleReadWriteReadForm.Location = new System.Drawing.Point(834, 16);
            this.StyleReadWriteReadForm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StyleReadWriteReadForm.Name = "StyleReadWriteReadForm";
            this.StyleReadWriteReadForm.Size = new System.Drawing.Size(224, 29);
            this.StyleReadWriteReadForm.TabIndex = 251;
            this.StyleReadWriteReadForm.Text = "Read Styles For Current Form";
            this.StyleReadWriteReadForm.UseVisualStyleBackColor = true;
            this.StyleReadWriteReadForm.Click += new System.EventHandler(this.StyleReadWriteReadForm_Click);
            // 
            // StyleReadWriteWritedForm
            // 
            this.StyleReadWriteWritedForm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StyleReadWriteWritedForm.Location = new System.Drawing.Point(1070, 16);
            this.StyleReadWriteWritedForm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StyleReadWriteWritedForm.Name = "StyleReadWriteWritedForm";
            this.StyleReadWriteWritedForm.Size = new System.Drawing.Size(224, 29);
            this.StyleReadWriteWritedForm.TabIndex = 250;
            this.StyleReadWriteWritedForm.Text = "Write Styles For Current Form";
            this.StyleReadWriteWritedForm.UseVisualStyleBackColor = true;
            this.StyleReadWriteWritedForm.Click += new System.EventHandler(this.StyleReadWriteWritedForm_Click);
            // 
            // btnStyleReadWriteReadAll
            // 
            this.btnStyleReadWriteReadAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStyleReadWriteReadAll.Location = new System.Drawing.Point(834, 20);
            this.btnStyleReadWriteReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStyleReadWriteReadAll.Name = "btnStyleReadWriteReadAll";
            this.btnStyleReadWriteReadAll.Size = new System.Drawing.Size(224, 29);
            this.btnStyleReadWriteReadAll.TabIndex = 253;
            this.btnStyleReadWriteReadAll.Text = "Read Styles For All Forms";
            this.btnStyleReadWriteReadAll.UseVisualStyleBackColor = true;
            this.btnStyleReadWriteReadAll.Click += new System.EventHandler(this.btnStyleReadWriteReadAll_Click);
            // 
            // btnStyleReadWriteWriteAll
            // 
            this.btnStyleReadWriteWriteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStyleReadWriteWriteAll.Location = new System.Drawing.Point(1070, 20);
            this.btnStyleReadWriteWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStyleReadWriteWriteAll.Name = "btnStyleReadWriteWriteAll";
            this.btnStyleReadWriteWriteAll.Size = new System.Drawing.Size(224, 29);
            this.btnStyleReadWriteWriteAll.TabIndex = 252;
            this.btnStyleReadWriteWriteAll.Text = "Write Styles For All Forms";
            this.btnStyleReadWriteWriteAll.UseVisualStyleBackColor = true;
            this.btnStyleReadWriteWriteAll.Click += new System.EventHandler(this.btnStyleReadWriteWriteAll_Click);
            // 
            // tabShiftData
            // 
            this.tabShiftData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabShiftData.Controls.Add(this.SCSplitData3);
            this.tabShiftData.Location = new System.Drawing.Point(4, 22);
            this.tabShiftData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabShiftData.Name = "tabShiftData";
            this.tabShiftData.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabShiftData.Size = new System.Drawing.Size(1354, 717);
            this.tabShiftData.TabIndex = 2;
            this.tabShiftData.Text = "Shift Data";
            this.tabShiftData.UseVisualStyleBackColor = true;
            // 
            // SCSplitData3
            // 
            this.SCSplitData3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSplitData3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSplitData3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSplitData3.IsSplitterFixed = true;
            this.SCSplitData3.Location = new System.Drawing.Point(4, 3);
            this.SCSplitData3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCSplitData3.Name = "SCSplitData3";
            this.SCSplitData3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCSplitData3.Panel1
            // 
            this.SCSplitData3.Panel1.Controls.Add(this.button3);
            this.SCSplitData3.Panel1.Controls.Add(this.button1);
            this.SCSplitData3.Panel1.Controls.Add(this.btnShift);
            // 
            // SCSplitData3.Panel2
            // 
            this.SCSplitData3.Panel2.Controls.Add(this.SCSplitData1);
            this.SCSplitData3.Size = new System.Drawing.Size(1344, 709);
            this.SCSplitData3.SplitterDistance = 69;
            this.SCSplitData3.SplitterWidth = 5;
            this.SCSplitData3.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(955, 23);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(117, 29);
            this.button3.TabIndex = 251;
            this.button3.Text = "Delete";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(832, 23);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 29);
            this.button1.TabIndex = 252;
            this.button1.Text = "Update";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btnShift
            // 
            this.btnShift.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShift.Location = new System.Drawing.Point(708, 23);
            this.btnShift.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShift.Name = "btnShift";
            this.btnShift.Size = new System.Drawing.Size(117, 29);
            this.btnShift.TabIndex = 250;
            this.btnShift.Text = "Shift";
            this.btnShift.UseVisualStyleBackColor = true;
            this.btnShift.Click += new System.EventHandler(this.btnShift_Click);
            // 
            // SCSplitData1
            // 
            this.SCSplitData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSplitData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSplitData1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSplitData1.IsSplitterFixed = true;
            this.SCSplitData1.Location = new System.Drawing.Point(0, 0);
            this.SCSplitData1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCSplitData1.Name = "SCSplitData1";
            // 
            // SCSplitData1.Panel1
            // 
            this.SCSplitData1.Panel1.Controls.Add(this.TVShiftFrom);
            this.SCSplitData1.Panel1.Controls.Add(this.label1);
            // 
            // SCSplitData1.Panel2
            // 
            this.SCSplitData1.Panel2.Controls.Add(this.SCSplitData2);
            this.SCSplitData1.Size = new System.Drawing.Size(1344, 635);
            this.SCSplitData1.SplitterDistance = 350;
            this.SCSplitData1.SplitterWidth = 5;
            this.SCSplitData1.TabIndex = 269;
            // 
            // TVShiftFrom
            // 
            this.TVShiftFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVShiftFrom.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVShiftFrom.HideSelection = false;
            this.TVShiftFrom.Location = new System.Drawing.Point(0, 32);
            this.TVShiftFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVShiftFrom.Name = "TVShiftFrom";
            this.TVShiftFrom.Size = new System.Drawing.Size(348, 601);
            this.TVShiftFrom.TabIndex = 257;
            this.TVShiftFrom.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVShiftFrom.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSplitFrom_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(348, 32);
            this.label1.TabIndex = 256;
            this.label1.Text = "Transfer From";
            // 
            // SCSplitData2
            // 
            this.SCSplitData2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSplitData2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSplitData2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSplitData2.IsSplitterFixed = true;
            this.SCSplitData2.Location = new System.Drawing.Point(0, 0);
            this.SCSplitData2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCSplitData2.Name = "SCSplitData2";
            // 
            // SCSplitData2.Panel1
            // 
            this.SCSplitData2.Panel1.Controls.Add(this.TVShiftTo);
            this.SCSplitData2.Panel1.Controls.Add(this.label3);
            // 
            // SCSplitData2.Panel2
            // 
            this.SCSplitData2.Panel2.Controls.Add(this.SCSplitData4);
            this.SCSplitData2.Size = new System.Drawing.Size(989, 635);
            this.SCSplitData2.SplitterDistance = 350;
            this.SCSplitData2.SplitterWidth = 5;
            this.SCSplitData2.TabIndex = 0;
            // 
            // TVShiftTo
            // 
            this.TVShiftTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVShiftTo.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVShiftTo.HideSelection = false;
            this.TVShiftTo.Location = new System.Drawing.Point(0, 32);
            this.TVShiftTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVShiftTo.Name = "TVShiftTo";
            this.TVShiftTo.Size = new System.Drawing.Size(348, 601);
            this.TVShiftTo.TabIndex = 258;
            this.TVShiftTo.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVShiftTo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSplitTo_AfterSelect);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(6);
            this.label3.Size = new System.Drawing.Size(348, 32);
            this.label3.TabIndex = 257;
            this.label3.Text = "Transfer To";
            // 
            // SCSplitData4
            // 
            this.SCSplitData4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSplitData4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSplitData4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSplitData4.IsSplitterFixed = true;
            this.SCSplitData4.Location = new System.Drawing.Point(0, 0);
            this.SCSplitData4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCSplitData4.Name = "SCSplitData4";
            // 
            // SCSplitData4.Panel1
            // 
            this.SCSplitData4.Panel1.Controls.Add(this.TVShiftFilterBy);
            this.SCSplitData4.Panel1.Controls.Add(this.label4);
            // 
            // SCSplitData4.Panel2
            // 
            this.SCSplitData4.Panel2.Controls.Add(this.TVShiftFilterValue);
            this.SCSplitData4.Panel2.Controls.Add(this.label9);
            this.SCSplitData4.Size = new System.Drawing.Size(634, 635);
            this.SCSplitData4.SplitterDistance = 350;
            this.SCSplitData4.SplitterWidth = 5;
            this.SCSplitData4.TabIndex = 0;
            // 
            // TVShiftFilterBy
            // 
            this.TVShiftFilterBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVShiftFilterBy.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVShiftFilterBy.HideSelection = false;
            this.TVShiftFilterBy.Location = new System.Drawing.Point(0, 32);
            this.TVShiftFilterBy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVShiftFilterBy.Name = "TVShiftFilterBy";
            this.TVShiftFilterBy.Size = new System.Drawing.Size(348, 601);
            this.TVShiftFilterBy.TabIndex = 260;
            this.TVShiftFilterBy.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVShiftFilterBy.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVShiftFilterBy_AfterSelect);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(6);
            this.label4.Size = new System.Drawing.Size(348, 32);
            this.label4.TabIndex = 259;
            this.label4.Text = "Filter Fields";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TVShiftFilterValue
            // 
            this.TVShiftFilterValue.CheckBoxes = true;
            this.TVShiftFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVShiftFilterValue.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVShiftFilterValue.HideSelection = false;
            this.TVShiftFilterValue.Location = new System.Drawing.Point(0, 32);
            this.TVShiftFilterValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVShiftFilterValue.Name = "TVShiftFilterValue";
            this.TVShiftFilterValue.Size = new System.Drawing.Size(277, 601);
            this.TVShiftFilterValue.TabIndex = 259;
            this.TVShiftFilterValue.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(6);
            this.label9.Size = new System.Drawing.Size(277, 32);
            this.label9.TabIndex = 260;
            this.label9.Text = "Filter Values";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmRTFormDef36
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmRTFormDef36";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resource Tracking Data Entry  Form Definitions";
            this.Load += new System.EventHandler(this.frmRTDefinitions_Load);
            this.TC.ResumeLayout(false);
            this.tabDefineForms.ResumeLayout(false);
            this.SCDefRTForms1.Panel1.ResumeLayout(false);
            this.SCDefRTForms1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCDefRTForms1)).EndInit();
            this.SCDefRTForms1.ResumeLayout(false);
            this.SCDefRTForms2.Panel1.ResumeLayout(false);
            this.SCDefRTForms2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCDefRTForms2)).EndInit();
            this.SCDefRTForms2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.tabStyleGen456.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel1.PerformLayout();
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.splitContainer16.Panel1.ResumeLayout(false);
            this.splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).EndInit();
            this.splitContainer16.ResumeLayout(false);
            this.splitContainer17.Panel1.ResumeLayout(false);
            this.splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).EndInit();
            this.splitContainer17.ResumeLayout(false);
            this.splitContainer18.Panel1.ResumeLayout(false);
            this.splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).EndInit();
            this.splitContainer18.ResumeLayout(false);
        }
    }
}
