using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {
        
        /// <summary>
        /// Layout is suspended first and stays suspended through the InitializeComponentPart2 to
        /// Part4 calls.
        /// </summary>
        private void InitializeComponent()
        {
            TC = new TabControl();
            tabDef = new TabPage();
            splitContainer3 = new SplitContainer();
            TVDef = new TreeView();
            label3 = new Label();
            panel1 = new Panel();
            splitContainer31 = new SplitContainer();
            btnMoveDown6 = new Button();
            btnMoveUp6 = new Button();
            txtDefName = new TextBox();
            lblDefItem = new Label();
            lblDefResCon1 = new Label();
            lblDefItem1 = new Label();
            lblDefResCon = new Label();
            lblDefResProd = new Label();
            lblDefName1 = new Label();
            lblDefResProd1 = new Label();
            btnDefDelete = new Button();
            lblDefProc1 = new Label();
            btnDefAdd = new Button();
            lblDefProc = new Label();
            tabSupVendor = new TabPage();
            splitContainer11 = new SplitContainer();
            cmbSupVenQtyType = new ComboBox();
            cmbSupV = new ComboBox();
            btnSupVMonthlyDetails = new Button();
            btnSupVProcDetails = new Button();
            chkSupVDateRange = new CheckBox();
            lblSupVDate = new Label();
            btnSupVGenerate = new Button();
            SpShSupV = new SpreadsheetControl();
            tabSupRes = new TabPage();
            splitContainer15 = new SplitContainer();
            cmbSupResQtyType = new ComboBox();
            cmbSupR = new ComboBox();
            btnSupResDetailProc = new Button();
            chkSupResDateRange = new CheckBox();
            lblSupResDate = new Label();
            btnSupResGenerate = new Button();
            SpShSupRes = new SpreadsheetControl();
            tabSupStore = new TabPage();
            splitContainer23 = new SplitContainer();
            cmbSupStoQtyType = new ComboBox();
            cmbSupS = new ComboBox();
            btnSupStoreMonthlyDetails = new Button();
            btnSupStoreDetails = new Button();
            chkSupStoreDateRange = new CheckBox();
            lblSupStoreDate = new Label();
            btnSupStoreGenerate = new Button();
            SpShSupStore = new SpreadsheetControl();
            tabProdPlantMC = new TabPage();
            splitContainer17 = new SplitContainer();
            cmbProdMCQtyType = new ComboBox();
            cmbProdM = new ComboBox();
            btnProdMCMonthlyDetails = new Button();
            btnProdMCDetails = new Button();
            chkProdMCDateRange = new CheckBox();
            lblProdMCDate = new Label();
            btnProdMCGenerate = new Button();
            SpShProdMC = new SpreadsheetControl();
            tabProdRes = new TabPage();
            splitContainer1 = new SplitContainer();
            chkProdResDateRange = new CheckBox();
            cmbProdResQtyType = new ComboBox();
            cmbProdR = new ComboBox();
            btnProdResDetailsMonthly = new Button();
            btnProdResDetails = new Button();
            lblProdResDate = new Label();
            btnProdResGenerate = new Button();
            SpShProdRes = new SpreadsheetControl();
            tabConPlantMC = new TabPage();
            splitContainer25 = new SplitContainer();
            cmbConMCQtyType = new ComboBox();
            cmbConM = new ComboBox();
            btnConMCDetails = new Button();
            chkConMCDateRange = new CheckBox();
            lblConMCDate = new Label();
            btnPlantMCGenerate = new Button();
            SpShConMC = new SpreadsheetControl();
            tabConsRes = new TabPage();
            splitContainer9 = new SplitContainer();
            cmbConResQtyType = new ComboBox();
            cmbConR = new ComboBox();
            btnConResDetailsMonthly = new Button();
            btnConResDetails = new Button();
            chkConResDateRange = new CheckBox();
            lblConResDate = new Label();
            btnConResGenerate = new Button();
            SpShConRes = new SpreadsheetControl();
            tabIssueItem = new TabPage();
            splitContainer27 = new SplitContainer();
            cmbIssItemQtyType = new ComboBox();
            cmbIssI = new ComboBox();
            btnIssueItemDetails = new Button();
            chkIssueItemDateRange = new CheckBox();
            lblIssueItemDate = new Label();
            btnIssueItemGenerate = new Button();
            SpShIssueItem = new SpreadsheetControl();
            tabIssueRes = new TabPage();
            splitContainer21 = new SplitContainer();
            cmbIssResQtyType = new ComboBox();
            cmbIssR = new ComboBox();
            btnIssueResDetails = new Button();
            chkIssueResDateRange = new CheckBox();
            lblIssueResDate = new Label();
            btnIssueResGenerate = new Button();
            SpShIssueRes = new SpreadsheetControl();
            tabTransferInStore = new TabPage();
            splitContainer5 = new SplitContainer();
            cmbTrfInStoreQtyType = new ComboBox();
            cmbTransferInStore = new ComboBox();
            btnTransferInStoreMonthly = new Button();
            btnTransferInStoreDetails = new Button();
            chkTransferInStoreDate = new CheckBox();
            lblTransferInStoreDate = new Label();
            btnTransferInStoreSummary = new Button();
            SpShTransferInStore = new SpreadsheetControl();
            tabTransferRes = new TabPage();
            splitContainer7 = new SplitContainer();
            cmbTrfResQtyType = new ComboBox();
            cmbTransferRes = new ComboBox();
            btnTransferResMonthly = new Button();
            btnTransferResDetails = new Button();
            chkTransferResDate = new CheckBox();
            lblTransferResDate = new Label();
            btnTransferResSummary = new Button();
            SpShTransferRes = new SpreadsheetControl();
            tabTransferOutStore = new TabPage();
            splitContainer8 = new SplitContainer();
            cmbTrfOutStoreQtyType = new ComboBox();
            cmbTransferOutStore = new ComboBox();
            btnTransferOutStoreMonthly = new Button();
            btnTransferOutStoreDetails = new Button();
            chkTransferOutDate = new CheckBox();
            lblTransferOutDate = new Label();
            btnTransferOutStoreSummary = new Button();
            SpShTransferOutStore = new SpreadsheetControl();
            tabTranVeh = new TabPage();
            splitContainer13 = new SplitContainer();
            cmbTranVehQtyType = new ComboBox();
            cmbTraV = new ComboBox();
            btnTranVehDetailsAll = new Button();
            btnTranVehDetails = new Button();
            chkTranVehDateRange = new CheckBox();
            lblTranVehDate = new Label();
            btnTranVehGenerate = new Button();
            SpShTranVeh = new SpreadsheetControl();
            tabTranRes = new TabPage();
            splitContainer19 = new SplitContainer();
            cmbTranResQtyType = new ComboBox();
            cmbTranR = new ComboBox();
            btnTranResDetails = new Button();
            chkTranResDateRange = new CheckBox();
            lblTranResDate = new Label();
            btnTranResGenerate = new Button();
            SpShTranRes = new SpreadsheetControl();
            tabStockStore = new TabPage();
            splitContainer4 = new SplitContainer();
            cmbStockStoreQtyType = new ComboBox();
            cmbStockS = new ComboBox();
            btnStockStoreDetailsByDay = new Button();
            btnStockStoreGenerate = new Button();
            btnStockStoreDetailsRec = new Button();
            btnStockStoreDetailsIssue = new Button();
            chkStockStoreDateRange = new CheckBox();
            lblStockStoreDate = new Label();
            SpShStockStore = new SpreadsheetControl();
            tabStockRes = new TabPage();
            splitContainer29 = new SplitContainer();
            cmbStockResQtyType = new ComboBox();
            cmbStockR = new ComboBox();
            btnStockResDetailsDay = new Button();
            btnStockResGenerate = new Button();
            btnStockResDetailsReceived = new Button();
            btnStockResDetailsIssued = new Button();
            chkStockResDateRange = new CheckBox();
            lblStockResDate = new Label();
            SpShStockRes = new SpreadsheetControl();
            tabConsProd = new TabPage();
            splitContainer6 = new SplitContainer();
            label2 = new Label();
            label1 = new Label();
            cmbConVsProdConQtyType = new ComboBox();
            cmbConVsProdProdQtyType = new ComboBox();
            cmbConProd = new ComboBox();
            chkConVsProdCalcConEstQty = new CheckBox();
            btnConVsProdCalcConEstQty = new Button();
            btnConVsProdGen = new Button();
            btnConVsProdDetailsProd = new Button();
            btnConVsProdDetailsCon = new Button();
            chkConVsProdDateRange = new CheckBox();
            lblConVsProdDate = new Label();
            SpShConVsProd = new SpreadsheetControl();
            tabProcAudit = new TabPage();
            splitContainer32 = new SplitContainer();
            comboBox13 = new ComboBox();
            cmbProcAudit = new ComboBox();
            bnProcAuditGenerate = new Button();
            btnProcAuditDetails = new Button();
            ChkProcAuditDateRange = new CheckBox();
            lblProcAuditDate = new Label();
            SpShProcAudit = new SpreadsheetControl();
            splitContainer2 = new SplitContainer();
            TC.SuspendLayout();
            tabDef.SuspendLayout();
            ((ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)splitContainer31).BeginInit();
            splitContainer31.Panel1.SuspendLayout();
            splitContainer31.SuspendLayout();
            tabSupVendor.SuspendLayout();
            ((ISupportInitialize)splitContainer11).BeginInit();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            tabSupRes.SuspendLayout();
            ((ISupportInitialize)splitContainer15).BeginInit();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            splitContainer15.SuspendLayout();
            tabSupStore.SuspendLayout();
            ((ISupportInitialize)splitContainer23).BeginInit();
            splitContainer23.Panel1.SuspendLayout();
            splitContainer23.Panel2.SuspendLayout();
            splitContainer23.SuspendLayout();
            tabProdPlantMC.SuspendLayout();
            ((ISupportInitialize)splitContainer17).BeginInit();
            splitContainer17.Panel1.SuspendLayout();
            splitContainer17.Panel2.SuspendLayout();
            splitContainer17.SuspendLayout();
            tabProdRes.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tabConPlantMC.SuspendLayout();
            ((ISupportInitialize)splitContainer25).BeginInit();
            splitContainer25.Panel1.SuspendLayout();
            splitContainer25.Panel2.SuspendLayout();
            splitContainer25.SuspendLayout();
            tabConsRes.SuspendLayout();
            ((ISupportInitialize)splitContainer9).BeginInit();
            splitContainer9.Panel1.SuspendLayout();
            splitContainer9.Panel2.SuspendLayout();
            splitContainer9.SuspendLayout();
            tabIssueItem.SuspendLayout();
            ((ISupportInitialize)splitContainer27).BeginInit();
            splitContainer27.Panel1.SuspendLayout();
            splitContainer27.Panel2.SuspendLayout();
            splitContainer27.SuspendLayout();
            tabIssueRes.SuspendLayout();
            ((ISupportInitialize)splitContainer21).BeginInit();
            splitContainer21.Panel1.SuspendLayout();
            splitContainer21.Panel2.SuspendLayout();
            splitContainer21.SuspendLayout();
            tabTransferInStore.SuspendLayout();
            ((ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            tabTransferRes.SuspendLayout();
            ((ISupportInitialize)splitContainer7).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            tabTransferOutStore.SuspendLayout();
            ((ISupportInitialize)splitContainer8).BeginInit();
            splitContainer8.Panel1.SuspendLayout();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            tabTranVeh.SuspendLayout();
            ((ISupportInitialize)splitContainer13).BeginInit();
            splitContainer13.Panel1.SuspendLayout();
            splitContainer13.Panel2.SuspendLayout();
            splitContainer13.SuspendLayout();
            tabTranRes.SuspendLayout();
            ((ISupportInitialize)splitContainer19).BeginInit();
            splitContainer19.Panel1.SuspendLayout();
            splitContainer19.Panel2.SuspendLayout();
            splitContainer19.SuspendLayout();
            tabStockStore.SuspendLayout();
            ((ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            tabStockRes.SuspendLayout();
            ((ISupportInitialize)splitContainer29).BeginInit();
            splitContainer29.Panel1.SuspendLayout();
            splitContainer29.Panel2.SuspendLayout();
            splitContainer29.SuspendLayout();
            tabConsProd.SuspendLayout();
            ((ISupportInitialize)splitContainer6).BeginInit();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            tabProcAudit.SuspendLayout();
            ((ISupportInitialize)splitContainer32).BeginInit();
            splitContainer32.Panel1.SuspendLayout();
            splitContainer32.Panel2.SuspendLayout();
            splitContainer32.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.SuspendLayout();
            SuspendLayout();
            // 
            // TC
            // 
            TC.Controls.Add(tabDef);
            TC.Controls.Add(tabSupVendor);
            TC.Controls.Add(tabSupRes);
            TC.Controls.Add(tabSupStore);
            TC.Controls.Add(tabProdPlantMC);
            TC.Controls.Add(tabProdRes);
            TC.Controls.Add(tabConPlantMC);
            TC.Controls.Add(tabConsRes);
            TC.Controls.Add(tabIssueItem);
            TC.Controls.Add(tabIssueRes);
            TC.Controls.Add(tabTransferInStore);
            TC.Controls.Add(tabTransferRes);
            TC.Controls.Add(tabTransferOutStore);
            TC.Controls.Add(tabTranVeh);
            TC.Controls.Add(tabTranRes);
            TC.Controls.Add(tabStockStore);
            TC.Controls.Add(tabStockRes);
            TC.Controls.Add(tabConsProd);
            TC.Controls.Add(tabProcAudit);
            TC.Dock = DockStyle.Fill;
            TC.Location = new Point(0, 0);
            TC.Margin = new Padding(4, 3, 4, 3);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(1370, 697);
            TC.TabIndex = 0;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabDef
            // 
            tabDef.BorderStyle = BorderStyle.FixedSingle;
            tabDef.Controls.Add(splitContainer3);
            tabDef.Location = new Point(4, 24);
            tabDef.Margin = new Padding(4, 3, 4, 3);
            tabDef.Name = "tabDef";
            tabDef.Padding = new Padding(4, 3, 4, 3);
            tabDef.Size = new Size(1362, 669);
            tabDef.TabIndex = 0;
            tabDef.Text = "Defination";
            tabDef.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new Point(4, 3);
            splitContainer3.Margin = new Padding(4, 3, 4, 3);
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(TVDef);
            splitContainer3.Panel1.Controls.Add(label3);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(panel1);
            splitContainer3.Size = new Size(1352, 661);
            splitContainer3.SplitterDistance = 469;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 106;
            // 
            // TVDef
            // 
            TVDef.Dock = DockStyle.Fill;
            TVDef.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDef.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVDef.FullRowSelect = true;
            TVDef.HideSelection = false;
            TVDef.Location = new Point(0, 32);
            TVDef.Margin = new Padding(4, 3, 4, 3);
            TVDef.Name = "TVDef";
            TVDef.Size = new Size(467, 627);
            TVDef.TabIndex = 36;
            TVDef.DrawNode += TV_DrawNode;
            TVDef.AfterSelect += TVDef_AfterSelect;
            // 
            // label3
            // 
            label3.BorderStyle = BorderStyle.FixedSingle;
            label3.Dock = DockStyle.Top;
            label3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(0, 0);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Padding = new Padding(6, 6, 6, 6);
            label3.Size = new Size(467, 32);
            label3.TabIndex = 35;
            label3.Text = "Reports / Type";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(splitContainer31);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(876, 659);
            panel1.TabIndex = 105;
            // 
            // splitContainer31
            // 
            splitContainer31.BorderStyle = BorderStyle.FixedSingle;
            splitContainer31.Dock = DockStyle.Fill;
            splitContainer31.FixedPanel = FixedPanel.Panel1;
            splitContainer31.IsSplitterFixed = true;
            splitContainer31.Location = new Point(0, 0);
            splitContainer31.Margin = new Padding(4, 3, 4, 3);
            splitContainer31.Name = "splitContainer31";
            // 
            // splitContainer31.Panel1
            // 
            splitContainer31.Panel1.Controls.Add(btnMoveDown6);
            splitContainer31.Panel1.Controls.Add(btnMoveUp6);
            splitContainer31.Panel1.Controls.Add(txtDefName);
            splitContainer31.Panel1.Controls.Add(lblDefItem);
            splitContainer31.Panel1.Controls.Add(lblDefResCon1);
            splitContainer31.Panel1.Controls.Add(lblDefItem1);
            splitContainer31.Panel1.Controls.Add(lblDefResCon);
            splitContainer31.Panel1.Controls.Add(lblDefResProd);
            splitContainer31.Panel1.Controls.Add(lblDefName1);
            splitContainer31.Panel1.Controls.Add(lblDefResProd1);
            splitContainer31.Panel1.Controls.Add(btnDefDelete);
            splitContainer31.Panel1.Controls.Add(lblDefProc1);
            splitContainer31.Panel1.Controls.Add(btnDefAdd);
            splitContainer31.Panel1.Controls.Add(lblDefProc);
            splitContainer31.Size = new Size(874, 657);
            splitContainer31.SplitterDistance = 408;
            splitContainer31.SplitterWidth = 5;
            splitContainer31.TabIndex = 118;
            // 
            // btnMoveDown6
            // 
            btnMoveDown6.Location = new Point(83, 381);
            btnMoveDown6.Margin = new Padding(4, 3, 4, 3);
            btnMoveDown6.Name = "btnMoveDown6";
            btnMoveDown6.Size = new Size(57, 29);
            btnMoveDown6.TabIndex = 119;
            btnMoveDown6.Text = "\\/";
            btnMoveDown6.UseVisualStyleBackColor = true;
            btnMoveDown6.Click += btnMoveDown6_Click;
            // 
            // btnMoveUp6
            // 
            btnMoveUp6.Location = new Point(19, 381);
            btnMoveUp6.Margin = new Padding(4, 3, 4, 3);
            btnMoveUp6.Name = "btnMoveUp6";
            btnMoveUp6.Size = new Size(57, 29);
            btnMoveUp6.TabIndex = 118;
            btnMoveUp6.Text = "/\\";
            btnMoveUp6.UseVisualStyleBackColor = true;
            btnMoveUp6.Click += btnMoveUp6_Click;
            // 
            // txtDefName
            // 
            txtDefName.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDefName.Location = new Point(19, 37);
            txtDefName.Margin = new Padding(4, 3, 4, 3);
            txtDefName.Name = "txtDefName";
            txtDefName.Size = new Size(349, 22);
            txtDefName.TabIndex = 31;
            // 
            // lblDefItem
            // 
            lblDefItem.BorderStyle = BorderStyle.FixedSingle;
            lblDefItem.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefItem.Location = new Point(19, 288);
            lblDefItem.Margin = new Padding(4, 0, 4, 0);
            lblDefItem.Name = "lblDefItem";
            lblDefItem.Size = new Size(350, 29);
            lblDefItem.TabIndex = 117;
            lblDefItem.TextAlign = ContentAlignment.MiddleLeft;
            lblDefItem.Click += lblDefItem_Click;
            // 
            // lblDefResCon1
            // 
            lblDefResCon1.AutoSize = true;
            lblDefResCon1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefResCon1.Location = new Point(22, 140);
            lblDefResCon1.Margin = new Padding(4, 0, 4, 0);
            lblDefResCon1.Name = "lblDefResCon1";
            lblDefResCon1.Size = new Size(62, 16);
            lblDefResCon1.TabIndex = 52;
            lblDefResCon1.Text = "Resource";
            lblDefResCon1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefItem1
            // 
            lblDefItem1.AutoSize = true;
            lblDefItem1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefItem1.Location = new Point(22, 268);
            lblDefItem1.Margin = new Padding(4, 0, 4, 0);
            lblDefItem1.Name = "lblDefItem1";
            lblDefItem1.Size = new Size(32, 16);
            lblDefItem1.TabIndex = 116;
            lblDefItem1.Text = "Item";
            lblDefItem1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefResCon
            // 
            lblDefResCon.BorderStyle = BorderStyle.FixedSingle;
            lblDefResCon.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefResCon.Location = new Point(19, 160);
            lblDefResCon.Margin = new Padding(4, 0, 4, 0);
            lblDefResCon.Name = "lblDefResCon";
            lblDefResCon.Size = new Size(350, 29);
            lblDefResCon.TabIndex = 53;
            lblDefResCon.TextAlign = ContentAlignment.MiddleLeft;
            lblDefResCon.Click += lblDefResCon_Click;
            // 
            // lblDefResProd
            // 
            lblDefResProd.BorderStyle = BorderStyle.FixedSingle;
            lblDefResProd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefResProd.Location = new Point(19, 223);
            lblDefResProd.Margin = new Padding(4, 0, 4, 0);
            lblDefResProd.Name = "lblDefResProd";
            lblDefResProd.Size = new Size(350, 29);
            lblDefResProd.TabIndex = 115;
            lblDefResProd.TextAlign = ContentAlignment.MiddleLeft;
            lblDefResProd.Click += lblDefResProd_Click;
            // 
            // lblDefName1
            // 
            lblDefName1.AutoSize = true;
            lblDefName1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefName1.Location = new Point(22, 16);
            lblDefName1.Margin = new Padding(4, 0, 4, 0);
            lblDefName1.Name = "lblDefName1";
            lblDefName1.Size = new Size(83, 16);
            lblDefName1.TabIndex = 30;
            lblDefName1.Text = "Report Name";
            lblDefName1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDefResProd1
            // 
            lblDefResProd1.AutoSize = true;
            lblDefResProd1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefResProd1.Location = new Point(22, 202);
            lblDefResProd1.Margin = new Padding(4, 0, 4, 0);
            lblDefResProd1.Name = "lblDefResProd1";
            lblDefResProd1.Size = new Size(62, 16);
            lblDefResProd1.TabIndex = 114;
            lblDefResProd1.Text = "Resource";
            lblDefResProd1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnDefDelete
            // 
            btnDefDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDefDelete.Location = new Point(252, 345);
            btnDefDelete.Margin = new Padding(4, 3, 4, 3);
            btnDefDelete.Name = "btnDefDelete";
            btnDefDelete.Size = new Size(117, 29);
            btnDefDelete.TabIndex = 33;
            btnDefDelete.Text = "Delete";
            btnDefDelete.UseVisualStyleBackColor = true;
            btnDefDelete.Click += btnDefDelete_Click;
            // 
            // lblDefProc1
            // 
            lblDefProc1.AutoSize = true;
            lblDefProc1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefProc1.Location = new Point(22, 75);
            lblDefProc1.Margin = new Padding(4, 0, 4, 0);
            lblDefProc1.Name = "lblDefProc1";
            lblDefProc1.Size = new Size(66, 16);
            lblDefProc1.TabIndex = 108;
            lblDefProc1.Text = "Processor";
            lblDefProc1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnDefAdd
            // 
            btnDefAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDefAdd.Location = new Point(19, 345);
            btnDefAdd.Margin = new Padding(4, 3, 4, 3);
            btnDefAdd.Name = "btnDefAdd";
            btnDefAdd.Size = new Size(121, 29);
            btnDefAdd.TabIndex = 32;
            btnDefAdd.Text = "Add";
            btnDefAdd.UseVisualStyleBackColor = true;
            btnDefAdd.Click += btnDefAdd_Click;
            // 
            // lblDefProc
            // 
            lblDefProc.BorderStyle = BorderStyle.FixedSingle;
            lblDefProc.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDefProc.Location = new Point(19, 96);
            lblDefProc.Margin = new Padding(4, 0, 4, 0);
            lblDefProc.Name = "lblDefProc";
            lblDefProc.Size = new Size(350, 29);
            lblDefProc.TabIndex = 109;
            lblDefProc.TextAlign = ContentAlignment.MiddleLeft;
            lblDefProc.Click += lblDefProc1_Click;
            // 
            // tabSupVendor
            // 
            tabSupVendor.BorderStyle = BorderStyle.FixedSingle;
            tabSupVendor.Controls.Add(splitContainer11);
            tabSupVendor.Location = new Point(4, 24);
            tabSupVendor.Margin = new Padding(4, 3, 4, 3);
            tabSupVendor.Name = "tabSupVendor";
            tabSupVendor.Padding = new Padding(4, 3, 4, 3);
            tabSupVendor.Size = new Size(1362, 669);
            tabSupVendor.TabIndex = 6;
            tabSupVendor.Text = "Supply ( Vendor )";
            tabSupVendor.UseVisualStyleBackColor = true;
            // 
            // splitContainer11
            // 
            splitContainer11.BorderStyle = BorderStyle.FixedSingle;
            splitContainer11.Dock = DockStyle.Fill;
            splitContainer11.FixedPanel = FixedPanel.Panel1;
            splitContainer11.IsSplitterFixed = true;
            splitContainer11.Location = new Point(4, 3);
            splitContainer11.Margin = new Padding(4, 3, 4, 3);
            splitContainer11.Name = "splitContainer11";
            splitContainer11.Orientation = Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            splitContainer11.Panel1.Controls.Add(cmbSupVenQtyType);
            splitContainer11.Panel1.Controls.Add(cmbSupV);
            splitContainer11.Panel1.Controls.Add(btnSupVMonthlyDetails);
            splitContainer11.Panel1.Controls.Add(btnSupVProcDetails);
            splitContainer11.Panel1.Controls.Add(chkSupVDateRange);
            splitContainer11.Panel1.Controls.Add(lblSupVDate);
            splitContainer11.Panel1.Controls.Add(btnSupVGenerate);
            // 
            // splitContainer11.Panel2
            // 
            splitContainer11.Panel2.Controls.Add(SpShSupV);
            splitContainer11.Size = new Size(1352, 661);
            splitContainer11.SplitterDistance = 52;
            splitContainer11.SplitterWidth = 5;
            splitContainer11.TabIndex = 354;
            // 
            // cmbSupVenQtyType
            // 
            cmbSupVenQtyType.FormattingEnabled = true;
            cmbSupVenQtyType.Location = new Point(824, 13);
            cmbSupVenQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbSupVenQtyType.Name = "cmbSupVenQtyType";
            cmbSupVenQtyType.Size = new Size(164, 23);
            cmbSupVenQtyType.TabIndex = 362;
            // 
            // cmbSupV
            // 
            cmbSupV.FormattingEnabled = true;
            cmbSupV.Location = new Point(18, 13);
            cmbSupV.Margin = new Padding(4, 3, 4, 3);
            cmbSupV.Name = "cmbSupV";
            cmbSupV.Size = new Size(428, 23);
            cmbSupV.TabIndex = 358;
            cmbSupV.SelectedIndexChanged += cmbSupV_SelectedIndexChanged;
            // 
            // btnSupVMonthlyDetails
            // 
            btnSupVMonthlyDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupVMonthlyDetails.Location = new Point(576, 10);
            btnSupVMonthlyDetails.Margin = new Padding(4, 3, 4, 3);
            btnSupVMonthlyDetails.Name = "btnSupVMonthlyDetails";
            btnSupVMonthlyDetails.Size = new Size(117, 29);
            btnSupVMonthlyDetails.TabIndex = 357;
            btnSupVMonthlyDetails.Text = "Monthly";
            btnSupVMonthlyDetails.UseVisualStyleBackColor = true;
            btnSupVMonthlyDetails.Click += btnSupVMonthlyDetails_Click;
            // 
            // btnSupVProcDetails
            // 
            btnSupVProcDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupVProcDetails.Location = new Point(700, 10);
            btnSupVProcDetails.Margin = new Padding(4, 3, 4, 3);
            btnSupVProcDetails.Name = "btnSupVProcDetails";
            btnSupVProcDetails.Size = new Size(117, 29);
            btnSupVProcDetails.TabIndex = 356;
            btnSupVProcDetails.Text = "Details";
            btnSupVProcDetails.UseVisualStyleBackColor = true;
            btnSupVProcDetails.Click += btnSupVProcDetails_Click;
            // 
            // chkSupVDateRange
            // 
            chkSupVDateRange.AutoSize = true;
            chkSupVDateRange.Location = new Point(1013, 12);
            chkSupVDateRange.Margin = new Padding(4, 3, 4, 3);
            chkSupVDateRange.Name = "chkSupVDateRange";
            chkSupVDateRange.Size = new Size(86, 19);
            chkSupVDateRange.TabIndex = 355;
            chkSupVDateRange.Text = "Date Range";
            chkSupVDateRange.UseVisualStyleBackColor = true;
            chkSupVDateRange.CheckedChanged += chkSupVDateRange_CheckedChanged;
            // 
            // lblSupVDate
            // 
            lblSupVDate.BorderStyle = BorderStyle.FixedSingle;
            lblSupVDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSupVDate.Location = new Point(1118, 7);
            lblSupVDate.Margin = new Padding(4, 0, 4, 0);
            lblSupVDate.Name = "lblSupVDate";
            lblSupVDate.Size = new Size(216, 29);
            lblSupVDate.TabIndex = 354;
            lblSupVDate.TextAlign = ContentAlignment.MiddleLeft;
            lblSupVDate.Click += lblSupVDate_Click;
            lblSupVDate.DoubleClick += lblSupVDate_DoubleClick;
            // 
            // btnSupVGenerate
            // 
            btnSupVGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupVGenerate.Location = new Point(453, 10);
            btnSupVGenerate.Margin = new Padding(4, 3, 4, 3);
            btnSupVGenerate.Name = "btnSupVGenerate";
            btnSupVGenerate.Size = new Size(117, 29);
            btnSupVGenerate.TabIndex = 40;
            btnSupVGenerate.Text = "Summary";
            btnSupVGenerate.UseVisualStyleBackColor = true;
            btnSupVGenerate.Click += btnSupVGenerate_Click;
            // 
            // SpShSupV
            // 
            SpShSupV.Dock = DockStyle.Fill;
            SpShSupV.Location = new Point(0, 0);
            SpShSupV.Margin = new Padding(4, 3, 4, 3);
            SpShSupV.Name = "SpShSupV";
            SpShSupV.Size = new Size(1350, 602);
            SpShSupV.TabIndex = 0;
            SpShSupV.Text = "spreadsheetControl1";
            SpShSupV.PopupMenuShowing += SpShSupVendor_PopupMenuShowing;
            // 
            // tabSupRes
            // 
            tabSupRes.BorderStyle = BorderStyle.FixedSingle;
            tabSupRes.Controls.Add(splitContainer15);
            tabSupRes.Location = new Point(4, 24);
            tabSupRes.Margin = new Padding(4, 3, 4, 3);
            tabSupRes.Name = "tabSupRes";
            tabSupRes.Padding = new Padding(4, 3, 4, 3);
            tabSupRes.Size = new Size(1362, 669);
            tabSupRes.TabIndex = 8;
            tabSupRes.Text = "Supply ( Resource )";
            tabSupRes.UseVisualStyleBackColor = true;
            // 
            // splitContainer15
            // 
            splitContainer15.BorderStyle = BorderStyle.FixedSingle;
            splitContainer15.Dock = DockStyle.Fill;
            splitContainer15.FixedPanel = FixedPanel.Panel1;
            splitContainer15.IsSplitterFixed = true;
            splitContainer15.Location = new Point(4, 3);
            splitContainer15.Margin = new Padding(4, 3, 4, 3);
            splitContainer15.Name = "splitContainer15";
            splitContainer15.Orientation = Orientation.Horizontal;
            // 
            // splitContainer15.Panel1
            // 
            splitContainer15.Panel1.Controls.Add(cmbSupResQtyType);
            splitContainer15.Panel1.Controls.Add(cmbSupR);
            splitContainer15.Panel1.Controls.Add(btnSupResDetailProc);
            splitContainer15.Panel1.Controls.Add(chkSupResDateRange);
            splitContainer15.Panel1.Controls.Add(lblSupResDate);
            splitContainer15.Panel1.Controls.Add(btnSupResGenerate);
            // 
            // splitContainer15.Panel2
            // 
            splitContainer15.Panel2.Controls.Add(SpShSupRes);
            splitContainer15.Size = new Size(1352, 661);
            splitContainer15.SplitterDistance = 52;
            splitContainer15.SplitterWidth = 5;
            splitContainer15.TabIndex = 355;
            // 
            // cmbSupResQtyType
            // 
            cmbSupResQtyType.FormattingEnabled = true;
            cmbSupResQtyType.Location = new Point(700, 12);
            cmbSupResQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbSupResQtyType.Name = "cmbSupResQtyType";
            cmbSupResQtyType.Size = new Size(164, 23);
            cmbSupResQtyType.TabIndex = 362;
            // 
            // cmbSupR
            // 
            cmbSupR.FormattingEnabled = true;
            cmbSupR.Location = new Point(18, 13);
            cmbSupR.Margin = new Padding(4, 3, 4, 3);
            cmbSupR.Name = "cmbSupR";
            cmbSupR.Size = new Size(428, 23);
            cmbSupR.TabIndex = 359;
            cmbSupR.SelectedIndexChanged += cmbSupR_SelectedIndexChanged;
            // 
            // btnSupResDetailProc
            // 
            btnSupResDetailProc.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupResDetailProc.Location = new Point(576, 10);
            btnSupResDetailProc.Margin = new Padding(4, 3, 4, 3);
            btnSupResDetailProc.Name = "btnSupResDetailProc";
            btnSupResDetailProc.Size = new Size(117, 29);
            btnSupResDetailProc.TabIndex = 356;
            btnSupResDetailProc.Text = "Details";
            btnSupResDetailProc.UseVisualStyleBackColor = true;
            btnSupResDetailProc.Click += btnSupResDetailProc_Click;
            // 
            // chkSupResDateRange
            // 
            chkSupResDateRange.AutoSize = true;
            chkSupResDateRange.Location = new Point(1008, 16);
            chkSupResDateRange.Margin = new Padding(4, 3, 4, 3);
            chkSupResDateRange.Name = "chkSupResDateRange";
            chkSupResDateRange.Size = new Size(86, 19);
            chkSupResDateRange.TabIndex = 355;
            chkSupResDateRange.Text = "Date Range";
            chkSupResDateRange.UseVisualStyleBackColor = true;
            chkSupResDateRange.CheckedChanged += chkSupResDateRange_CheckedChanged;
            // 
            // lblSupResDate
            // 
            lblSupResDate.BorderStyle = BorderStyle.FixedSingle;
            lblSupResDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSupResDate.Location = new Point(1114, 12);
            lblSupResDate.Margin = new Padding(4, 0, 4, 0);
            lblSupResDate.Name = "lblSupResDate";
            lblSupResDate.Size = new Size(216, 29);
            lblSupResDate.TabIndex = 354;
            lblSupResDate.TextAlign = ContentAlignment.MiddleLeft;
            lblSupResDate.Click += lblSupResDate_Click;
            // 
            // btnSupResGenerate
            // 
            btnSupResGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupResGenerate.Location = new Point(453, 10);
            btnSupResGenerate.Margin = new Padding(4, 3, 4, 3);
            btnSupResGenerate.Name = "btnSupResGenerate";
            btnSupResGenerate.Size = new Size(117, 29);
            btnSupResGenerate.TabIndex = 40;
            btnSupResGenerate.Text = "Summary";
            btnSupResGenerate.UseVisualStyleBackColor = true;
            btnSupResGenerate.Click += btnSupResGenerate_Click;
            // 
            // SpShSupRes
            // 
            SpShSupRes.Dock = DockStyle.Fill;
            SpShSupRes.Location = new Point(0, 0);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
