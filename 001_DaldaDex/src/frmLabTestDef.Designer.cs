namespace DaldaDex
{
    partial class frmLabTestDef
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabLabTest;
        private System.Windows.Forms.TabPage tabRDC;
        private System.Windows.Forms.TabPage tabPhDE;
        private System.Windows.Forms.FlowLayoutPanel flLabTest;
        private System.Windows.Forms.Button btnLabTestWriteToFile;
        private System.Windows.Forms.Button btnLabTestReadFile;
        private System.Windows.Forms.SplitContainer scLabTest;
        private System.Windows.Forms.TreeView TVLabTest;
        private System.Windows.Forms.TreeView TVLabTestCols;
        private System.Windows.Forms.FlowLayoutPanel flRDC;
        private System.Windows.Forms.Label lblRDCName;
        private System.Windows.Forms.TextBox txtRDCName;
        private System.Windows.Forms.Label lblTypes;
        private System.Windows.Forms.ComboBox cmbTypes;
        private System.Windows.Forms.Label lblSS;
        private System.Windows.Forms.ComboBox cmbSS;
        private System.Windows.Forms.Label lblColNo;
        private System.Windows.Forms.TextBox txtColNo;
        private System.Windows.Forms.Label lblColSize;
        private System.Windows.Forms.TextBox txtColSize;
        private System.Windows.Forms.CheckBox chkShowSCAll;
        private System.Windows.Forms.CheckBox chkIsReqD;
        private System.Windows.Forms.Button btnAdd3;
        private System.Windows.Forms.Button btnAdd6;
        private System.Windows.Forms.Button btnAdd9;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnRDCWriteToFile;
        private System.Windows.Forms.Button btnRDCReadFile;
        private System.Windows.Forms.Button btnSaveWB;
        private System.Windows.Forms.SplitContainer scRDC;
        private System.Windows.Forms.TreeView TVRDC;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShWB;
        private System.Windows.Forms.FlowLayoutPanel flPhDE;
        private System.Windows.Forms.Label lblPhDEName;
        private System.Windows.Forms.TextBox txtPhDEName;
        private System.Windows.Forms.Button btnPhDEAddClick;
        private System.Windows.Forms.Button btnPhDEUpdateClick;
        private System.Windows.Forms.Button btnPhDEDeleteClick;
        private System.Windows.Forms.Button btnPhDEUp;
        private System.Windows.Forms.Button btnPhDEDown;
        private System.Windows.Forms.Button btnPhDEWriteToFile;
        private System.Windows.Forms.Button btnPhDEReadFile;
        private System.Windows.Forms.TableLayoutPanel tlpPhDE;
        private System.Windows.Forms.TreeView TVPhDE;
        private System.Windows.Forms.TreeView TVWFSS;
        private System.Windows.Forms.TreeView TVItemSS;
        private System.Windows.Forms.TreeView TVShow;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.TC = new System.Windows.Forms.TabControl();
            this.tabLabTest = new System.Windows.Forms.TabPage();
            this.tabRDC = new System.Windows.Forms.TabPage();
            this.tabPhDE = new System.Windows.Forms.TabPage();
            this.flLabTest = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLabTestWriteToFile = new System.Windows.Forms.Button();
            this.btnLabTestReadFile = new System.Windows.Forms.Button();
            this.scLabTest = new System.Windows.Forms.SplitContainer();
            this.TVLabTest = new System.Windows.Forms.TreeView();
            this.TVLabTestCols = new System.Windows.Forms.TreeView();
            this.flRDC = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRDCName = new System.Windows.Forms.Label();
            this.txtRDCName = new System.Windows.Forms.TextBox();
            this.lblTypes = new System.Windows.Forms.Label();
            this.cmbTypes = new System.Windows.Forms.ComboBox();
            this.lblSS = new System.Windows.Forms.Label();
            this.cmbSS = new System.Windows.Forms.ComboBox();
            this.lblColNo = new System.Windows.Forms.Label();
            this.txtColNo = new System.Windows.Forms.TextBox();
            this.lblColSize = new System.Windows.Forms.Label();
            this.txtColSize = new System.Windows.Forms.TextBox();
            this.chkShowSCAll = new System.Windows.Forms.CheckBox();
            this.chkIsReqD = new System.Windows.Forms.CheckBox();
            this.btnAdd3 = new System.Windows.Forms.Button();
            this.btnAdd6 = new System.Windows.Forms.Button();
            this.btnAdd9 = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnRDCWriteToFile = new System.Windows.Forms.Button();
            this.btnRDCReadFile = new System.Windows.Forms.Button();
            this.btnSaveWB = new System.Windows.Forms.Button();
            this.scRDC = new System.Windows.Forms.SplitContainer();
            this.TVRDC = new System.Windows.Forms.TreeView();
            this.SpShWB = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.flPhDE = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPhDEName = new System.Windows.Forms.Label();
            this.txtPhDEName = new System.Windows.Forms.TextBox();
            this.btnPhDEAddClick = new System.Windows.Forms.Button();
            this.btnPhDEUpdateClick = new System.Windows.Forms.Button();
            this.btnPhDEDeleteClick = new System.Windows.Forms.Button();
            this.btnPhDEUp = new System.Windows.Forms.Button();
            this.btnPhDEDown = new System.Windows.Forms.Button();
            this.btnPhDEWriteToFile = new System.Windows.Forms.Button();
            this.btnPhDEReadFile = new System.Windows.Forms.Button();
            this.tlpPhDE = new System.Windows.Forms.TableLayoutPanel();
            this.TVPhDE = new System.Windows.Forms.TreeView();
            this.TVWFSS = new System.Windows.Forms.TreeView();
            this.TVItemSS = new System.Windows.Forms.TreeView();
            this.TVShow = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Name = "TC";
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabLabTest
            // 
            this.tabLabTest.Name = "tabLabTest";
            this.tabLabTest.Text = "Lab Test Forms";
            this.tabLabTest.UseVisualStyleBackColor = true;
            // 
            // tabRDC
            // 
            this.tabRDC.Name = "tabRDC";
            this.tabRDC.Text = "Data Collection Forms";
            this.tabRDC.UseVisualStyleBackColor = true;
            // 
            // tabPhDE
            // 
            this.tabPhDE.Name = "tabPhDE";
            this.tabPhDE.Text = "Phase Data Entry Forms";
            this.tabPhDE.UseVisualStyleBackColor = true;
            // 
            // flLabTest
            // 
            this.flLabTest.Name = "flLabTest";
            this.flLabTest.Dock = System.Windows.Forms.DockStyle.Top;
            this.flLabTest.Size = new System.Drawing.Size(400, 34);
            this.flLabTest.WrapContents = true;
            // 
            // btnLabTestWriteToFile
            // 
            this.btnLabTestWriteToFile.Name = "btnLabTestWriteToFile";
            this.btnLabTestWriteToFile.Text = "Write File";
            this.btnLabTestWriteToFile.AutoSize = true;
            this.btnLabTestWriteToFile.UseVisualStyleBackColor = true;
            this.btnLabTestWriteToFile.Click += new System.EventHandler(this.btnLabTestWriteToFile_Click);
            // 
            // btnLabTestReadFile
            // 
            this.btnLabTestReadFile.Name = "btnLabTestReadFile";
            this.btnLabTestReadFile.Text = "Read File";
            this.btnLabTestReadFile.AutoSize = true;
            this.btnLabTestReadFile.UseVisualStyleBackColor = true;
            this.btnLabTestReadFile.Click += new System.EventHandler(this.btnLabTestReadFile_Click);
            // 
            // scLabTest
            // 
            this.scLabTest.Name = "scLabTest";
            this.scLabTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLabTest.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scLabTest.SplitterDistance = 400;
            // 
            // TVLabTest
            // 
            this.TVLabTest.Name = "TVLabTest";
            this.TVLabTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLabTest.HideSelection = false;
            this.TVLabTest.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLabTest_AfterSelect);
            // 
            // TVLabTestCols
            // 
            this.TVLabTestCols.Name = "TVLabTestCols";
            this.TVLabTestCols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLabTestCols.HideSelection = false;
            // 
            // flRDC
            // 
            this.flRDC.Name = "flRDC";
            this.flRDC.Dock = System.Windows.Forms.DockStyle.Top;
            this.flRDC.Size = new System.Drawing.Size(400, 100);
            this.flRDC.WrapContents = true;
            // 
            // lblRDCName
            // 
            this.lblRDCName.Name = "lblRDCName";
            this.lblRDCName.Text = "Name";
            this.lblRDCName.AutoSize = true;
            this.lblRDCName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtRDCName
            // 
            this.txtRDCName.Name = "txtRDCName";
            this.txtRDCName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblTypes
            // 
            this.lblTypes.Name = "lblTypes";
            this.lblTypes.Text = "Type";
            this.lblTypes.AutoSize = true;
            this.lblTypes.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // cmbTypes
            // 
            this.cmbTypes.Name = "cmbTypes";
            this.cmbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypes.Size = new System.Drawing.Size(160, 21);
            this.cmbTypes.SelectedIndexChanged += new System.EventHandler(this.cmbTypes_SelectedIndexChanged);
            // 
            // lblSS
            // 
            this.lblSS.Name = "lblSS";
            this.lblSS.Text = "Sub Selection";
            this.lblSS.AutoSize = true;
            this.lblSS.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // cmbSS
            // 
            this.cmbSS.Name = "cmbSS";
            this.cmbSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSS.Size = new System.Drawing.Size(160, 21);
            // 
            // lblColNo
            // 
            this.lblColNo.Name = "lblColNo";
            this.lblColNo.Text = "Col No";
            this.lblColNo.AutoSize = true;
            this.lblColNo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtColNo
            // 
            this.txtColNo.Name = "txtColNo";
            this.txtColNo.Size = new System.Drawing.Size(50, 20);
            // 
            // lblColSize
            // 
            this.lblColSize.Name = "lblColSize";
            this.lblColSize.Text = "Col Size";
            this.lblColSize.AutoSize = true;
            this.lblColSize.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtColSize
            // 
            this.txtColSize.Name = "txtColSize";
            this.txtColSize.Size = new System.Drawing.Size(50, 20);
            // 
            // chkShowSCAll
            // 
            this.chkShowSCAll.Name = "chkShowSCAll";
            this.chkShowSCAll.Text = "Show In Strip Chart";
            this.chkShowSCAll.AutoSize = true;
            // 
            // chkIsReqD
            // 
            this.chkIsReqD.Name = "chkIsReqD";
            this.chkIsReqD.Text = "Required";
            this.chkIsReqD.AutoSize = true;
            // 
            // btnAdd3
            // 
            this.btnAdd3.Name = "btnAdd3";
            this.btnAdd3.Text = "Add Group";
            this.btnAdd3.AutoSize = true;
            this.btnAdd3.UseVisualStyleBackColor = true;
            this.btnAdd3.Click += new System.EventHandler(this.btnAdd3_Click);
            // 
            // btnAdd6
            // 
            this.btnAdd6.Name = "btnAdd6";
            this.btnAdd6.Text = "Add Form";
            this.btnAdd6.AutoSize = true;
            this.btnAdd6.UseVisualStyleBackColor = true;
            this.btnAdd6.Click += new System.EventHandler(this.btnAdd6_Click);
            // 
            // btnAdd9
            // 
            this.btnAdd9.Name = "btnAdd9";
            this.btnAdd9.Text = "Add Column";
            this.btnAdd9.AutoSize = true;
            this.btnAdd9.UseVisualStyleBackColor = true;
            this.btnAdd9.Click += new System.EventHandler(this.btnAdd9_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Text = "Update";
            this.btnUpdate.AutoSize = true;
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.AutoSize = true;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.AutoSize = true;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.AutoSize = true;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnRDCWriteToFile
            // 
            this.btnRDCWriteToFile.Name = "btnRDCWriteToFile";
            this.btnRDCWriteToFile.Text = "Write File";
            this.btnRDCWriteToFile.AutoSize = true;
            this.btnRDCWriteToFile.UseVisualStyleBackColor = true;
            this.btnRDCWriteToFile.Click += new System.EventHandler(this.btnRDCWriteToFile_Click);
            // 
            // btnRDCReadFile
            // 
            this.btnRDCReadFile.Name = "btnRDCReadFile";
            this.btnRDCReadFile.Text = "Read File";
            this.btnRDCReadFile.AutoSize = true;
            this.btnRDCReadFile.UseVisualStyleBackColor = true;
            this.btnRDCReadFile.Click += new System.EventHandler(this.btnRDCReadFile_Click);
            // 
            // btnSaveWB
            // 
            this.btnSaveWB.Name = "btnSaveWB";
            this.btnSaveWB.Text = "Forms From Workbook";
            this.btnSaveWB.AutoSize = true;
            this.btnSaveWB.UseVisualStyleBackColor = true;
            this.btnSaveWB.Click += new System.EventHandler(this.btnSaveWB_Click);
            // 
            // scRDC
            // 
            this.scRDC.Name = "scRDC";
            this.scRDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRDC.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scRDC.SplitterDistance = 450;
            // 
            // TVRDC
            // 
            this.TVRDC.Name = "TVRDC";
            this.TVRDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVRDC.HideSelection = false;
            this.TVRDC.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRDC_AfterSelect);
            // 
            // SpShWB
            // 
            this.SpShWB.Name = "SpShWB";
            this.SpShWB.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // flPhDE
            // 
            this.flPhDE.Name = "flPhDE";
            this.flPhDE.Dock = System.Windows.Forms.DockStyle.Top;
            this.flPhDE.Size = new System.Drawing.Size(400, 66);
            this.flPhDE.WrapContents = true;
            // 
            // lblPhDEName
            // 
            this.lblPhDEName.Name = "lblPhDEName";
            this.lblPhDEName.Text = "Name";
            this.lblPhDEName.AutoSize = true;
            this.lblPhDEName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtPhDEName
            // 
            this.txtPhDEName.Name = "txtPhDEName";
            this.txtPhDEName.Size = new System.Drawing.Size(200, 20);
            // 
            // btnPhDEAddClick
            // 
            this.btnPhDEAddClick.Name = "btnPhDEAddClick";
            this.btnPhDEAddClick.Text = "Add";
            this.btnPhDEAddClick.AutoSize = true;
            this.btnPhDEAddClick.UseVisualStyleBackColor = true;
            this.btnPhDEAddClick.Click += new System.EventHandler(this.btnPhDEAddClick_Click);
            // 
            // btnPhDEUpdateClick
            // 
            this.btnPhDEUpdateClick.Name = "btnPhDEUpdateClick";
            this.btnPhDEUpdateClick.Text = "Update";
            this.btnPhDEUpdateClick.AutoSize = true;
            this.btnPhDEUpdateClick.UseVisualStyleBackColor = true;
            this.btnPhDEUpdateClick.Click += new System.EventHandler(this.btnPhDEUpdateClick_Click);
            // 
            // btnPhDEDeleteClick
            // 
            this.btnPhDEDeleteClick.Name = "btnPhDEDeleteClick";
            this.btnPhDEDeleteClick.Text = "Delete";
            this.btnPhDEDeleteClick.AutoSize = true;
            this.btnPhDEDeleteClick.UseVisualStyleBackColor = true;
            this.btnPhDEDeleteClick.Click += new System.EventHandler(this.btnPhDEDeleteClick_Click);
            // 
            // btnPhDEUp
            // 
            this.btnPhDEUp.Name = "btnPhDEUp";
            this.btnPhDEUp.Text = "Up";
            this.btnPhDEUp.AutoSize = true;
            this.btnPhDEUp.UseVisualStyleBackColor = true;
            this.btnPhDEUp.Click += new System.EventHandler(this.btnPhDEUp_Click);
            // 
            // btnPhDEDown
            // 
            this.btnPhDEDown.Name = "btnPhDEDown";
            this.btnPhDEDown.Text = "Down";
            this.btnPhDEDown.AutoSize = true;
            this.btnPhDEDown.UseVisualStyleBackColor = true;
            this.btnPhDEDown.Click += new System.EventHandler(this.btnPhDEDown_Click);
            // 
            // btnPhDEWriteToFile
            // 
            this.btnPhDEWriteToFile.Name = "btnPhDEWriteToFile";
            this.btnPhDEWriteToFile.Text = "Write File";
            this.btnPhDEWriteToFile.AutoSize = true;
            this.btnPhDEWriteToFile.UseVisualStyleBackColor = true;
            this.btnPhDEWriteToFile.Click += new System.EventHandler(this.btnPhDEWriteToFile_Click);
            // 
            // btnPhDEReadFile
            // 
            this.btnPhDEReadFile.Name = "btnPhDEReadFile";
            this.btnPhDEReadFile.Text = "Read File";
            this.btnPhDEReadFile.AutoSize = true;
            this.btnPhDEReadFile.UseVisualStyleBackColor = true;
            this.btnPhDEReadFile.Click += new System.EventHandler(this.btnPhDEReadFile_Click);
            // 
            // tlpPhDE
            // 
            this.tlpPhDE.Name = "tlpPhDE";
            this.tlpPhDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPhDE.ColumnCount = 4;
            this.tlpPhDE.RowCount = 1;
            // 
            // TVPhDE
            // 
            this.TVPhDE.Name = "TVPhDE";
            this.TVPhDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPhDE.HideSelection = false;
            this.TVPhDE.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVPhDE_AfterSelect);
            // 
            // TVWFSS
            // 
            this.TVWFSS.Name = "TVWFSS";
            this.TVWFSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFSS.HideSelection = false;
            // 
            // TVItemSS
            // 
            this.TVItemSS.Name = "TVItemSS";
            this.TVItemSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVItemSS.HideSelection = false;
            // 
            // TVShow
            // 
            this.TVShow.Name = "TVShow";
            this.TVShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVShow.HideSelection = false;
            this.TVShow.CheckBoxes = true;
            this.Controls.Add(this.TC);
            this.TC.Controls.Add(this.tabLabTest);
            this.TC.Controls.Add(this.tabRDC);
            this.TC.Controls.Add(this.tabPhDE);
            this.tabLabTest.Controls.Add(this.scLabTest);
            this.tabLabTest.Controls.Add(this.flLabTest);
            this.flLabTest.Controls.Add(this.btnLabTestWriteToFile);
            this.flLabTest.Controls.Add(this.btnLabTestReadFile);
            this.scLabTest.Panel1.Controls.Add(this.TVLabTest);
            this.scLabTest.Panel2.Controls.Add(this.TVLabTestCols);
            this.tabRDC.Controls.Add(this.scRDC);
            this.tabRDC.Controls.Add(this.flRDC);
            this.flRDC.Controls.Add(this.lblRDCName);
            this.flRDC.Controls.Add(this.txtRDCName);
            this.flRDC.Controls.Add(this.lblTypes);
            this.flRDC.Controls.Add(this.cmbTypes);
            this.flRDC.Controls.Add(this.lblSS);
            this.flRDC.Controls.Add(this.cmbSS);
            this.flRDC.Controls.Add(this.lblColNo);
            this.flRDC.Controls.Add(this.txtColNo);
            this.flRDC.Controls.Add(this.lblColSize);
            this.flRDC.Controls.Add(this.txtColSize);
            this.flRDC.Controls.Add(this.chkShowSCAll);
            this.flRDC.Controls.Add(this.chkIsReqD);
            this.flRDC.Controls.Add(this.btnAdd3);
            this.flRDC.Controls.Add(this.btnAdd6);
            this.flRDC.Controls.Add(this.btnAdd9);
            this.flRDC.Controls.Add(this.btnUpdate);
            this.flRDC.Controls.Add(this.btnDelete);
            this.flRDC.Controls.Add(this.btnMoveUp);
            this.flRDC.Controls.Add(this.btnMoveDown);
            this.flRDC.Controls.Add(this.btnRDCWriteToFile);
            this.flRDC.Controls.Add(this.btnRDCReadFile);
            this.flRDC.Controls.Add(this.btnSaveWB);
            this.scRDC.Panel1.Controls.Add(this.TVRDC);
            this.scRDC.Panel2.Controls.Add(this.SpShWB);
            this.tabPhDE.Controls.Add(this.tlpPhDE);
            this.tabPhDE.Controls.Add(this.flPhDE);
            this.flPhDE.Controls.Add(this.lblPhDEName);
            this.flPhDE.Controls.Add(this.txtPhDEName);
            this.flPhDE.Controls.Add(this.btnPhDEAddClick);
            this.flPhDE.Controls.Add(this.btnPhDEUpdateClick);
            this.flPhDE.Controls.Add(this.btnPhDEDeleteClick);
            this.flPhDE.Controls.Add(this.btnPhDEUp);
            this.flPhDE.Controls.Add(this.btnPhDEDown);
            this.flPhDE.Controls.Add(this.btnPhDEWriteToFile);
            this.flPhDE.Controls.Add(this.btnPhDEReadFile);
            this.tlpPhDE.Controls.Add(this.TVShow);
            this.tlpPhDE.Controls.Add(this.TVItemSS);
            this.tlpPhDE.Controls.Add(this.TVWFSS);
            this.tlpPhDE.Controls.Add(this.TVPhDE);
            // 
            // frmLabTestDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form Definitions";
            this.Load += new System.EventHandler(this.frmLabTestDef_Load);
            this.Name = "frmLabTestDef";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
