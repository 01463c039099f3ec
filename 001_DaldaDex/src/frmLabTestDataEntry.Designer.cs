namespace DaldaDex
{
    partial class frmLabTestDataEntry
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLabTestDataEntry));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnDEUpDateRow = new System.Windows.Forms.Button();
            this.cmbDEFormGroup = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmbDEForm = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDatePre = new System.Windows.Forms.Button();
            this.btnDateNext = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.xCal = new System.Windows.Forms.MonthCalendar();
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabDE = new System.Windows.Forms.TabPage();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cmbRepFrmGrp = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbRepFrm = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnRepShowMultiple = new System.Windows.Forms.Button();
            this.rbtRepMonth = new System.Windows.Forms.RadioButton();
            this.rbtRepAll = new System.Windows.Forms.RadioButton();
            this.rbtRepDay = new System.Windows.Forms.RadioButton();
            this.btnRepShowSingle = new System.Windows.Forms.Button();
            this.txtRepDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRepDatePrev = new System.Windows.Forms.Button();
            this.btnRepDateNext = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.CalRep = new System.Windows.Forms.MonthCalendar();
            this.SpshRep = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabImages = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.btnImagesDatePre = new System.Windows.Forms.Button();
            this.txtImagesDate = new System.Windows.Forms.TextBox();
            this.btnImagesDateNext = new System.Windows.Forms.Button();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.rbtnImagesDay = new System.Windows.Forms.RadioButton();
            this.btnImagesOpen = new System.Windows.Forms.Button();
            this.chkImagesSaveToLocal = new System.Windows.Forms.CheckBox();
            this.btnImagesShow = new System.Windows.Forms.Button();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.xCalImages = new System.Windows.Forms.MonthCalendar();
            this.TVImagesSelection = new System.Windows.Forms.TreeView();
            this.label14 = new System.Windows.Forms.Label();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.SpShImages = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.PB = new System.Windows.Forms.PictureBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabDE.SuspendLayout();
            this.tabReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).BeginInit();
            this.splitContainer26.Panel1.SuspendLayout();
            this.splitContainer26.Panel2.SuspendLayout();
            this.splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.btnDEUpDateRow);
            this.splitContainer1.Panel1.Controls.Add(this.cmbDEFormGroup);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.btnDelete);
            this.splitContainer1.Panel1.Controls.Add(this.cmbDEForm);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txtDate);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.btnDatePre);
            this.splitContainer1.Panel1.Controls.Add(this.btnDateNext);
            this.splitContainer1.Panel1.Controls.Add(this.btnSave);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.xCal);
            this.splitContainer1.Panel2.Controls.Add(this.SpSh);
            this.splitContainer1.Size = new System.Drawing.Size(1298, 637);
            this.splitContainer1.SplitterDistance = 60;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnDEUpDateRow
            // 
            this.btnDEUpDateRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDEUpDateRow.Location = new System.Drawing.Point(945, 23);
            this.btnDEUpDateRow.Name = "btnDEUpDateRow";
            this.btnDEUpDateRow.Size = new System.Drawing.Size(87, 25);
            this.btnDEUpDateRow.TabIndex = 421;
            this.btnDEUpDateRow.Text = "UpDate Row";
            this.btnDEUpDateRow.UseVisualStyleBackColor = true;
            this.btnDEUpDateRow.Click += new System.EventHandler(this.btnDEUpDateRow_Click);
            // 
            // cmbDEFormGroup
            // 
            this.cmbDEFormGroup.FormattingEnabled = true;
            this.cmbDEFormGroup.Location = new System.Drawing.Point(31, 25);
            this.cmbDEFormGroup.Name = "cmbDEFormGroup";
            this.cmbDEFormGroup.Size = new System.Drawing.Size(233, 21);
            this.cmbDEFormGroup.TabIndex = 420;
            this.cmbDEFormGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFormGroup_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(34, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 16);
            this.label2.TabIndex = 419;
            this.label2.Text = "Lab Tests";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(833, 23);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(106, 25);
            this.btnDelete.TabIndex = 418;
            this.btnDelete.Text = "Delete Rows";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbDEForm
            // 
            this.cmbDEForm.FormattingEnabled = true;
            this.cmbDEForm.Location = new System.Drawing.Point(270, 26);
            this.cmbDEForm.Name = "cmbDEForm";
            this.cmbDEForm.Size = new System.Drawing.Size(233, 21);
            this.cmbDEForm.TabIndex = 416;
            this.cmbDEForm.SelectedIndexChanged += new System.EventHandler(this.cmbDEForm_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(273, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 415;
            this.label1.Text = "Forms";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(550, 27);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(130, 20);
            this.txtDate.TabIndex = 411;
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.DoubleClick += new System.EventHandler(this.txtDate_DoubleClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(553, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 16);
            this.label6.TabIndex = 410;
            this.label6.Text = "Date";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDatePre
            // 
            this.btnDatePre.Location = new System.Drawing.Point(509, 26);
            this.btnDatePre.Name = "btnDatePre";
            this.btnDatePre.Size = new System.Drawing.Size(35, 23);
            this.btnDatePre.TabIndex = 412;
            this.btnDatePre.Text = "<";
            this.btnDatePre.UseVisualStyleBackColor = true;
            this.btnDatePre.Click += new System.EventHandler(this.btnDatePre_Click);
            // 
            // btnDateNext
            // 
            this.btnDateNext.Location = new System.Drawing.Point(686, 25);
            this.btnDateNext.Name = "btnDateNext";
            this.btnDateNext.Size = new System.Drawing.Size(35, 23);
            this.btnDateNext.TabIndex = 413;
            this.btnDateNext.Text = ">";
            this.btnDateNext.UseVisualStyleBackColor = true;
            this.btnDateNext.Click += new System.EventHandler(this.btnDateNext_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(727, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 25);
            this.btnSave.TabIndex = 414;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(-95, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 16);
            this.label3.TabIndex = 409;
            this.label3.Text = "Style";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xCal
            // 
            this.xCal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCal.Location = new System.Drawing.Point(509, 9);
            this.xCal.Name = "xCal";
            this.xCal.TabIndex = 275;
            this.xCal.Visible = false;
            this.xCal.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCal_DateSelected);
            // 
            // SpSh
            // 
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpSh.Location = new System.Drawing.Point(0, 0);
            this.SpSh.Name = "SpSh";
            this.SpSh.Size = new System.Drawing.Size(1296, 571);
            this.SpSh.TabIndex = 0;
            this.SpSh.Text = "spreadsheetControl1";
            this.SpSh.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpSh_PopupMenuShowing);
            this.SpSh.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpSh_CustomDrawColumnHeader);
            this.SpSh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpSh_MouseClick);
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDE);
            this.TC.Controls.Add(this.tabReport);
            this.TC.Controls.Add(this.tabImages);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(5, 5);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1314, 671);
            this.TC.TabIndex = 255;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabDE
            // 
            this.tabDE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDE.Controls.Add(this.splitContainer1);
            this.tabDE.Location = new System.Drawing.Point(4, 22);
            this.tabDE.Name = "tabDE";
            this.tabDE.Padding = new System.Windows.Forms.Padding(3);
            this.tabDE.Size = new System.Drawing.Size(1306, 645);
            this.tabDE.TabIndex = 0;
            this.tabDE.Text = "DataEntry";
            this.tabDE.UseVisualStyleBackColor = true;
            // 
            // tabReport
            // 
            this.tabReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabReport.Controls.Add(this.splitContainer2);
            this.tabReport.Location = new System.Drawing.Point(4, 22);
            this.tabReport.Name = "tabReport";
            this.tabReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabReport.Size = new System.Drawing.Size(1306, 645);
            this.tabReport.TabIndex = 1;
            this.tabReport.Text = "Report";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.cmbRepFrmGrp);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.cmbRepFrm);
            this.splitContainer2.Panel1.Controls.Add(this.label15);
            this.splitContainer2.Panel1.Controls.Add(this.btnRepShowMultiple);
            this.splitContainer2.Panel1.Controls.Add(this.rbtRepMonth);
            this.splitContainer2.Panel1.Controls.Add(this.rbtRepAll);
            this.splitContainer2.Panel1.Controls.Add(this.rbtRepDay);
            this.splitContainer2.Panel1.Controls.Add(this.btnRepShowSingle);
            this.splitContainer2.Panel1.Controls.Add(this.txtRepDate);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.btnRepDatePrev);
            this.splitContainer2.Panel1.Controls.Add(this.btnRepDateNext);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.CalRep);
            this.splitContainer2.Panel2.Controls.Add(this.SpshRep);
            this.splitContainer2.Size = new System.Drawing.Size(1298, 637);
            this.splitContainer2.SplitterDistance = 60;
            this.splitContainer2.TabIndex = 2;
            // 
            // cmbRepFrmGrp
            // 
            this.cmbRepFrmGrp.FormattingEnabled = true;
            this.cmbRepFrmGrp.Location = new System.Drawing.Point(31, 25);
            this.cmbRepFrmGrp.Name = "cmbRepFrmGrp";
            this.cmbRepFrmGrp.Size = new System.Drawing.Size(233, 21);
            this.cmbRepFrmGrp.TabIndex = 428;
            this.cmbRepFrmGrp.SelectedIndexChanged += new System.EventHandler(this.cmbRepFrmGrp_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(34, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 16);
            this.label7.TabIndex = 427;
            this.label7.Text = "Form Group";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbRepFrm
            // 
            this.cmbRepFrm.FormattingEnabled = true;
            this.cmbRepFrm.Location = new System.Drawing.Point(272, 25);
            this.cmbRepFrm.Name = "cmbRepFrm";
            this.cmbRepFrm.Size = new System.Drawing.Size(233, 21);
            this.cmbRepFrm.TabIndex = 426;
            this.cmbRepFrm.SelectedIndexChanged += new System.EventHandler(this.cmbRepFrm_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(275, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 16);
            this.label15.TabIndex = 425;
            this.label15.Text = "Forms";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRepShowMultiple
            // 
            this.btnRepShowMultiple.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRepShowMultiple.Location = new System.Drawing.Point(1091, 17);
            this.btnRepShowMultiple.Name = "btnRepShowMultiple";
            this.btnRepShowMultiple.Size = new System.Drawing.Size(131, 25);
            this.btnRepShowMultiple.TabIndex = 424;
            this.btnRepShowMultiple.Text = "Show (Multiple)";
            this.btnRepShowMultiple.UseVisualStyleBackColor = true;
            this.btnRepShowMultiple.Click += new System.EventHandler(this.btnRepShowMultiple_Click);
            // 
            // rbtRepMonth
            // 
            this.rbtRepMonth.AutoSize = true;
            this.rbtRepMonth.Checked = true;
            this.rbtRepMonth.Location = new System.Drawing.Point(807, 27);
            this.rbtRepMonth.Name = "rbtRepMonth";
            this.rbtRepMonth.Size = new System.Drawing.Size(55, 17);
            this.rbtRepMonth.TabIndex = 423;
            this.rbtRepMonth.TabStop = true;
            this.rbtRepMonth.Text = "Month";
            this.rbtRepMonth.UseVisualStyleBackColor = true;
            // 
            // rbtRepAll
            // 
            this.rbtRepAll.AutoSize = true;
            this.rbtRepAll.Location = new System.Drawing.Point(871, 26);
            this.rbtRepAll.Name = "rbtRepAll";
            this.rbtRepAll.Size = new System.Drawing.Size(36, 17);
            this.rbtRepAll.TabIndex = 422;
            this.rbtRepAll.Text = "All";
            this.rbtRepAll.UseVisualStyleBackColor = true;
            // 
            // rbtRepDay
            // 
            this.rbtRepDay.AutoSize = true;
            this.rbtRepDay.Checked = true;
            this.rbtRepDay.Location = new System.Drawing.Point(748, 27);
            this.rbtRepDay.Name = "rbtRepDay";
            this.rbtRepDay.Size = new System.Drawing.Size(44, 17);
            this.rbtRepDay.TabIndex = 420;
            this.rbtRepDay.TabStop = true;
            this.rbtRepDay.Text = "Day";
            this.rbtRepDay.UseVisualStyleBackColor = true;
            // 
            // btnRepShowSingle
            // 
            this.btnRepShowSingle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRepShowSingle.Location = new System.Drawing.Point(954, 18);
            this.btnRepShowSingle.Name = "btnRepShowSingle";
            this.btnRepShowSingle.Size = new System.Drawing.Size(131, 25);
            this.btnRepShowSingle.TabIndex = 419;
            this.btnRepShowSingle.Text = "Show (Single)";
            this.btnRepShowSingle.UseVisualStyleBackColor = true;
            this.btnRepShowSingle.Click += new System.EventHandler(this.btnShowSelForm_Click);
            // 
            // txtRepDate
            // 
            this.txtRepDate.Location = new System.Drawing.Point(552, 26);
            this.txtRepDate.Name = "txtRepDate";
            this.txtRepDate.Size = new System.Drawing.Size(130, 20);
            this.txtRepDate.TabIndex = 411;
            this.txtRepDate.DoubleClick += new System.EventHandler(this.txtRepDate_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(556, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 16);
            this.label4.TabIndex = 410;
            this.label4.Text = "Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRepDatePrev
            // 
            this.btnRepDatePrev.Location = new System.Drawing.Point(511, 25);
            this.btnRepDatePrev.Name = "btnRepDatePrev";
            this.btnRepDatePrev.Size = new System.Drawing.Size(35, 23);
            this.btnRepDatePrev.TabIndex = 412;
            this.btnRepDatePrev.Text = "<";
            this.btnRepDatePrev.UseVisualStyleBackColor = true;
            this.btnRepDatePrev.Click += new System.EventHandler(this.btnRepDatePrev_Click);
            // 
            // btnRepDateNext
            // 
            this.btnRepDateNext.Location = new System.Drawing.Point(688, 24);
            this.btnRepDateNext.Name = "btnRepDateNext";
            this.btnRepDateNext.Size = new System.Drawing.Size(35, 23);
            this.btnRepDateNext.TabIndex = 413;
            this.btnRepDateNext.Text = ">";
            this.btnRepDateNext.UseVisualStyleBackColor = true;
            this.btnRepDateNext.Click += new System.EventHandler(this.btnRepDateNext_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(-95, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 16);
            this.label5.TabIndex = 409;
            this.label5.Text = "Style";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalRep
            // 
            this.CalRep.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalRep.Location = new System.Drawing.Point(20, 9);
            this.CalRep.Name = "CalRep";
            this.CalRep.TabIndex = 275;
            this.CalRep.Visible = false;
            this.CalRep.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalRep_DateSelected);
            // 
            // SpshRep
            // 
            this.SpshRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpshRep.Location = new System.Drawing.Point(0, 0);
            this.SpshRep.Name = "SpshRep";
            this.SpshRep.Size = new System.Drawing.Size(1296, 571);
            this.SpshRep.TabIndex = 0;
            this.SpshRep.Text = "spreadsheetControl1";
            // 
            // tabImages
            // 
            this.tabImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabImages.Controls.Add(this.splitContainer5);
            this.tabImages.Location = new System.Drawing.Point(4, 22);
            this.tabImages.Name = "tabImages";
            this.tabImages.Size = new System.Drawing.Size(1306, 645);
            this.tabImages.TabIndex = 4;
            this.tabImages.Text = "Images";
            this.tabImages.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.splitContainer6);
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer25);
            this.splitContainer5.Size = new System.Drawing.Size(1304, 643);
            this.splitContainer5.SplitterDistance = 60;
            this.splitContainer5.TabIndex = 4;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.btnImagesDatePre);
            this.splitContainer6.Panel1.Controls.Add(this.txtImagesDate);
            this.splitContainer6.Panel1.Controls.Add(this.btnImagesDateNext);
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer6.Size = new System.Drawing.Size(1304, 60);
            this.splitContainer6.SplitterDistance = 300;
            this.splitContainer6.TabIndex = 232;
            // 
            // btnImagesDatePre
            // 
            this.btnImagesDatePre.Location = new System.Drawing.Point(34, 15);
            this.btnImagesDatePre.Name = "btnImagesDatePre";
            this.btnImagesDatePre.Size = new System.Drawing.Size(37, 24);
            this.btnImagesDatePre.TabIndex = 209;
            this.btnImagesDatePre.Text = "<";
            this.btnImagesDatePre.UseVisualStyleBackColor = true;
            this.btnImagesDatePre.Click += new System.EventHandler(this.btnImagesDatePre_Click);
            // 
            // txtImagesDate
            // 
            this.txtImagesDate.Location = new System.Drawing.Point(77, 18);
            this.txtImagesDate.Name = "txtImagesDate";
            this.txtImagesDate.Size = new System.Drawing.Size(92, 20);
            this.txtImagesDate.TabIndex = 215;
            this.txtImagesDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtImagesDate.DoubleClick += new System.EventHandler(this.txtImagesDate_DoubleClick);
            // 
            // btnImagesDateNext
            // 
            this.btnImagesDateNext.Location = new System.Drawing.Point(175, 16);
            this.btnImagesDateNext.Name = "btnImagesDateNext";
            this.btnImagesDateNext.Size = new System.Drawing.Size(37, 24);
            this.btnImagesDateNext.TabIndex = 211;
            this.btnImagesDateNext.Text = ">";
            this.btnImagesDateNext.UseVisualStyleBackColor = true;
            this.btnImagesDateNext.Click += new System.EventHandler(this.btnImagesDateNext_Click_1);
            // 
            // splitContainer15
            // 
            this.splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer15.IsSplitterFixed = true;
            this.splitContainer15.Location = new System.Drawing.Point(0, 0);
            this.splitContainer15.Name = "splitContainer15";
            this.splitContainer15.Panel1.Controls.Add(this.rbtnImagesDay);
            this.splitContainer15.Panel2.Controls.Add(this.btnImagesOpen);
            this.splitContainer15.Panel2.Controls.Add(this.chkImagesSaveToLocal);
            this.splitContainer15.Panel2.Controls.Add(this.btnImagesShow);
            this.splitContainer15.Size = new System.Drawing.Size(962, 57);
            this.splitContainer15.SplitterDistance = 320;
            this.splitContainer15.TabIndex = 232;
            // 
            // rbtnImagesDay
            // 
            this.rbtnImagesDay.AutoSize = true;
            this.rbtnImagesDay.Checked = true;
            this.rbtnImagesDay.Location = new System.Drawing.Point(21, 20);
            this.rbtnImagesDay.Name = "rbtnImagesDay";
            this.rbtnImagesDay.Size = new System.Drawing.Size(44, 17);
            this.rbtnImagesDay.TabIndex = 229;
            this.rbtnImagesDay.TabStop = true;
            this.rbtnImagesDay.Text = "Day";
            this.rbtnImagesDay.UseVisualStyleBackColor = true;
            // 
            // btnImagesOpen
            // 
            this.btnImagesOpen.Location = new System.Drawing.Point(321, 14);
            this.btnImagesOpen.Name = "btnImagesOpen";
            this.btnImagesOpen.Size = new System.Drawing.Size(100, 25);
            this.btnImagesOpen.TabIndex = 218;
            this.btnImagesOpen.Text = "Open";
            this.btnImagesOpen.UseVisualStyleBackColor = true;
            this.btnImagesOpen.Click += new System.EventHandler(this.btnImagesOpen_Click);
            // 
            // chkImagesSaveToLocal
            // 
            this.chkImagesSaveToLocal.AutoSize = true;
            this.chkImagesSaveToLocal.Location = new System.Drawing.Point(150, 19);
            this.chkImagesSaveToLocal.Name = "chkImagesSaveToLocal";
            this.chkImagesSaveToLocal.Size = new System.Drawing.Size(128, 17);
            this.chkImagesSaveToLocal.TabIndex = 217;
            this.chkImagesSaveToLocal.Text = "Save To Local Folder";
            this.chkImagesSaveToLocal.UseVisualStyleBackColor = true;
            // 
            // btnImagesShow
            // 
            this.btnImagesShow.Location = new System.Drawing.Point(37, 16);
            this.btnImagesShow.Name = "btnImagesShow";
            this.btnImagesShow.Size = new System.Drawing.Size(100, 25);
            this.btnImagesShow.TabIndex = 214;
            this.btnImagesShow.Text = "Show";
            this.btnImagesShow.UseVisualStyleBackColor = true;
            this.btnImagesShow.Click += new System.EventHandler(this.btnImagesShow_Click);
            // 
            // splitContainer25
            // 
            this.splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer25.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer25.IsSplitterFixed = true;
            this.splitContainer25.Location = new System.Drawing.Point(0, 0);
            this.splitContainer25.Name = "splitContainer25";
            this.splitContainer25.Panel1.Controls.Add(this.xCalImages);
            this.splitContainer25.Panel1.Controls.Add(this.TVImagesSelection);
            this.splitContainer25.Panel1.Controls.Add(this.label14);
            this.splitContainer25.Panel2.Controls.Add(this.splitContainer26);
            this.splitContainer25.Size = new System.Drawing.Size(1304, 579);
            this.splitContainer25.SplitterDistance = 300;
            this.splitContainer25.TabIndex = 214;
            // 
            // xCalImages
            // 
            this.xCalImages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalImages.Location = new System.Drawing.Point(34, 62);
            this.xCalImages.Name = "xCalImages";
            this.xCalImages.TabIndex = 213;
            this.xCalImages.Visible = false;
            this.xCalImages.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalImages_DateSelected);
            // 
            // TVImagesSelection
            // 
            this.TVImagesSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVImagesSelection.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVImagesSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVImagesSelection.FullRowSelect = true;
            this.TVImagesSelection.HideSelection = false;
            this.TVImagesSelection.Location = new System.Drawing.Point(0, 28);
            this.TVImagesSelection.Name = "TVImagesSelection";
            this.TVImagesSelection.Size = new System.Drawing.Size(298, 549);
            this.TVImagesSelection.TabIndex = 278;
            this.TVImagesSelection.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVImagesSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVImagesSelection_AfterSelect);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Padding = new System.Windows.Forms.Padding(5);
            this.label14.Size = new System.Drawing.Size(298, 28);
            this.label14.TabIndex = 279;
            this.label14.Text = "Item / Workfront";
            // 
            // splitContainer26
            // 
            this.splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer26.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer26.IsSplitterFixed = true;
            this.splitContainer26.Location = new System.Drawing.Point(0, 0);
            this.splitContainer26.Name = "splitContainer26";
            this.splitContainer26.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer26.Panel1.Controls.Add(this.SpShImages);
            this.splitContainer26.Panel2.Controls.Add(this.PB);
            this.splitContainer26.Size = new System.Drawing.Size(1000, 579);
            this.splitContainer26.SplitterDistance = 150;
            this.splitContainer26.TabIndex = 233;
            // 
            // SpShImages
            // 
            this.SpShImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShImages.Location = new System.Drawing.Point(0, 0);
            this.SpShImages.Name = "SpShImages";
            this.SpShImages.Size = new System.Drawing.Size(998, 148);
            this.SpShImages.TabIndex = 206;
            // 
            // PB
            // 
            this.PB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PB.Location = new System.Drawing.Point(0, 0);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(998, 423);
            this.PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB.TabIndex = 0;
            this.PB.TabStop = false;
            this.PB.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB_MouseDown);
            this.PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB_MouseMove);
            this.PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB_MouseUp);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmLabTestDataEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1324, 681);
            this.Controls.Add(this.TC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLabTestDataEntry";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lab Tests";
            this.Load += new System.EventHandler(this.frmLabTestDataEntry_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabDE.ResumeLayout(false);
            this.tabReport.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabImages.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel1.PerformLayout();
            this.splitContainer15.Panel2.ResumeLayout(false);
            this.splitContainer15.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).EndInit();
            this.splitContainer15.ResumeLayout(false);
            this.splitContainer25.Panel1.ResumeLayout(false);
            this.splitContainer25.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).EndInit();
            this.splitContainer25.ResumeLayout(false);
            this.splitContainer26.Panel1.ResumeLayout(false);
            this.splitContainer26.Panel2.ResumeLayout(false);
            this.splitContainer26.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).EndInit();
            this.splitContainer26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cmbDEForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnDatePre;
        private System.Windows.Forms.Button btnDateNext;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.MonthCalendar xCal;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabDE;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox txtRepDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnRepDatePrev;
        private System.Windows.Forms.Button btnRepDateNext;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MonthCalendar CalRep;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpshRep;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Button btnRepShowSingle;
        private System.Windows.Forms.RadioButton rbtRepAll;
        private System.Windows.Forms.RadioButton rbtRepDay;
        private System.Windows.Forms.ComboBox cmbDEFormGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDEUpDateRow;
        private System.Windows.Forms.TabPage tabImages;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Button btnImagesDatePre;
        private System.Windows.Forms.TextBox txtImagesDate;
        private System.Windows.Forms.Button btnImagesDateNext;
        private System.Windows.Forms.SplitContainer splitContainer15;
        private System.Windows.Forms.RadioButton rbtnImagesDay;
        private System.Windows.Forms.CheckBox chkImagesSaveToLocal;
        private System.Windows.Forms.Button btnImagesShow;
        private System.Windows.Forms.SplitContainer splitContainer25;
        private System.Windows.Forms.MonthCalendar xCalImages;
        private System.Windows.Forms.TreeView TVImagesSelection;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.SplitContainer splitContainer26;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShImages;
        private System.Windows.Forms.PictureBox PB;
        private System.Windows.Forms.Button btnImagesOpen;
        private System.Windows.Forms.RadioButton rbtRepMonth;
        private System.Windows.Forms.Button btnRepShowMultiple;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.ComboBox cmbRepFrmGrp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbRepFrm;
        private System.Windows.Forms.Label label15;
    }
}
