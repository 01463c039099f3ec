namespace DaldaDex {
    public partial class frmPTM_Rep_DashBoard : System.Windows.Forms.Form {
        private void InitializeComponentPart2() {
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup3 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem81 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem82 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem83 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem84 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem85 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem86 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem87 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem88 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem89 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem90 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem91 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem92 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem93 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem94 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup1 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem1 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem2 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem3 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem4 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem5 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem6 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup2 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem7 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem8 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem9 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem10 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem11 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem12 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup3 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem13 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem14 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem15 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem16 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem17 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem18 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem19 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem20 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem21 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem22 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem23 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem24 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup4 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem25 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem26 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem27 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem28 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem29 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem30 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem31 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup5 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem32 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem33 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem34 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem35 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem36 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup6 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem37 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem38 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem39 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup7 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem40 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem41 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem42 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem43 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem44 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup8 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem45 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem46 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem47 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup9 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem48 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem49 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem50 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem51 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup10 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem52 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem53 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem54 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem55 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup11 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem56 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem57 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem58 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem59 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup12 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem60 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem61 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem62 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem63 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup13 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem64 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem65 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem66 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem67 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem68 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem69 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup spreadsheetCommandGalleryItemGroup14 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItemGroup();
            DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem spreadsheetCommandGalleryItem70 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandGalleryItem();
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Date To / Cur. Date";
            this.txtFuncDateFrom.Location = new System.Drawing.Point(13, 31);
            this.txtFuncDateFrom.MaxLength = 200;
            this.txtFuncDateFrom.Name = "txtFuncDateFrom";
            this.txtFuncDateFrom.Size = new System.Drawing.Size(113, 20);
            this.txtFuncDateFrom.TabIndex = 0;
            this.txtFuncDateFrom.DoubleClick += new System.EventHandler(this.txtFuncDateFrom_DoubleClick);
            this.btnCalExit.Location = new System.Drawing.Point(842, 28);
            this.btnCalExit.Name = "btnCalExit";
            this.btnCalExit.Size = new System.Drawing.Size(28, 25);
            this.btnCalExit.TabIndex = 5;
            this.btnCalExit.Text = "X";
            this.btnCalExit.UseVisualStyleBackColor = true;
            this.btnFuncCell.Location = new System.Drawing.Point(251, 26);
            this.btnFuncCell.Name = "btnFuncCell";
            this.btnFuncCell.Size = new System.Drawing.Size(102, 25);
            this.btnFuncCell.TabIndex = 7;
            this.btnFuncCell.Text = "Calculate Cell";
            this.btnFuncCell.UseVisualStyleBackColor = true;
            this.btnFuncCell.Click += new System.EventHandler(this.btnFuncCell_Click);
            this.txtFuncDateTo.Location = new System.Drawing.Point(132, 31);
            this.txtFuncDateTo.MaxLength = 200;
            this.txtFuncDateTo.Name = "txtFuncDateTo";
            this.txtFuncDateTo.Size = new System.Drawing.Size(113, 20);
            this.txtFuncDateTo.TabIndex = 21;
            this.txtFuncDateTo.DoubleClick += new System.EventHandler(this.txtFuncDateTo_DoubleClick);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Date From";
            this.CalFun.Location = new System.Drawing.Point(494, 22);
            this.CalFun.Name = "CalFun";
            this.CalFun.TabIndex = 3;
            this.CalFun.Visible = false;
            this.CalFun.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalFunc_DateSelected);
            this.SpShFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShFunc.Location = new System.Drawing.Point(0, 0);
            this.SpShFunc.Name = "SpShFunc";
            this.SpShFunc.Size = new System.Drawing.Size(931, 557);
            this.SpShFunc.TabIndex = 2;
            this.SpShFunc.Text = "spreadsheetControl1";
            this.SpShFunc.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShFunc_PopupMenuShowing);
            this.SpShFunc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShFunc_MouseClick);
            this.tabCharts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCharts.Controls.Add(this.splitContainer10);
            this.tabCharts.Location = new System.Drawing.Point(4, 22);
            this.tabCharts.Name = "tabCharts";
            this.tabCharts.Padding = new System.Windows.Forms.Padding(5);
            this.tabCharts.Size = new System.Drawing.Size(1349, 645);
            this.tabCharts.TabIndex = 10;
            this.tabCharts.Text = "Charts";
            this.tabCharts.UseVisualStyleBackColor = true;
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(5, 5);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Panel1.Controls.Add(this.splitContainer12);
            this.splitContainer10.Panel2.Controls.Add(this.splitContainer16);
            this.splitContainer10.Size = new System.Drawing.Size(1337, 633);
            this.splitContainer10.SplitterDistance = 400;
            this.splitContainer10.TabIndex = 3;
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer12.Panel1.Controls.Add(this.TVChartTypes);
            this.splitContainer12.Panel2.Controls.Add(this.TVCharts);
            this.splitContainer12.Size = new System.Drawing.Size(400, 633);
            this.splitContainer12.SplitterDistance = 500;
            this.splitContainer12.TabIndex = 218;
            this.TVChartTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVChartTypes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVChartTypes.HideSelection = false;
            this.TVChartTypes.Location = new System.Drawing.Point(0, 0);
            this.TVChartTypes.Name = "TVChartTypes";
            this.TVChartTypes.Size = new System.Drawing.Size(398, 498);
            this.TVChartTypes.TabIndex = 217;
            this.TVChartTypes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVCharts.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVCharts.HideSelection = false;
            this.TVCharts.Location = new System.Drawing.Point(0, 0);
            this.TVCharts.Name = "TVCharts";
            this.TVCharts.Size = new System.Drawing.Size(398, 127);
            this.TVCharts.TabIndex = 218;
            this.TVCharts.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVCharts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVCharts_AfterSelect);
            this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer16.IsSplitterFixed = true;
            this.splitContainer16.Location = new System.Drawing.Point(0, 0);
            this.splitContainer16.Name = "splitContainer16";
            this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer16.Panel1.Controls.Add(this.txtChartBotRight);
            this.splitContainer16.Panel1.Controls.Add(this.label12);
            this.splitContainer16.Panel1.Controls.Add(this.txtChartTopLeft);
            this.splitContainer16.Panel1.Controls.Add(this.label11);
            this.splitContainer16.Panel1.Controls.Add(this.btnChartDelete);
            this.splitContainer16.Panel1.Controls.Add(this.txtChartName);
            this.splitContainer16.Panel1.Controls.Add(this.label10);
            this.splitContainer16.Panel1.Controls.Add(this.btnChartExit);
            this.splitContainer16.Panel1.Controls.Add(this.btnChartSave);
            this.splitContainer16.Panel2.Controls.Add(this.SpShCharts);
            this.splitContainer16.Size = new System.Drawing.Size(933, 633);
            this.splitContainer16.SplitterDistance = 70;
            this.splitContainer16.TabIndex = 1;
            this.txtChartBotRight.Location = new System.Drawing.Point(489, 30);
            this.txtChartBotRight.Name = "txtChartBotRight";
            this.txtChartBotRight.Size = new System.Drawing.Size(84, 20);
            this.txtChartBotRight.TabIndex = 60;
            this.label12.Location = new System.Drawing.Point(490, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 16);
            this.label12.TabIndex = 59;
            this.label12.Text = "Bottom Right";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.txtChartTopLeft.Location = new System.Drawing.Point(399, 30);
            this.txtChartTopLeft.Name = "txtChartTopLeft";
            this.txtChartTopLeft.Size = new System.Drawing.Size(84, 20);
            this.txtChartTopLeft.TabIndex = 58;
            this.label11.Location = new System.Drawing.Point(401, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 57;
            this.label11.Text = "Top Left";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnChartDelete.Location = new System.Drawing.Point(745, 30);
            this.btnChartDelete.Name = "btnChartDelete";
            this.btnChartDelete.Size = new System.Drawing.Size(102, 25);
            this.btnChartDelete.TabIndex = 56;
            this.btnChartDelete.Text = "Delete";
            this.btnChartDelete.UseVisualStyleBackColor = true;
            this.btnChartDelete.Click += new System.EventHandler(this.btnChartDelete_Click);
            this.txtChartName.Location = new System.Drawing.Point(15, 33);
            this.txtChartName.Name = "txtChartName";
            this.txtChartName.Size = new System.Drawing.Size(270, 20);
            this.txtChartName.TabIndex = 55;
            this.label10.Location = new System.Drawing.Point(17, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Name";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnChartExit.Location = new System.Drawing.Point(853, 30);
            this.btnChartExit.Name = "btnChartExit";
            this.btnChartExit.Size = new System.Drawing.Size(28, 25);
            this.btnChartExit.TabIndex = 5;
            this.btnChartExit.Text = "X";
            this.btnChartExit.UseVisualStyleBackColor = true;
            this.btnChartExit.Click += new System.EventHandler(this.btnChartExit_Click);
            this.btnChartSave.Location = new System.Drawing.Point(291, 30);
            this.btnChartSave.Name = "btnChartSave";
            this.btnChartSave.Size = new System.Drawing.Size(102, 25);
            this.btnChartSave.TabIndex = 7;
            this.btnChartSave.Text = "Save";
            this.btnChartSave.UseVisualStyleBackColor = true;
            this.btnChartSave.Click += new System.EventHandler(this.btnChartSave_Click);
            this.SpShCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShCharts.Location = new System.Drawing.Point(0, 0);
            this.SpShCharts.Name = "SpShCharts";
            this.SpShCharts.Size = new System.Drawing.Size(931, 557);
            this.SpShCharts.TabIndex = 2;
            this.SpShCharts.Text = "spreadsheetControl1";
            this.tabGenerate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabGenerate.Controls.Add(this.splitContainer4);
            this.tabGenerate.Location = new System.Drawing.Point(4, 22);
            this.tabGenerate.Name = "tabGenerate";
            this.tabGenerate.Padding = new System.Windows.Forms.Padding(5);
            this.tabGenerate.Size = new System.Drawing.Size(1349, 645);
            this.tabGenerate.TabIndex = 6;
            this.tabGenerate.Text = "Generate";
            this.tabGenerate.UseVisualStyleBackColor = true;
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(5, 5);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer7);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer4.Size = new System.Drawing.Size(1337, 633);
            this.splitContainer4.SplitterDistance = 60;
            this.splitContainer4.TabIndex = 2;
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Panel2.Controls.Add(this.btnGenSaveForBrowser);
            this.splitContainer7.Panel2.Controls.Add(this.btnGenExit);
            this.splitContainer7.Panel2.Controls.Add(this.btnGenerate);
            this.splitContainer7.Panel2.Controls.Add(this.btnGenDetails);
            this.splitContainer7.Panel2.Controls.Add(this.txtGenDateFrom);
            this.splitContainer7.Panel2.Controls.Add(this.label4);
            this.splitContainer7.Panel2.Controls.Add(this.label2);
            this.splitContainer7.Panel2.Controls.Add(this.txtGenDateTo);
            this.splitContainer7.Size = new System.Drawing.Size(1337, 60);
            this.splitContainer7.SplitterDistance = 500;
            this.splitContainer7.TabIndex = 32;
            this.btnGenExit.Location = new System.Drawing.Point(742, 17);
            this.btnGenExit.Name = "btnGenExit";
            this.btnGenExit.Size = new System.Drawing.Size(28, 25);
            this.btnGenExit.TabIndex = 5;
            this.btnGenExit.Text = "X";
            this.btnGenExit.UseVisualStyleBackColor = true;
            this.btnGenExit.Click += new System.EventHandler(this.btnGenExit_Click);
            this.btnGenerate.Location = new System.Drawing.Point(263, 17);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(102, 25);
            this.btnGenerate.TabIndex = 7;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.btnGenDetails.Location = new System.Drawing.Point(371, 17);
            this.btnGenDetails.Name = "btnGenDetails";
            this.btnGenDetails.Size = new System.Drawing.Size(102, 25);
            this.btnGenDetails.TabIndex = 23;
            this.btnGenDetails.Text = "Details";
            this.btnGenDetails.UseVisualStyleBackColor = true;
            this.btnGenDetails.Click += new System.EventHandler(this.btnGenDetails_Click);
            this.txtGenDateFrom.Location = new System.Drawing.Point(12, 22);
            this.txtGenDateFrom.MaxLength = 200;
            this.txtGenDateFrom.Name = "txtGenDateFrom";
            this.txtGenDateFrom.Size = new System.Drawing.Size(113, 20);
            this.txtGenDateFrom.TabIndex = 0;
            this.txtGenDateFrom.DoubleClick += new System.EventHandler(this.txtGenDateFrom_DoubleClick);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(134, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Date To / Cur. Date";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Date From";
            this.txtGenDateTo.Location = new System.Drawing.Point(131, 22);
            this.txtGenDateTo.MaxLength = 200;
            this.txtGenDateTo.Name = "txtGenDateTo";
            this.txtGenDateTo.Size = new System.Drawing.Size(113, 20);
            this.txtGenDateTo.TabIndex = 21;
            this.txtGenDateTo.DoubleClick += new System.EventHandler(this.txtGenDateTo_DoubleClick);
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Panel1.Controls.Add(this.TVGenerate);
            this.splitContainer9.Panel2.Controls.Add(this.CalGen);
            this.splitContainer9.Panel2.Controls.Add(this.SpShGenerate);
            this.splitContainer9.Size = new System.Drawing.Size(1337, 569);
            this.splitContainer9.SplitterDistance = 300;
            this.splitContainer9.TabIndex = 0;
            this.TVGenerate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenerate.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenerate.HideSelection = false;
            this.TVGenerate.Location = new System.Drawing.Point(0, 0);
            this.TVGenerate.Name = "TVGenerate";
            this.TVGenerate.Size = new System.Drawing.Size(298, 567);
            this.TVGenerate.TabIndex = 216;
            this.TVGenerate.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenerate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVGenerate_AfterSelect);
            this.CalGen.Location = new System.Drawing.Point(132, 63);
            this.CalGen.Name = "CalGen";
            this.CalGen.TabIndex = 1;
            this.CalGen.Visible = false;
            this.CalGen.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalGen_DateSelected);
            this.SpShGenerate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShGenerate.Location = new System.Drawing.Point(0, 0);
            this.SpShGenerate.Name = "SpShGenerate";
            this.SpShGenerate.Size = new System.Drawing.Size(1031, 567);
            this.SpShGenerate.TabIndex = 1;
            this.SpShGenerate.Text = "spreadsheetControl1";
            this.SpShGenerate.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShGenerate_PopupMenuShowing);
            this.SpShGenerate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShGenerate_MouseClick);
            this.tabDataViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDataViewer.Controls.Add(this.SpShDataViewer);
            this.tabDataViewer.Location = new System.Drawing.Point(4, 22);
            this.tabDataViewer.Name = "tabDataViewer";
            this.tabDataViewer.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataViewer.Size = new System.Drawing.Size(1349, 645);
            this.tabDataViewer.TabIndex = 9;
            this.tabDataViewer.Text = "Data Viewer";
            this.tabDataViewer.UseVisualStyleBackColor = true;
            this.SpShDataViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDataViewer.Location = new System.Drawing.Point(3, 3);
            this.SpShDataViewer.Name = "SpShDataViewer";
            this.SpShDataViewer.Size = new System.Drawing.Size(1341, 637);
            this.SpShDataViewer.TabIndex = 2;
            this.SpShDataViewer.Text = "spreadsheetControl1";
            this.mOpenFile.FileName = "openFileDialog1";
            this.spreadsheetBarController1.Control = this.SpShWB;
            galleryItem81.Tag = DevExpress.Export.Xl.XlBorderLineStyle.None;
            galleryItem82.Tag = DevExpress.Export.Xl.XlBorderLineStyle.Thin;
            galleryItem83.Tag = DevExpress.Export.Xl.XlBorderLineStyle.Hair;
            galleryItem84.Tag = DevExpress.Export.Xl.XlBorderLineStyle.Dotted;
            galleryItem85.Tag = DevExpress.Export.Xl.XlBorderLineStyle.Dashed;
            galleryItem86.Tag = DevExpress.Export.Xl.XlBorderLineStyle.DashDot;
            galleryItem87.Tag = DevExpress.Export.Xl.XlBorderLineStyle.DashDotDot;
            galleryItem88.Tag = DevExpress.Export.Xl.XlBorderLineStyle.Double;
            galleryItem89.Tag = DevExpress.Export.Xl.XlBorderLineStyle.Medium;
            galleryItem90.Tag = DevExpress.Export.Xl.XlBorderLineStyle.MediumDashed;
            galleryItem91.Tag = DevExpress.Export.Xl.XlBorderLineStyle.MediumDashDot;
            galleryItem92.Tag = DevExpress.Export.Xl.XlBorderLineStyle.MediumDashDotDot;
            galleryItem93.Tag = DevExpress.Export.Xl.XlBorderLineStyle.SlantDashDot;
            galleryItem94.Tag = DevExpress.Export.Xl.XlBorderLineStyle.Thick;
            galleryItemGroup3.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem81,
            galleryItem82,
            galleryItem83,
            galleryItem84,
            galleryItem85,
            galleryItem86,
            galleryItem87,
            galleryItem88,
            galleryItem89,
            galleryItem90,
            galleryItem91,
            galleryItem92,
            galleryItem93,
            galleryItem94});
            this.commandBarGalleryDropDown1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup3});
            this.commandBarGalleryDropDown1.Manager = null;
            this.commandBarGalleryDropDown1.Name = "commandBarGalleryDropDown1";
            this.commandBarGalleryDropDown2.Gallery.ColumnCount = 3;
            spreadsheetCommandGalleryItemGroup1.CommandName = "ConditionalFormattingDataBarsGradientFillCommandGroup";
            spreadsheetCommandGalleryItem1.CommandName = "ConditionalFormattingDataBarGradientBlue";
            spreadsheetCommandGalleryItem2.CommandName = "ConditionalFormattingDataBarGradientGreen";
            spreadsheetCommandGalleryItem3.CommandName = "ConditionalFormattingDataBarGradientRed";
            spreadsheetCommandGalleryItem4.CommandName = "ConditionalFormattingDataBarGradientOrange";
            spreadsheetCommandGalleryItem5.CommandName = "ConditionalFormattingDataBarGradientLightBlue";
            spreadsheetCommandGalleryItem6.CommandName = "ConditionalFormattingDataBarGradientPurple";
            spreadsheetCommandGalleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem1,
            spreadsheetCommandGalleryItem2,
            spreadsheetCommandGalleryItem3,
            spreadsheetCommandGalleryItem4,
            spreadsheetCommandGalleryItem5,
            spreadsheetCommandGalleryItem6});
            spreadsheetCommandGalleryItemGroup2.CommandName = "ConditionalFormattingDataBarsSolidFillCommandGroup";
            spreadsheetCommandGalleryItem7.CommandName = "ConditionalFormattingDataBarSolidBlue";
            spreadsheetCommandGalleryItem8.CommandName = "ConditionalFormattingDataBarSolidGreen";
            spreadsheetCommandGalleryItem9.CommandName = "ConditionalFormattingDataBarSolidRed";
            spreadsheetCommandGalleryItem10.CommandName = "ConditionalFormattingDataBarSolidOrange";
            spreadsheetCommandGalleryItem11.CommandName = "ConditionalFormattingDataBarSolidLightBlue";
            spreadsheetCommandGalleryItem12.CommandName = "ConditionalFormattingDataBarSolidPurple";
            spreadsheetCommandGalleryItemGroup2.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem7,
            spreadsheetCommandGalleryItem8,
            spreadsheetCommandGalleryItem9,
            spreadsheetCommandGalleryItem10,
            spreadsheetCommandGalleryItem11,
            spreadsheetCommandGalleryItem12});
            this.commandBarGalleryDropDown2.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            spreadsheetCommandGalleryItemGroup1,
            spreadsheetCommandGalleryItemGroup2});
            this.commandBarGalleryDropDown2.Gallery.RowCount = 4;
            this.commandBarGalleryDropDown2.Manager = null;
            this.commandBarGalleryDropDown2.Name = "commandBarGalleryDropDown2";
            this.commandBarGalleryDropDown3.Gallery.ColumnCount = 4;
            spreadsheetCommandGalleryItemGroup3.CommandName = "ConditionalFormattingColorScalesCommandGroup";
            spreadsheetCommandGalleryItem13.CommandName = "ConditionalFormattingColorScaleGreenYellowRed";
            spreadsheetCommandGalleryItem14.CommandName = "ConditionalFormattingColorScaleRedYellowGreen";
            spreadsheetCommandGalleryItem15.CommandName = "ConditionalFormattingColorScaleGreenWhiteRed";
            spreadsheetCommandGalleryItem16.CommandName = "ConditionalFormattingColorScaleRedWhiteGreen";
            spreadsheetCommandGalleryItem17.CommandName = "ConditionalFormattingColorScaleBlueWhiteRed";
            spreadsheetCommandGalleryItem18.CommandName = "ConditionalFormattingColorScaleRedWhiteBlue";
            spreadsheetCommandGalleryItem19.CommandName = "ConditionalFormattingColorScaleWhiteRed";
            spreadsheetCommandGalleryItem20.CommandName = "ConditionalFormattingColorScaleRedWhite";
            spreadsheetCommandGalleryItem21.CommandName = "ConditionalFormattingColorScaleGreenWhite";
            spreadsheetCommandGalleryItem22.CommandName = "ConditionalFormattingColorScaleWhiteGreen";
            spreadsheetCommandGalleryItem23.CommandName = "ConditionalFormattingColorScaleGreenYellow";
            spreadsheetCommandGalleryItem24.CommandName = "ConditionalFormattingColorScaleYellowGreen";
            spreadsheetCommandGalleryItemGroup3.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem13,
            spreadsheetCommandGalleryItem14,
            spreadsheetCommandGalleryItem15,
            spreadsheetCommandGalleryItem16,
            spreadsheetCommandGalleryItem17,
            spreadsheetCommandGalleryItem18,
            spreadsheetCommandGalleryItem19,
            spreadsheetCommandGalleryItem20,
            spreadsheetCommandGalleryItem21,
            spreadsheetCommandGalleryItem22,
            spreadsheetCommandGalleryItem23,
            spreadsheetCommandGalleryItem24});
            this.commandBarGalleryDropDown3.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            spreadsheetCommandGalleryItemGroup3});
            this.commandBarGalleryDropDown3.Gallery.ShowGroupCaption = false;
            this.commandBarGalleryDropDown3.Manager = null;
            this.commandBarGalleryDropDown3.Name = "commandBarGalleryDropDown3";
            this.commandBarGalleryDropDown4.Gallery.ColumnCount = 4;
            spreadsheetCommandGalleryItemGroup4.CommandName = "ConditionalFormattingIconSetsDirectionalCommandGroup";
            spreadsheetCommandGalleryItem25.CommandName = "ConditionalFormattingIconSetArrows3Colored";
            spreadsheetCommandGalleryItem26.CommandName = "ConditionalFormattingIconSetArrows3Grayed";
            spreadsheetCommandGalleryItem27.CommandName = "ConditionalFormattingIconSetArrows4Colored";
            spreadsheetCommandGalleryItem28.CommandName = "ConditionalFormattingIconSetArrows4Grayed";
            spreadsheetCommandGalleryItem29.CommandName = "ConditionalFormattingIconSetArrows5Colored";
            spreadsheetCommandGalleryItem30.CommandName = "ConditionalFormattingIconSetArrows5Grayed";
            spreadsheetCommandGalleryItem31.CommandName = "ConditionalFormattingIconSetTriangles3";
            spreadsheetCommandGalleryItemGroup4.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem25,
            spreadsheetCommandGalleryItem26,
            spreadsheetCommandGalleryItem27,
            spreadsheetCommandGalleryItem28,
            spreadsheetCommandGalleryItem29,
            spreadsheetCommandGalleryItem30,
            spreadsheetCommandGalleryItem31});
            spreadsheetCommandGalleryItemGroup5.CommandName = "ConditionalFormattingIconSetsShapesCommandGroup";
            spreadsheetCommandGalleryItem32.CommandName = "ConditionalFormattingIconSetTrafficLights3";
            spreadsheetCommandGalleryItem33.CommandName = "ConditionalFormattingIconSetTrafficLights3Rimmed";
            spreadsheetCommandGalleryItem34.CommandName = "ConditionalFormattingIconSetTrafficLights4";
            spreadsheetCommandGalleryItem35.CommandName = "ConditionalFormattingIconSetSigns3";
            spreadsheetCommandGalleryItem36.CommandName = "ConditionalFormattingIconSetRedToBlack";
            spreadsheetCommandGalleryItemGroup5.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem32,
            spreadsheetCommandGalleryItem33,
            spreadsheetCommandGalleryItem34,
            spreadsheetCommandGalleryItem35,
            spreadsheetCommandGalleryItem36});
            spreadsheetCommandGalleryItemGroup6.CommandName = "ConditionalFormattingIconSetsIndicatorsCommandGroup";
            spreadsheetCommandGalleryItem37.CommandName = "ConditionalFormattingIconSetSymbols3Circled";
            spreadsheetCommandGalleryItem38.CommandName = "ConditionalFormattingIconSetSymbols3";
            spreadsheetCommandGalleryItem39.CommandName = "ConditionalFormattingIconSetFlags3";
            spreadsheetCommandGalleryItemGroup6.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem37,
            spreadsheetCommandGalleryItem38,
            spreadsheetCommandGalleryItem39});
            spreadsheetCommandGalleryItemGroup7.CommandName = "ConditionalFormattingIconSetsRatingsCommandGroup";
            spreadsheetCommandGalleryItem40.CommandName = "ConditionalFormattingIconSetStars3";
            spreadsheetCommandGalleryItem41.CommandName = "ConditionalFormattingIconSetRatings4";
            spreadsheetCommandGalleryItem42.CommandName = "ConditionalFormattingIconSetRatings5";
            spreadsheetCommandGalleryItem43.CommandName = "ConditionalFormattingIconSetQuarters5";
            spreadsheetCommandGalleryItem44.CommandName = "ConditionalFormattingIconSetBoxes5";
            spreadsheetCommandGalleryItemGroup7.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem40,
            spreadsheetCommandGalleryItem41,
            spreadsheetCommandGalleryItem42,
            spreadsheetCommandGalleryItem43,
            spreadsheetCommandGalleryItem44});
            this.commandBarGalleryDropDown4.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            spreadsheetCommandGalleryItemGroup4,
            spreadsheetCommandGalleryItemGroup5,
            spreadsheetCommandGalleryItemGroup6,
            spreadsheetCommandGalleryItemGroup7});
            this.commandBarGalleryDropDown4.Gallery.RowCount = 7;
            this.commandBarGalleryDropDown4.Manager = null;
            this.commandBarGalleryDropDown4.Name = "commandBarGalleryDropDown4";
            this.commandBarGalleryDropDown5.Gallery.AllowFilter = false;
            this.commandBarGalleryDropDown5.Gallery.ColumnCount = 7;
            this.commandBarGalleryDropDown5.Gallery.DrawImageBackground = false;
            this.commandBarGalleryDropDown5.Gallery.ItemAutoSizeMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAutoSizeMode.None;
            this.commandBarGalleryDropDown5.Gallery.ItemSize = new System.Drawing.Size(73, 58);
            this.commandBarGalleryDropDown5.Gallery.RowCount = 10;
            this.commandBarGalleryDropDown5.Manager = null;
            this.commandBarGalleryDropDown5.Name = "commandBarGalleryDropDown5";
            this.commandBarGalleryDropDown6.Gallery.ColumnCount = 4;
            spreadsheetCommandGalleryItemGroup8.CommandName = "InsertChartColumn2DCommandGroup";
            spreadsheetCommandGalleryItem45.CommandName = "InsertChartColumnClustered2D";
            spreadsheetCommandGalleryItem46.CommandName = "InsertChartColumnStacked2D";
            spreadsheetCommandGalleryItem47.CommandName = "InsertChartColumnPercentStacked2D";
            spreadsheetCommandGalleryItemGroup8.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem45,
            spreadsheetCommandGalleryItem46,
            spreadsheetCommandGalleryItem47});
            spreadsheetCommandGalleryItemGroup9.CommandName = "InsertChartColumn3DCommandGroup";
            spreadsheetCommandGalleryItem48.CommandName = "InsertChartColumnClustered3D";
            spreadsheetCommandGalleryItem49.CommandName = "InsertChartColumnStacked3D";
            spreadsheetCommandGalleryItem50.CommandName = "InsertChartColumnPercentStacked3D";
            spreadsheetCommandGalleryItem51.CommandName = "InsertChartColumn3D";
            spreadsheetCommandGalleryItemGroup9.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem48,
            spreadsheetCommandGalleryItem49,
            spreadsheetCommandGalleryItem50,
            spreadsheetCommandGalleryItem51});
            spreadsheetCommandGalleryItemGroup10.CommandName = "InsertChartCylinderCommandGroup";
            spreadsheetCommandGalleryItem52.CommandName = "InsertChartCylinderClustered";
            spreadsheetCommandGalleryItem53.CommandName = "InsertChartCylinderStacked";
            spreadsheetCommandGalleryItem54.CommandName = "InsertChartCylinderPercentStacked";
            spreadsheetCommandGalleryItem55.CommandName = "InsertChartCylinder";
            spreadsheetCommandGalleryItemGroup10.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem52,
            spreadsheetCommandGalleryItem53,
            spreadsheetCommandGalleryItem54,
            spreadsheetCommandGalleryItem55});
            spreadsheetCommandGalleryItemGroup11.CommandName = "InsertChartConeCommandGroup";
            spreadsheetCommandGalleryItem56.CommandName = "InsertChartConeClustered";
            spreadsheetCommandGalleryItem57.CommandName = "InsertChartConeStacked";
            spreadsheetCommandGalleryItem58.CommandName = "InsertChartConePercentStacked";
            spreadsheetCommandGalleryItem59.CommandName = "InsertChartCone";
            spreadsheetCommandGalleryItemGroup11.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem56,
            spreadsheetCommandGalleryItem57,
            spreadsheetCommandGalleryItem58,
            spreadsheetCommandGalleryItem59});
            spreadsheetCommandGalleryItemGroup12.CommandName = "InsertChartPyramidCommandGroup";
            spreadsheetCommandGalleryItem60.CommandName = "InsertChartPyramidClustered";
            spreadsheetCommandGalleryItem61.CommandName = "InsertChartPyramidStacked";
            spreadsheetCommandGalleryItem62.CommandName = "InsertChartPyramidPercentStacked";
            spreadsheetCommandGalleryItem63.CommandName = "InsertChartPyramid";
            spreadsheetCommandGalleryItemGroup12.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem60,
            spreadsheetCommandGalleryItem61,
            spreadsheetCommandGalleryItem62,
            spreadsheetCommandGalleryItem63});
            this.commandBarGalleryDropDown6.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            spreadsheetCommandGalleryItemGroup8,
            spreadsheetCommandGalleryItemGroup9,
            spreadsheetCommandGalleryItemGroup10,
            spreadsheetCommandGalleryItemGroup11,
            spreadsheetCommandGalleryItemGroup12});
            this.commandBarGalleryDropDown6.Gallery.RowCount = 5;
            this.commandBarGalleryDropDown6.Manager = null;
            this.commandBarGalleryDropDown6.Name = "commandBarGalleryDropDown6";
            this.commandBarGalleryDropDown7.Gallery.ColumnCount = 3;
            spreadsheetCommandGalleryItemGroup13.CommandName = "InsertChartLine2DCommandGroup";
            spreadsheetCommandGalleryItem64.CommandName = "InsertChartLine";
            spreadsheetCommandGalleryItem65.CommandName = "InsertChartStackedLine";
            spreadsheetCommandGalleryItem66.CommandName = "InsertChartPercentStackedLine";
            spreadsheetCommandGalleryItem67.CommandName = "InsertChartLineWithMarkers";
            spreadsheetCommandGalleryItem68.CommandName = "InsertChartStackedLineWithMarkers";
            spreadsheetCommandGalleryItem69.CommandName = "InsertChartPercentStackedLineWithMarkers";
            spreadsheetCommandGalleryItemGroup13.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem64,
            spreadsheetCommandGalleryItem65,
            spreadsheetCommandGalleryItem66,
            spreadsheetCommandGalleryItem67,
            spreadsheetCommandGalleryItem68,
            spreadsheetCommandGalleryItem69});
            spreadsheetCommandGalleryItemGroup14.CommandName = "InsertChartLine3DCommandGroup";
            spreadsheetCommandGalleryItem70.CommandName = "InsertChartLine3D";
            spreadsheetCommandGalleryItemGroup14.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            spreadsheetCommandGalleryItem70});
            this.commandBarGalleryDropDown7.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            spreadsheetCommandGalleryItemGroup13,
            spreadsheetCommandGalleryItemGroup14});
            this.commandBarGalleryDropDown7.Manager = null;
            this.commandBarGalleryDropDown7.Name = "commandBarGalleryDropDown7";
            this.commandBarGalleryDropDown8.Gallery.ColumnCount = 2;
        }
    }
}
