namespace DaldaDex
{
    partial class frmCalender
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalender));
            this.CalHolidays = new System.Windows.Forms.MonthCalendar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabCalender = new System.Windows.Forms.TabPage();
            this.SCCal = new System.Windows.Forms.SplitContainer();
            this.tabUserDefineDates = new System.Windows.Forms.TabPage();
            this.SCUDDates = new System.Windows.Forms.SplitContainer();
            this.TVUDDate = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.xCalUDDate = new System.Windows.Forms.MonthCalendar();
            this.txtUDDate = new System.Windows.Forms.TextBox();
            this.btnUDDelete = new System.Windows.Forms.Button();
            this.txtUDName = new System.Windows.Forms.TextBox();
            this.btnUDExit = new System.Windows.Forms.Button();
            this.txtUDDesc = new System.Windows.Forms.TextBox();
            this.btnUDUpDate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUDSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TC.SuspendLayout();
            this.tabCalender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCCal)).BeginInit();
            this.SCCal.Panel1.SuspendLayout();
            this.SCCal.Panel2.SuspendLayout();
            this.SCCal.SuspendLayout();
            this.tabUserDefineDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCUDDates)).BeginInit();
            this.SCUDDates.Panel1.SuspendLayout();
            this.SCUDDates.Panel2.SuspendLayout();
            this.SCUDDates.SuspendLayout();
            this.SuspendLayout();
            // 
            // CalHolidays
            // 
            this.CalHolidays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalHolidays.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalHolidays.Location = new System.Drawing.Point(0, 0);
            this.CalHolidays.Name = "CalHolidays";
            this.CalHolidays.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(13, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(13, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 25);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabCalender);
            this.TC.Controls.Add(this.tabUserDefineDates);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(584, 310);
            this.TC.TabIndex = 20;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabCalender
            // 
            this.tabCalender.Controls.Add(this.SCCal);
            this.tabCalender.Location = new System.Drawing.Point(4, 22);
            this.tabCalender.Name = "tabCalender";
            this.tabCalender.Padding = new System.Windows.Forms.Padding(3);
            this.tabCalender.Size = new System.Drawing.Size(576, 284);
            this.tabCalender.TabIndex = 0;
            this.tabCalender.Text = "Calender";
            this.tabCalender.UseVisualStyleBackColor = true;
            // 
            // SCCal
            // 
            this.SCCal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCCal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCCal.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCCal.IsSplitterFixed = true;
            this.SCCal.Location = new System.Drawing.Point(3, 3);
            this.SCCal.Name = "SCCal";
            // 
            // SCCal.Panel1
            // 
            this.SCCal.Panel1.Controls.Add(this.CalHolidays);
            // 
            // SCCal.Panel2
            // 
            this.SCCal.Panel2.Controls.Add(this.btnOK);
            this.SCCal.Panel2.Controls.Add(this.btnCancel);
            this.SCCal.Size = new System.Drawing.Size(570, 278);
            this.SCCal.SplitterDistance = 234;
            this.SCCal.TabIndex = 20;
            // 
            // tabUserDefineDates
            // 
            this.tabUserDefineDates.Controls.Add(this.SCUDDates);
            this.tabUserDefineDates.Location = new System.Drawing.Point(4, 22);
            this.tabUserDefineDates.Name = "tabUserDefineDates";
            this.tabUserDefineDates.Padding = new System.Windows.Forms.Padding(3);
            this.tabUserDefineDates.Size = new System.Drawing.Size(576, 284);
            this.tabUserDefineDates.TabIndex = 1;
            this.tabUserDefineDates.Text = "User Defined Dates";
            this.tabUserDefineDates.UseVisualStyleBackColor = true;
            // 
            // SCUDDates
            // 
            this.SCUDDates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCUDDates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCUDDates.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCUDDates.IsSplitterFixed = true;
            this.SCUDDates.Location = new System.Drawing.Point(3, 3);
            this.SCUDDates.Name = "SCUDDates";
            // 
            // SCUDDates.Panel1
            // 
            this.SCUDDates.Panel1.Controls.Add(this.TVUDDate);
            this.SCUDDates.Panel1.Controls.Add(this.label4);
            // 
            // SCUDDates.Panel2
            // 
            this.SCUDDates.Panel2.Controls.Add(this.xCalUDDate);
            this.SCUDDates.Panel2.Controls.Add(this.txtUDDate);
            this.SCUDDates.Panel2.Controls.Add(this.btnUDDelete);
            this.SCUDDates.Panel2.Controls.Add(this.txtUDName);
            this.SCUDDates.Panel2.Controls.Add(this.btnUDExit);
            this.SCUDDates.Panel2.Controls.Add(this.txtUDDesc);
            this.SCUDDates.Panel2.Controls.Add(this.btnUDUpDate);
            this.SCUDDates.Panel2.Controls.Add(this.label1);
            this.SCUDDates.Panel2.Controls.Add(this.btnUDSave);
            this.SCUDDates.Panel2.Controls.Add(this.label2);
            this.SCUDDates.Panel2.Controls.Add(this.label3);
            this.SCUDDates.Size = new System.Drawing.Size(570, 278);
            this.SCUDDates.SplitterDistance = 190;
            this.SCUDDates.TabIndex = 26;
            // 
            // TVUDDate
            // 
            this.TVUDDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUDDate.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVUDDate.HideSelection = false;
            this.TVUDDate.Location = new System.Drawing.Point(0, 31);
            this.TVUDDate.Name = "TVUDDate";
            this.TVUDDate.Size = new System.Drawing.Size(188, 245);
            this.TVUDDate.TabIndex = 23;
            this.TVUDDate.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUDDate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVUDDate_AfterSelect);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5);
            this.label4.Size = new System.Drawing.Size(188, 31);
            this.label4.TabIndex = 24;
            this.label4.Text = "User Defined Date";
            // 
            // xCalUDDate
            // 
            this.xCalUDDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalUDDate.Location = new System.Drawing.Point(116, 106);
            this.xCalUDDate.Name = "xCalUDDate";
            this.xCalUDDate.TabIndex = 25;
            this.xCalUDDate.Visible = false;
            this.xCalUDDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalUDDate_DateSelected);
            // 
            // txtUDDate
            // 
            this.txtUDDate.Location = new System.Drawing.Point(15, 25);
            this.txtUDDate.Name = "txtUDDate";
            this.txtUDDate.Size = new System.Drawing.Size(236, 20);
            this.txtUDDate.TabIndex = 0;
            this.txtUDDate.DoubleClick += new System.EventHandler(this.txtUDDate_DoubleClick);
            // 
            // btnUDDelete
            // 
            this.btnUDDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUDDelete.Location = new System.Drawing.Point(15, 209);
            this.btnUDDelete.Name = "btnUDDelete";
            this.btnUDDelete.Size = new System.Drawing.Size(100, 25);
            this.btnUDDelete.TabIndex = 22;
            this.btnUDDelete.Text = "Delete";
            this.btnUDDelete.UseVisualStyleBackColor = true;
            this.btnUDDelete.Click += new System.EventHandler(this.btnUDDelete_Click);
            // 
            // txtUDName
            // 
            this.txtUDName.Location = new System.Drawing.Point(15, 72);
            this.txtUDName.MaxLength = 50;
            this.txtUDName.Name = "txtUDName";
            this.txtUDName.Size = new System.Drawing.Size(236, 20);
            this.txtUDName.TabIndex = 1;
            // 
            // btnUDExit
            // 
            this.btnUDExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUDExit.Location = new System.Drawing.Point(15, 241);
            this.btnUDExit.Name = "btnUDExit";
            this.btnUDExit.Size = new System.Drawing.Size(100, 25);
            this.btnUDExit.TabIndex = 21;
            this.btnUDExit.Text = "Exit";
            this.btnUDExit.UseVisualStyleBackColor = true;
            this.btnUDExit.Click += new System.EventHandler(this.btnUDExit_Click);
            // 
            // txtUDDesc
            // 
            this.txtUDDesc.Location = new System.Drawing.Point(15, 121);
            this.txtUDDesc.MaxLength = 500;
            this.txtUDDesc.Name = "txtUDDesc";
            this.txtUDDesc.Size = new System.Drawing.Size(236, 20);
            this.txtUDDesc.TabIndex = 2;
            // 
            // btnUDUpDate
            // 
            this.btnUDUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUDUpDate.Location = new System.Drawing.Point(15, 178);
            this.btnUDUpDate.Name = "btnUDUpDate";
            this.btnUDUpDate.Size = new System.Drawing.Size(100, 25);
            this.btnUDUpDate.TabIndex = 20;
            this.btnUDUpDate.Text = "Update";
            this.btnUDUpDate.UseVisualStyleBackColor = true;
            this.btnUDUpDate.Click += new System.EventHandler(this.btnUDUpDate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Date";
            // 
            // btnUDSave
            // 
            this.btnUDSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUDSave.Location = new System.Drawing.Point(15, 147);
            this.btnUDSave.Name = "btnUDSave";
            this.btnUDSave.Size = new System.Drawing.Size(100, 25);
            this.btnUDSave.TabIndex = 19;
            this.btnUDSave.Text = "Save";
            this.btnUDSave.UseVisualStyleBackColor = true;
            this.btnUDSave.Click += new System.EventHandler(this.btnUDSave_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Description";
            // 
            // frmCalender
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 310);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalender";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmCalender_Load);
            this.TC.ResumeLayout(false);
            this.tabCalender.ResumeLayout(false);
            this.SCCal.Panel1.ResumeLayout(false);
            this.SCCal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCCal)).EndInit();
            this.SCCal.ResumeLayout(false);
            this.tabUserDefineDates.ResumeLayout(false);
            this.SCUDDates.Panel1.ResumeLayout(false);
            this.SCUDDates.Panel2.ResumeLayout(false);
            this.SCUDDates.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCUDDates)).EndInit();
            this.SCUDDates.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MonthCalendar CalHolidays;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabCalender;
        private System.Windows.Forms.TabPage tabUserDefineDates;
        private System.Windows.Forms.Button btnUDDelete;
        private System.Windows.Forms.Button btnUDExit;
        private System.Windows.Forms.Button btnUDUpDate;
        private System.Windows.Forms.Button btnUDSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUDDesc;
        private System.Windows.Forms.TextBox txtUDName;
        private System.Windows.Forms.TextBox txtUDDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TreeView TVUDDate;
        private System.Windows.Forms.MonthCalendar xCalUDDate;
        private System.Windows.Forms.SplitContainer SCCal;
        private System.Windows.Forms.SplitContainer SCUDDates;
    }
}
