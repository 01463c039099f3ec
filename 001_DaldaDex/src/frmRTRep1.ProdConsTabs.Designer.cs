using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {
        /// <summary>
        /// Each tab pins a 52-pixel filter bar above its spreadsheet; only Production (Machinery)
        /// starts date-ranged.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.SpShSupRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShSupRes.Name = "SpShSupRes";
            this.SpShSupRes.Size = new System.Drawing.Size(1350, 602);
            this.SpShSupRes.TabIndex = 0;
            this.SpShSupRes.Text = "spreadsheetControl1";
            this.SpShSupRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShSupplyRes_PopupMenuShowing);
            //
            // tabSupStore
            //
            this.tabSupStore.BorderStyle = BorderStyle.FixedSingle;
            this.tabSupStore.Controls.Add(this.splitContainer23);
            this.tabSupStore.Location = new System.Drawing.Point(4, 24);
            this.tabSupStore.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSupStore.Name = "tabSupStore";
            this.tabSupStore.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSupStore.Size = new System.Drawing.Size(1362, 669);
            this.tabSupStore.TabIndex = 13;
            this.tabSupStore.Text = "Supply ( Store )";
            this.tabSupStore.UseVisualStyleBackColor = true;
            //
            // splitContainer23
            //
            splitContainer23.BorderStyle = BorderStyle.FixedSingle;
            splitContainer23.Dock = DockStyle.Fill;
            splitContainer23.FixedPanel = FixedPanel.Panel1;
            splitContainer23.IsSplitterFixed = true;
            splitContainer23.Location = new System.Drawing.Point(4, 3);
            splitContainer23.Margin = new Padding(4, 3, 4, 3);
            splitContainer23.Name = "splitContainer23";
            splitContainer23.Orientation = Orientation.Horizontal;
            // 
            // splitContainer23.Panel1
            // 
            splitContainer23.Panel1.Controls.Add(cmbSupStoQtyType);
            splitContainer23.Panel1.Controls.Add(cmbSupS);
            splitContainer23.Panel1.Controls.Add(btnSupStoreMonthlyDetails);
            splitContainer23.Panel1.Controls.Add(btnSupStoreDetails);
            splitContainer23.Panel1.Controls.Add(chkSupStoreDateRange);
            splitContainer23.Panel1.Controls.Add(lblSupStoreDate);
            splitContainer23.Panel1.Controls.Add(btnSupStoreGenerate);
            // 
            // splitContainer23.Panel2
            // 
            splitContainer23.Panel2.Controls.Add(this.SpShSupStore);
            splitContainer23.Size = new Size(1352, 661);
            splitContainer23.SplitterDistance = 52;
            splitContainer23.SplitterWidth = 5;
            splitContainer23.TabIndex = 355;
            // 
            // cmbSupStoQtyType
            // 
            cmbSupStoQtyType.FormattingEnabled = true;
            cmbSupStoQtyType.Location = new Point(824, 14);
            cmbSupStoQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbSupStoQtyType.Name = "cmbSupStoQtyType";
            cmbSupStoQtyType.Size = new Size(164, 23);
            cmbSupStoQtyType.TabIndex = 362;
            // 
            // cmbSupS
            // 
            cmbSupS.FormattingEnabled = true;
            cmbSupS.Location = new Point(18, 13);
            cmbSupS.Margin = new Padding(4, 3, 4, 3);
            cmbSupS.Name = "cmbSupS";
            cmbSupS.Size = new Size(428, 23);
            cmbSupS.TabIndex = 359;
            cmbSupS.SelectedIndexChanged += cmbSupS_SelectedIndexChanged;
            // 
            // btnSupStoreMonthlyDetails
            // 
            btnSupStoreMonthlyDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupStoreMonthlyDetails.Location = new Point(576, 10);
            btnSupStoreMonthlyDetails.Margin = new Padding(4, 3, 4, 3);
            btnSupStoreMonthlyDetails.Name = "btnSupStoreMonthlyDetails";
            btnSupStoreMonthlyDetails.Size = new Size(117, 29);
            btnSupStoreMonthlyDetails.TabIndex = 357;
            btnSupStoreMonthlyDetails.Text = "Monthly";
            btnSupStoreMonthlyDetails.UseVisualStyleBackColor = true;
            btnSupStoreMonthlyDetails.Click += btnSupStoreMonthlyDetails_Click;
            // 
            // btnSupStoreDetails
            // 
            btnSupStoreDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupStoreDetails.Location = new Point(700, 10);
            btnSupStoreDetails.Margin = new Padding(4, 3, 4, 3);
            btnSupStoreDetails.Name = "btnSupStoreDetails";
            btnSupStoreDetails.Size = new Size(117, 29);
            btnSupStoreDetails.TabIndex = 356;
            btnSupStoreDetails.Text = "Details";
            btnSupStoreDetails.UseVisualStyleBackColor = true;
            btnSupStoreDetails.Click += btnSupStoreDetails_Click;
            // 
            // chkSupStoreDateRange
            // 
            chkSupStoreDateRange.AutoSize = true;
            chkSupStoreDateRange.Location = new Point(1017, 17);
            chkSupStoreDateRange.Margin = new Padding(4, 3, 4, 3);
            chkSupStoreDateRange.Name = "chkSupStoreDateRange";
            chkSupStoreDateRange.Size = new Size(86, 19);
            chkSupStoreDateRange.TabIndex = 355;
            chkSupStoreDateRange.Text = "Date Range";
            chkSupStoreDateRange.UseVisualStyleBackColor = true;
            chkSupStoreDateRange.CheckedChanged += chkSupStoreDateRange_CheckedChanged;
            // 
            // lblSupStoreDate
            // 
            lblSupStoreDate.BorderStyle = BorderStyle.FixedSingle;
            lblSupStoreDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSupStoreDate.Location = new Point(1122, 13);
            lblSupStoreDate.Margin = new Padding(4, 0, 4, 0);
            lblSupStoreDate.Name = "lblSupStoreDate";
            lblSupStoreDate.Size = new Size(216, 29);
            lblSupStoreDate.TabIndex = 354;
            lblSupStoreDate.TextAlign = ContentAlignment.MiddleRight;
            lblSupStoreDate.Click += lblSupStoreDate_Click;
            // 
            // btnSupStoreGenerate
            // 
            btnSupStoreGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSupStoreGenerate.Location = new Point(453, 10);
            btnSupStoreGenerate.Margin = new Padding(4, 3, 4, 3);
            btnSupStoreGenerate.Name = "btnSupStoreGenerate";
            btnSupStoreGenerate.Size = new Size(117, 29);
            btnSupStoreGenerate.TabIndex = 40;
            btnSupStoreGenerate.Text = "Summary";
            btnSupStoreGenerate.UseVisualStyleBackColor = true;
            btnSupStoreGenerate.Click += btnSupStoreGenerate_Click;
            // 
            // SpShSupStore
            // 
            this.SpShSupStore.Dock = DockStyle.Fill;
            this.SpShSupStore.Location = new System.Drawing.Point(0, 0);
            this.SpShSupStore.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShSupStore.Name = "SpShSupStore";
            this.SpShSupStore.Size = new System.Drawing.Size(1350, 602);
            this.SpShSupStore.TabIndex = 0;
            this.SpShSupStore.Text = "spreadsheetControl1";
            this.SpShSupStore.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShSupStore_PopupMenuShowing);
            //
            // tabProdPlantMC
            //
            this.tabProdPlantMC.BorderStyle = BorderStyle.FixedSingle;
            this.tabProdPlantMC.Controls.Add(this.splitContainer17);
            this.tabProdPlantMC.Location = new System.Drawing.Point(4, 24);
            this.tabProdPlantMC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProdPlantMC.Name = "tabProdPlantMC";
            this.tabProdPlantMC.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProdPlantMC.Size = new System.Drawing.Size(1362, 669);
            this.tabProdPlantMC.TabIndex = 9;
            this.tabProdPlantMC.Text = "Production ( Machinery )";
            this.tabProdPlantMC.UseVisualStyleBackColor = true;
            //
            // splitContainer17
            //
            splitContainer17.BorderStyle = BorderStyle.FixedSingle;
            splitContainer17.Dock = DockStyle.Fill;
            splitContainer17.FixedPanel = FixedPanel.Panel1;
            splitContainer17.IsSplitterFixed = true;
            splitContainer17.Location = new System.Drawing.Point(4, 3);
            splitContainer17.Margin = new Padding(4, 3, 4, 3);
            splitContainer17.Name = "splitContainer17";
            splitContainer17.Orientation = Orientation.Horizontal;
            // 
            // splitContainer17.Panel1
            // 
            splitContainer17.Panel1.Controls.Add(cmbProdMCQtyType);
            splitContainer17.Panel1.Controls.Add(cmbProdM);
            splitContainer17.Panel1.Controls.Add(btnProdMCMonthlyDetails);
            splitContainer17.Panel1.Controls.Add(btnProdMCDetails);
            splitContainer17.Panel1.Controls.Add(chkProdMCDateRange);
            splitContainer17.Panel1.Controls.Add(lblProdMCDate);
            splitContainer17.Panel1.Controls.Add(btnProdMCGenerate);
            // 
            // splitContainer17.Panel2
            // 
            splitContainer17.Panel2.Controls.Add(this.SpShProdMC);
            splitContainer17.Size = new Size(1352, 661);
            splitContainer17.SplitterDistance = 52;
            splitContainer17.SplitterWidth = 5;
            splitContainer17.TabIndex = 353;
            // 
            // cmbProdMCQtyType
            // 
            cmbProdMCQtyType.FormattingEnabled = true;
            cmbProdMCQtyType.Location = new Point(824, 13);
            cmbProdMCQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbProdMCQtyType.Name = "cmbProdMCQtyType";
            cmbProdMCQtyType.Size = new Size(164, 23);
            cmbProdMCQtyType.TabIndex = 360;
            // 
            // cmbProdM
            // 
            cmbProdM.FormattingEnabled = true;
            cmbProdM.Location = new Point(18, 13);
            cmbProdM.Margin = new Padding(4, 3, 4, 3);
            cmbProdM.Name = "cmbProdM";
            cmbProdM.Size = new Size(428, 23);
            cmbProdM.TabIndex = 359;
            cmbProdM.SelectedIndexChanged += cmbProdM_SelectedIndexChanged;
            // 
            // btnProdMCMonthlyDetails
            // 
            btnProdMCMonthlyDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnProdMCMonthlyDetails.Location = new Point(576, 10);
            btnProdMCMonthlyDetails.Margin = new Padding(4, 3, 4, 3);
            btnProdMCMonthlyDetails.Name = "btnProdMCMonthlyDetails";
            btnProdMCMonthlyDetails.Size = new Size(117, 29);
            btnProdMCMonthlyDetails.TabIndex = 358;
            btnProdMCMonthlyDetails.Text = "Monthly";
            btnProdMCMonthlyDetails.UseVisualStyleBackColor = true;
            btnProdMCMonthlyDetails.Click += btnProdMCDetailsMonthly_Click;
            // 
            // btnProdMCDetails
            // 
            btnProdMCDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnProdMCDetails.Location = new Point(700, 10);
            btnProdMCDetails.Margin = new Padding(4, 3, 4, 3);
            btnProdMCDetails.Name = "btnProdMCDetails";
            btnProdMCDetails.Size = new Size(117, 29);
            btnProdMCDetails.TabIndex = 354;
            btnProdMCDetails.Text = "Details";
            btnProdMCDetails.UseVisualStyleBackColor = true;
            btnProdMCDetails.Click += btnProdMCDetail_Click;
            // 
            // chkProdMCDateRange
            // 
            chkProdMCDateRange.AutoSize = true;
            chkProdMCDateRange.Checked = true;
            chkProdMCDateRange.CheckState = CheckState.Checked;
            chkProdMCDateRange.Location = new Point(1019, 13);
            chkProdMCDateRange.Margin = new Padding(4, 3, 4, 3);
            chkProdMCDateRange.Name = "chkProdMCDateRange";
            chkProdMCDateRange.Size = new Size(86, 19);
            chkProdMCDateRange.TabIndex = 353;
            chkProdMCDateRange.Text = "Date Range";
            chkProdMCDateRange.UseVisualStyleBackColor = true;
            chkProdMCDateRange.CheckedChanged += chkProdMCDateRange_CheckedChanged;
            // 
            // lblProdMCDate
            // 
            lblProdMCDate.BorderStyle = BorderStyle.FixedSingle;
            lblProdMCDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProdMCDate.Location = new Point(1124, 9);
            lblProdMCDate.Margin = new Padding(4, 0, 4, 0);
            lblProdMCDate.Name = "lblProdMCDate";
            lblProdMCDate.Size = new Size(216, 29);
            lblProdMCDate.TabIndex = 352;
            lblProdMCDate.TextAlign = ContentAlignment.MiddleRight;
            lblProdMCDate.Click += lblProdMCDate_Click;
            // 
            // btnProdMCGenerate
            // 
            btnProdMCGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnProdMCGenerate.Location = new Point(453, 10);
            btnProdMCGenerate.Margin = new Padding(4, 3, 4, 3);
            btnProdMCGenerate.Name = "btnProdMCGenerate";
            btnProdMCGenerate.Size = new Size(117, 29);
            btnProdMCGenerate.TabIndex = 40;
            btnProdMCGenerate.Text = "Summary";
            btnProdMCGenerate.UseVisualStyleBackColor = true;
            btnProdMCGenerate.Click += btnProdMCGenerate_Click;
            // 
            // SpShProdMC
            // 
            this.SpShProdMC.Dock = DockStyle.Fill;
            this.SpShProdMC.Location = new System.Drawing.Point(0, 0);
            this.SpShProdMC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShProdMC.Name = "SpShProdMC";
            this.SpShProdMC.Size = new System.Drawing.Size(1350, 602);
            this.SpShProdMC.TabIndex = 0;
            this.SpShProdMC.Text = "spreadsheetControl1";
            this.SpShProdMC.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShProdPlantMC_PopupMenuShowing);
            //
            // tabProdRes
            //
            this.tabProdRes.BorderStyle = BorderStyle.FixedSingle;
            this.tabProdRes.Controls.Add(this.splitContainer1);
            this.tabProdRes.Location = new System.Drawing.Point(4, 24);
            this.tabProdRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProdRes.Name = "tabProdRes";
            this.tabProdRes.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProdRes.Size = new System.Drawing.Size(1362, 669);
            this.tabProdRes.TabIndex = 4;
            this.tabProdRes.Text = "Production ( Resource )";
            this.tabProdRes.UseVisualStyleBackColor = true;
            //
            // splitContainer1
            //
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(4, 3);
            splitContainer1.Margin = new Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(chkProdResDateRange);
            splitContainer1.Panel1.Controls.Add(cmbProdResQtyType);
            splitContainer1.Panel1.Controls.Add(cmbProdR);
            splitContainer1.Panel1.Controls.Add(btnProdResDetailsMonthly);
            splitContainer1.Panel1.Controls.Add(btnProdResDetails);
            splitContainer1.Panel1.Controls.Add(lblProdResDate);
            splitContainer1.Panel1.Controls.Add(btnProdResGenerate);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(this.SpShProdRes);
            splitContainer1.Size = new Size(1352, 661);
            splitContainer1.SplitterDistance = 52;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 352;
            // 
            // chkProdResDateRange
            // 
            chkProdResDateRange.AutoSize = true;
            chkProdResDateRange.Location = new Point(1010, 15);
            chkProdResDateRange.Margin = new Padding(4, 3, 4, 3);
            chkProdResDateRange.Name = "chkProdResDateRange";
            chkProdResDateRange.Size = new Size(86, 19);
            chkProdResDateRange.TabIndex = 362;
            chkProdResDateRange.Text = "Date Range";
            chkProdResDateRange.UseVisualStyleBackColor = true;
            // 
            // cmbProdResQtyType
            // 
            cmbProdResQtyType.FormattingEnabled = true;
            cmbProdResQtyType.Location = new Point(824, 14);
            cmbProdResQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbProdResQtyType.Name = "cmbProdResQtyType";
            cmbProdResQtyType.Size = new Size(164, 23);
            cmbProdResQtyType.TabIndex = 361;
            // 
            // cmbProdR
            // 
            cmbProdR.FormattingEnabled = true;
            cmbProdR.Location = new Point(18, 13);
            cmbProdR.Margin = new Padding(4, 3, 4, 3);
            cmbProdR.Name = "cmbProdR";
            cmbProdR.Size = new Size(428, 23);
            cmbProdR.TabIndex = 359;
            cmbProdR.SelectedIndexChanged += cmbProdR_SelectedIndexChanged;
            // 
            // btnProdResDetailsMonthly
            // 
            btnProdResDetailsMonthly.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnProdResDetailsMonthly.Location = new Point(576, 10);
            btnProdResDetailsMonthly.Margin = new Padding(4, 3, 4, 3);
            btnProdResDetailsMonthly.Name = "btnProdResDetailsMonthly";
            btnProdResDetailsMonthly.Size = new Size(117, 29);
            btnProdResDetailsMonthly.TabIndex = 358;
            btnProdResDetailsMonthly.Text = "Monthly";
            btnProdResDetailsMonthly.UseVisualStyleBackColor = true;
            btnProdResDetailsMonthly.Click += btnProdResDetailsMonthly_Click;
            // 
            // btnProdResDetails
            // 
            btnProdResDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnProdResDetails.Location = new Point(700, 10);
            btnProdResDetails.Margin = new Padding(4, 3, 4, 3);
            btnProdResDetails.Name = "btnProdResDetails";
            btnProdResDetails.Size = new Size(117, 29);
            btnProdResDetails.TabIndex = 354;
            btnProdResDetails.Text = "Details";
            btnProdResDetails.UseVisualStyleBackColor = true;
            btnProdResDetails.Click += btnProdResDetails_Click;
            // 
            // lblProdResDate
            // 
            lblProdResDate.BorderStyle = BorderStyle.FixedSingle;
            lblProdResDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProdResDate.Location = new Point(1130, 10);
            lblProdResDate.Margin = new Padding(4, 0, 4, 0);
            lblProdResDate.Name = "lblProdResDate";
            lblProdResDate.Size = new Size(216, 29);
            lblProdResDate.TabIndex = 352;
            lblProdResDate.TextAlign = ContentAlignment.MiddleRight;
            lblProdResDate.Click += lblProdResDate_Click;
            // 
            // btnProdResGenerate
            // 
            btnProdResGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnProdResGenerate.Location = new Point(453, 10);
            btnProdResGenerate.Margin = new Padding(4, 3, 4, 3);
            btnProdResGenerate.Name = "btnProdResGenerate";
            btnProdResGenerate.Size = new Size(117, 29);
            btnProdResGenerate.TabIndex = 40;
            btnProdResGenerate.Text = "Summary";
            btnProdResGenerate.UseVisualStyleBackColor = true;
            btnProdResGenerate.Click += btnProdResGenerate_Click;
            // 
            // SpShProdRes
            // 
            this.SpShProdRes.Dock = DockStyle.Fill;
            this.SpShProdRes.Location = new System.Drawing.Point(0, 0);
            this.SpShProdRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShProdRes.Name = "SpShProdRes";
            this.SpShProdRes.Size = new System.Drawing.Size(1350, 602);
            this.SpShProdRes.TabIndex = 0;
            this.SpShProdRes.Text = "spreadsheetControl1";
            this.SpShProdRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShProdRes_PopupMenuShowing);
            //
            // tabConPlantMC
            //
            this.tabConPlantMC.BorderStyle = BorderStyle.FixedSingle;
            this.tabConPlantMC.Controls.Add(this.splitContainer25);
            this.tabConPlantMC.Location = new System.Drawing.Point(4, 24);
            this.tabConPlantMC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabConPlantMC.Name = "tabConPlantMC";
            this.tabConPlantMC.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabConPlantMC.Size = new System.Drawing.Size(1362, 669);
            this.tabConPlantMC.TabIndex = 10;
            this.tabConPlantMC.Text = "Consumption ( Machinery )";
            this.tabConPlantMC.UseVisualStyleBackColor = true;
            //
            // splitContainer25
            //
            splitContainer25.BorderStyle = BorderStyle.FixedSingle;
            splitContainer25.Dock = DockStyle.Fill;
            splitContainer25.FixedPanel = FixedPanel.Panel1;
            splitContainer25.IsSplitterFixed = true;
            splitContainer25.Location = new System.Drawing.Point(4, 3);
            splitContainer25.Margin = new Padding(4, 3, 4, 3);
            splitContainer25.Name = "splitContainer25";
            splitContainer25.Orientation = Orientation.Horizontal;
            // 
            // splitContainer25.Panel1
            // 
            splitContainer25.Panel1.Controls.Add(cmbConMCQtyType);
            splitContainer25.Panel1.Controls.Add(cmbConM);
            splitContainer25.Panel1.Controls.Add(btnConMCDetails);
            splitContainer25.Panel1.Controls.Add(chkConMCDateRange);
            splitContainer25.Panel1.Controls.Add(lblConMCDate);
            splitContainer25.Panel1.Controls.Add(btnPlantMCGenerate);
            // 
            // splitContainer25.Panel2
            // 
            splitContainer25.Panel2.Controls.Add(this.SpShConMC);
            splitContainer25.Size = new Size(1352, 661);
            splitContainer25.SplitterDistance = 52;
            splitContainer25.SplitterWidth = 5;
            splitContainer25.TabIndex = 354;
            // 
            // cmbConMCQtyType
            // 
            cmbConMCQtyType.FormattingEnabled = true;
            cmbConMCQtyType.Location = new Point(700, 12);
            cmbConMCQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbConMCQtyType.Name = "cmbConMCQtyType";
            cmbConMCQtyType.Size = new Size(164, 23);
            cmbConMCQtyType.TabIndex = 362;
            // 
            // cmbConM
            // 
            cmbConM.FormattingEnabled = true;
            cmbConM.Location = new Point(18, 13);
            cmbConM.Margin = new Padding(4, 3, 4, 3);
            cmbConM.Name = "cmbConM";
            cmbConM.Size = new Size(428, 23);
            cmbConM.TabIndex = 359;
            cmbConM.SelectedIndexChanged += cmbConM_SelectedIndexChanged;
            // 
            // btnConMCDetails
            // 
            btnConMCDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnConMCDetails.Location = new Point(576, 10);
            btnConMCDetails.Margin = new Padding(4, 3, 4, 3);
            btnConMCDetails.Name = "btnConMCDetails";
            btnConMCDetails.Size = new Size(117, 29);
            btnConMCDetails.TabIndex = 356;
            btnConMCDetails.Text = "Details";
            btnConMCDetails.UseVisualStyleBackColor = true;
            btnConMCDetails.Click += btnConMCDetail_Click;
            // 
            // chkConMCDateRange
            // 
            chkConMCDateRange.AutoSize = true;
            chkConMCDateRange.Location = new Point(1012, 20);
            chkConMCDateRange.Margin = new Padding(4, 3, 4, 3);
            chkConMCDateRange.Name = "chkConMCDateRange";
            chkConMCDateRange.Size = new Size(86, 19);
            chkConMCDateRange.TabIndex = 355;
            chkConMCDateRange.Text = "Date Range";
            chkConMCDateRange.UseVisualStyleBackColor = true;
            chkConMCDateRange.CheckedChanged += chkConMCDateRange_CheckedChanged;
            // 
            // lblConMCDate
            // 
            lblConMCDate.BorderStyle = BorderStyle.FixedSingle;
            lblConMCDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblConMCDate.Location = new Point(1117, 14);
            lblConMCDate.Margin = new Padding(4, 0, 4, 0);
            lblConMCDate.Name = "lblConMCDate";
            lblConMCDate.Size = new Size(216, 29);
            lblConMCDate.TabIndex = 354;
            lblConMCDate.TextAlign = ContentAlignment.MiddleRight;
            lblConMCDate.Click += lblConMCDate_Click;
            // 
            // btnPlantMCGenerate
            // 
            btnPlantMCGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnPlantMCGenerate.Location = new Point(453, 10);
            btnPlantMCGenerate.Margin = new Padding(4, 3, 4, 3);
            btnPlantMCGenerate.Name = "btnPlantMCGenerate";
            btnPlantMCGenerate.Size = new Size(117, 29);
            btnPlantMCGenerate.TabIndex = 40;
            btnPlantMCGenerate.Text = "Summary";
            btnPlantMCGenerate.UseVisualStyleBackColor = true;
            btnPlantMCGenerate.Click += btnConMCGenerate_Click;
            // 
            // SpShConMC
            // 
            this.SpShConMC.Dock = DockStyle.Fill;
            this.SpShConMC.Location = new System.Drawing.Point(0, 0);
            this.SpShConMC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShConMC.Name = "SpShConMC";
            this.SpShConMC.Size = new System.Drawing.Size(1350, 602);
            this.SpShConMC.TabIndex = 0;
            this.SpShConMC.Text = "spreadsheetControl1";
            this.SpShConMC.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShConPlantMC_PopupMenuShowing);
            //
            // tabConsRes
            //
            this.tabConsRes.BorderStyle = BorderStyle.FixedSingle;
            this.tabConsRes.Controls.Add(this.splitContainer9);
            this.tabConsRes.Location = new System.Drawing.Point(4, 24);
            this.tabConsRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabConsRes.Name = "tabConsRes";
            this.tabConsRes.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabConsRes.Size = new System.Drawing.Size(1362, 669);
            this.tabConsRes.TabIndex = 5;
            this.tabConsRes.Text = "Consumption ( Resource )";
            this.tabConsRes.UseVisualStyleBackColor = true;
            //
            // splitContainer9
            //
            splitContainer9.BorderStyle = BorderStyle.FixedSingle;
            splitContainer9.Dock = DockStyle.Fill;
            splitContainer9.FixedPanel = FixedPanel.Panel1;
            splitContainer9.IsSplitterFixed = true;
            splitContainer9.Location = new System.Drawing.Point(4, 3);
            splitContainer9.Margin = new Padding(4, 3, 4, 3);
            splitContainer9.Name = "splitContainer9";
            splitContainer9.Orientation = Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            splitContainer9.Panel1.Controls.Add(cmbConResQtyType);
            splitContainer9.Panel1.Controls.Add(cmbConR);
            splitContainer9.Panel1.Controls.Add(btnConResDetailsMonthly);
            splitContainer9.Panel1.Controls.Add(btnConResDetails);
            splitContainer9.Panel1.Controls.Add(chkConResDateRange);
            splitContainer9.Panel1.Controls.Add(lblConResDate);
            splitContainer9.Panel1.Controls.Add(btnConResGenerate);
            // 
            // splitContainer9.Panel2
            // 
            splitContainer9.Panel2.Controls.Add(this.SpShConRes);
            splitContainer9.Size = new Size(1352, 661);
            splitContainer9.SplitterDistance = 52;
            splitContainer9.SplitterWidth = 5;
            splitContainer9.TabIndex = 353;
            // 
            // cmbConResQtyType
            // 
            cmbConResQtyType.FormattingEnabled = true;
            cmbConResQtyType.Location = new Point(824, 14);
            cmbConResQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbConResQtyType.Name = "cmbConResQtyType";
            cmbConResQtyType.Size = new Size(164, 23);
            cmbConResQtyType.TabIndex = 362;
            // 
            // cmbConR
            // 
            cmbConR.FormattingEnabled = true;
            cmbConR.Location = new Point(18, 13);
            cmbConR.Margin = new Padding(4, 3, 4, 3);
            cmbConR.Name = "cmbConR";
            cmbConR.Size = new Size(428, 23);
            cmbConR.TabIndex = 359;
            cmbConR.SelectedIndexChanged += cmbConR_SelectedIndexChanged;
            // 
            // btnConResDetailsMonthly
            // 
            btnConResDetailsMonthly.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnConResDetailsMonthly.Location = new Point(576, 10);
            btnConResDetailsMonthly.Margin = new Padding(4, 3, 4, 3);
            btnConResDetailsMonthly.Name = "btnConResDetailsMonthly";
            btnConResDetailsMonthly.Size = new Size(117, 29);
            btnConResDetailsMonthly.TabIndex = 357;
            btnConResDetailsMonthly.Text = "Monthly";
            btnConResDetailsMonthly.UseVisualStyleBackColor = true;
            btnConResDetailsMonthly.Click += btnConResDetailsMonthly_Click;
            // 
            // btnConResDetails
            // 
            btnConResDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnConResDetails.Location = new Point(700, 10);
            btnConResDetails.Margin = new Padding(4, 3, 4, 3);
            btnConResDetails.Name = "btnConResDetails";
            btnConResDetails.Size = new Size(117, 29);
            btnConResDetails.TabIndex = 356;
            btnConResDetails.Text = "Details";
            btnConResDetails.UseVisualStyleBackColor = true;
            btnConResDetails.Click += btnConResDetails_Click;
            // 
            // chkConResDateRange
            // 
            chkConResDateRange.AutoSize = true;
            chkConResDateRange.Location = new Point(1019, 13);
            chkConResDateRange.Margin = new Padding(4, 3, 4, 3);
            chkConResDateRange.Name = "chkConResDateRange";
            chkConResDateRange.Size = new Size(86, 19);
            chkConResDateRange.TabIndex = 355;
            chkConResDateRange.Text = "Date Range";
            chkConResDateRange.UseVisualStyleBackColor = true;
            chkConResDateRange.CheckedChanged += chkConResDateRange_CheckedChanged;
            // 
            // lblConResDate
            // 
            lblConResDate.BorderStyle = BorderStyle.FixedSingle;
            lblConResDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblConResDate.Location = new Point(1124, 9);
            lblConResDate.Margin = new Padding(4, 0, 4, 0);
            lblConResDate.Name = "lblConResDate";
            lblConResDate.Size = new Size(216, 29);
            lblConResDate.TabIndex = 354;
            lblConResDate.TextAlign = ContentAlignment.MiddleRight;
            lblConResDate.Click += lblConResDate_Click;
            // 
            // btnConResGenerate
            // 
            btnConResGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnConResGenerate.Location = new Point(453, 10);
            btnConResGenerate.Margin = new Padding(4, 3, 4, 3);
            btnConResGenerate.Name = "btnConResGenerate";
            btnConResGenerate.Size = new Size(117, 29);
            btnConResGenerate.TabIndex = 40;
            btnConResGenerate.Text = "Summary";
            btnConResGenerate.UseVisualStyleBackColor = true;
            btnConResGenerate.Click += btnConResGenerate_Click;
            // 
            // SpShConRes
            // 
            this.SpShConRes.Dock = DockStyle.Fill;
            this.SpShConRes.Location = new System.Drawing.Point(0, 0);
            this.SpShConRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShConRes.Name = "SpShConRes";
            this.SpShConRes.Size = new System.Drawing.Size(1350, 602);
            this.SpShConRes.TabIndex = 0;
            this.SpShConRes.Text = "spreadsheetControl1";
            this.SpShConRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShConRes_PopupMenuShowing);
            //
            // tabIssueItem
            //
            this.tabIssueItem.BorderStyle = BorderStyle.FixedSingle;
            this.tabIssueItem.Controls.Add(this.splitContainer27);
            this.tabIssueItem.Location = new System.Drawing.Point(4, 24);
            this.tabIssueItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabIssueItem.Name = "tabIssueItem";
            this.tabIssueItem.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabIssueItem.Size = new System.Drawing.Size(1362, 669);
            this.tabIssueItem.TabIndex = 15;
            this.tabIssueItem.Text = "Issue ( Item )";
            this.tabIssueItem.UseVisualStyleBackColor = true;
            //
            // splitContainer27
            //
            splitContainer27.BorderStyle = BorderStyle.FixedSingle;
            splitContainer27.Dock = DockStyle.Fill;
            splitContainer27.FixedPanel = FixedPanel.Panel1;
            splitContainer27.IsSplitterFixed = true;
            splitContainer27.Location = new System.Drawing.Point(4, 3);
            splitContainer27.Margin = new Padding(4, 3, 4, 3);
            splitContainer27.Name = "splitContainer27";
            splitContainer27.Orientation = Orientation.Horizontal;
            // 
            // splitContainer27.Panel1
            // 
            splitContainer27.Panel1.Controls.Add(cmbIssItemQtyType);
            splitContainer27.Panel1.Controls.Add(cmbIssI);
            splitContainer27.Panel1.Controls.Add(btnIssueItemDetails);
            splitContainer27.Panel1.Controls.Add(chkIssueItemDateRange);
            splitContainer27.Panel1.Controls.Add(lblIssueItemDate);
            splitContainer27.Panel1.Controls.Add(btnIssueItemGenerate);
            // 
            // splitContainer27.Panel2
            // 
            splitContainer27.Panel2.Controls.Add(this.SpShIssueItem);
            splitContainer27.Size = new Size(1352, 661);
            splitContainer27.SplitterDistance = 52;
            splitContainer27.SplitterWidth = 5;
            splitContainer27.TabIndex = 354;
            // 
            // cmbIssItemQtyType
            // 
            cmbIssItemQtyType.FormattingEnabled = true;
            cmbIssItemQtyType.Location = new Point(700, 13);
            cmbIssItemQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbIssItemQtyType.Name = "cmbIssItemQtyType";
            cmbIssItemQtyType.Size = new Size(164, 23);
            cmbIssItemQtyType.TabIndex = 362;
            // 
            // cmbIssI
            // 
            cmbIssI.FormattingEnabled = true;
            cmbIssI.Location = new Point(18, 13);
            cmbIssI.Margin = new Padding(4, 3, 4, 3);
            cmbIssI.Name = "cmbIssI";
            cmbIssI.Size = new Size(428, 23);
            cmbIssI.TabIndex = 359;
            cmbIssI.SelectedIndexChanged += cmbIssI_SelectedIndexChanged;
            // 
            // btnIssueItemDetails
            // 
            btnIssueItemDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnIssueItemDetails.Location = new Point(576, 10);
            btnIssueItemDetails.Margin = new Padding(4, 3, 4, 3);
            btnIssueItemDetails.Name = "btnIssueItemDetails";
            btnIssueItemDetails.Size = new Size(117, 29);
            btnIssueItemDetails.TabIndex = 356;
            btnIssueItemDetails.Text = "Details";
            btnIssueItemDetails.UseVisualStyleBackColor = true;
            btnIssueItemDetails.Click += btnIssueItemDetails_Click;
            // 
            // chkIssueItemDateRange
            // 
            chkIssueItemDateRange.AutoSize = true;
            chkIssueItemDateRange.Location = new Point(1015, 16);
            chkIssueItemDateRange.Margin = new Padding(4, 3, 4, 3);
            chkIssueItemDateRange.Name = "chkIssueItemDateRange";
            chkIssueItemDateRange.Size = new Size(86, 19);
            chkIssueItemDateRange.TabIndex = 355;
            chkIssueItemDateRange.Text = "Date Range";
            chkIssueItemDateRange.UseVisualStyleBackColor = true;
            chkIssueItemDateRange.CheckedChanged += chkIssueItemDateRange_CheckedChanged;
            // 
            // lblIssueItemDate
            // 
            lblIssueItemDate.BorderStyle = BorderStyle.FixedSingle;
            lblIssueItemDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIssueItemDate.Location = new Point(1120, 12);
            lblIssueItemDate.Margin = new Padding(4, 0, 4, 0);
            lblIssueItemDate.Name = "lblIssueItemDate";
            lblIssueItemDate.Size = new Size(216, 29);
            lblIssueItemDate.TabIndex = 354;
            lblIssueItemDate.TextAlign = ContentAlignment.MiddleRight;
            lblIssueItemDate.Click += lblIssueItemDate_Click;
            // 
            // btnIssueItemGenerate
            // 
            btnIssueItemGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnIssueItemGenerate.Location = new Point(453, 10);
            btnIssueItemGenerate.Margin = new Padding(4, 3, 4, 3);
            btnIssueItemGenerate.Name = "btnIssueItemGenerate";
            btnIssueItemGenerate.Size = new Size(117, 29);
            btnIssueItemGenerate.TabIndex = 40;
            btnIssueItemGenerate.Text = "Summary";
            btnIssueItemGenerate.UseVisualStyleBackColor = true;
            btnIssueItemGenerate.Click += btnIssueItemGenerate_Click;
            // 
            // SpShIssueItem
            // 
            this.SpShIssueItem.Dock = DockStyle.Fill;
            this.SpShIssueItem.Location = new System.Drawing.Point(0, 0);
            this.SpShIssueItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShIssueItem.Name = "SpShIssueItem";
            this.SpShIssueItem.Size = new System.Drawing.Size(1350, 602);
            this.SpShIssueItem.TabIndex = 0;
            this.SpShIssueItem.Text = "spreadsheetControl1";
            this.SpShIssueItem.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShIssueItem_PopupMenuShowing);
            //
            // tabIssueRes
            //
            this.tabIssueRes.BorderStyle = BorderStyle.FixedSingle;
            this.tabIssueRes.Controls.Add(this.splitContainer21);
            this.tabIssueRes.Location = new System.Drawing.Point(4, 24);
            this.tabIssueRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabIssueRes.Name = "tabIssueRes";
            this.tabIssueRes.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabIssueRes.Size = new System.Drawing.Size(1362, 669);
            this.tabIssueRes.TabIndex = 16;
            this.tabIssueRes.Text = "Issue ( Resource )";
            this.tabIssueRes.UseVisualStyleBackColor = true;
            //
            // splitContainer21
            //
            splitContainer21.BorderStyle = BorderStyle.FixedSingle;
            splitContainer21.Dock = DockStyle.Fill;
            splitContainer21.FixedPanel = FixedPanel.Panel1;
            splitContainer21.IsSplitterFixed = true;
            splitContainer21.Location = new System.Drawing.Point(4, 3);
            splitContainer21.Margin = new Padding(4, 3, 4, 3);
            splitContainer21.Name = "splitContainer21";
            splitContainer21.Orientation = Orientation.Horizontal;
            // 
            // splitContainer21.Panel1
            // 
            splitContainer21.Panel1.Controls.Add(cmbIssResQtyType);
            splitContainer21.Panel1.Controls.Add(cmbIssR);
            splitContainer21.Panel1.Controls.Add(btnIssueResDetails);
            splitContainer21.Panel1.Controls.Add(chkIssueResDateRange);
            splitContainer21.Panel1.Controls.Add(lblIssueResDate);
            splitContainer21.Panel1.Controls.Add(btnIssueResGenerate);
            // 
            // splitContainer21.Panel2
            // 
            splitContainer21.Panel2.Controls.Add(this.SpShIssueRes);
            splitContainer21.Size = new Size(1352, 661);
            splitContainer21.SplitterDistance = 52;
            splitContainer21.SplitterWidth = 5;
            splitContainer21.TabIndex = 355;
            // 
            // cmbIssResQtyType
            // 
            cmbIssResQtyType.FormattingEnabled = true;
            cmbIssResQtyType.Location = new Point(700, 13);
            cmbIssResQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbIssResQtyType.Name = "cmbIssResQtyType";
            cmbIssResQtyType.Size = new Size(164, 23);
            cmbIssResQtyType.TabIndex = 362;
            // 
            // cmbIssR
            // 
            cmbIssR.FormattingEnabled = true;
            cmbIssR.Location = new Point(18, 13);
            cmbIssR.Margin = new Padding(4, 3, 4, 3);
            cmbIssR.Name = "cmbIssR";
            cmbIssR.Size = new Size(428, 23);
            cmbIssR.TabIndex = 359;
            cmbIssR.SelectedIndexChanged += cmbIssR_SelectedIndexChanged;
            // 
            // btnIssueResDetails
            // 
            btnIssueResDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnIssueResDetails.Location = new Point(576, 10);
            btnIssueResDetails.Margin = new Padding(4, 3, 4, 3);
            btnIssueResDetails.Name = "btnIssueResDetails";
            btnIssueResDetails.Size = new Size(117, 29);
            btnIssueResDetails.TabIndex = 356;
            btnIssueResDetails.Text = "Details";
            btnIssueResDetails.UseVisualStyleBackColor = true;
            btnIssueResDetails.Click += btnIssueResDetails_Click;
            // 
            // chkIssueResDateRange
            // 
            chkIssueResDateRange.AutoSize = true;
            chkIssueResDateRange.Location = new Point(1011, 13);
            chkIssueResDateRange.Margin = new Padding(4, 3, 4, 3);
            chkIssueResDateRange.Name = "chkIssueResDateRange";
        }
    }
}
