using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRTFormDef36 : Form
    {
        /// <summary>
        /// Layout is suspended here, and setup continues in InitializeComponentPart2 through Part4.
        /// </summary>
        private void InitializeComponent()
        {
            TVFormForms = new TreeView();
            btnFormSave = new Button();
            btnFormExit = new Button();
            btnFormDelete = new Button();
            btnFormUpdate = new Button();
            lblTitle = new Label();
            txtName = new TextBox();
            TC = new TabControl();
            tabDefineForms = new TabPage();
            SCDefRTForms1 = new SplitContainer();
            label5 = new Label();
            SCDefRTForms2 = new SplitContainer();
            splitContainer1 = new SplitContainer();
            btnFormMoveDown = new Button();
            btnFormMoveUp = new Button();
            label12 = new Label();
            txtQty = new TextBox();
            btnFormRead = new Button();
            btnFormWrite = new Button();
            chkTransporter = new CheckBox();
            chkAutoCon = new CheckBox();
            txtProc3 = new TextBox();
            txtProc2 = new TextBox();
            lblProc2 = new Label();
            txtProc1 = new TextBox();
            lblProc1 = new Label();
            txtRemark = new TextBox();
            splitContainer2 = new SplitContainer();
            btnFormSelAll = new Button();
            btnFormUnSelAll = new Button();
            btnFormReSetSeqNo = new Button();
            DGV = new DataGridView();
            tabStyleGen456 = new TabPage();
            splitContainer20 = new SplitContainer();
            lblGenStyle456FormName = new Label();
            btnGenDefUpdate = new Button();
            btnGenStyleAdd = new Button();
            txtGenStyleName = new TextBox();
            btnGenStyleDelete = new Button();
            lblStyleName = new Label();
            splitContainer16 = new SplitContainer();
            splitContainer17 = new SplitContainer();
            TVGenStyleStyle456 = new TreeView();
            label16 = new Label();
            splitContainer18 = new SplitContainer();
            TVGenStyleProc1 = new TreeView();
            lblGenStyleProc1 = new Label();
            splitContainer19 = new SplitContainer();
            TVGenStyleItem = new TreeView();
            lblGenStyleItem = new Label();
            TVGenStyleProc3 = new TreeView();
            lblGenStyleProc3 = new Label();
            splitContainer8 = new SplitContainer();
            splitContainer4 = new SplitContainer();
            TVGenStyleProc11 = new TreeView();
            lblGenStyleProc11 = new Label();
            splitContainer27 = new SplitContainer();
            TVGenStyleProc12 = new TreeView();
            lblGenStyleProc12 = new Label();
            TVGenStyleProc13 = new TreeView();
            lblGenStyleProc13 = new Label();
            tabStyleDaily456 = new TabPage();
            splitContainer11 = new SplitContainer();
            lblDEStyle456FormName = new Label();
            btnDEStyleDelete = new Button();
            txtDEStyle = new TextBox();
            btnDEStyleAdd = new Button();
            btnDEStyleDeleteAll = new Button();
            label6 = new Label();
            splitContainer12 = new SplitContainer();
            splitContainer13 = new SplitContainer();
            TVDEStyleStyle456 = new TreeView();
            label14 = new Label();
            splitContainer14 = new SplitContainer();
            TVDEStyleProc1 = new TreeView();
            lblDEStyleProc1 = new Label();
            splitContainer15 = new SplitContainer();
            TVDEStyleItemComp = new TreeView();
            lblDEStyleItemComp = new Label();
            TVDEStyleProc3 = new TreeView();
            lblDEStyleProc3 = new Label();
            splitContainer29 = new SplitContainer();
            splitContainer30 = new SplitContainer();
            TVDEStyleResComp = new TreeView();
            lblDEStyleRes = new Label();
            splitContainer31 = new SplitContainer();
            TVDEStyleProc11 = new TreeView();
            lblDEStyleProc11 = new Label();
            splitContainer32 = new SplitContainer();
            TVDEStyleProc12 = new TreeView();
            lblDEStyleProc12 = new Label();
            TVDEStyleProc13 = new TreeView();
            lblDEStyleProc13 = new Label();
            SpShDEStyle456 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabStyleGeneral123 = new TabPage();
            splitContainer33 = new SplitContainer();
            lblGenStyle123FormName = new Label();
            btnGenStyleUpdate123 = new Button();
            btnGenStyleAdd123 = new Button();
            txtGenStyleName123 = new TextBox();
            btnGenStyleDelete123 = new Button();
            label7 = new Label();
            splitContainer34 = new SplitContainer();
            splitContainer35 = new SplitContainer();
            TVGenStyleStyle123 = new TreeView();
            label13 = new Label();
            splitContainer36 = new SplitContainer();
            TVGenStyleProc1_123 = new TreeView();
            lblGenStyleProc1_123 = new Label();
            splitContainer37 = new SplitContainer();
            TVGenStyleProc2_123 = new TreeView();
            lblGenStyleProc2_123 = new Label();
            TVGenStyleProc3_123 = new TreeView();
            lblGenStyleProc3_123 = new Label();
            splitContainer38 = new SplitContainer();
            TVGenStyleRes123 = new TreeView();
            label15 = new Label();
            splitContainer39 = new SplitContainer();
            TVGenStyleProc11_123 = new TreeView();
            lblGenStyleProc11_123 = new Label();
            splitContainer40 = new SplitContainer();
            TVGenStyleProc12_123 = new TreeView();
            lblGenStyleProc12_123 = new Label();
            TVGenStyleProc13_123 = new TreeView();
            lblGenStyleProc13_123 = new Label();
            tabStyleDaily123 = new TabPage();
            splitContainer5 = new SplitContainer();
            lblDEStyle123FormName = new Label();
            btnDEStyleDelete123 = new Button();
            txtDEStyle123 = new TextBox();
            btnDEStyleAdd123 = new Button();
            btnDEStyleDeleteAll123 = new Button();
            label11 = new Label();
            splitContainer7 = new SplitContainer();
            splitContainer21 = new SplitContainer();
            TVDEStyleStyle123 = new TreeView();
            label17 = new Label();
            splitContainer22 = new SplitContainer();
            TVDEStyleProc1_123 = new TreeView();
            lblDEStyleProc1_123 = new Label();
            splitContainer23 = new SplitContainer();
            TVDEStyleProc2_123 = new TreeView();
            lblDEStyleProc2_123 = new Label();
            TVDEStyleProc3_123 = new TreeView();
            lblDEStyleProc3_123 = new Label();
            splitContainer24 = new SplitContainer();
            splitContainer25 = new SplitContainer();
            TVDEStyleRes_123 = new TreeView();
            lblDEStyleRes_123 = new Label();
            splitContainer26 = new SplitContainer();
            TVDEStyleProc11_123 = new TreeView();
            lblDEStyleProc11_123 = new Label();
            splitContainer28 = new SplitContainer();
            TVDEStyleProc12_123 = new TreeView();
            lblDEStyleProc12_123 = new Label();
            TVDEStyleProc13_123 = new TreeView();
            lblDEStyleProc13_123 = new Label();
            SpShDEStyle123 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabDPR = new TabPage();
            splitContainer10 = new SplitContainer();
            label21 = new Label();
            lblDPRFormName = new Label();
            btnDPRUpDate = new Button();
            btnDPRAdd = new Button();
            txtDPRName = new TextBox();
            btnDPRDelete = new Button();
            splitContainer42 = new SplitContainer();
            splitContainer45 = new SplitContainer();
            TVGenDPR = new TreeView();
            label22 = new Label();
            splitContainer46 = new SplitContainer();
            TVDPRProc1 = new TreeView();
            lblDPRProc1 = new Label();
            splitContainer48 = new SplitContainer();
            TVDPRProc3 = new TreeView();
            lblDPRProc3 = new Label();
            splitContainer49 = new SplitContainer();
            splitContainer50 = new SplitContainer();
            TVDPRProc11 = new TreeView();
            lblDPRProc11 = new Label();
            splitContainer51 = new SplitContainer();
            TVDPRProc12 = new TreeView();
            lblDPRProc12 = new Label();
            TVDPRProc13 = new TreeView();
            lblDPRProc13 = new Label();
            tabStyleReadWrite = new TabPage();
            splitContainer47 = new SplitContainer();
            CmbStyleReadWriteReadFrmGrp = new ComboBox();
            label26 = new Label();
            CmbStyleReadWriteReadFrm = new ComboBox();
            label27 = new Label();
            StyleReadWriteReadForm = new Button();
            StyleReadWriteWritedForm = new Button();
            btnStyleReadWriteReadAll = new Button();
            btnStyleReadWriteWriteAll = new Button();
            tabShiftData = new TabPage();
            SCSplitData1 = new SplitContainer();
            TVShiftFrom = new TreeView();
            label1 = new Label();
            SCSplitData2 = new SplitContainer();
            TVShiftTo = new TreeView();
            label3 = new Label();
            SCSplitData3 = new SplitContainer();
            SCSplitData4 = new SplitContainer();
            TVShiftFilterBy = new TreeView();
            label4 = new Label();
            TVShiftFilterValue = new TreeView();
            label9 = new Label();
            button1 = new Button();
            btnShift = new Button();
            button3 = new Button();
            mOpenFile = new OpenFileDialog();
            TC.SuspendLayout();
            tabDefineForms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SCDefRTForms1).BeginInit();
            SCDefRTForms1.Panel1.SuspendLayout();
            SCDefRTForms1.Panel2.SuspendLayout();
            SCDefRTForms1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SCDefRTForms2).BeginInit();
            SCDefRTForms2.Panel1.SuspendLayout();
            SCDefRTForms2.Panel2.SuspendLayout();
            SCDefRTForms2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGV).BeginInit();
            tabStyleGen456.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer20).BeginInit();
            splitContainer20.Panel1.SuspendLayout();
            splitContainer20.Panel2.SuspendLayout();
            splitContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer16).BeginInit();
            splitContainer16.Panel1.SuspendLayout();
            splitContainer16.Panel2.SuspendLayout();
            splitContainer16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer17).BeginInit();
            splitContainer17.Panel1.SuspendLayout();
            splitContainer17.Panel2.SuspendLayout();
            splitContainer17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer18).BeginInit();
            splitContainer18.Panel1.SuspendLayout();
            splitContainer18.Panel2.SuspendLayout();
            splitContainer18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer19).BeginInit();
            splitContainer19.Panel1.SuspendLayout();
            splitContainer19.Panel2.SuspendLayout();
            splitContainer19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer8).BeginInit();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer27).BeginInit();
            splitContainer27.Panel1.SuspendLayout();
            splitContainer27.Panel2.SuspendLayout();
            splitContainer27.SuspendLayout();
            tabStyleDaily456.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer11).BeginInit();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer12).BeginInit();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer13).BeginInit();
            splitContainer13.Panel1.SuspendLayout();
            splitContainer13.Panel2.SuspendLayout();
            splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer14).BeginInit();
            splitContainer14.Panel1.SuspendLayout();
            splitContainer14.Panel2.SuspendLayout();
            splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer15).BeginInit();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer29).BeginInit();
            splitContainer29.Panel1.SuspendLayout();
            splitContainer29.Panel2.SuspendLayout();
            splitContainer29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer30).BeginInit();
            splitContainer30.Panel1.SuspendLayout();
            splitContainer30.Panel2.SuspendLayout();
            splitContainer30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer31).BeginInit();
            splitContainer31.Panel1.SuspendLayout();
            splitContainer31.Panel2.SuspendLayout();
            splitContainer31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer32).BeginInit();
            splitContainer32.Panel1.SuspendLayout();
            splitContainer32.Panel2.SuspendLayout();
            splitContainer32.SuspendLayout();
            tabStyleGeneral123.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer33).BeginInit();
            splitContainer33.Panel1.SuspendLayout();
            splitContainer33.Panel2.SuspendLayout();
            splitContainer33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer34).BeginInit();
            splitContainer34.Panel1.SuspendLayout();
            splitContainer34.Panel2.SuspendLayout();
            splitContainer34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer35).BeginInit();
            splitContainer35.Panel1.SuspendLayout();
            splitContainer35.Panel2.SuspendLayout();
            splitContainer35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer36).BeginInit();
            splitContainer36.Panel1.SuspendLayout();
            splitContainer36.Panel2.SuspendLayout();
            splitContainer36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer37).BeginInit();
            splitContainer37.Panel1.SuspendLayout();
            splitContainer37.Panel2.SuspendLayout();
            splitContainer37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer38).BeginInit();
            splitContainer38.Panel1.SuspendLayout();
            splitContainer38.Panel2.SuspendLayout();
            splitContainer38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer39).BeginInit();
            splitContainer39.Panel1.SuspendLayout();
            splitContainer39.Panel2.SuspendLayout();
            splitContainer39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer40).BeginInit();
            splitContainer40.Panel1.SuspendLayout();
            splitContainer40.Panel2.SuspendLayout();
            splitContainer40.SuspendLayout();
            tabStyleDaily123.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer7).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer21).BeginInit();
            splitContainer21.Panel1.SuspendLayout();
            splitContainer21.Panel2.SuspendLayout();
            splitContainer21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer22).BeginInit();
            splitContainer22.Panel1.SuspendLayout();
            splitContainer22.Panel2.SuspendLayout();
            splitContainer22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer23).BeginInit();
            splitContainer23.Panel1.SuspendLayout();
            splitContainer23.Panel2.SuspendLayout();
            splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer24).BeginInit();
            splitContainer24.Panel1.SuspendLayout();
            splitContainer24.Panel2.SuspendLayout();
            splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer25).BeginInit();
            splitContainer25.Panel1.SuspendLayout();
            splitContainer25.Panel2.SuspendLayout();
            splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer26).BeginInit();
            splitContainer26.Panel1.SuspendLayout();
            splitContainer26.Panel2.SuspendLayout();
            splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer28).BeginInit();
            splitContainer28.Panel1.SuspendLayout();
            splitContainer28.Panel2.SuspendLayout();
            splitContainer28.SuspendLayout();
            tabDPR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer10).BeginInit();
            splitContainer10.Panel1.SuspendLayout();
            splitContainer10.Panel2.SuspendLayout();
            splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer42).BeginInit();
            splitContainer42.Panel1.SuspendLayout();
            splitContainer42.Panel2.SuspendLayout();
            splitContainer42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer45).BeginInit();
            splitContainer45.Panel1.SuspendLayout();
            splitContainer45.Panel2.SuspendLayout();
            splitContainer45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer46).BeginInit();
            splitContainer46.Panel1.SuspendLayout();
            splitContainer46.Panel2.SuspendLayout();
            splitContainer46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer48).BeginInit();
            splitContainer48.Panel2.SuspendLayout();
            splitContainer48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer49).BeginInit();
            splitContainer49.Panel2.SuspendLayout();
            splitContainer49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer50).BeginInit();
            splitContainer50.Panel1.SuspendLayout();
            splitContainer50.Panel2.SuspendLayout();
            splitContainer50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer51).BeginInit();
            splitContainer51.Panel1.SuspendLayout();
            splitContainer51.Panel2.SuspendLayout();
            splitContainer51.SuspendLayout();
            tabStyleReadWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer47).BeginInit();
            splitContainer47.Panel1.SuspendLayout();
            splitContainer47.Panel2.SuspendLayout();
            splitContainer47.SuspendLayout();
            tabShiftData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SCSplitData1).BeginInit();
            SCSplitData1.Panel1.SuspendLayout();
            SCSplitData1.Panel2.SuspendLayout();
            SCSplitData1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SCSplitData2).BeginInit();
            SCSplitData2.Panel1.SuspendLayout();
            SCSplitData2.Panel2.SuspendLayout();
            SCSplitData2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SCSplitData3).BeginInit();
            SCSplitData3.Panel1.SuspendLayout();
            SCSplitData3.Panel2.SuspendLayout();
            SCSplitData3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SCSplitData4).BeginInit();
            SCSplitData4.Panel1.SuspendLayout();
            SCSplitData4.Panel2.SuspendLayout();
            SCSplitData4.SuspendLayout();
            SuspendLayout();
            // 
            // TVFormForms
            // 
            TVFormForms.Dock = DockStyle.Fill;
            TVFormForms.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVFormForms.HideSelection = false;
            TVFormForms.Location = new Point(0, 28);
            TVFormForms.Name = "TVFormForms";
            TVFormForms.Size = new Size(298, 611);
            TVFormForms.TabIndex = 0;
            TVFormForms.DrawNode += this.TV_DrawNode;
            TVFormForms.AfterSelect += this.TVFormForms_AfterSelect;
            // 
            // btnFormSave
            // 
            btnFormSave.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormSave.Location = new Point(23, 290);
            btnFormSave.Name = "btnFormSave";
            btnFormSave.Size = new Size(117, 25);
            btnFormSave.TabIndex = 196;
            btnFormSave.Text = "Save";
            btnFormSave.UseVisualStyleBackColor = true;
            btnFormSave.Click += this.btnFormAdd_Click;
            // 
            // btnFormExit
            // 
            btnFormExit.DialogResult = DialogResult.Cancel;
            btnFormExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormExit.Location = new Point(153, 397);
            btnFormExit.Name = "btnFormExit";
            btnFormExit.Size = new Size(117, 25);
            btnFormExit.TabIndex = 201;
            btnFormExit.Text = "Exit";
            btnFormExit.UseVisualStyleBackColor = true;
            btnFormExit.Click += this.btnFormExit_Click;
            // 
            // btnFormDelete
            // 
            btnFormDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormDelete.Location = new Point(23, 397);
            btnFormDelete.Name = "btnFormDelete";
            btnFormDelete.Size = new Size(117, 25);
            btnFormDelete.TabIndex = 200;
            btnFormDelete.Text = "Delete";
            btnFormDelete.UseVisualStyleBackColor = true;
            btnFormDelete.Click += this.btnFormDelete_Click;
            // 
            // btnFormUpdate
            // 
            btnFormUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormUpdate.Location = new Point(153, 290);
            btnFormUpdate.Name = "btnFormUpdate";
            btnFormUpdate.Size = new Size(117, 25);
            btnFormUpdate.TabIndex = 197;
            btnFormUpdate.Text = "Update";
            btnFormUpdate.UseVisualStyleBackColor = true;
            btnFormUpdate.Click += this.btnFormUpdate_Click;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(26, 6);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(153, 16);
            lblTitle.TabIndex = 255;
            lblTitle.Text = "Title (Max 30 Characters)";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            txtName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtName.Location = new Point(23, 25);
            txtName.MaxLength = 30;
            txtName.Name = "txtName";
            txtName.Size = new Size(247, 22);
            txtName.TabIndex = 256;
            // 
            // TC
            // 
            TC.Controls.Add(tabDefineForms);
            TC.Controls.Add(tabStyleGen456);
            TC.Controls.Add(tabStyleDaily456);
            TC.Controls.Add(tabStyleGeneral123);
            TC.Controls.Add(tabStyleDaily123);
            TC.Controls.Add(tabDPR);
            TC.Controls.Add(tabStyleReadWrite);
            TC.Controls.Add(tabShiftData);
            TC.Dock = DockStyle.Fill;
            TC.ItemSize = new Size(150, 18);
            TC.Location = new Point(3, 3);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(1233, 675);
            TC.SizeMode = TabSizeMode.Fixed;
            TC.TabIndex = 259;
            TC.SelectedIndexChanged += this.TC_SelectedIndexChanged;
            // 
            // tabDefineForms
            // 
            tabDefineForms.BorderStyle = BorderStyle.FixedSingle;
            tabDefineForms.Controls.Add(SCDefRTForms1);
            tabDefineForms.Location = new Point(4, 22);
            tabDefineForms.Name = "tabDefineForms";
            tabDefineForms.Padding = new Padding(3);
            tabDefineForms.Size = new Size(1225, 649);
            tabDefineForms.TabIndex = 0;
            tabDefineForms.Text = "Forms";
            tabDefineForms.UseVisualStyleBackColor = true;
            // 
            // SCDefRTForms1
            // 
            SCDefRTForms1.BorderStyle = BorderStyle.FixedSingle;
            SCDefRTForms1.FixedPanel = FixedPanel.Panel1;
            SCDefRTForms1.IsSplitterFixed = true;
            SCDefRTForms1.Location = new Point(3, 3);
            SCDefRTForms1.Name = "SCDefRTForms1";
            // 
            // SCDefRTForms1.Panel1
            // 
            SCDefRTForms1.Panel1.Controls.Add(TVFormForms);
            SCDefRTForms1.Panel1.Controls.Add(label5);
            // 
            // SCDefRTForms1.Panel2
            // 
            SCDefRTForms1.Panel2.Controls.Add(SCDefRTForms2);
            SCDefRTForms1.Size = new Size(1217, 641);
            SCDefRTForms1.SplitterDistance = 300;
            SCDefRTForms1.TabIndex = 262;
            // 
            // label5
            // 
            label5.BorderStyle = BorderStyle.FixedSingle;
            label5.Dock = DockStyle.Top;
            label5.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(0, 0);
            label5.Name = "label5";
            label5.Padding = new Padding(5);
            label5.Size = new Size(298, 28);
            label5.TabIndex = 256;
            label5.Text = "Form Definitions";
            // 
            // SCDefRTForms2
            // 
            SCDefRTForms2.BorderStyle = BorderStyle.FixedSingle;
            SCDefRTForms2.Dock = DockStyle.Fill;
            SCDefRTForms2.FixedPanel = FixedPanel.Panel1;
            SCDefRTForms2.IsSplitterFixed = true;
            SCDefRTForms2.Location = new Point(0, 0);
            SCDefRTForms2.Name = "SCDefRTForms2";
            // 
            // SCDefRTForms2.Panel1
            // 
            SCDefRTForms2.Panel1.Controls.Add(splitContainer1);
            // 
            // SCDefRTForms2.Panel2
            // 
            SCDefRTForms2.Panel2.Controls.Add(splitContainer2);
            SCDefRTForms2.Size = new Size(913, 641);
            SCDefRTForms2.SplitterDistance = 300;
            SCDefRTForms2.TabIndex = 262;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(btnFormMoveDown);
            splitContainer1.Panel1.Controls.Add(btnFormMoveUp);
            splitContainer1.Panel1.Controls.Add(label12);
            splitContainer1.Panel1.Controls.Add(txtQty);
            splitContainer1.Panel1.Controls.Add(btnFormRead);
            splitContainer1.Panel1.Controls.Add(btnFormWrite);
            splitContainer1.Panel1.Controls.Add(chkTransporter);
            splitContainer1.Panel1.Controls.Add(chkAutoCon);
            splitContainer1.Panel1.Controls.Add(txtProc3);
            splitContainer1.Panel1.Controls.Add(txtProc2);
            splitContainer1.Panel1.Controls.Add(lblProc2);
            splitContainer1.Panel1.Controls.Add(txtProc1);
            splitContainer1.Panel1.Controls.Add(lblProc1);
            splitContainer1.Panel1.Controls.Add(txtName);
            splitContainer1.Panel1.Controls.Add(btnFormUpdate);
            splitContainer1.Panel1.Controls.Add(lblTitle);
            splitContainer1.Panel1.Controls.Add(btnFormSave);
            splitContainer1.Panel1.Controls.Add(btnFormDelete);
            splitContainer1.Panel1.Controls.Add(btnFormExit);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(txtRemark);
            splitContainer1.Size = new Size(300, 641);
            splitContainer1.SplitterDistance = 450;
            splitContainer1.TabIndex = 261;
            // 
            // btnFormMoveDown
            // 
            btnFormMoveDown.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormMoveDown.Location = new Point(153, 352);
            btnFormMoveDown.Name = "btnFormMoveDown";
            btnFormMoveDown.Size = new Size(117, 25);
            btnFormMoveDown.TabIndex = 408;
            btnFormMoveDown.Text = "MoveDown";
            btnFormMoveDown.UseVisualStyleBackColor = true;
            btnFormMoveDown.Click += this.btnFormMoveDown_Click;
            // 
            // btnFormMoveUp
            // 
            btnFormMoveUp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormMoveUp.Location = new Point(23, 352);
            btnFormMoveUp.Name = "btnFormMoveUp";
            btnFormMoveUp.Size = new Size(117, 25);
            btnFormMoveUp.TabIndex = 407;
            btnFormMoveUp.Text = "Move Up";
            btnFormMoveUp.UseVisualStyleBackColor = true;
            btnFormMoveUp.Click += this.btnFormMoveUp_Click;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.Location = new Point(26, 156);
            label12.Name = "label12";
            label12.Size = new Size(56, 16);
            label12.TabIndex = 406;
            label12.Text = "Quantity";
            label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtQty
            // 
            txtQty.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtQty.Location = new Point(23, 174);
            txtQty.Name = "txtQty";
            txtQty.Size = new Size(247, 22);
            txtQty.TabIndex = 405;
            // 
            // btnFormRead
            // 
            btnFormRead.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormRead.Location = new Point(153, 321);
            btnFormRead.Name = "btnFormRead";
            btnFormRead.Size = new Size(117, 25);
            btnFormRead.TabIndex = 404;
            btnFormRead.Text = "Read";
            btnFormRead.UseVisualStyleBackColor = true;
            btnFormRead.Click += this.btnFormRead_Click;
            // 
            // btnFormWrite
            // 
            btnFormWrite.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormWrite.Location = new Point(23, 321);
            btnFormWrite.Name = "btnFormWrite";
            btnFormWrite.Size = new Size(117, 25);
            btnFormWrite.TabIndex = 403;
            btnFormWrite.Text = "Write";
            btnFormWrite.UseVisualStyleBackColor = true;
            btnFormWrite.Click += this.btnFormWrite_Click;
            // 
            // chkTransporter
            // 
            chkTransporter.AutoSize = true;
            chkTransporter.Location = new Point(26, 203);
            chkTransporter.Name = "chkTransporter";
            chkTransporter.Size = new Size(80, 17);
            chkTransporter.TabIndex = 402;
            chkTransporter.Text = "Transporter";
            chkTransporter.UseVisualStyleBackColor = true;
            chkTransporter.CheckedChanged += this.chkTransporter_CheckedChanged;
            // 
            // chkAutoCon
            // 
            chkAutoCon.AutoSize = true;
            chkAutoCon.Location = new Point(23, 267);
            chkAutoCon.Name = "chkAutoCon";
            chkAutoCon.Size = new Size(112, 17);
            chkAutoCon.TabIndex = 401;
            chkAutoCon.Text = "Auto Consumption";
            chkAutoCon.UseVisualStyleBackColor = true;
            // 
            // txtProc3
            // 
            txtProc3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtProc3.Location = new Point(23, 223);
            txtProc3.Name = "txtProc3";
            txtProc3.Size = new Size(247, 22);
            txtProc3.TabIndex = 400;
            // 
            // txtProc2
            // 
            txtProc2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtProc2.Location = new Point(23, 122);
            txtProc2.Name = "txtProc2";
            txtProc2.Size = new Size(247, 22);
            txtProc2.TabIndex = 398;
            // 
            // lblProc2
            // 
            lblProc2.AutoSize = true;
            lblProc2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProc2.Location = new Point(26, 103);
            lblProc2.Name = "lblProc2";
            lblProc2.Size = new Size(45, 16);
            lblProc2.TabIndex = 397;
            lblProc2.Text = "Proc 2";
            lblProc2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtProc1
            // 
            txtProc1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtProc1.Location = new Point(23, 74);
            txtProc1.Name = "txtProc1";
            txtProc1.Size = new Size(247, 22);
            txtProc1.TabIndex = 396;
            // 
            // lblProc1
            // 
            lblProc1.AutoSize = true;
            lblProc1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProc1.Location = new Point(26, 55);
            lblProc1.Name = "lblProc1";
            lblProc1.Size = new Size(41, 16);
            lblProc1.TabIndex = 395;
            lblProc1.Text = "Proc1";
            lblProc1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            txtRemark.Dock = DockStyle.Fill;
            txtRemark.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRemark.Location = new Point(0, 0);
            txtRemark.Multiline = true;
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new Size(298, 185);
            txtRemark.TabIndex = 261;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(btnFormSelAll);
            splitContainer2.Panel1.Controls.Add(btnFormUnSelAll);
            splitContainer2.Panel1.Controls.Add(btnFormReSetSeqNo);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(DGV);
            splitContainer2.Size = new Size(609, 641);
            splitContainer2.TabIndex = 1;
            // 
            // btnFormSelAll
            // 
            btnFormSelAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormSelAll.Location = new Point(12, 11);
            btnFormSelAll.Name = "btnFormSelAll";
            btnFormSelAll.Size = new Size(117, 25);
            btnFormSelAll.TabIndex = 199;
            btnFormSelAll.Text = "Select All";
            btnFormSelAll.UseVisualStyleBackColor = true;
            btnFormSelAll.Click += this.btnFormSelAll_Click;
            // 
            // btnFormUnSelAll
            // 
            btnFormUnSelAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormUnSelAll.Location = new Point(135, 11);
            btnFormUnSelAll.Name = "btnFormUnSelAll";
            btnFormUnSelAll.Size = new Size(117, 25);
            btnFormUnSelAll.TabIndex = 198;
            btnFormUnSelAll.Text = "UnSelect All";
            btnFormUnSelAll.UseVisualStyleBackColor = true;
            btnFormUnSelAll.Click += this.btnFormUnSelAll_Click;
            // 
            // btnFormReSetSeqNo
            // 
            btnFormReSetSeqNo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFormReSetSeqNo.Location = new Point(256, 11);
            btnFormReSetSeqNo.Name = "btnFormReSetSeqNo";
            btnFormReSetSeqNo.Size = new Size(117, 25);
            btnFormReSetSeqNo.TabIndex = 197;
            btnFormReSetSeqNo.Text = "Reset SeqNo";
            btnFormReSetSeqNo.UseVisualStyleBackColor = true;
            btnFormReSetSeqNo.Click += this.btnFormReSetAll_Click;
            // 
            // DGV
            // 
            DGV.BackgroundColor = Color.White;
            DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGV.Dock = DockStyle.Fill;
            DGV.Location = new Point(0, 0);
            DGV.Name = "DGV";
            DGV.Size = new Size(607, 585);
            DGV.TabIndex = 0;
            // 
            // tabStyleGen456
            // 
            tabStyleGen456.BorderStyle = BorderStyle.FixedSingle;
            tabStyleGen456.Controls.Add(splitContainer20);
            tabStyleGen456.Location = new Point(4, 22);
            tabStyleGen456.Name = "tabStyleGen456";
            tabStyleGen456.Padding = new Padding(3);
            tabStyleGen456.Size = new Size(1225, 649);
            tabStyleGen456.TabIndex = 6;
            tabStyleGen456.Text = "Def Style Gen. (456)";
            tabStyleGen456.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            splitContainer20.BorderStyle = BorderStyle.FixedSingle;
            splitContainer20.Dock = DockStyle.Fill;
            splitContainer20.FixedPanel = FixedPanel.Panel1;
            splitContainer20.IsSplitterFixed = true;
            splitContainer20.Location = new Point(3, 3);
            splitContainer20.Name = "splitContainer20";
            splitContainer20.Orientation = Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            splitContainer20.Panel1.Controls.Add(lblGenStyle456FormName);
            splitContainer20.Panel1.Controls.Add(btnGenDefUpdate);
            splitContainer20.Panel1.Controls.Add(btnGenStyleAdd);
            splitContainer20.Panel1.Controls.Add(txtGenStyleName);
            splitContainer20.Panel1.Controls.Add(btnGenStyleDelete);
            splitContainer20.Panel1.Controls.Add(lblStyleName);
            // 
            // splitContainer20.Panel2
            // 
            splitContainer20.Panel2.Controls.Add(splitContainer16);
            splitContainer20.Size = new Size(1217, 641);
            splitContainer20.TabIndex = 252;
            // 
            // lblGenStyle456FormName
            // 
            lblGenStyle456FormName.AutoSize = true;
            lblGenStyle456FormName.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyle456FormName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
