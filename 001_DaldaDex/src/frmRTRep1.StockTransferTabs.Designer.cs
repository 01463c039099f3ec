using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {
        private void InitializeComponentPart3()
        {
        // 
        // chkIssueResDateRange
        // 
        chkIssueResDateRange.Size = new System.Drawing.Size(86, 19);
        chkIssueResDateRange.TabIndex = 355;
        chkIssueResDateRange.Text = "Date Range";
        chkIssueResDateRange.UseVisualStyleBackColor = true;
        chkIssueResDateRange.CheckedChanged += new System.EventHandler(this.chkIssueResDateRange_CheckedChanged);
            // 
            // lblIssueResDate
            // 
            lblIssueResDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        lblIssueResDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        lblIssueResDate.Location = new System.Drawing.Point(1116, 11);
        lblIssueResDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblIssueResDate.Name = "lblIssueResDate";
        lblIssueResDate.Size = new System.Drawing.Size(216, 29);
        lblIssueResDate.TabIndex = 354;
        lblIssueResDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblIssueResDate.Click += new System.EventHandler(this.lblIssueResDate_Click);
            // 
            // btnIssueResGenerate
            // 
            btnIssueResGenerate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnIssueResGenerate.Location = new System.Drawing.Point(453, 10);
        btnIssueResGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        btnIssueResGenerate.Name = "btnIssueResGenerate";
        btnIssueResGenerate.Size = new System.Drawing.Size(117, 29);
        btnIssueResGenerate.TabIndex = 40;
        btnIssueResGenerate.Text = "Summary";
        btnIssueResGenerate.UseVisualStyleBackColor = true;
        btnIssueResGenerate.Click += new System.EventHandler(this.btnIssueResGenerate_Click);
            // 
            // SpShIssueRes
            // 
            SpShIssueRes.Dock = System.Windows.Forms.DockStyle.Fill;
        SpShIssueRes.Location = new System.Drawing.Point(0, 0);
        SpShIssueRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        SpShIssueRes.Name = "SpShIssueRes";
        SpShIssueRes.Size = new System.Drawing.Size(1350, 602);
        SpShIssueRes.TabIndex = 0;
        SpShIssueRes.Text = "spreadsheetControl1";
        SpShIssueRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShIssueRes_PopupMenuShowing);
            //
            // tabTransferInStore
            //
            tabTransferInStore.BorderStyle = BorderStyle.FixedSingle;
            tabTransferInStore.Controls.Add(splitContainer5);
            tabTransferInStore.Location = new Point(4, 24);
            tabTransferInStore.Margin = new Padding(4, 3, 4, 3);
            tabTransferInStore.Name = "tabTransferInStore";
            tabTransferInStore.Padding = new Padding(4, 3, 4, 3);
            tabTransferInStore.Size = new Size(1362, 669);
            tabTransferInStore.TabIndex = 18;
            tabTransferInStore.Text = "Transfer - In (Store)";
            tabTransferInStore.UseVisualStyleBackColor = true;
            //
            // splitContainer5
            //
            splitContainer5.BorderStyle = BorderStyle.FixedSingle;
            splitContainer5.Dock = DockStyle.Fill;
            splitContainer5.FixedPanel = FixedPanel.Panel1;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new Point(4, 3);
            splitContainer5.Margin = new Padding(4, 3, 4, 3);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Orientation = Orientation.Horizontal;
            splitContainer5.Panel1.Controls.Add(cmbTrfInStoreQtyType);
            splitContainer5.Panel1.Controls.Add(cmbTransferInStore);
            splitContainer5.Panel1.Controls.Add(btnTransferInStoreMonthly);
            splitContainer5.Panel1.Controls.Add(btnTransferInStoreDetails);
            splitContainer5.Panel1.Controls.Add(chkTransferInStoreDate);
            splitContainer5.Panel1.Controls.Add(lblTransferInStoreDate);
            splitContainer5.Panel1.Controls.Add(btnTransferInStoreSummary);
            splitContainer5.Panel2.Controls.Add(SpShTransferInStore);
            splitContainer5.Size = new Size(1352, 661);
            splitContainer5.SplitterDistance = 52;
            splitContainer5.SplitterWidth = 5;
            splitContainer5.TabIndex = 354;
            //
            // cmbTrfInStoreQtyType
            //
            cmbTrfInStoreQtyType.FormattingEnabled = true;
            cmbTrfInStoreQtyType.Location = new Point(824, 12);
            cmbTrfInStoreQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbTrfInStoreQtyType.Name = "cmbTrfInStoreQtyType";
            cmbTrfInStoreQtyType.Size = new Size(164, 23);
            cmbTrfInStoreQtyType.TabIndex = 362;
            //
            // cmbTransferInStore
            //
            cmbTransferInStore.FormattingEnabled = true;
            cmbTransferInStore.Location = new Point(18, 13);
            cmbTransferInStore.Margin = new Padding(4, 3, 4, 3);
            cmbTransferInStore.Name = "cmbTransferInStore";
            cmbTransferInStore.Size = new Size(428, 23);
            cmbTransferInStore.TabIndex = 359;
            cmbTransferInStore.SelectedIndexChanged += new System.EventHandler(cmbTransferInStore_SelectedIndexChanged);
            //
            // btnTransferInStoreMonthly
            //
            btnTransferInStoreMonthly.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferInStoreMonthly.Location = new Point(576, 10);
            btnTransferInStoreMonthly.Margin = new Padding(4, 3, 4, 3);
            btnTransferInStoreMonthly.Name = "btnTransferInStoreMonthly";
            btnTransferInStoreMonthly.Size = new Size(117, 29);
            btnTransferInStoreMonthly.TabIndex = 358;
            btnTransferInStoreMonthly.Text = "Monthly";
            btnTransferInStoreMonthly.UseVisualStyleBackColor = true;
            btnTransferInStoreMonthly.Click += new System.EventHandler(this.btnTransferInStoreMonthly_Click);
            //
            // btnTransferInStoreDetails
            //
            btnTransferInStoreDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferInStoreDetails.Location = new Point(700, 10);
            btnTransferInStoreDetails.Margin = new Padding(4, 3, 4, 3);
            btnTransferInStoreDetails.Name = "btnTransferInStoreDetails";
            btnTransferInStoreDetails.Size = new Size(117, 29);
            btnTransferInStoreDetails.TabIndex = 354;
            btnTransferInStoreDetails.Text = "Details";
            btnTransferInStoreDetails.UseVisualStyleBackColor = true;
            btnTransferInStoreDetails.Click += new System.EventHandler(this.btnTransferInStoreDetails_Click);
            //
            // chkTransferInStoreDate
            //
            chkTransferInStoreDate.AutoSize = true;
            chkTransferInStoreDate.Checked = true;
            chkTransferInStoreDate.CheckState = CheckState.Checked;
            chkTransferInStoreDate.Location = new Point(1014, 15);
            chkTransferInStoreDate.Margin = new Padding(4, 3, 4, 3);
            chkTransferInStoreDate.Name = "chkTransferInStoreDate";
            chkTransferInStoreDate.Size = new Size(86, 19);
            chkTransferInStoreDate.TabIndex = 353;
            chkTransferInStoreDate.Text = "Date Range";
            chkTransferInStoreDate.UseVisualStyleBackColor = true;
            chkTransferInStoreDate.CheckedChanged += new System.EventHandler(this.chkTransferInStoreDate_CheckedChanged);
            //
            // lblTransferInStoreDate
            //
            lblTransferInStoreDate.BorderStyle = BorderStyle.Fixed3D;
            lblTransferInStoreDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTransferInStoreDate.Location = new Point(1119, 11);
            lblTransferInStoreDate.Margin = new Padding(4, 0, 4, 0);
            lblTransferInStoreDate.Name = "lblTransferInStoreDate";
            lblTransferInStoreDate.Size = new Size(216, 29);
            lblTransferInStoreDate.TabIndex = 352;
            lblTransferInStoreDate.TextAlign = ContentAlignment.MiddleLeft;
            lblTransferInStoreDate.Click += new System.EventHandler(this.lblTransferInStoreDate_Click);
            //
            // btnTransferInStoreSummary
            //
            btnTransferInStoreSummary.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferInStoreSummary.Location = new Point(453, 10);
            btnTransferInStoreSummary.Margin = new Padding(4, 3, 4, 3);
            btnTransferInStoreSummary.Name = "btnTransferInStoreSummary";
            btnTransferInStoreSummary.Size = new Size(117, 29);
            btnTransferInStoreSummary.TabIndex = 40;
            btnTransferInStoreSummary.Text = "Summary";
            btnTransferInStoreSummary.UseVisualStyleBackColor = true;
            btnTransferInStoreSummary.Click += new System.EventHandler(this.btnTransferInStoreSummary_Click);
            //
            // SpShTransferInStore
            //
            SpShTransferInStore.Dock = DockStyle.Fill;
            SpShTransferInStore.Location = new Point(0, 0);
            SpShTransferInStore.Margin = new Padding(4, 3, 4, 3);
            SpShTransferInStore.Name = "SpShTransferInStore";
            SpShTransferInStore.Size = new Size(1350, 602);
            SpShTransferInStore.TabIndex = 0;
            SpShTransferInStore.Text = "spreadsheetControl1";
            SpShTransferInStore.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShTransferInStore_PopupMenuShowing);
            //
            // tabTransferRes
            //
            tabTransferRes.BorderStyle = BorderStyle.FixedSingle;
            tabTransferRes.Controls.Add(splitContainer7);
            tabTransferRes.Location = new Point(4, 24);
            tabTransferRes.Margin = new Padding(4, 3, 4, 3);
            tabTransferRes.Name = "tabTransferRes";
            tabTransferRes.Padding = new Padding(4, 3, 4, 3);
            tabTransferRes.Size = new Size(1362, 669);
            tabTransferRes.TabIndex = 19;
            tabTransferRes.Text = "Transfer (Resource)";
            tabTransferRes.UseVisualStyleBackColor = true;
            //
            // splitContainer7
            //
            splitContainer7.BorderStyle = BorderStyle.FixedSingle;
            splitContainer7.Dock = DockStyle.Fill;
            splitContainer7.FixedPanel = FixedPanel.Panel1;
            splitContainer7.IsSplitterFixed = true;
            splitContainer7.Location = new Point(4, 3);
            splitContainer7.Margin = new Padding(4, 3, 4, 3);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = Orientation.Horizontal;
            splitContainer7.Panel1.Controls.Add(cmbTrfResQtyType);
            splitContainer7.Panel1.Controls.Add(cmbTransferRes);
            splitContainer7.Panel1.Controls.Add(btnTransferResMonthly);
            splitContainer7.Panel1.Controls.Add(btnTransferResDetails);
            splitContainer7.Panel1.Controls.Add(chkTransferResDate);
            splitContainer7.Panel1.Controls.Add(lblTransferResDate);
            splitContainer7.Panel1.Controls.Add(btnTransferResSummary);
            splitContainer7.Panel2.Controls.Add(SpShTransferRes);
            splitContainer7.Size = new Size(1352, 661);
            splitContainer7.SplitterDistance = 52;
            splitContainer7.SplitterWidth = 5;
            splitContainer7.TabIndex = 354;
            //
            // cmbTrfResQtyType
            //
            cmbTrfResQtyType.FormattingEnabled = true;
            cmbTrfResQtyType.Location = new Point(824, 13);
            cmbTrfResQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbTrfResQtyType.Name = "cmbTrfResQtyType";
            cmbTrfResQtyType.Size = new Size(164, 23);
            cmbTrfResQtyType.TabIndex = 362;
            //
            // cmbTransferRes
            //
            cmbTransferRes.FormattingEnabled = true;
            cmbTransferRes.Location = new Point(18, 13);
            cmbTransferRes.Margin = new Padding(4, 3, 4, 3);
            cmbTransferRes.Name = "cmbTransferRes";
            cmbTransferRes.Size = new Size(428, 23);
            cmbTransferRes.TabIndex = 359;
            cmbTransferRes.SelectedIndexChanged += new System.EventHandler(cmbTransferRes_SelectedIndexChanged);
            //
            // btnTransferResMonthly
            //
            btnTransferResMonthly.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferResMonthly.Location = new Point(576, 10);
            btnTransferResMonthly.Margin = new Padding(4, 3, 4, 3);
            btnTransferResMonthly.Name = "btnTransferResMonthly";
            btnTransferResMonthly.Size = new Size(117, 29);
            btnTransferResMonthly.TabIndex = 358;
            btnTransferResMonthly.Text = "Monthly";
            btnTransferResMonthly.UseVisualStyleBackColor = true;
            //
            // btnTransferResDetails
            //
            btnTransferResDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferResDetails.Location = new Point(700, 10);
            btnTransferResDetails.Margin = new Padding(4, 3, 4, 3);
            btnTransferResDetails.Name = "btnTransferResDetails";
            btnTransferResDetails.Size = new Size(117, 29);
            btnTransferResDetails.TabIndex = 354;
            btnTransferResDetails.Text = "Details";
            btnTransferResDetails.UseVisualStyleBackColor = true;
            btnTransferResDetails.Click += new System.EventHandler(this.btnTransferResDetails_Click);
            //
            // chkTransferResDate
            //
            chkTransferResDate.AutoSize = true;
            chkTransferResDate.Checked = true;
            chkTransferResDate.CheckState = CheckState.Checked;
            chkTransferResDate.Location = new Point(1017, 15);
            chkTransferResDate.Margin = new Padding(4, 3, 4, 3);
            chkTransferResDate.Name = "chkTransferResDate";
            chkTransferResDate.Size = new Size(86, 19);
            chkTransferResDate.TabIndex = 353;
            chkTransferResDate.Text = "Date Range";
            chkTransferResDate.UseVisualStyleBackColor = true;
            chkTransferResDate.CheckedChanged += new System.EventHandler(chkTransferResDate_CheckedChanged);
            //
            // lblTransferResDate
            //
            lblTransferResDate.BorderStyle = BorderStyle.Fixed3D;
            lblTransferResDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTransferResDate.Location = new Point(1122, 11);
            lblTransferResDate.Margin = new Padding(4, 0, 4, 0);
            lblTransferResDate.Name = "lblTransferResDate";
            lblTransferResDate.Size = new Size(216, 29);
            lblTransferResDate.TabIndex = 352;
            lblTransferResDate.TextAlign = ContentAlignment.MiddleLeft;
            lblTransferResDate.Click += new System.EventHandler(lblTransferResDate_Click);
            //
            // btnTransferResSummary
            //
            btnTransferResSummary.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferResSummary.Location = new Point(453, 10);
            btnTransferResSummary.Margin = new Padding(4, 3, 4, 3);
            btnTransferResSummary.Name = "btnTransferResSummary";
            btnTransferResSummary.Size = new Size(117, 29);
            btnTransferResSummary.TabIndex = 40;
            btnTransferResSummary.Text = "Summary";
            btnTransferResSummary.UseVisualStyleBackColor = true;
            btnTransferResSummary.Click += new System.EventHandler(btnTransferResSummary_Click);
            //
            // SpShTransferRes
            //
            SpShTransferRes.Dock = DockStyle.Fill;
            SpShTransferRes.Location = new Point(0, 0);
            SpShTransferRes.Margin = new Padding(4, 3, 4, 3);
            SpShTransferRes.Name = "SpShTransferRes";
            SpShTransferRes.Size = new Size(1350, 602);
            SpShTransferRes.TabIndex = 0;
            SpShTransferRes.Text = "spreadsheetControl1";
            SpShTransferRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(SpShTransferRes_PopupMenuShowing);
            //
            // tabTransferOutStore
            //
            tabTransferOutStore.BorderStyle = BorderStyle.FixedSingle;
            tabTransferOutStore.Controls.Add(splitContainer8);
            tabTransferOutStore.Location = new Point(4, 24);
            tabTransferOutStore.Margin = new Padding(4, 3, 4, 3);
            tabTransferOutStore.Name = "tabTransferOutStore";
            tabTransferOutStore.Padding = new Padding(4, 3, 4, 3);
            tabTransferOutStore.Size = new Size(1362, 669);
            tabTransferOutStore.TabIndex = 20;
            tabTransferOutStore.Text = "Transfer - Out (Store)";
            tabTransferOutStore.UseVisualStyleBackColor = true;
            //
            // splitContainer8
            //
            splitContainer8.BorderStyle = BorderStyle.FixedSingle;
            splitContainer8.Dock = DockStyle.Fill;
            splitContainer8.FixedPanel = FixedPanel.Panel1;
            splitContainer8.IsSplitterFixed = true;
            splitContainer8.Location = new Point(4, 3);
            splitContainer8.Margin = new Padding(4, 3, 4, 3);
            splitContainer8.Name = "splitContainer8";
            splitContainer8.Orientation = Orientation.Horizontal;
            splitContainer8.Panel1.Controls.Add(cmbTrfOutStoreQtyType);
            splitContainer8.Panel1.Controls.Add(cmbTransferOutStore);
            splitContainer8.Panel1.Controls.Add(btnTransferOutStoreMonthly);
            splitContainer8.Panel1.Controls.Add(btnTransferOutStoreDetails);
            splitContainer8.Panel1.Controls.Add(chkTransferOutDate);
            splitContainer8.Panel1.Controls.Add(lblTransferOutDate);
            splitContainer8.Panel1.Controls.Add(btnTransferOutStoreSummary);
            splitContainer8.Panel2.Controls.Add(SpShTransferOutStore);
            splitContainer8.Size = new Size(1352, 661);
            splitContainer8.SplitterDistance = 52;
            splitContainer8.SplitterWidth = 5;
            splitContainer8.TabIndex = 355;
            //
            // cmbTrfOutStoreQtyType
            //
            cmbTrfOutStoreQtyType.FormattingEnabled = true;
            cmbTrfOutStoreQtyType.Location = new Point(824, 14);
            cmbTrfOutStoreQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbTrfOutStoreQtyType.Name = "cmbTrfOutStoreQtyType";
            cmbTrfOutStoreQtyType.Size = new Size(164, 23);
            cmbTrfOutStoreQtyType.TabIndex = 362;
            //
            // cmbTransferOutStore
            //
            cmbTransferOutStore.FormattingEnabled = true;
            cmbTransferOutStore.Location = new Point(18, 13);
            cmbTransferOutStore.Margin = new Padding(4, 3, 4, 3);
            cmbTransferOutStore.Name = "cmbTransferOutStore";
            cmbTransferOutStore.Size = new Size(428, 23);
            cmbTransferOutStore.TabIndex = 359;
            cmbTransferOutStore.SelectedIndexChanged += new System.EventHandler(cmbTransferOutStore_SelectedIndexChanged);
            //
            // btnTransferOutStoreMonthly
            //
            btnTransferOutStoreMonthly.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferOutStoreMonthly.Location = new Point(576, 10);
            btnTransferOutStoreMonthly.Margin = new Padding(4, 3, 4, 3);
            btnTransferOutStoreMonthly.Name = "btnTransferOutStoreMonthly";
            btnTransferOutStoreMonthly.Size = new Size(117, 29);
            btnTransferOutStoreMonthly.TabIndex = 358;
            btnTransferOutStoreMonthly.Text = "Monthly";
            btnTransferOutStoreMonthly.UseVisualStyleBackColor = true;
            btnTransferOutStoreMonthly.Click += new System.EventHandler(btnTransferOutStoreMonthly_Click);
            //
            // btnTransferOutStoreDetails
            //
            btnTransferOutStoreDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferOutStoreDetails.Location = new Point(700, 10);
            btnTransferOutStoreDetails.Margin = new Padding(4, 3, 4, 3);
            btnTransferOutStoreDetails.Name = "btnTransferOutStoreDetails";
            btnTransferOutStoreDetails.Size = new Size(117, 29);
            btnTransferOutStoreDetails.TabIndex = 354;
            btnTransferOutStoreDetails.Text = "Details";
            btnTransferOutStoreDetails.UseVisualStyleBackColor = true;
            btnTransferOutStoreDetails.Click += new System.EventHandler(btnTransferOutStoreDetails_Click);
            //
            // chkTransferOutDate
            //
            chkTransferOutDate.AutoSize = true;
            chkTransferOutDate.Checked = true;
            chkTransferOutDate.CheckState = CheckState.Checked;
            chkTransferOutDate.Location = new Point(1016, 10);
            chkTransferOutDate.Margin = new Padding(4, 3, 4, 3);
            chkTransferOutDate.Name = "chkTransferOutDate";
            chkTransferOutDate.Size = new Size(86, 19);
            chkTransferOutDate.TabIndex = 353;
            chkTransferOutDate.Text = "Date Range";
            chkTransferOutDate.UseVisualStyleBackColor = true;
            chkTransferOutDate.CheckedChanged += new System.EventHandler(chkTransferOutDate_CheckedChanged);
            //
            // lblTransferOutDate
            //
            lblTransferOutDate.BorderStyle = BorderStyle.Fixed3D;
            lblTransferOutDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTransferOutDate.Location = new Point(1121, 6);
            lblTransferOutDate.Margin = new Padding(4, 0, 4, 0);
            lblTransferOutDate.Name = "lblTransferOutDate";
            lblTransferOutDate.Size = new Size(216, 29);
            lblTransferOutDate.TabIndex = 352;
            lblTransferOutDate.TextAlign = ContentAlignment.MiddleLeft;
            lblTransferOutDate.Click += new System.EventHandler(lblTransferOutDate_Click);
            //
            // btnTransferOutStoreSummary
            //
            btnTransferOutStoreSummary.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTransferOutStoreSummary.Location = new Point(453, 10);
            btnTransferOutStoreSummary.Margin = new Padding(4, 3, 4, 3);
            btnTransferOutStoreSummary.Name = "btnTransferOutStoreSummary";
            btnTransferOutStoreSummary.Size = new Size(117, 29);
            btnTransferOutStoreSummary.TabIndex = 40;
            btnTransferOutStoreSummary.Text = "Summary";
            btnTransferOutStoreSummary.UseVisualStyleBackColor = true;
            btnTransferOutStoreSummary.Click += new System.EventHandler(btnTransferOutStoreSummary_Click);
            //
            // SpShTransferOutStore
            //
            SpShTransferOutStore.Dock = DockStyle.Fill;
            SpShTransferOutStore.Location = new Point(0, 0);
            SpShTransferOutStore.Margin = new Padding(4, 3, 4, 3);
            SpShTransferOutStore.Name = "SpShTransferOutStore";
            SpShTransferOutStore.Size = new Size(1350, 602);
            SpShTransferOutStore.TabIndex = 0;
            SpShTransferOutStore.Text = "spreadsheetControl1";
            SpShTransferOutStore.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(SpShTransferOutStore_PopupMenuShowing);
            //
            // tabTranVeh
            //
            tabTranVeh.BorderStyle = BorderStyle.FixedSingle;
            tabTranVeh.Controls.Add(splitContainer13);
            tabTranVeh.Location = new Point(4, 24);
            tabTranVeh.Margin = new Padding(4, 3, 4, 3);
            tabTranVeh.Name = "tabTranVeh";
            tabTranVeh.Padding = new Padding(4, 3, 4, 3);
            tabTranVeh.Size = new Size(1362, 669);
            tabTranVeh.TabIndex = 7;
            tabTranVeh.Text = "Transportation ( Vehical )";
            tabTranVeh.UseVisualStyleBackColor = true;
            //
            // splitContainer13
            //
            splitContainer13.BorderStyle = BorderStyle.FixedSingle;
            splitContainer13.Dock = DockStyle.Fill;
            splitContainer13.FixedPanel = FixedPanel.Panel1;
            splitContainer13.IsSplitterFixed = true;
            splitContainer13.Location = new Point(4, 3);
            splitContainer13.Margin = new Padding(4, 3, 4, 3);
            splitContainer13.Name = "splitContainer13";
            splitContainer13.Orientation = Orientation.Horizontal;
            splitContainer13.Panel1.Controls.Add(cmbTranVehQtyType);
            splitContainer13.Panel1.Controls.Add(cmbTraV);
            splitContainer13.Panel1.Controls.Add(btnTranVehDetailsAll);
            splitContainer13.Panel1.Controls.Add(btnTranVehDetails);
            splitContainer13.Panel1.Controls.Add(chkTranVehDateRange);
            splitContainer13.Panel1.Controls.Add(lblTranVehDate);
            splitContainer13.Panel1.Controls.Add(btnTranVehGenerate);
            splitContainer13.Panel2.Controls.Add(SpShTranVeh);
            splitContainer13.Size = new Size(1352, 661);
            splitContainer13.SplitterDistance = 52;
            splitContainer13.SplitterWidth = 5;
            splitContainer13.TabIndex = 354;
            //
            // cmbTranVehQtyType
            //
            cmbTranVehQtyType.FormattingEnabled = true;
            cmbTranVehQtyType.Location = new Point(826, 13);
            cmbTranVehQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbTranVehQtyType.Name = "cmbTranVehQtyType";
            cmbTranVehQtyType.Size = new Size(126, 23);
            cmbTranVehQtyType.TabIndex = 363;
            //
            // cmbTraV
            //
            cmbTraV.FormattingEnabled = true;
            cmbTraV.Location = new Point(18, 13);
            cmbTraV.Margin = new Padding(4, 3, 4, 3);
            cmbTraV.Name = "cmbTraV";
            cmbTraV.Size = new Size(428, 23);
            cmbTraV.TabIndex = 361;
            cmbTraV.SelectedIndexChanged += new System.EventHandler(cmbTraV_SelectedIndexChanged);
            //
            // btnTranVehDetailsAll
            //
            btnTranVehDetailsAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTranVehDetailsAll.Location = new Point(702, 10);
            btnTranVehDetailsAll.Margin = new Padding(4, 3, 4, 3);
            btnTranVehDetailsAll.Name = "btnTranVehDetailsAll";
            btnTranVehDetailsAll.Size = new Size(117, 29);
            btnTranVehDetailsAll.TabIndex = 357;
            btnTranVehDetailsAll.Text = "Details (All Vehicles)";
            btnTranVehDetailsAll.UseVisualStyleBackColor = true;
            btnTranVehDetailsAll.Click += new System.EventHandler(btnTranVehDetailsAll_Click);
            //
            // btnTranVehDetails
            //
            btnTranVehDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTranVehDetails.Location = new Point(579, 10);
            btnTranVehDetails.Margin = new Padding(4, 3, 4, 3);
            btnTranVehDetails.Name = "btnTranVehDetails";
            btnTranVehDetails.Size = new Size(117, 29);
            btnTranVehDetails.TabIndex = 356;
            btnTranVehDetails.Text = "Details (Vehicle)";
            btnTranVehDetails.UseVisualStyleBackColor = true;
            btnTranVehDetails.Click += new System.EventHandler(btnTranVehDetails_Click);
            //
            // chkTranVehDateRange
            //
            chkTranVehDateRange.AutoSize = true;
            chkTranVehDateRange.Location = new Point(1011, 15);
            chkTranVehDateRange.Margin = new Padding(4, 3, 4, 3);
            chkTranVehDateRange.Name = "chkTranVehDateRange";
            chkTranVehDateRange.Size = new Size(86, 19);
            chkTranVehDateRange.TabIndex = 355;
            chkTranVehDateRange.Text = "Date Range";
            chkTranVehDateRange.UseVisualStyleBackColor = true;
            chkTranVehDateRange.CheckedChanged += new System.EventHandler(chkTranVehDateRange_CheckedChanged);
            //
            // lblTranVehDate
            //
            lblTranVehDate.BorderStyle = BorderStyle.Fixed3D;
            lblTranVehDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTranVehDate.Location = new Point(1116, 11);
            lblTranVehDate.Margin = new Padding(4, 0, 4, 0);
            lblTranVehDate.Name = "lblTranVehDate";
            lblTranVehDate.Size = new Size(216, 29);
            lblTranVehDate.TabIndex = 354;
            lblTranVehDate.TextAlign = ContentAlignment.MiddleLeft;
            lblTranVehDate.Click += new System.EventHandler(lblTranVehDate_Click);
            //
            // btnTranVehGenerate
            //
            btnTranVehGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTranVehGenerate.Location = new Point(453, 10);
            btnTranVehGenerate.Margin = new Padding(4, 3, 4, 3);
            btnTranVehGenerate.Name = "btnTranVehGenerate";
            btnTranVehGenerate.Size = new Size(117, 29);
            btnTranVehGenerate.TabIndex = 40;
            btnTranVehGenerate.Text = "Summary";
            btnTranVehGenerate.UseVisualStyleBackColor = true;
            btnTranVehGenerate.Click += new System.EventHandler(btnTranVehGenerate_Click);
            //
            // SpShTranVeh
            //
            SpShTranVeh.Dock = DockStyle.Fill;
            SpShTranVeh.Location = new Point(0, 0);
            SpShTranVeh.Margin = new Padding(4, 3, 4, 3);
            SpShTranVeh.Name = "SpShTranVeh";
            SpShTranVeh.Size = new Size(1350, 602);
            SpShTranVeh.TabIndex = 0;
            SpShTranVeh.Text = "spreadsheetControl1";
            SpShTranVeh.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(SpShTranVeh_PopupMenuShowing);
            //
            // tabTranRes
            //
            tabTranRes.BorderStyle = BorderStyle.FixedSingle;
            tabTranRes.Controls.Add(splitContainer19);
            tabTranRes.Location = new Point(4, 24);
            tabTranRes.Margin = new Padding(4, 3, 4, 3);
            tabTranRes.Name = "tabTranRes";
            tabTranRes.Padding = new Padding(4, 3, 4, 3);
            tabTranRes.Size = new Size(1362, 669);
            tabTranRes.TabIndex = 11;
            tabTranRes.Text = "Transportation ( Resource )";
            tabTranRes.UseVisualStyleBackColor = true;
            //
            // splitContainer19
            //
            splitContainer19.BorderStyle = BorderStyle.FixedSingle;
            splitContainer19.Dock = DockStyle.Fill;
            splitContainer19.FixedPanel = FixedPanel.Panel1;
            splitContainer19.IsSplitterFixed = true;
            splitContainer19.Location = new Point(4, 3);
            splitContainer19.Margin = new Padding(4, 3, 4, 3);
            splitContainer19.Name = "splitContainer19";
            splitContainer19.Orientation = Orientation.Horizontal;
            splitContainer19.Panel1.Controls.Add(cmbTranResQtyType);
            splitContainer19.Panel1.Controls.Add(cmbTranR);
            splitContainer19.Panel1.Controls.Add(btnTranResDetails);
            splitContainer19.Panel1.Controls.Add(chkTranResDateRange);
            splitContainer19.Panel1.Controls.Add(lblTranResDate);
            splitContainer19.Panel1.Controls.Add(btnTranResGenerate);
            splitContainer19.Panel2.Controls.Add(SpShTranRes);
            splitContainer19.Size = new Size(1352, 661);
            splitContainer19.SplitterDistance = 52;
            splitContainer19.SplitterWidth = 5;
            splitContainer19.TabIndex = 355;
            //
            // cmbTranResQtyType
            //
            cmbTranResQtyType.FormattingEnabled = true;
            cmbTranResQtyType.Location = new Point(700, 13);
            cmbTranResQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbTranResQtyType.Name = "cmbTranResQtyType";
            cmbTranResQtyType.Size = new Size(164, 23);
            cmbTranResQtyType.TabIndex = 364;
            //
            // cmbTranR
            //
            cmbTranR.FormattingEnabled = true;
            cmbTranR.Location = new Point(18, 13);
            cmbTranR.Margin = new Padding(4, 3, 4, 3);
            cmbTranR.Name = "cmbTranR";
            cmbTranR.Size = new Size(428, 23);
            cmbTranR.TabIndex = 363;
            cmbTranR.SelectedIndexChanged += new System.EventHandler(cmbTranR_SelectedIndexChanged);
            //
            // btnTranResDetails
            //
            btnTranResDetails.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTranResDetails.Location = new Point(576, 9);
            btnTranResDetails.Margin = new Padding(4, 3, 4, 3);
            btnTranResDetails.Name = "btnTranResDetails";
            btnTranResDetails.Size = new Size(117, 29);
            btnTranResDetails.TabIndex = 356;
            btnTranResDetails.Text = "Details (Resource)";
            btnTranResDetails.UseVisualStyleBackColor = true;
            btnTranResDetails.Click += new System.EventHandler(btnTranResDetails_Click);
            //
            // chkTranResDateRange
            //
            chkTranResDateRange.AutoSize = true;
            chkTranResDateRange.Location = new Point(1009, 15);
            chkTranResDateRange.Margin = new Padding(4, 3, 4, 3);
            chkTranResDateRange.Name = "chkTranResDateRange";
            chkTranResDateRange.Size = new Size(86, 19);
            chkTranResDateRange.TabIndex = 355;
            chkTranResDateRange.Text = "Date Range";
            chkTranResDateRange.UseVisualStyleBackColor = true;
            chkTranResDateRange.CheckedChanged += new System.EventHandler(chkTranResDateRange_CheckedChanged);
            //
            // lblTranResDate
            //
            lblTranResDate.BorderStyle = BorderStyle.Fixed3D;
            lblTranResDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTranResDate.Location = new Point(1114, 11);
            lblTranResDate.Margin = new Padding(4, 0, 4, 0);
            lblTranResDate.Name = "lblTranResDate";
            lblTranResDate.Size = new Size(216, 29);
            lblTranResDate.TabIndex = 354;
            lblTranResDate.TextAlign = ContentAlignment.MiddleLeft;
            lblTranResDate.Click += new System.EventHandler(lblTranResDate_Click);
            //
            // btnTranResGenerate
            //
            btnTranResGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTranResGenerate.Location = new Point(453, 9);
            btnTranResGenerate.Margin = new Padding(4, 3, 4, 3);
            btnTranResGenerate.Name = "btnTranResGenerate";
            btnTranResGenerate.Size = new Size(117, 29);
            btnTranResGenerate.TabIndex = 40;
            btnTranResGenerate.Text = "Summary";
            btnTranResGenerate.UseVisualStyleBackColor = true;
            btnTranResGenerate.Click += new System.EventHandler(btnTranResGenerate_Click);
            //
            // SpShTranRes
            //
            SpShTranRes.Dock = DockStyle.Fill;
            SpShTranRes.Location = new Point(0, 0);
            SpShTranRes.Margin = new Padding(4, 3, 4, 3);
            SpShTranRes.Name = "SpShTranRes";
            SpShTranRes.Size = new Size(1350, 602);
            SpShTranRes.TabIndex = 0;
            SpShTranRes.Text = "spreadsheetControl1";
            SpShTranRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(SpShTranRes_PopupMenuShowing);
            //
            // tabStockStore
            //
            tabStockStore.BorderStyle = BorderStyle.FixedSingle;
            tabStockStore.Controls.Add(splitContainer4);
            tabStockStore.Location = new Point(4, 24);
            tabStockStore.Margin = new Padding(4, 3, 4, 3);
            tabStockStore.Name = "tabStockStore";
            tabStockStore.Padding = new Padding(4, 3, 4, 3);
            tabStockStore.Size = new Size(1362, 669);
            tabStockStore.TabIndex = 2;
            tabStockStore.Text = "Stock ( Store )";
            tabStockStore.UseVisualStyleBackColor = true;
            //
            // splitContainer4
            //
            splitContainer4.BorderStyle = BorderStyle.FixedSingle;
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.FixedPanel = FixedPanel.Panel1;
            splitContainer4.IsSplitterFixed = true;
            splitContainer4.Location = new Point(4, 3);
            splitContainer4.Margin = new Padding(4, 3, 4, 3);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Orientation = Orientation.Horizontal;
            splitContainer4.Panel1.Controls.Add(cmbStockStoreQtyType);
            splitContainer4.Panel1.Controls.Add(cmbStockS);
            splitContainer4.Panel1.Controls.Add(btnStockStoreDetailsByDay);
            splitContainer4.Panel1.Controls.Add(btnStockStoreGenerate);
            splitContainer4.Panel1.Controls.Add(btnStockStoreDetailsRec);
            splitContainer4.Panel1.Controls.Add(btnStockStoreDetailsIssue);
            splitContainer4.Panel1.Controls.Add(chkStockStoreDateRange);
            splitContainer4.Panel1.Controls.Add(lblStockStoreDate);
            splitContainer4.Panel2.Controls.Add(SpShStockStore);
            splitContainer4.Size = new Size(1352, 661);
            splitContainer4.SplitterDistance = 52;
            splitContainer4.SplitterWidth = 5;
            splitContainer4.TabIndex = 351;
            //
            // cmbStockStoreQtyType
            //
            cmbStockStoreQtyType.FormattingEnabled = true;
            cmbStockStoreQtyType.Location = new Point(892, 12);
            cmbStockStoreQtyType.Margin = new Padding(4, 3, 4, 3);
            cmbStockStoreQtyType.Name = "cmbStockStoreQtyType";
            cmbStockStoreQtyType.Size = new Size(148, 23);
            cmbStockStoreQtyType.TabIndex = 362;
            //
            // cmbStockS
            //
            cmbStockS.FormattingEnabled = true;
            cmbStockS.Location = new Point(18, 13);
            cmbStockS.Margin = new Padding(4, 3, 4, 3);
            cmbStockS.Name = "cmbStockS";
            cmbStockS.Size = new Size(372, 23);
            cmbStockS.TabIndex = 360;
            cmbStockS.SelectedIndexChanged += new System.EventHandler(cmbStockS_SelectedIndexChanged);
            //
            // btnStockStoreDetailsByDay
            //
            btnStockStoreDetailsByDay.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnStockStoreDetailsByDay.Location = new Point(769, 9);
            btnStockStoreDetailsByDay.Margin = new Padding(4, 3, 4, 3);
            btnStockStoreDetailsByDay.Name = "btnStockStoreDetailsByDay";
            btnStockStoreDetailsByDay.Size = new Size(117, 29);
            btnStockStoreDetailsByDay.TabIndex = 349;
            btnStockStoreDetailsByDay.Text = "Details (By Day)";
            btnStockStoreDetailsByDay.UseVisualStyleBackColor = true;
            btnStockStoreDetailsByDay.Click += new System.EventHandler(btnStockStoreDetailsByDay_Click);
            //
            // btnStockStoreGenerate
            //
            btnStockStoreGenerate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnStockStoreGenerate.Location = new Point(398, 9);
            btnStockStoreGenerate.Margin = new Padding(4, 3, 4, 3);
            btnStockStoreGenerate.Name = "btnStockStoreGenerate";
            btnStockStoreGenerate.Size = new Size(117, 29);
            btnStockStoreGenerate.TabIndex = 40;
            btnStockStoreGenerate.Text = "Summary";
            btnStockStoreGenerate.UseVisualStyleBackColor = true;
            btnStockStoreGenerate.Click += new System.EventHandler(btnStockStoreGenerate_Click);
            //
            // btnStockStoreDetailsRec
            //
            btnStockStoreDetailsRec.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnStockStoreDetailsRec.Location = new Point(645, 9);
            btnStockStoreDetailsRec.Margin = new Padding(4, 3, 4, 3);
            btnStockStoreDetailsRec.Name = "btnStockStoreDetailsRec";
            btnStockStoreDetailsRec.Size = new Size(117, 29);
            btnStockStoreDetailsRec.TabIndex = 348;
            btnStockStoreDetailsRec.Text = "Details (Rec)";
            btnStockStoreDetailsRec.UseVisualStyleBackColor = true;
            btnStockStoreDetailsRec.Click += new System.EventHandler(btnStockStoreDetailsRec_Click);
            //
            // btnStockStoreDetailsIssue
            //
            btnStockStoreDetailsIssue.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnStockStoreDetailsIssue.Location = new Point(521, 9);
            btnStockStoreDetailsIssue.Margin = new Padding(4, 3, 4, 3);
            btnStockStoreDetailsIssue.Name = "btnStockStoreDetailsIssue";
            btnStockStoreDetailsIssue.Size = new Size(117, 29);
            btnStockStoreDetailsIssue.TabIndex = 347;
            btnStockStoreDetailsIssue.Text = "Details (Issued)";
            btnStockStoreDetailsIssue.UseVisualStyleBackColor = true;
            btnStockStoreDetailsIssue.Click += new System.EventHandler(btnStockStoreDetailsIssue_Click);
            //
            // chkStockStoreDateRange
            //
            chkStockStoreDateRange.AutoSize = true;
            chkStockStoreDateRange.Location = new Point(1048, 16);
            chkStockStoreDateRange.Margin = new Padding(4, 3, 4, 3);
            chkStockStoreDateRange.Name = "chkStockStoreDateRange";
            chkStockStoreDateRange.Size = new Size(86, 19);
            chkStockStoreDateRange.TabIndex = 344;
            chkStockStoreDateRange.Text = "Date Range";
            chkStockStoreDateRange.UseVisualStyleBackColor = true;
            chkStockStoreDateRange.CheckedChanged += new System.EventHandler(chkStockStoreDateRange_CheckedChanged);
            //
            // lblStockStoreDate
            //
            lblStockStoreDate.BorderStyle = BorderStyle.Fixed3D;
        }
    }
}
