using DevExpress.XtraGantt;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        /// <summary>
        /// Lays out the MDD, sand, concrete and soundness tabs; all controls must already exist.
        /// </summary>
        private void InitializeComponentPart4()
        {
            btnLLCFinalPre.Click += new System.EventHandler(btnLLCFinalPre_Click);
            //
            // btnLLCFinalPrint
            //
            this.btnLLCFinalPrint.Location = new System.Drawing.Point(768, 13);
            this.btnLLCFinalPrint.Name = "btnLLCFinalPrint";
            this.btnLLCFinalPrint.Size = new System.Drawing.Size(98, 30);
            this.btnLLCFinalPrint.TabIndex = 117;
            this.btnLLCFinalPrint.Text = "Print";
            this.btnLLCFinalPrint.UseVisualStyleBackColor = true;
            this.btnLLCFinalPrint.Click += new System.EventHandler(this.btnLLCFinalPrint_Click);
            // 
            // btnLLCFinalSaveDetails
            // 
            this.btnLLCFinalSaveDetails.Location = new System.Drawing.Point(558, 13);
            this.btnLLCFinalSaveDetails.Name = "btnLLCFinalSaveDetails";
            this.btnLLCFinalSaveDetails.Size = new System.Drawing.Size(98, 30);
            this.btnLLCFinalSaveDetails.TabIndex = 114;
            this.btnLLCFinalSaveDetails.Text = "Save Details";
            this.btnLLCFinalSaveDetails.UseVisualStyleBackColor = true;
            this.btnLLCFinalSaveDetails.Click += new System.EventHandler(this.btnLLCFinalSaveDetails_Click);
            // 
            // btnLLCFinalDeleteDetails
            // 
            this.btnLLCFinalDeleteDetails.Location = new System.Drawing.Point(663, 13);
            this.btnLLCFinalDeleteDetails.Name = "btnLLCFinalDeleteDetails";
            this.btnLLCFinalDeleteDetails.Size = new System.Drawing.Size(98, 30);
            this.btnLLCFinalDeleteDetails.TabIndex = 115;
            this.btnLLCFinalDeleteDetails.Text = "Delete Details";
            this.btnLLCFinalDeleteDetails.UseVisualStyleBackColor = true;
            this.btnLLCFinalDeleteDetails.Click += new System.EventHandler(this.btnLLCFinalDeleteDetails_Click);
            // 
            // btnLLCFinalUpdate
            // 
            this.btnLLCFinalUpdate.Location = new System.Drawing.Point(348, 13);
            this.btnLLCFinalUpdate.Name = "btnLLCFinalUpdate";
            this.btnLLCFinalUpdate.Size = new System.Drawing.Size(98, 30);
            this.btnLLCFinalUpdate.TabIndex = 116;
            this.btnLLCFinalUpdate.Text = "Update";
            this.btnLLCFinalUpdate.UseVisualStyleBackColor = true;
            this.btnLLCFinalUpdate.Click += new System.EventHandler(this.btnLLCFinalUpdate_Click);
            // 
            // SPSHLLCFinalDetails
            // 
            this.SPSHLLCFinalDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHLLCFinalDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHLLCFinalDetails.Name = "SPSHLLCFinalDetails";
            this.SPSHLLCFinalDetails.Size = new System.Drawing.Size(1159, 261);
            this.SPSHLLCFinalDetails.TabIndex = 8;
            this.SPSHLLCFinalDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl7
            // 
            this.splitContainerControl7.Horizontal = false;
            this.splitContainerControl7.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl7.Name = "splitContainerControl7";
            this.splitContainerControl7.Panel1.Text = "Panel1";
            this.splitContainerControl7.Panel2.Text = "Panel2";
            this.splitContainerControl7.Size = new System.Drawing.Size(0, 0);
            this.splitContainerControl7.SplitterPosition = 311;
            this.splitContainerControl7.TabIndex = 0;
            // 
            // tabLTMDDFinal
            // 
            this.tabLTMDDFinal.Controls.Add(this.splitContainer13);
            this.tabLTMDDFinal.Controls.Add(this.splitContainerControl9);
            this.tabLTMDDFinal.Location = new System.Drawing.Point(4, 40);
            this.tabLTMDDFinal.Name = "tabLTMDDFinal";
            this.tabLTMDDFinal.Size = new System.Drawing.Size(1161, 595);
            this.tabLTMDDFinal.TabIndex = 27;
            this.tabLTMDDFinal.Text = "MDD Final";
            this.tabLTMDDFinal.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.Location = new System.Drawing.Point(0, 0);
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer13.Panel1.Controls.Add(this.MDDCalender);
            this.splitContainer13.Panel1.Controls.Add(this.SPSHMDDFinal);
            this.splitContainer13.Panel1.Controls.Add(this.panel9);
            this.splitContainer13.Panel2.Controls.Add(this.SPSHMDDFinalDetails);
            this.splitContainer13.Size = new System.Drawing.Size(1161, 595);
            this.splitContainer13.SplitterDistance = 328;
            this.splitContainer13.TabIndex = 39;
            // 
            // MDDCalender
            // 
            this.MDDCalender.Location = new System.Drawing.Point(5, 71);
            this.MDDCalender.Name = "MDDCalender";
            this.MDDCalender.TabIndex = 122;
            this.MDDCalender.Visible = false;
            this.MDDCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.MDDCalender_DateSelected);
            // 
            // SPSHMDDFinal
            // 
            this.SPSHMDDFinal.Location = new System.Drawing.Point(3, 70);
            this.SPSHMDDFinal.Name = "SPSHMDDFinal";
            this.SPSHMDDFinal.Size = new System.Drawing.Size(1155, 260);
            this.SPSHMDDFinal.TabIndex = 8;
            this.SPSHMDDFinal.Text = "spreadsheetControl1";
            this.SPSHMDDFinal.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHMDDFinal_MouseClick);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.txtMDDFinalTestingDate);
            this.panel9.Controls.Add(this.btnMDDFinalSave);
            this.panel9.Controls.Add(this.label72);
            this.panel9.Controls.Add(this.btnMDDFinalNext);
            this.panel9.Controls.Add(this.btnMDDFinalExit);
            this.panel9.Controls.Add(this.btnMDDFinalDelete);
            this.panel9.Controls.Add(this.btnMDDFinalPrint);
            this.panel9.Controls.Add(this.btnMDDFinalPre);
            this.panel9.Controls.Add(this.btnMDDFinalDeleteDetails);
            this.panel9.Controls.Add(this.btnMDDFinalSaveDetails);
            this.panel9.Controls.Add(this.btnMDDFinalUpdate);
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1153, 56);
            this.panel9.TabIndex = 121;
            // 
            // txtMDDFinalTestingDate
            // 
            this.txtMDDFinalTestingDate.Location = new System.Drawing.Point(13, 23);
            this.txtMDDFinalTestingDate.Name = "txtMDDFinalTestingDate";
            this.txtMDDFinalTestingDate.Size = new System.Drawing.Size(107, 20);
            this.txtMDDFinalTestingDate.TabIndex = 120;
            this.txtMDDFinalTestingDate.DoubleClick += new System.EventHandler(this.txtMDDFinalTestingDate_DoubleClick);
            // 
            // btnMDDFinalSave
            // 
            this.btnMDDFinalSave.Location = new System.Drawing.Point(243, 13);
            this.btnMDDFinalSave.Name = "btnMDDFinalSave";
            this.btnMDDFinalSave.Size = new System.Drawing.Size(98, 30);
            this.btnMDDFinalSave.TabIndex = 110;
            this.btnMDDFinalSave.Text = "Save";
            this.btnMDDFinalSave.UseVisualStyleBackColor = true;
            this.btnMDDFinalSave.Click += new System.EventHandler(this.btnMDDFinalSave_Click);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(16, 7);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(80, 13);
            this.label72.TabIndex = 119;
            this.label72.Text = "Date of Testing";
            // 
            // btnMDDFinalNext
            // 
            this.btnMDDFinalNext.Location = new System.Drawing.Point(162, 24);
            this.btnMDDFinalNext.Name = "btnMDDFinalNext";
            this.btnMDDFinalNext.Size = new System.Drawing.Size(30, 20);
            this.btnMDDFinalNext.TabIndex = 113;
            this.btnMDDFinalNext.Text = ">";
            this.btnMDDFinalNext.UseVisualStyleBackColor = true;
            this.btnMDDFinalNext.Click += new System.EventHandler(this.btnMDDFinalNext_Click);
            // 
            // btnMDDFinalExit
            // 
            this.btnMDDFinalExit.Location = new System.Drawing.Point(1039, 13);
            this.btnMDDFinalExit.Name = "btnMDDFinalExit";
            this.btnMDDFinalExit.Size = new System.Drawing.Size(98, 30);
            this.btnMDDFinalExit.TabIndex = 118;
            this.btnMDDFinalExit.Text = "Exit";
            this.btnMDDFinalExit.UseVisualStyleBackColor = true;
            this.btnMDDFinalExit.Click += new System.EventHandler(this.btnMDDFinalExit_Click);
            // 
            // btnMDDFinalDelete
            // 
            this.btnMDDFinalDelete.Location = new System.Drawing.Point(453, 13);
            this.btnMDDFinalDelete.Name = "btnMDDFinalDelete";
            this.btnMDDFinalDelete.Size = new System.Drawing.Size(98, 30);
            this.btnMDDFinalDelete.TabIndex = 111;
            this.btnMDDFinalDelete.Text = "Delete";
            this.btnMDDFinalDelete.UseVisualStyleBackColor = true;
            this.btnMDDFinalDelete.Click += new System.EventHandler(this.btnMDDFinalDelete_Click);
            // 
            // btnMDDFinalPrint
            // 
            this.btnMDDFinalPrint.Location = new System.Drawing.Point(768, 13);
            this.btnMDDFinalPrint.Name = "btnMDDFinalPrint";
            this.btnMDDFinalPrint.Size = new System.Drawing.Size(98, 30);
            this.btnMDDFinalPrint.TabIndex = 117;
            this.btnMDDFinalPrint.Text = "Print";
            this.btnMDDFinalPrint.UseVisualStyleBackColor = true;
            this.btnMDDFinalPrint.Click += new System.EventHandler(this.btnMDDFinalPrint_Click);
            // 
            // btnMDDFinalPre
            // 
            this.btnMDDFinalPre.Location = new System.Drawing.Point(126, 24);
            this.btnMDDFinalPre.Name = "btnMDDFinalPre";
            this.btnMDDFinalPre.Size = new System.Drawing.Size(30, 20);
            this.btnMDDFinalPre.TabIndex = 112;
            this.btnMDDFinalPre.Text = "<";
            this.btnMDDFinalPre.UseVisualStyleBackColor = true;
            this.btnMDDFinalPre.Click += new System.EventHandler(this.btnMDDFinalPre_Click);
            // 
            // btnMDDFinalDeleteDetails
            // 
            this.btnMDDFinalDeleteDetails.Location = new System.Drawing.Point(663, 13);
            this.btnMDDFinalDeleteDetails.Name = "btnMDDFinalDeleteDetails";
            this.btnMDDFinalDeleteDetails.Size = new System.Drawing.Size(98, 30);
            this.btnMDDFinalDeleteDetails.TabIndex = 115;
            this.btnMDDFinalDeleteDetails.Text = "Delete Details";
            this.btnMDDFinalDeleteDetails.UseVisualStyleBackColor = true;
            this.btnMDDFinalDeleteDetails.Click += new System.EventHandler(this.btnMDDFinalDeleteDetails_Click);
            // 
            // btnMDDFinalSaveDetails
            // 
            this.btnMDDFinalSaveDetails.Location = new System.Drawing.Point(558, 13);
            this.btnMDDFinalSaveDetails.Name = "btnMDDFinalSaveDetails";
            this.btnMDDFinalSaveDetails.Size = new System.Drawing.Size(98, 30);
            this.btnMDDFinalSaveDetails.TabIndex = 114;
            this.btnMDDFinalSaveDetails.Text = "Save Details";
            this.btnMDDFinalSaveDetails.UseVisualStyleBackColor = true;
            this.btnMDDFinalSaveDetails.Click += new System.EventHandler(this.btnMDDFinalSaveDetails_Click);
            // 
            // btnMDDFinalUpdate
            // 
            this.btnMDDFinalUpdate.Location = new System.Drawing.Point(348, 13);
            this.btnMDDFinalUpdate.Name = "btnMDDFinalUpdate";
            this.btnMDDFinalUpdate.Size = new System.Drawing.Size(98, 30);
            this.btnMDDFinalUpdate.TabIndex = 116;
            this.btnMDDFinalUpdate.Text = "Update";
            this.btnMDDFinalUpdate.UseVisualStyleBackColor = true;
            this.btnMDDFinalUpdate.Click += new System.EventHandler(this.btnMDDFinalUpdate_Click);
            // 
            // SPSHMDDFinalDetails
            // 
            this.SPSHMDDFinalDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHMDDFinalDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHMDDFinalDetails.Name = "SPSHMDDFinalDetails";
            this.SPSHMDDFinalDetails.Size = new System.Drawing.Size(1159, 261);
            this.SPSHMDDFinalDetails.TabIndex = 8;
            this.SPSHMDDFinalDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl9
            // 
            this.splitContainerControl9.Horizontal = false;
            this.splitContainerControl9.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl9.Name = "splitContainerControl9";
            this.splitContainerControl9.Panel1.Text = "Panel1";
            this.splitContainerControl9.Panel2.Text = "Panel2";
            this.splitContainerControl9.Size = new System.Drawing.Size(0, 0);
            this.splitContainerControl9.SplitterPosition = 311;
            this.splitContainerControl9.TabIndex = 0;
            // 
            // tabLTSandGradation
            // 
            this.tabLTSandGradation.Controls.Add(this.splitContainer14);
            this.tabLTSandGradation.Controls.Add(this.splitContainerControl10);
            this.tabLTSandGradation.Location = new System.Drawing.Point(4, 40);
            this.tabLTSandGradation.Name = "tabLTSandGradation";
            this.tabLTSandGradation.Size = new System.Drawing.Size(1161, 595);
            this.tabLTSandGradation.TabIndex = 28;
            this.tabLTSandGradation.Text = "Sand Gradation";
            this.tabLTSandGradation.UseVisualStyleBackColor = true;
            // 
            // splitContainer14
            // 
            this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.Location = new System.Drawing.Point(0, 0);
            this.splitContainer14.Name = "splitContainer14";
            this.splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer14.Panel1.Controls.Add(this.SandGradationCalender);
            this.splitContainer14.Panel1.Controls.Add(this.panel10);
            this.splitContainer14.Panel1.Controls.Add(this.SPSHSandGradation);
            this.splitContainer14.Panel2.Controls.Add(this.SPSHSandGradationDetails);
            this.splitContainer14.Size = new System.Drawing.Size(1161, 595);
            this.splitContainer14.SplitterDistance = 328;
            this.splitContainer14.TabIndex = 124;
            // 
            // SandGradationCalender
            // 
            this.SandGradationCalender.Location = new System.Drawing.Point(3, 71);
            this.SandGradationCalender.Name = "SandGradationCalender";
            this.SandGradationCalender.TabIndex = 121;
            this.SandGradationCalender.Visible = false;
            this.SandGradationCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.SandGradationCalender_DateSelected);
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.btnSandGradationUpdate);
            this.panel10.Controls.Add(this.txtSandGradationTestingDate);
            this.panel10.Controls.Add(this.btnSandGradationSave);
            this.panel10.Controls.Add(this.label73);
            this.panel10.Controls.Add(this.btnSandGradationNext);
            this.panel10.Controls.Add(this.btnSandGradationExit);
            this.panel10.Controls.Add(this.btnSandGradationDelete);
            this.panel10.Controls.Add(this.btnSandGradationPrint);
            this.panel10.Controls.Add(this.btnSandGradationPre);
            this.panel10.Controls.Add(this.btnSandGradationDeleteDetails);
            this.panel10.Controls.Add(this.btnSandGradationSaveDetails);
            this.panel10.Location = new System.Drawing.Point(3, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1153, 56);
            this.panel10.TabIndex = 122;
            // 
            // btnSandGradationUpdate
            // 
            this.btnSandGradationUpdate.Location = new System.Drawing.Point(348, 13);
            this.btnSandGradationUpdate.Name = "btnSandGradationUpdate";
            this.btnSandGradationUpdate.Size = new System.Drawing.Size(98, 30);
            this.btnSandGradationUpdate.TabIndex = 116;
            this.btnSandGradationUpdate.Text = "Update";
            this.btnSandGradationUpdate.UseVisualStyleBackColor = true;
            this.btnSandGradationUpdate.Click += new System.EventHandler(this.btnSandGradationUpdate_Click);
            // 
            // txtSandGradationTestingDate
            // 
            this.txtSandGradationTestingDate.Location = new System.Drawing.Point(13, 23);
            this.txtSandGradationTestingDate.Name = "txtSandGradationTestingDate";
            this.txtSandGradationTestingDate.Size = new System.Drawing.Size(107, 20);
            this.txtSandGradationTestingDate.TabIndex = 120;
            this.txtSandGradationTestingDate.DoubleClick += new System.EventHandler(this.txtSandGradationTestingDate_DoubleClick);
            // 
            // btnSandGradationSave
            // 
            this.btnSandGradationSave.Location = new System.Drawing.Point(243, 13);
            this.btnSandGradationSave.Name = "btnSandGradationSave";
            this.btnSandGradationSave.Size = new System.Drawing.Size(98, 30);
            this.btnSandGradationSave.TabIndex = 110;
            this.btnSandGradationSave.Text = "Save";
            this.btnSandGradationSave.UseVisualStyleBackColor = true;
            this.btnSandGradationSave.Click += new System.EventHandler(this.btnSandGradationSave_Click);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(16, 7);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(80, 13);
            this.label73.TabIndex = 119;
            this.label73.Text = "Date of Testing";
            // 
            // btnSandGradationNext
            // 
            this.btnSandGradationNext.Location = new System.Drawing.Point(162, 24);
            this.btnSandGradationNext.Name = "btnSandGradationNext";
            this.btnSandGradationNext.Size = new System.Drawing.Size(30, 20);
            this.btnSandGradationNext.TabIndex = 113;
            this.btnSandGradationNext.Text = ">";
            this.btnSandGradationNext.UseVisualStyleBackColor = true;
            this.btnSandGradationNext.Click += new System.EventHandler(this.btnSandGradationNext_Click);
            // 
            // btnSandGradationExit
            // 
            this.btnSandGradationExit.Location = new System.Drawing.Point(1039, 13);
            this.btnSandGradationExit.Name = "btnSandGradationExit";
            this.btnSandGradationExit.Size = new System.Drawing.Size(98, 30);
            this.btnSandGradationExit.TabIndex = 118;
            this.btnSandGradationExit.Text = "Exit";
            this.btnSandGradationExit.UseVisualStyleBackColor = true;
            this.btnSandGradationExit.Click += new System.EventHandler(this.btnSandGradationExit_Click);
            // 
            // btnSandGradationDelete
            // 
            this.btnSandGradationDelete.Location = new System.Drawing.Point(453, 13);
            this.btnSandGradationDelete.Name = "btnSandGradationDelete";
            this.btnSandGradationDelete.Size = new System.Drawing.Size(98, 30);
            this.btnSandGradationDelete.TabIndex = 111;
            this.btnSandGradationDelete.Text = "Delete";
            this.btnSandGradationDelete.UseVisualStyleBackColor = true;
            this.btnSandGradationDelete.Click += new System.EventHandler(this.btnSandGradation1Delete_Click);
            // 
            // btnSandGradationPrint
            // 
            this.btnSandGradationPrint.Location = new System.Drawing.Point(768, 13);
            this.btnSandGradationPrint.Name = "btnSandGradationPrint";
            this.btnSandGradationPrint.Size = new System.Drawing.Size(98, 30);
            this.btnSandGradationPrint.TabIndex = 117;
            this.btnSandGradationPrint.Text = "Print";
            this.btnSandGradationPrint.UseVisualStyleBackColor = true;
            this.btnSandGradationPrint.Click += new System.EventHandler(this.btnSandGradationPrint_Click);
            // 
            // btnSandGradationPre
            // 
            this.btnSandGradationPre.Location = new System.Drawing.Point(126, 24);
            this.btnSandGradationPre.Name = "btnSandGradationPre";
            this.btnSandGradationPre.Size = new System.Drawing.Size(30, 20);
            this.btnSandGradationPre.TabIndex = 112;
            this.btnSandGradationPre.Text = "<";
            this.btnSandGradationPre.UseVisualStyleBackColor = true;
            this.btnSandGradationPre.Click += new System.EventHandler(this.btnSandGradationPre_Click);
            // 
            // btnSandGradationDeleteDetails
            // 
            this.btnSandGradationDeleteDetails.Location = new System.Drawing.Point(663, 13);
            this.btnSandGradationDeleteDetails.Name = "btnSandGradationDeleteDetails";
            this.btnSandGradationDeleteDetails.Size = new System.Drawing.Size(98, 30);
            this.btnSandGradationDeleteDetails.TabIndex = 115;
            this.btnSandGradationDeleteDetails.Text = "Delete Details";
            this.btnSandGradationDeleteDetails.UseVisualStyleBackColor = true;
            this.btnSandGradationDeleteDetails.Click += new System.EventHandler(this.btnSandGradationDeleteDetails_Click);
            // 
            // btnSandGradationSaveDetails
            // 
            this.btnSandGradationSaveDetails.Location = new System.Drawing.Point(558, 13);
            this.btnSandGradationSaveDetails.Name = "btnSandGradationSaveDetails";
            this.btnSandGradationSaveDetails.Size = new System.Drawing.Size(98, 30);
            this.btnSandGradationSaveDetails.TabIndex = 114;
            this.btnSandGradationSaveDetails.Text = "Save Details";
            this.btnSandGradationSaveDetails.UseVisualStyleBackColor = true;
            this.btnSandGradationSaveDetails.Click += new System.EventHandler(this.btnSandGradationSaveDetails_Click);
            // 
            // SPSHSandGradation
            // 
            this.SPSHSandGradation.Location = new System.Drawing.Point(3, 70);
            this.SPSHSandGradation.Name = "SPSHSandGradation";
            this.SPSHSandGradation.Size = new System.Drawing.Size(1155, 260);
            this.SPSHSandGradation.TabIndex = 8;
            this.SPSHSandGradation.Text = "spreadsheetControl1";
            this.SPSHSandGradation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHSandGradation_MouseClick);
            // 
            // SPSHSandGradationDetails
            // 
            this.SPSHSandGradationDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHSandGradationDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHSandGradationDetails.Name = "SPSHSandGradationDetails";
            this.SPSHSandGradationDetails.Size = new System.Drawing.Size(1159, 261);
            this.SPSHSandGradationDetails.TabIndex = 8;
            this.SPSHSandGradationDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl10
            // 
            this.splitContainerControl10.Horizontal = false;
            this.splitContainerControl10.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl10.Name = "splitContainerControl10";
            this.splitContainerControl10.Panel1.Text = "Panel1";
            this.splitContainerControl10.Panel2.Text = "Panel2";
            this.splitContainerControl10.Size = new System.Drawing.Size(0, 0);
            this.splitContainerControl10.SplitterPosition = 314;
            this.splitContainerControl10.TabIndex = 0;
            // 
            // tabLTConDelivery
            // 
            this.tabLTConDelivery.Controls.Add(this.splitContainer15);
            this.tabLTConDelivery.Controls.Add(this.splitContainerControl11);
            this.tabLTConDelivery.Location = new System.Drawing.Point(4, 40);
            this.tabLTConDelivery.Name = "tabLTConDelivery";
            this.tabLTConDelivery.Size = new System.Drawing.Size(1161, 595);
            this.tabLTConDelivery.TabIndex = 29;
            this.tabLTConDelivery.Text = "Concrete Delivery";
            this.tabLTConDelivery.UseVisualStyleBackColor = true;
            // 
            // splitContainer15
            // 
            this.splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer15.Location = new System.Drawing.Point(0, 0);
            this.splitContainer15.Name = "splitContainer15";
            this.splitContainer15.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer15.Panel1.Controls.Add(this.ConcretepourCalender);
            this.splitContainer15.Panel1.Controls.Add(this.panel11);
            this.splitContainer15.Panel1.Controls.Add(this.SPSHConPourCard);
            this.splitContainer15.Panel2.Controls.Add(this.SPSHConPourCardDetails);
            this.splitContainer15.Size = new System.Drawing.Size(1161, 595);
            this.splitContainer15.SplitterDistance = 330;
            this.splitContainer15.TabIndex = 123;
            // 
            // ConcretepourCalender
            // 
            this.ConcretepourCalender.Location = new System.Drawing.Point(0, 71);
            this.ConcretepourCalender.Name = "ConcretepourCalender";
            this.ConcretepourCalender.TabIndex = 37;
            this.ConcretepourCalender.Visible = false;
            this.ConcretepourCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.ConcretepourCalender_DateSelected);
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.btnConPourCardUpdate);
            this.panel11.Controls.Add(this.txtConPourCardTestingDate);
            this.panel11.Controls.Add(this.btnConPourCardSave);
            this.panel11.Controls.Add(this.label74);
            this.panel11.Controls.Add(this.btnConPourCardNext);
            this.panel11.Controls.Add(this.btnConPourCardExit);
            this.panel11.Controls.Add(this.btnConPourCardDelete);
            this.panel11.Controls.Add(this.btnConPourCardPrint);
            this.panel11.Controls.Add(this.btnConPourCardPre);
            this.panel11.Controls.Add(this.btnConPourCardDeleteDetails);
            this.panel11.Controls.Add(this.btnConPourCardSaveDetails);
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1153, 56);
            this.panel11.TabIndex = 121;
            // 
            // btnConPourCardUpdate
            // 
            this.btnConPourCardUpdate.Location = new System.Drawing.Point(348, 13);
            this.btnConPourCardUpdate.Name = "btnConPourCardUpdate";
            this.btnConPourCardUpdate.Size = new System.Drawing.Size(98, 30);
            this.btnConPourCardUpdate.TabIndex = 116;
            this.btnConPourCardUpdate.Text = "Update";
            this.btnConPourCardUpdate.UseVisualStyleBackColor = true;
            this.btnConPourCardUpdate.Click += new System.EventHandler(this.btnConPourCardUpdate_Click);
            // 
            // txtConPourCardTestingDate
            // 
            this.txtConPourCardTestingDate.Location = new System.Drawing.Point(13, 23);
            this.txtConPourCardTestingDate.Name = "txtConPourCardTestingDate";
            this.txtConPourCardTestingDate.Size = new System.Drawing.Size(107, 20);
            this.txtConPourCardTestingDate.TabIndex = 120;
            this.txtConPourCardTestingDate.DoubleClick += new System.EventHandler(this.txtConPourCardTestingDate_DoubleClick);
            // 
            // btnConPourCardSave
            // 
            this.btnConPourCardSave.Location = new System.Drawing.Point(243, 13);
            this.btnConPourCardSave.Name = "btnConPourCardSave";
            this.btnConPourCardSave.Size = new System.Drawing.Size(98, 30);
            this.btnConPourCardSave.TabIndex = 110;
            this.btnConPourCardSave.Text = "Save";
            this.btnConPourCardSave.UseVisualStyleBackColor = true;
            this.btnConPourCardSave.Click += new System.EventHandler(this.btnConPourCardSave_Click);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(16, 7);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(80, 13);
            this.label74.TabIndex = 119;
            this.label74.Text = "Date of Testing";
            // 
            // btnConPourCardNext
            // 
            this.btnConPourCardNext.Location = new System.Drawing.Point(162, 24);
            this.btnConPourCardNext.Name = "btnConPourCardNext";
            this.btnConPourCardNext.Size = new System.Drawing.Size(30, 20);
            this.btnConPourCardNext.TabIndex = 113;
            this.btnConPourCardNext.Text = ">";
            this.btnConPourCardNext.UseVisualStyleBackColor = true;
            this.btnConPourCardNext.Click += new System.EventHandler(this.btnConPourCardNext_Click);
            // 
            // btnConPourCardExit
            // 
            this.btnConPourCardExit.Location = new System.Drawing.Point(1039, 13);
            this.btnConPourCardExit.Name = "btnConPourCardExit";
            this.btnConPourCardExit.Size = new System.Drawing.Size(98, 30);
            this.btnConPourCardExit.TabIndex = 118;
            this.btnConPourCardExit.Text = "Exit";
            this.btnConPourCardExit.UseVisualStyleBackColor = true;
            this.btnConPourCardExit.Click += new System.EventHandler(this.btnConPourCardExit_Click);
            // 
            // btnConPourCardDelete
            // 
            this.btnConPourCardDelete.Location = new System.Drawing.Point(453, 13);
            this.btnConPourCardDelete.Name = "btnConPourCardDelete";
            this.btnConPourCardDelete.Size = new System.Drawing.Size(98, 30);
            this.btnConPourCardDelete.TabIndex = 111;
            this.btnConPourCardDelete.Text = "Delete";
            this.btnConPourCardDelete.UseVisualStyleBackColor = true;
            this.btnConPourCardDelete.Click += new System.EventHandler(this.btnConPourCardDelete_Click);
            // 
            // btnConPourCardPrint
            // 
            this.btnConPourCardPrint.Location = new System.Drawing.Point(768, 13);
            this.btnConPourCardPrint.Name = "btnConPourCardPrint";
            this.btnConPourCardPrint.Size = new System.Drawing.Size(98, 30);
            this.btnConPourCardPrint.TabIndex = 117;
            this.btnConPourCardPrint.Text = "Print";
            this.btnConPourCardPrint.UseVisualStyleBackColor = true;
            this.btnConPourCardPrint.Click += new System.EventHandler(this.btnConPourCardPrint_Click);
            // 
            // btnConPourCardPre
            // 
            this.btnConPourCardPre.Location = new System.Drawing.Point(126, 24);
            this.btnConPourCardPre.Name = "btnConPourCardPre";
            this.btnConPourCardPre.Size = new System.Drawing.Size(30, 20);
            this.btnConPourCardPre.TabIndex = 112;
            this.btnConPourCardPre.Text = "<";
            this.btnConPourCardPre.UseVisualStyleBackColor = true;
            this.btnConPourCardPre.Click += new System.EventHandler(this.btnConPourCardPre_Click);
            // 
            // btnConPourCardDeleteDetails
            // 
            this.btnConPourCardDeleteDetails.Location = new System.Drawing.Point(663, 13);
            this.btnConPourCardDeleteDetails.Name = "btnConPourCardDeleteDetails";
            this.btnConPourCardDeleteDetails.Size = new System.Drawing.Size(98, 30);
            this.btnConPourCardDeleteDetails.TabIndex = 115;
            this.btnConPourCardDeleteDetails.Text = "Delete Details";
            this.btnConPourCardDeleteDetails.UseVisualStyleBackColor = true;
            this.btnConPourCardDeleteDetails.Click += new System.EventHandler(this.btnConPourCardDeleteDetails_Click);
            // 
            // btnConPourCardSaveDetails
            // 
            this.btnConPourCardSaveDetails.Location = new System.Drawing.Point(558, 13);
            this.btnConPourCardSaveDetails.Name = "btnConPourCardSaveDetails";
            this.btnConPourCardSaveDetails.Size = new System.Drawing.Size(98, 30);
            this.btnConPourCardSaveDetails.TabIndex = 114;
            this.btnConPourCardSaveDetails.Text = "Save Details";
            this.btnConPourCardSaveDetails.UseVisualStyleBackColor = true;
            this.btnConPourCardSaveDetails.Click += new System.EventHandler(this.btnConPourCardSaveDetails_Click);
            // 
            // SPSHConPourCard
            // 
            this.SPSHConPourCard.Location = new System.Drawing.Point(3, 70);
            this.SPSHConPourCard.Name = "SPSHConPourCard";
            this.SPSHConPourCard.Size = new System.Drawing.Size(1155, 260);
            this.SPSHConPourCard.TabIndex = 8;
            this.SPSHConPourCard.Text = "spreadsheetControl1";
            this.SPSHConPourCard.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHConPourCard_MouseClick);
            // 
            // SPSHConPourCardDetails
            // 
            this.SPSHConPourCardDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHConPourCardDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHConPourCardDetails.Name = "SPSHConPourCardDetails";
            this.SPSHConPourCardDetails.Size = new System.Drawing.Size(1159, 259);
            this.SPSHConPourCardDetails.TabIndex = 8;
            this.SPSHConPourCardDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl11
            // 
            this.splitContainerControl11.Horizontal = false;
            this.splitContainerControl11.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl11.Name = "splitContainerControl11";
            this.splitContainerControl11.Panel1.Text = "Panel1";
            this.splitContainerControl11.Panel2.Text = "Panel2";
            this.splitContainerControl11.Size = new System.Drawing.Size(0, 0);
            this.splitContainerControl11.SplitterPosition = 318;
            this.splitContainerControl11.TabIndex = 0;
            // 
            // tabLTSoundnessofcement
            // 
            this.tabLTSoundnessofcement.Controls.Add(this.splitContainer16);
            this.tabLTSoundnessofcement.Controls.Add(this.splitContainerControl12);
            this.tabLTSoundnessofcement.Location = new System.Drawing.Point(4, 40);
            this.tabLTSoundnessofcement.Name = "tabLTSoundnessofcement";
            this.tabLTSoundnessofcement.Size = new System.Drawing.Size(1161, 595);
            this.tabLTSoundnessofcement.TabIndex = 30;
            this.tabLTSoundnessofcement.Text = "Soundness of Cement";
            this.tabLTSoundnessofcement.UseVisualStyleBackColor = true;
            // 
            // splitContainer16
            // 
            this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.Location = new System.Drawing.Point(0, 0);
            this.splitContainer16.Name = "splitContainer16";
            this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer16.Panel1
            // 
            this.splitContainer16.Panel1.Controls.Add(this.panel12);
            this.splitContainer16.Panel1.Controls.Add(this.SoundnessCalender);
            this.splitContainer16.Panel1.Controls.Add(this.SPSHSoundnessofCement);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.SPSHSoundnessofCementDetails);
            this.splitContainer16.Size = new System.Drawing.Size(1161, 595);
            this.splitContainer16.SplitterDistance = 330;
            this.splitContainer16.TabIndex = 123;
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.btnSoundnessSave);
            this.panel12.Controls.Add(this.txtsoundnessTestingDate);
            this.panel12.Controls.Add(this.btnSoundnessNext);
            this.panel12.Controls.Add(this.label75);
            this.panel12.Controls.Add(this.btnSoundnessDelete);
            this.panel12.Controls.Add(this.btnSoundnessExit);
            this.panel12.Controls.Add(this.btnSoundnessPre);
            this.panel12.Controls.Add(this.btnSoundnessPrint);
            this.panel12.Controls.Add(this.btnSoundnessSaveDetails);
            this.panel12.Controls.Add(this.btnSoundnessDeleteDetails);
            this.panel12.Controls.Add(this.btnSoundnessUpdate);
            this.panel12.Location = new System.Drawing.Point(3, 3);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1153, 56);
            this.panel12.TabIndex = 121;
            // 
            // btnSoundnessSave
            // 
            this.btnSoundnessSave.Location = new System.Drawing.Point(243, 13);
            this.btnSoundnessSave.Name = "btnSoundnessSave";
            this.btnSoundnessSave.Size = new System.Drawing.Size(98, 30);
            this.btnSoundnessSave.TabIndex = 110;
            this.btnSoundnessSave.Text = "Save";
            this.btnSoundnessSave.UseVisualStyleBackColor = true;
            this.btnSoundnessSave.Click += new System.EventHandler(this.btnSoundnessSave_Click);
            // 
            // txtsoundnessTestingDate
            // 
            this.txtsoundnessTestingDate.Location = new System.Drawing.Point(13, 23);
            this.txtsoundnessTestingDate.Name = "txtsoundnessTestingDate";
            this.txtsoundnessTestingDate.Size = new System.Drawing.Size(107, 20);
            this.txtsoundnessTestingDate.TabIndex = 120;
            this.txtsoundnessTestingDate.DoubleClick += new System.EventHandler(this.txtsoundnessTestingDate_DoubleClick);
            // 
            // btnSoundnessNext
            // 
            this.btnSoundnessNext.Location = new System.Drawing.Point(162, 24);
            this.btnSoundnessNext.Name = "btnSoundnessNext";
            this.btnSoundnessNext.Size = new System.Drawing.Size(30, 20);
            this.btnSoundnessNext.TabIndex = 113;
            this.btnSoundnessNext.Text = ">";
            this.btnSoundnessNext.UseVisualStyleBackColor = true;
            this.btnSoundnessNext.Click += new System.EventHandler(this.btnSoundnessNext_Click);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(16, 7);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(80, 13);
            this.label75.TabIndex = 119;
            this.label75.Text = "Date of Testing";
            // 
            // btnSoundnessDelete
            // 
            this.btnSoundnessDelete.Location = new System.Drawing.Point(453, 13);
            this.btnSoundnessDelete.Name = "btnSoundnessDelete";
            this.btnSoundnessDelete.Size = new System.Drawing.Size(98, 30);
            this.btnSoundnessDelete.TabIndex = 111;
            this.btnSoundnessDelete.Text = "Delete";
            this.btnSoundnessDelete.UseVisualStyleBackColor = true;
            this.btnSoundnessDelete.Click += new System.EventHandler(this.btnSoundnessDelete_Click);
            // 
            // btnSoundnessExit
            // 
            this.btnSoundnessExit.Location = new System.Drawing.Point(1039, 13);
            this.btnSoundnessExit.Name = "btnSoundnessExit";
            this.btnSoundnessExit.Size = new System.Drawing.Size(98, 30);
            this.btnSoundnessExit.TabIndex = 118;
            this.btnSoundnessExit.Text = "Exit";
            this.btnSoundnessExit.UseVisualStyleBackColor = true;
            this.btnSoundnessExit.Click += new System.EventHandler(this.btnSoundnessExit_Click);
            // 
            // btnSoundnessPre
            // 
            this.btnSoundnessPre.Location = new System.Drawing.Point(126, 24);
            this.btnSoundnessPre.Name = "btnSoundnessPre";
            this.btnSoundnessPre.Size = new System.Drawing.Size(30, 20);
            this.btnSoundnessPre.TabIndex = 112;
            this.btnSoundnessPre.Text = "<";
            this.btnSoundnessPre.UseVisualStyleBackColor = true;
            this.btnSoundnessPre.Click += new System.EventHandler(this.btnSoundnessPre_Click);
            // 
            // btnSoundnessPrint
            // 
            this.btnSoundnessPrint.Location = new System.Drawing.Point(768, 13);
            this.btnSoundnessPrint.Name = "btnSoundnessPrint";
            this.btnSoundnessPrint.Size = new System.Drawing.Size(98, 30);
            this.btnSoundnessPrint.TabIndex = 117;
            this.btnSoundnessPrint.Text = "Print";
            this.btnSoundnessPrint.UseVisualStyleBackColor = true;
            this.btnSoundnessPrint.Click += new System.EventHandler(this.btnSoundnessPrint_Click);
            // 
            // btnSoundnessSaveDetails
            // 
            this.btnSoundnessSaveDetails.Location = new System.Drawing.Point(558, 13);
            this.btnSoundnessSaveDetails.Name = "btnSoundnessSaveDetails";
            this.btnSoundnessSaveDetails.Size = new System.Drawing.Size(98, 30);
            this.btnSoundnessSaveDetails.TabIndex = 114;
            this.btnSoundnessSaveDetails.Text = "Save Details";
            this.btnSoundnessSaveDetails.UseVisualStyleBackColor = true;
            this.btnSoundnessSaveDetails.Click += new System.EventHandler(this.btnSoundnessSaveDetails_Click);
            // 
            // btnSoundnessDeleteDetails
            // 
            this.btnSoundnessDeleteDetails.Location = new System.Drawing.Point(663, 13);
            this.btnSoundnessDeleteDetails.Name = "btnSoundnessDeleteDetails";
            this.btnSoundnessDeleteDetails.Size = new System.Drawing.Size(98, 30);
            this.btnSoundnessDeleteDetails.TabIndex = 115;
            this.btnSoundnessDeleteDetails.Text = "Delete Details";
            this.btnSoundnessDeleteDetails.UseVisualStyleBackColor = true;
            this.btnSoundnessDeleteDetails.Click += new System.EventHandler(this.btnSoundnessDeleteDetails_Click);
            // 
            // btnSoundnessUpdate
            // 
            this.btnSoundnessUpdate.Location = new System.Drawing.Point(348, 13);
            this.btnSoundnessUpdate.Name = "btnSoundnessUpdate";
            this.btnSoundnessUpdate.Size = new System.Drawing.Size(98, 30);
            this.btnSoundnessUpdate.TabIndex = 116;
            this.btnSoundnessUpdate.Text = "Update";
            this.btnSoundnessUpdate.UseVisualStyleBackColor = true;
            this.btnSoundnessUpdate.Click += new System.EventHandler(this.btnSoundnessUpdate_Click);
            // 
            // SoundnessCalender
            // 
            this.SoundnessCalender.Location = new System.Drawing.Point(3, 70);
            this.SoundnessCalender.Name = "SoundnessCalender";
            this.SoundnessCalender.TabIndex = 121;
            this.SoundnessCalender.Visible = false;
            this.SoundnessCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.SoundnessCalender_DateSelected);
            // 
            // SPSHSoundnessofCement
            // 
            this.SPSHSoundnessofCement.Location = new System.Drawing.Point(3, 70);
            this.SPSHSoundnessofCement.Name = "SPSHSoundnessofCement";
            this.SPSHSoundnessofCement.Size = new System.Drawing.Size(1155, 260);
            this.SPSHSoundnessofCement.TabIndex = 8;
            this.SPSHSoundnessofCement.Text = "spreadsheetControl1";
            this.SPSHSoundnessofCement.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHSoundnessofCement_MouseClick);
            // 
            // SPSHSoundnessofCementDetails
            // 
            this.SPSHSoundnessofCementDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHSoundnessofCementDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHSoundnessofCementDetails.Name = "SPSHSoundnessofCementDetails";
            this.SPSHSoundnessofCementDetails.Size = new System.Drawing.Size(1159, 259);
            this.SPSHSoundnessofCementDetails.TabIndex = 8;
            this.SPSHSoundnessofCementDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl12
            // 
            this.splitContainerControl12.Horizontal = false;
            this.splitContainerControl12.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl12.Name = "splitContainerControl12";
            this.splitContainerControl12.Panel1.Text = "Panel1";
            this.splitContainerControl12.Panel2.Text = "Panel2";
            this.splitContainerControl12.Size = new System.Drawing.Size(0, 0);
            this.splitContainerControl12.SplitterPosition = 304;
            this.splitContainerControl12.TabIndex = 0;
            //
            // TabLTClientDetails
            //
            this.TabLTClientDetails.Controls.Add(this.btnLabClientDetailSave);
            this.TabLTClientDetails.Controls.Add(this.label3);
            this.TabLTClientDetails.Controls.Add(this.txtEPCContractor);
            this.TabLTClientDetails.Controls.Add(this.label21);
            this.TabLTClientDetails.Controls.Add(this.label23);
            this.TabLTClientDetails.Controls.Add(this.txtLabAuthorityEngg);
            this.TabLTClientDetails.Controls.Add(this.txtLabClientName);
            this.TabLTClientDetails.Location = new System.Drawing.Point(4, 40);
            this.TabLTClientDetails.Name = "TabLTClientDetails";
            this.TabLTClientDetails.Size = new System.Drawing.Size(1161, 595);
            this.TabLTClientDetails.TabIndex = 31;
            this.TabLTClientDetails.Text = "Client Details";
            this.TabLTClientDetails.UseVisualStyleBackColor = true;
            // 
            // btnLabClientDetailSave
            // 
            this.btnLabClientDetailSave.Location = new System.Drawing.Point(24, 173);
            this.btnLabClientDetailSave.Name = "btnLabClientDetailSave";
            this.btnLabClientDetailSave.Size = new System.Drawing.Size(98, 30);
            this.btnLabClientDetailSave.TabIndex = 27;
            this.btnLabClientDetailSave.Text = "Save";
            this.btnLabClientDetailSave.UseVisualStyleBackColor = true;
            this.btnLabClientDetailSave.Click += new System.EventHandler(this.btnLabClientDetailSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "EPC Contractor";
            // 
            // txtEPCContractor
            // 
            this.txtEPCContractor.Location = new System.Drawing.Point(24, 130);
            this.txtEPCContractor.Name = "txtEPCContractor";
            this.txtEPCContractor.Size = new System.Drawing.Size(434, 20);
            this.txtEPCContractor.TabIndex = 19;
            //
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(27, 64);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(93, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "Authority Engineer";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(27, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 13);
        }
    }
}
