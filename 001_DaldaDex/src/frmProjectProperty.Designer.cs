namespace DaldaDex
{
    partial class frmProjectProperty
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectProperty));
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tabHoliday = new System.Windows.Forms.TabPage();
            this.SCHoliday = new System.Windows.Forms.SplitContainer();
            this.DGVHoliday = new System.Windows.Forms.DataGridView();
            this.lblHolidaysPrjStartDate = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CalHolidays = new System.Windows.Forms.MonthCalendar();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHolidaysToDate = new System.Windows.Forms.TextBox();
            this.lblHolidaysPrjEndDate = new System.Windows.Forms.Label();
            this.txtHolidaysFromDate = new System.Windows.Forms.TextBox();
            this.txtHolidaysDesc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnHolidaysDeleteRange = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnHolidaysAddRange = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabProperty = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnPrjPropertyReadFile = new System.Windows.Forms.Button();
            this.btnPrjPropertyExit = new System.Windows.Forms.Button();
            this.btnPrjPropertyWriteToFile = new System.Windows.Forms.Button();
            this.SCPrjPro = new System.Windows.Forms.SplitContainer();
            this.txtPrjPropertyCost = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPrjPropertyCode = new System.Windows.Forms.TextBox();
            this.btnProSaveTitle = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPrjPropertyTitle = new System.Windows.Forms.TextBox();
            this.txtPrjPropertyDesc = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtPrjPropertyStartDate = new System.Windows.Forms.TextBox();
            this.labelSD = new System.Windows.Forms.Label();
            this.btnPrjPropertySaveDates = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPrjPropertyEndDate = new System.Windows.Forms.TextBox();
            this.txtPrjPropertyMajInt = new System.Windows.Forms.TextBox();
            this.txtPrjPropertyMinInt = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnPrjPropertySaveCH_RD = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabWeekLyOff = new System.Windows.Forms.TabPage();
            this.SCWO = new System.Windows.Forms.SplitContainer();
            this.TVWeeklyOff = new System.Windows.Forms.TreeView();
            this.btnWeeklyOffSave = new System.Windows.Forms.Button();
            this.tabShifts = new System.Windows.Forms.TabPage();
            this.SCShift = new System.Windows.Forms.SplitContainer();
            this.TVShift = new System.Windows.Forms.TreeView();
            this.txtShiftFromTime = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtShiftName = new System.Windows.Forms.TextBox();
            this.txtShiftQty = new System.Windows.Forms.TextBox();
            this.txtShiftToTime = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtShiftRemark = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btnShiftDelete = new System.Windows.Forms.Button();
            this.btnShiftSave = new System.Windows.Forms.Button();
            this.btnShiftExit = new System.Windows.Forms.Button();
            this.btnShiftUpDate = new System.Windows.Forms.Button();
            this.tabWD = new System.Windows.Forms.TabPage();
            this.SPSCWD = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabCHNE = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnCHNERead = new System.Windows.Forms.Button();
            this.btnCHNEWrite = new System.Windows.Forms.Button();
            this.SpShCHNE = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.tabHoliday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCHoliday)).BeginInit();
            this.SCHoliday.Panel1.SuspendLayout();
            this.SCHoliday.Panel2.SuspendLayout();
            this.SCHoliday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVHoliday)).BeginInit();
            this.tabProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCPrjPro)).BeginInit();
            this.SCPrjPro.Panel1.SuspendLayout();
            this.SCPrjPro.Panel2.SuspendLayout();
            this.SCPrjPro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabWeekLyOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWO)).BeginInit();
            this.SCWO.Panel1.SuspendLayout();
            this.SCWO.Panel2.SuspendLayout();
            this.SCWO.SuspendLayout();
            this.tabShifts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCShift)).BeginInit();
            this.SCShift.Panel1.SuspendLayout();
            this.SCShift.Panel2.SuspendLayout();
            this.SCShift.SuspendLayout();
            this.tabWD.SuspendLayout();
            this.tabCHNE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // tabHoliday
            // 
            this.tabHoliday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabHoliday.Controls.Add(this.SCHoliday);
            this.tabHoliday.Controls.Add(this.label4);
            this.tabHoliday.Location = new System.Drawing.Point(4, 25);
            this.tabHoliday.Name = "tabHoliday";
            this.tabHoliday.Padding = new System.Windows.Forms.Padding(5);
            this.tabHoliday.Size = new System.Drawing.Size(669, 512);
            this.tabHoliday.TabIndex = 1;
            this.tabHoliday.Text = "Holidays";
            this.tabHoliday.UseVisualStyleBackColor = true;
            // 
            // SCHoliday
            // 
            this.SCHoliday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCHoliday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCHoliday.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCHoliday.IsSplitterFixed = true;
            this.SCHoliday.Location = new System.Drawing.Point(5, 5);
            this.SCHoliday.Name = "SCHoliday";
            this.SCHoliday.Panel1.Controls.Add(this.DGVHoliday);
            this.SCHoliday.Panel2.Controls.Add(this.lblHolidaysPrjStartDate);
            this.SCHoliday.Panel2.Controls.Add(this.label7);
            this.SCHoliday.Panel2.Controls.Add(this.CalHolidays);
            this.SCHoliday.Panel2.Controls.Add(this.label8);
            this.SCHoliday.Panel2.Controls.Add(this.txtHolidaysToDate);
            this.SCHoliday.Panel2.Controls.Add(this.lblHolidaysPrjEndDate);
            this.SCHoliday.Panel2.Controls.Add(this.txtHolidaysFromDate);
            this.SCHoliday.Panel2.Controls.Add(this.txtHolidaysDesc);
            this.SCHoliday.Panel2.Controls.Add(this.label3);
            this.SCHoliday.Panel2.Controls.Add(this.btnHolidaysDeleteRange);
            this.SCHoliday.Panel2.Controls.Add(this.label6);
            this.SCHoliday.Panel2.Controls.Add(this.btnHolidaysAddRange);
            this.SCHoliday.Panel2.Controls.Add(this.label5);
            this.SCHoliday.Size = new System.Drawing.Size(657, 500);
            this.SCHoliday.SplitterDistance = 300;
            this.SCHoliday.TabIndex = 53;
            // 
            // DGVHoliday
            // 
            this.DGVHoliday.AllowUserToAddRows = false;
            this.DGVHoliday.AllowUserToDeleteRows = false;
            this.DGVHoliday.BackgroundColor = System.Drawing.Color.White;
            this.DGVHoliday.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVHoliday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVHoliday.Location = new System.Drawing.Point(0, 0);
            this.DGVHoliday.MultiSelect = false;
            this.DGVHoliday.Name = "DGVHoliday";
            this.DGVHoliday.ReadOnly = true;
            this.DGVHoliday.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DGVHoliday.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVHoliday.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVHoliday.Size = new System.Drawing.Size(298, 498);
            this.DGVHoliday.TabIndex = 6;
            this.DGVHoliday.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVHoliday_CellClick);
            // 
            // lblHolidaysPrjStartDate
            // 
            this.lblHolidaysPrjStartDate.BackColor = System.Drawing.Color.Gainsboro;
            this.lblHolidaysPrjStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHolidaysPrjStartDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHolidaysPrjStartDate.Location = new System.Drawing.Point(8, 25);
            this.lblHolidaysPrjStartDate.Name = "lblHolidaysPrjStartDate";
            this.lblHolidaysPrjStartDate.Size = new System.Drawing.Size(227, 25);
            this.lblHolidaysPrjStartDate.TabIndex = 8;
            this.lblHolidaysPrjStartDate.Text = "----";
            this.lblHolidaysPrjStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(11, 353);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 16);
            this.label7.TabIndex = 25;
            this.label7.Text = "To";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CalHolidays
            // 
            this.CalHolidays.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalHolidays.Location = new System.Drawing.Point(8, 125);
            this.CalHolidays.Name = "CalHolidays";
            this.CalHolidays.TabIndex = 14;
            this.CalHolidays.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalHolidays_DateSelected);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(11, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "Project Start Date";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHolidaysToDate
            // 
            this.txtHolidaysToDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHolidaysToDate.Location = new System.Drawing.Point(8, 371);
            this.txtHolidaysToDate.Name = "txtHolidaysToDate";
            this.txtHolidaysToDate.Size = new System.Drawing.Size(220, 22);
            this.txtHolidaysToDate.TabIndex = 26;
            this.txtHolidaysToDate.Enter += new System.EventHandler(this.txtHolidaysToDate_Enter);
            // 
            // lblHolidaysPrjEndDate
            // 
            this.lblHolidaysPrjEndDate.BackColor = System.Drawing.Color.Gainsboro;
            this.lblHolidaysPrjEndDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHolidaysPrjEndDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHolidaysPrjEndDate.Location = new System.Drawing.Point(8, 78);
            this.lblHolidaysPrjEndDate.Name = "lblHolidaysPrjEndDate";
            this.lblHolidaysPrjEndDate.Size = new System.Drawing.Size(225, 25);
            this.lblHolidaysPrjEndDate.TabIndex = 10;
            this.lblHolidaysPrjEndDate.Text = "----";
            this.lblHolidaysPrjEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHolidaysFromDate
            // 
            this.txtHolidaysFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHolidaysFromDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHolidaysFromDate.Location = new System.Drawing.Point(8, 327);
            this.txtHolidaysFromDate.Name = "txtHolidaysFromDate";
            this.txtHolidaysFromDate.Size = new System.Drawing.Size(220, 22);
            this.txtHolidaysFromDate.TabIndex = 24;
            this.txtHolidaysFromDate.Enter += new System.EventHandler(this.txtHolidaysFromDate_Enter);
            // 
            // txtHolidaysDesc
            // 
            this.txtHolidaysDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHolidaysDesc.Location = new System.Drawing.Point(8, 415);
            this.txtHolidaysDesc.Name = "txtHolidaysDesc";
            this.txtHolidaysDesc.Size = new System.Drawing.Size(220, 22);
            this.txtHolidaysDesc.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(11, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Project End Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnHolidaysDeleteRange
            // 
            this.btnHolidaysDeleteRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHolidaysDeleteRange.Location = new System.Drawing.Point(123, 458);
            this.btnHolidaysDeleteRange.Name = "btnHolidaysDeleteRange";
            this.btnHolidaysDeleteRange.Size = new System.Drawing.Size(105, 25);
            this.btnHolidaysDeleteRange.TabIndex = 30;
            this.btnHolidaysDeleteRange.Text = "Delete";
            this.btnHolidaysDeleteRange.UseVisualStyleBackColor = true;
            this.btnHolidaysDeleteRange.Click += new System.EventHandler(this.btnHolidaysDeleteRange_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(11, 397);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 27;
            this.label6.Text = "Description";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnHolidaysAddRange
            // 
            this.btnHolidaysAddRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHolidaysAddRange.Location = new System.Drawing.Point(8, 458);
            this.btnHolidaysAddRange.Name = "btnHolidaysAddRange";
            this.btnHolidaysAddRange.Size = new System.Drawing.Size(109, 25);
            this.btnHolidaysAddRange.TabIndex = 29;
            this.btnHolidaysAddRange.Text = "Add";
            this.btnHolidaysAddRange.UseVisualStyleBackColor = true;
            this.btnHolidaysAddRange.Click += new System.EventHandler(this.btnHolidaysAddRange_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 309);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 16);
            this.label5.TabIndex = 23;
            this.label5.Text = "From";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(399, 268);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 16);
            this.label4.TabIndex = 52;
            // 
            // tabProperty
            // 
            this.tabProperty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProperty.Controls.Add(this.splitContainer2);
            this.tabProperty.Location = new System.Drawing.Point(4, 25);
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.Padding = new System.Windows.Forms.Padding(5);
            this.tabProperty.Size = new System.Drawing.Size(669, 512);
            this.tabProperty.TabIndex = 0;
            this.tabProperty.Text = "Property";
            this.tabProperty.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(5, 5);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.btnPrjPropertyReadFile);
            this.splitContainer2.Panel1.Controls.Add(this.btnPrjPropertyExit);
            this.splitContainer2.Panel1.Controls.Add(this.btnPrjPropertyWriteToFile);
            this.splitContainer2.Panel2.Controls.Add(this.SCPrjPro);
            this.splitContainer2.Size = new System.Drawing.Size(657, 500);
            this.splitContainer2.SplitterDistance = 60;
            this.splitContainer2.TabIndex = 68;
            // 
            // btnPrjPropertyReadFile
            // 
            this.btnPrjPropertyReadFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjPropertyReadFile.Location = new System.Drawing.Point(12, 19);
            this.btnPrjPropertyReadFile.Name = "btnPrjPropertyReadFile";
            this.btnPrjPropertyReadFile.Size = new System.Drawing.Size(100, 25);
            this.btnPrjPropertyReadFile.TabIndex = 66;
            this.btnPrjPropertyReadFile.Text = "Read";
            this.btnPrjPropertyReadFile.UseVisualStyleBackColor = true;
            this.btnPrjPropertyReadFile.Click += new System.EventHandler(this.btnPrjPropertyReadFile_Click);
            // 
            // btnPrjPropertyExit
            // 
            this.btnPrjPropertyExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrjPropertyExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjPropertyExit.Location = new System.Drawing.Point(532, 19);
            this.btnPrjPropertyExit.Name = "btnPrjPropertyExit";
            this.btnPrjPropertyExit.Size = new System.Drawing.Size(109, 25);
            this.btnPrjPropertyExit.TabIndex = 4;
            this.btnPrjPropertyExit.Text = "E&xit";
            this.btnPrjPropertyExit.UseVisualStyleBackColor = true;
            this.btnPrjPropertyExit.Click += new System.EventHandler(this.btnPrjPropertyExit_Click);
            // 
            // btnPrjPropertyWriteToFile
            // 
            this.btnPrjPropertyWriteToFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjPropertyWriteToFile.Location = new System.Drawing.Point(118, 19);
            this.btnPrjPropertyWriteToFile.Name = "btnPrjPropertyWriteToFile";
            this.btnPrjPropertyWriteToFile.Size = new System.Drawing.Size(109, 25);
            this.btnPrjPropertyWriteToFile.TabIndex = 65;
            this.btnPrjPropertyWriteToFile.Text = "Write";
            this.btnPrjPropertyWriteToFile.UseVisualStyleBackColor = true;
            this.btnPrjPropertyWriteToFile.Click += new System.EventHandler(this.btnPrjPropertyWriteFile_Click);
            // 
            // SCPrjPro
            // 
            this.SCPrjPro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCPrjPro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCPrjPro.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCPrjPro.IsSplitterFixed = true;
            this.SCPrjPro.Location = new System.Drawing.Point(0, 0);
            this.SCPrjPro.Name = "SCPrjPro";
            this.SCPrjPro.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SCPrjPro.Panel1.Controls.Add(this.txtPrjPropertyCost);
            this.SCPrjPro.Panel1.Controls.Add(this.label14);
            this.SCPrjPro.Panel1.Controls.Add(this.label21);
            this.SCPrjPro.Panel1.Controls.Add(this.txtPrjPropertyCode);
            this.SCPrjPro.Panel1.Controls.Add(this.btnProSaveTitle);
            this.SCPrjPro.Panel1.Controls.Add(this.label10);
            this.SCPrjPro.Panel1.Controls.Add(this.label12);
            this.SCPrjPro.Panel1.Controls.Add(this.txtPrjPropertyTitle);
            this.SCPrjPro.Panel1.Controls.Add(this.txtPrjPropertyDesc);
            this.SCPrjPro.Panel2.Controls.Add(this.splitContainer1);
            this.SCPrjPro.Size = new System.Drawing.Size(657, 436);
            this.SCPrjPro.SplitterDistance = 200;
            this.SCPrjPro.TabIndex = 67;
            // 
            // txtPrjPropertyCost
            // 
            this.txtPrjPropertyCost.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyCost.Location = new System.Drawing.Point(9, 157);
            this.txtPrjPropertyCost.Name = "txtPrjPropertyCost";
            this.txtPrjPropertyCost.Size = new System.Drawing.Size(149, 22);
            this.txtPrjPropertyCost.TabIndex = 56;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(12, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 16);
            this.label14.TabIndex = 67;
            this.label14.Text = "Project Code";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(12, 139);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(34, 16);
            this.label21.TabIndex = 55;
            this.label21.Text = "Cost";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPrjPropertyCode
            // 
            this.txtPrjPropertyCode.Enabled = false;
            this.txtPrjPropertyCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyCode.Location = new System.Drawing.Point(9, 30);
            this.txtPrjPropertyCode.Name = "txtPrjPropertyCode";
            this.txtPrjPropertyCode.Size = new System.Drawing.Size(149, 22);
            this.txtPrjPropertyCode.TabIndex = 68;
            // 
            // btnProSaveTitle
            // 
            this.btnProSaveTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProSaveTitle.Location = new System.Drawing.Point(532, 157);
            this.btnProSaveTitle.Name = "btnProSaveTitle";
            this.btnProSaveTitle.Size = new System.Drawing.Size(109, 25);
            this.btnProSaveTitle.TabIndex = 65;
            this.btnProSaveTitle.Text = "&Save";
            this.btnProSaveTitle.UseVisualStyleBackColor = true;
            this.btnProSaveTitle.Click += new System.EventHandler(this.btnProSaveTitle_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(169, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 16);
            this.label10.TabIndex = 45;
            this.label10.Text = "Project Title";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(12, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(117, 16);
            this.label12.TabIndex = 47;
            this.label12.Text = "Project Description";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPrjPropertyTitle
            // 
            this.txtPrjPropertyTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyTitle.Location = new System.Drawing.Point(166, 30);
            this.txtPrjPropertyTitle.MaxLength = 200;
            this.txtPrjPropertyTitle.Name = "txtPrjPropertyTitle";
            this.txtPrjPropertyTitle.Size = new System.Drawing.Size(475, 22);
            this.txtPrjPropertyTitle.TabIndex = 46;
            // 
            // txtPrjPropertyDesc
            // 
            this.txtPrjPropertyDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyDesc.Location = new System.Drawing.Point(9, 91);
            this.txtPrjPropertyDesc.Multiline = true;
            this.txtPrjPropertyDesc.Name = "txtPrjPropertyDesc";
            this.txtPrjPropertyDesc.Size = new System.Drawing.Size(632, 35);
            this.txtPrjPropertyDesc.TabIndex = 48;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.txtPrjPropertyStartDate);
            this.splitContainer1.Panel1.Controls.Add(this.labelSD);
            this.splitContainer1.Panel1.Controls.Add(this.btnPrjPropertySaveDates);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            this.splitContainer1.Panel1.Controls.Add(this.txtPrjPropertyEndDate);
            this.splitContainer1.Panel2.Controls.Add(this.txtPrjPropertyMajInt);
            this.splitContainer1.Panel2.Controls.Add(this.txtPrjPropertyMinInt);
            this.splitContainer1.Panel2.Controls.Add(this.label18);
            this.splitContainer1.Panel2.Controls.Add(this.btnPrjPropertySaveCH_RD);
            this.splitContainer1.Panel2.Controls.Add(this.label19);
            this.splitContainer1.Size = new System.Drawing.Size(657, 232);
            this.splitContainer1.SplitterDistance = 75;
            this.splitContainer1.TabIndex = 67;
            // 
            // txtPrjPropertyStartDate
            // 
            this.txtPrjPropertyStartDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyStartDate.Location = new System.Drawing.Point(9, 35);
            this.txtPrjPropertyStartDate.Name = "txtPrjPropertyStartDate";
            this.txtPrjPropertyStartDate.Size = new System.Drawing.Size(149, 22);
            this.txtPrjPropertyStartDate.TabIndex = 50;
            this.txtPrjPropertyStartDate.DoubleClick += new System.EventHandler(this.txtPrjPropertyStartDate_DoubleClick);
            // 
            // labelSD
            // 
            this.labelSD.AutoSize = true;
            this.labelSD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSD.Location = new System.Drawing.Point(12, 16);
            this.labelSD.Name = "labelSD";
            this.labelSD.Size = new System.Drawing.Size(66, 16);
            this.labelSD.TabIndex = 49;
            this.labelSD.Text = "Start Date";
            this.labelSD.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnPrjPropertySaveDates
            // 
            this.btnPrjPropertySaveDates.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjPropertySaveDates.Location = new System.Drawing.Point(532, 35);
            this.btnPrjPropertySaveDates.Name = "btnPrjPropertySaveDates";
            this.btnPrjPropertySaveDates.Size = new System.Drawing.Size(109, 25);
            this.btnPrjPropertySaveDates.TabIndex = 66;
            this.btnPrjPropertySaveDates.Text = "&Save";
            this.btnPrjPropertySaveDates.UseVisualStyleBackColor = true;
            this.btnPrjPropertySaveDates.Click += new System.EventHandler(this.btnPrjPropertySaveDates_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(169, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 16);
            this.label15.TabIndex = 51;
            this.label15.Text = "End Date";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPrjPropertyEndDate
            // 
            this.txtPrjPropertyEndDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyEndDate.Location = new System.Drawing.Point(166, 35);
            this.txtPrjPropertyEndDate.Name = "txtPrjPropertyEndDate";
            this.txtPrjPropertyEndDate.Size = new System.Drawing.Size(149, 22);
            this.txtPrjPropertyEndDate.TabIndex = 52;
            this.txtPrjPropertyEndDate.DoubleClick += new System.EventHandler(this.txtPrjPropertyEndDate_DoubleClick);
            // 
            // txtPrjPropertyMajInt
            // 
            this.txtPrjPropertyMajInt.Enabled = false;
            this.txtPrjPropertyMajInt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyMajInt.Location = new System.Drawing.Point(9, 36);
            this.txtPrjPropertyMajInt.Name = "txtPrjPropertyMajInt";
            this.txtPrjPropertyMajInt.Size = new System.Drawing.Size(149, 22);
            this.txtPrjPropertyMajInt.TabIndex = 58;
            // 
            // txtPrjPropertyMinInt
            // 
            this.txtPrjPropertyMinInt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrjPropertyMinInt.Location = new System.Drawing.Point(166, 36);
            this.txtPrjPropertyMinInt.Name = "txtPrjPropertyMinInt";
            this.txtPrjPropertyMinInt.Size = new System.Drawing.Size(149, 22);
            this.txtPrjPropertyMinInt.TabIndex = 60;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(12, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 16);
            this.label18.TabIndex = 57;
            this.label18.Text = "Major";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnPrjPropertySaveCH_RD
            // 
            this.btnPrjPropertySaveCH_RD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjPropertySaveCH_RD.Location = new System.Drawing.Point(532, 36);
            this.btnPrjPropertySaveCH_RD.Name = "btnPrjPropertySaveCH_RD";
            this.btnPrjPropertySaveCH_RD.Size = new System.Drawing.Size(109, 25);
            this.btnPrjPropertySaveCH_RD.TabIndex = 3;
            this.btnPrjPropertySaveCH_RD.Text = "&Save";
            this.btnPrjPropertySaveCH_RD.UseVisualStyleBackColor = true;
            this.btnPrjPropertySaveCH_RD.Click += new System.EventHandler(this.btnPrjPropertySaveCH_RD_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(169, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 16);
            this.label19.TabIndex = 59;
            this.label19.Text = "Minor";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabProperty);
            this.TC.Controls.Add(this.tabWeekLyOff);
            this.TC.Controls.Add(this.tabHoliday);
            this.TC.Controls.Add(this.tabShifts);
            this.TC.Controls.Add(this.tabWD);
            this.TC.Controls.Add(this.tabCHNE);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(677, 541);
            this.TC.TabIndex = 0;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabWeekLyOff
            // 
            this.tabWeekLyOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWeekLyOff.Controls.Add(this.SCWO);
            this.tabWeekLyOff.Location = new System.Drawing.Point(4, 25);
            this.tabWeekLyOff.Name = "tabWeekLyOff";
            this.tabWeekLyOff.Padding = new System.Windows.Forms.Padding(5);
            this.tabWeekLyOff.Size = new System.Drawing.Size(669, 512);
            this.tabWeekLyOff.TabIndex = 4;
            this.tabWeekLyOff.Text = "Weekly Offs";
            this.tabWeekLyOff.UseVisualStyleBackColor = true;
            // 
            // SCWO
            // 
            this.SCWO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWO.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWO.IsSplitterFixed = true;
            this.SCWO.Location = new System.Drawing.Point(5, 5);
            this.SCWO.Name = "SCWO";
            this.SCWO.Panel1.Controls.Add(this.TVWeeklyOff);
            this.SCWO.Panel2.Controls.Add(this.btnWeeklyOffSave);
            this.SCWO.Size = new System.Drawing.Size(657, 500);
            this.SCWO.SplitterDistance = 483;
            this.SCWO.TabIndex = 56;
            // 
            // TVWeeklyOff
            // 
            this.TVWeeklyOff.CheckBoxes = true;
            this.TVWeeklyOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWeeklyOff.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWeeklyOff.Location = new System.Drawing.Point(0, 0);
            this.TVWeeklyOff.Name = "TVWeeklyOff";
            this.TVWeeklyOff.Size = new System.Drawing.Size(481, 498);
            this.TVWeeklyOff.TabIndex = 55;
            this.TVWeeklyOff.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // btnWeeklyOffSave
            // 
            this.btnWeeklyOffSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWeeklyOffSave.Location = new System.Drawing.Point(14, 23);
            this.btnWeeklyOffSave.Name = "btnWeeklyOffSave";
            this.btnWeeklyOffSave.Size = new System.Drawing.Size(92, 25);
            this.btnWeeklyOffSave.TabIndex = 54;
            this.btnWeeklyOffSave.Text = "Save";
            this.btnWeeklyOffSave.UseVisualStyleBackColor = true;
            this.btnWeeklyOffSave.Click += new System.EventHandler(this.btnWeeklyOffSave_Click);
            // 
            // tabShifts
            // 
            this.tabShifts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabShifts.Controls.Add(this.SCShift);
            this.tabShifts.Location = new System.Drawing.Point(4, 25);
            this.tabShifts.Name = "tabShifts";
            this.tabShifts.Padding = new System.Windows.Forms.Padding(5);
            this.tabShifts.Size = new System.Drawing.Size(669, 512);
            this.tabShifts.TabIndex = 5;
            this.tabShifts.Text = "Shifts";
            this.tabShifts.UseVisualStyleBackColor = true;
            // 
            // SCShift
            // 
            this.SCShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCShift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCShift.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCShift.IsSplitterFixed = true;
            this.SCShift.Location = new System.Drawing.Point(5, 5);
            this.SCShift.Name = "SCShift";
            this.SCShift.Panel1.Controls.Add(this.TVShift);
            this.SCShift.Panel2.Controls.Add(this.txtShiftFromTime);
            this.SCShift.Panel2.Controls.Add(this.label22);
            this.SCShift.Panel2.Controls.Add(this.txtShiftName);
            this.SCShift.Panel2.Controls.Add(this.txtShiftQty);
            this.SCShift.Panel2.Controls.Add(this.txtShiftToTime);
            this.SCShift.Panel2.Controls.Add(this.label23);
            this.SCShift.Panel2.Controls.Add(this.label27);
            this.SCShift.Panel2.Controls.Add(this.txtShiftRemark);
            this.SCShift.Panel2.Controls.Add(this.label26);
            this.SCShift.Panel2.Controls.Add(this.label25);
            this.SCShift.Panel2.Controls.Add(this.btnShiftDelete);
            this.SCShift.Panel2.Controls.Add(this.btnShiftSave);
            this.SCShift.Panel2.Controls.Add(this.btnShiftExit);
            this.SCShift.Panel2.Controls.Add(this.btnShiftUpDate);
            this.SCShift.Size = new System.Drawing.Size(657, 500);
            this.SCShift.SplitterDistance = 299;
            this.SCShift.TabIndex = 59;
            // 
            // TVShift
            // 
            this.TVShift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVShift.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVShift.HideSelection = false;
            this.TVShift.Location = new System.Drawing.Point(0, 0);
            this.TVShift.Name = "TVShift";
            this.TVShift.Size = new System.Drawing.Size(297, 498);
            this.TVShift.TabIndex = 53;
            this.TVShift.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVShift.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVShift_AfterSelect);
            this.TVShift.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVShift_MouseDoubleClick);
            // 
            // txtShiftFromTime
            // 
            this.txtShiftFromTime.Location = new System.Drawing.Point(19, 78);
            this.txtShiftFromTime.MaxLength = 20;
            this.txtShiftFromTime.Name = "txtShiftFromTime";
            this.txtShiftFromTime.Size = new System.Drawing.Size(236, 22);
            this.txtShiftFromTime.TabIndex = 44;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(22, 150);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 16);
            this.label22.TabIndex = 58;
            this.label22.Text = "Quantity";
            // 
            // txtShiftName
            // 
            this.txtShiftName.Location = new System.Drawing.Point(19, 32);
            this.txtShiftName.MaxLength = 50;
            this.txtShiftName.Name = "txtShiftName";
            this.txtShiftName.Size = new System.Drawing.Size(236, 22);
            this.txtShiftName.TabIndex = 43;
            // 
            // txtShiftQty
            // 
            this.txtShiftQty.Location = new System.Drawing.Point(19, 168);
            this.txtShiftQty.Name = "txtShiftQty";
            this.txtShiftQty.Size = new System.Drawing.Size(236, 22);
            this.txtShiftQty.TabIndex = 57;
            // 
            // txtShiftToTime
            // 
            this.txtShiftToTime.Location = new System.Drawing.Point(19, 123);
            this.txtShiftToTime.MaxLength = 20;
            this.txtShiftToTime.Name = "txtShiftToTime";
            this.txtShiftToTime.Size = new System.Drawing.Size(236, 22);
            this.txtShiftToTime.TabIndex = 45;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(22, 197);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 16);
            this.label23.TabIndex = 56;
            this.label23.Text = "Remark";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(22, 14);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 16);
            this.label27.TabIndex = 46;
            this.label27.Text = "Name";
            // 
            // txtShiftRemark
            // 
            this.txtShiftRemark.Location = new System.Drawing.Point(19, 215);
            this.txtShiftRemark.MaxLength = 500;
            this.txtShiftRemark.Name = "txtShiftRemark";
            this.txtShiftRemark.Size = new System.Drawing.Size(236, 22);
            this.txtShiftRemark.TabIndex = 55;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(22, 60);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 16);
            this.label26.TabIndex = 47;
            this.label26.Text = "From Time";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(22, 105);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 16);
            this.label25.TabIndex = 48;
            this.label25.Text = "To Time";
            // 
            // btnShiftDelete
            // 
            this.btnShiftDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShiftDelete.Location = new System.Drawing.Point(125, 250);
            this.btnShiftDelete.Name = "btnShiftDelete";
            this.btnShiftDelete.Size = new System.Drawing.Size(100, 25);
            this.btnShiftDelete.TabIndex = 52;
            this.btnShiftDelete.Text = "Delete";
            this.btnShiftDelete.UseVisualStyleBackColor = true;
            this.btnShiftDelete.Click += new System.EventHandler(this.btnShiftDelete_Click);
            // 
            // btnShiftSave
            // 
            this.btnShiftSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShiftSave.Location = new System.Drawing.Point(19, 250);
            this.btnShiftSave.Name = "btnShiftSave";
            this.btnShiftSave.Size = new System.Drawing.Size(100, 25);
            this.btnShiftSave.TabIndex = 49;
            this.btnShiftSave.Text = "Save";
            this.btnShiftSave.UseVisualStyleBackColor = true;
            this.btnShiftSave.Click += new System.EventHandler(this.btnShiftSave_Click);
            // 
            // btnShiftExit
            // 
            this.btnShiftExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShiftExit.Location = new System.Drawing.Point(125, 281);
            this.btnShiftExit.Name = "btnShiftExit";
            this.btnShiftExit.Size = new System.Drawing.Size(100, 25);
            this.btnShiftExit.TabIndex = 51;
            this.btnShiftExit.Text = "Exit";
            this.btnShiftExit.UseVisualStyleBackColor = true;
            this.btnShiftExit.Click += new System.EventHandler(this.btnShiftExit_Click);
            // 
            // btnShiftUpDate
            // 
            this.btnShiftUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShiftUpDate.Location = new System.Drawing.Point(19, 281);
            this.btnShiftUpDate.Name = "btnShiftUpDate";
            this.btnShiftUpDate.Size = new System.Drawing.Size(100, 25);
            this.btnShiftUpDate.TabIndex = 50;
            this.btnShiftUpDate.Text = "Update";
            this.btnShiftUpDate.UseVisualStyleBackColor = true;
            this.btnShiftUpDate.Click += new System.EventHandler(this.btnShiftUpDate_Click);
            // 
            // tabWD
            // 
            this.tabWD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWD.Controls.Add(this.SPSCWD);
            this.tabWD.Location = new System.Drawing.Point(4, 25);
            this.tabWD.Name = "tabWD";
            this.tabWD.Padding = new System.Windows.Forms.Padding(5);
            this.tabWD.Size = new System.Drawing.Size(669, 512);
            this.tabWD.TabIndex = 6;
            this.tabWD.Text = "Work Days";
            this.tabWD.UseVisualStyleBackColor = true;
            // 
            // SPSCWD
            // 
            this.SPSCWD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCWD.Location = new System.Drawing.Point(5, 5);
            this.SPSCWD.Name = "SPSCWD";
            this.SPSCWD.Size = new System.Drawing.Size(657, 500);
            this.SPSCWD.TabIndex = 55;
            this.SPSCWD.Text = "spreadsheetControl1";
            this.SPSCWD.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCWD_PopupMenuShowing);
            // 
            // tabCHNE
            // 
            this.tabCHNE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCHNE.Controls.Add(this.splitContainer4);
            this.tabCHNE.Location = new System.Drawing.Point(4, 25);
            this.tabCHNE.Name = "tabCHNE";
            this.tabCHNE.Padding = new System.Windows.Forms.Padding(5);
            this.tabCHNE.Size = new System.Drawing.Size(669, 512);
            this.tabCHNE.TabIndex = 7;
            this.tabCHNE.Text = "CHNE";
            this.tabCHNE.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(5, 5);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.btnCHNERead);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHNEWrite);
            this.splitContainer4.Panel2.Controls.Add(this.SpShCHNE);
            this.splitContainer4.Panel2.Controls.Add(this.button2);
            this.splitContainer4.Panel2.Controls.Add(this.button5);
            this.splitContainer4.Size = new System.Drawing.Size(657, 500);
            this.splitContainer4.SplitterDistance = 60;
            this.splitContainer4.TabIndex = 86;
            // 
            // btnCHNERead
            // 
            this.btnCHNERead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHNERead.Location = new System.Drawing.Point(118, 19);
            this.btnCHNERead.Name = "btnCHNERead";
            this.btnCHNERead.Size = new System.Drawing.Size(100, 25);
            this.btnCHNERead.TabIndex = 44;
            this.btnCHNERead.Text = "Read";
            this.btnCHNERead.UseVisualStyleBackColor = true;
            this.btnCHNERead.Click += new System.EventHandler(this.btnCHNERead_Click);
            // 
            // btnCHNEWrite
            // 
            this.btnCHNEWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHNEWrite.Location = new System.Drawing.Point(12, 19);
            this.btnCHNEWrite.Name = "btnCHNEWrite";
            this.btnCHNEWrite.Size = new System.Drawing.Size(100, 25);
            this.btnCHNEWrite.TabIndex = 35;
            this.btnCHNEWrite.Text = "Write";
            this.btnCHNEWrite.UseVisualStyleBackColor = true;
            this.btnCHNEWrite.Click += new System.EventHandler(this.btnCHNEWrite_Click);
            // 
            // SpShCHNE
            // 
            this.SpShCHNE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShCHNE.Location = new System.Drawing.Point(0, 0);
            this.SpShCHNE.Name = "SpShCHNE";
            this.SpShCHNE.Size = new System.Drawing.Size(655, 434);
            this.SpShCHNE.TabIndex = 83;
            this.SpShCHNE.Text = "spreadsheetControl1";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(23, 477);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 25);
            this.button2.TabIndex = 81;
            this.button2.Text = "Read All";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnCHReadAll_Click);
            // 
            // button5
            // 
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(23, 539);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(100, 25);
            this.button5.TabIndex = 53;
            this.button5.Text = "Exit";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.btnPrjPropertyExit_Click);
            // 
            // frmProjectProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnPrjPropertyExit;
            this.ClientSize = new System.Drawing.Size(677, 541);
            this.Controls.Add(this.TC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectProperty";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjectProperty_FormClosing);
            this.Load += new System.EventHandler(this.FrmprjProperty_Load);
            this.tabHoliday.ResumeLayout(false);
            this.tabHoliday.PerformLayout();
            this.SCHoliday.Panel1.ResumeLayout(false);
            this.SCHoliday.Panel2.ResumeLayout(false);
            this.SCHoliday.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCHoliday)).EndInit();
            this.SCHoliday.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVHoliday)).EndInit();
            this.tabProperty.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.SCPrjPro.Panel1.ResumeLayout(false);
            this.SCPrjPro.Panel1.PerformLayout();
            this.SCPrjPro.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCPrjPro)).EndInit();
            this.SCPrjPro.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabWeekLyOff.ResumeLayout(false);
            this.SCWO.Panel1.ResumeLayout(false);
            this.SCWO.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWO)).EndInit();
            this.SCWO.ResumeLayout(false);
            this.tabShifts.ResumeLayout(false);
            this.SCShift.Panel1.ResumeLayout(false);
            this.SCShift.Panel2.ResumeLayout(false);
            this.SCShift.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCShift)).EndInit();
            this.SCShift.ResumeLayout(false);
            this.tabWD.ResumeLayout(false);
            this.tabCHNE.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.TabPage tabHoliday;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHolidaysToDate;
        private System.Windows.Forms.TextBox txtHolidaysFromDate;
        private System.Windows.Forms.TextBox txtHolidaysDesc;
        private System.Windows.Forms.Button btnHolidaysDeleteRange;
        private System.Windows.Forms.Button btnHolidaysAddRange;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblHolidaysPrjEndDate;
        private System.Windows.Forms.Label lblHolidaysPrjStartDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MonthCalendar CalHolidays;
        private System.Windows.Forms.DataGridView DGVHoliday;
        private System.Windows.Forms.TabPage tabProperty;
        private System.Windows.Forms.TextBox txtPrjPropertyStartDate;
        private System.Windows.Forms.Label labelSD;
        private System.Windows.Forms.TextBox txtPrjPropertyEndDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtPrjPropertyMajInt;
        private System.Windows.Forms.TextBox txtPrjPropertyMinInt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtPrjPropertyTitle;
        private System.Windows.Forms.TextBox txtPrjPropertyDesc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnPrjPropertySaveCH_RD;
        private System.Windows.Forms.Button btnPrjPropertyExit;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabWeekLyOff;
        private System.Windows.Forms.TreeView TVWeeklyOff;
        private System.Windows.Forms.Button btnWeeklyOffSave;
        private System.Windows.Forms.TextBox txtPrjPropertyCost;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnPrjPropertyWriteToFile;
        private System.Windows.Forms.Button btnPrjPropertyReadFile;
        private System.Windows.Forms.TabPage tabShifts;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtShiftQty;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtShiftRemark;
        private System.Windows.Forms.TreeView TVShift;
        private System.Windows.Forms.Button btnShiftDelete;
        private System.Windows.Forms.Button btnShiftExit;
        private System.Windows.Forms.Button btnShiftUpDate;
        private System.Windows.Forms.Button btnShiftSave;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtShiftToTime;
        private System.Windows.Forms.TextBox txtShiftFromTime;
        private System.Windows.Forms.TextBox txtShiftName;
        private System.Windows.Forms.TabPage tabWD;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCWD;
        private System.Windows.Forms.SplitContainer SCPrjPro;
        private System.Windows.Forms.SplitContainer SCHoliday;
        private System.Windows.Forms.SplitContainer SCWO;
        private System.Windows.Forms.SplitContainer SCShift;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtPrjPropertyCode;
        private System.Windows.Forms.Button btnProSaveTitle;
        private System.Windows.Forms.Button btnPrjPropertySaveDates;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabPage tabCHNE;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button btnCHNERead;
        private System.Windows.Forms.Button btnCHNEWrite;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShCHNE;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button5;
    }
}
