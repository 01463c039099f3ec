using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Net.WebSockets;
using System.Net.Http;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        /// <summary>
        /// Lays out five test tabs; each hidden calendar sits over its tab's upper grid.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // tabLTAggBasketMethod
            // 
            this.tabLTAggBasketMethod.Name = "tabLTAggBasketMethod";
            this.tabLTAggBasketMethod.Size = new Size(1161, 595);
            this.tabLTAggBasketMethod.TabIndex = 22;
            this.tabLTAggBasketMethod.Text = "Agg Basket Method";
            this.tabLTAggBasketMethod.UseVisualStyleBackColor = true;
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer8.Dock = DockStyle.Fill;
            this.splitContainer8.Location = new Point(0, 0);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.panel17);
            this.splitContainer8.Panel1.Controls.Add(this.AggBasketCalender);
            this.splitContainer8.Panel1.Controls.Add(this.SPSHAggBasketMethod);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.SPSHAggBasketMethodDetails);
            this.splitContainer8.Size = new Size(1161, 595);
            this.splitContainer8.SplitterDistance = 328;
            this.splitContainer8.TabIndex = 90;
            // 
            // panel17
            // 
            this.panel17.BorderStyle = BorderStyle.FixedSingle;
            this.panel17.Controls.Add(this.btnAggBasketMethoadDelete);
            this.panel17.Controls.Add(this.txtAggBasketMethoadTestingDate);
            this.panel17.Controls.Add(this.btnAggBasketMethoadSave);
            this.panel17.Controls.Add(this.label1);
            this.panel17.Controls.Add(this.btnAggBasketMethoadNext);
            this.panel17.Controls.Add(this.btnAggBasketMethoadExit);
            this.panel17.Controls.Add(this.btnAggBasketMethoadPre);
            this.panel17.Controls.Add(this.btnAggBasketMethoadPrint);
            this.panel17.Controls.Add(this.btnAggBasketMethoadSaveDetails);
            this.panel17.Controls.Add(this.btnAggBasketMethoadDeleteDetails);
            this.panel17.Controls.Add(this.btnAggBasketMethoadUpdate);
            this.panel17.Location = new Point(3, 3);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(1153, 56);
            this.panel17.TabIndex = 89;
            // 
            // btnAggBasketMethoadDelete
            // 
            this.btnAggBasketMethoadDelete.Location = new Point(453, 13);
            this.btnAggBasketMethoadDelete.Name = "btnAggBasketMethoadDelete";
            this.btnAggBasketMethoadDelete.Size = new Size(98, 30);
            this.btnAggBasketMethoadDelete.TabIndex = 56;
            this.btnAggBasketMethoadDelete.Text = "Delete";
            this.btnAggBasketMethoadDelete.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadDelete.Click += new EventHandler(btnAggBasketMethoadDelete_Click);
            // 
            // txtAggBasketMethoadTestingDate
            // 
            this.txtAggBasketMethoadTestingDate.Location = new Point(13, 23);
            this.txtAggBasketMethoadTestingDate.Name = "txtAggBasketMethoadTestingDate";
            this.txtAggBasketMethoadTestingDate.Size = new Size(107, 20);
            this.txtAggBasketMethoadTestingDate.TabIndex = 65;
            this.txtAggBasketMethoadTestingDate.DoubleClick += new EventHandler(txtAggBasketMethoadTestingDate_DoubleClick);
            // 
            // btnAggBasketMethoadSave
            // 
            this.btnAggBasketMethoadSave.Location = new Point(243, 13);
            this.btnAggBasketMethoadSave.Name = "btnAggBasketMethoadSave";
            this.btnAggBasketMethoadSave.Size = new Size(98, 30);
            this.btnAggBasketMethoadSave.TabIndex = 55;
            this.btnAggBasketMethoadSave.Text = "Save";
            this.btnAggBasketMethoadSave.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadSave.Click += new EventHandler(btnAggBasketMethoadSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 13);
            this.label1.TabIndex = 64;
            this.label1.Text = "Date of Testing";
            // 
            // btnAggBasketMethoadNext
            // 
            this.btnAggBasketMethoadNext.Location = new Point(162, 24);
            this.btnAggBasketMethoadNext.Name = "btnAggBasketMethoadNext";
            this.btnAggBasketMethoadNext.Size = new Size(30, 20);
            this.btnAggBasketMethoadNext.TabIndex = 58;
            this.btnAggBasketMethoadNext.Text = ">";
            this.btnAggBasketMethoadNext.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadNext.Click += new EventHandler(btnAggBasketMethoadNext_Click);
            // 
            // btnAggBasketMethoadExit
            // 
            this.btnAggBasketMethoadExit.Location = new Point(1039, 13);
            this.btnAggBasketMethoadExit.Name = "btnAggBasketMethoadExit";
            this.btnAggBasketMethoadExit.Size = new Size(98, 30);
            this.btnAggBasketMethoadExit.TabIndex = 63;
            this.btnAggBasketMethoadExit.Text = "Exit";
            this.btnAggBasketMethoadExit.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadExit.Click += new EventHandler(btnAggBasketMethoadExit_Click);
            // 
            // btnAggBasketMethoadPre
            // 
            this.btnAggBasketMethoadPre.Location = new Point(126, 24);
            this.btnAggBasketMethoadPre.Name = "btnAggBasketMethoadPre";
            this.btnAggBasketMethoadPre.Size = new Size(30, 20);
            this.btnAggBasketMethoadPre.TabIndex = 57;
            this.btnAggBasketMethoadPre.Text = "<";
            this.btnAggBasketMethoadPre.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadPre.Click += new EventHandler(btnAggBasketMethoadPre_Click);
            // 
            // btnAggBasketMethoadPrint
            // 
            this.btnAggBasketMethoadPrint.Location = new Point(768, 13);
            this.btnAggBasketMethoadPrint.Name = "btnAggBasketMethoadPrint";
            this.btnAggBasketMethoadPrint.Size = new Size(98, 30);
            this.btnAggBasketMethoadPrint.TabIndex = 62;
            this.btnAggBasketMethoadPrint.Text = "Print";
            this.btnAggBasketMethoadPrint.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadPrint.Click += new EventHandler(btnAggBasketMethoadPrint_Click);
            // 
            // btnAggBasketMethoadSaveDetails
            // 
            this.btnAggBasketMethoadSaveDetails.Location = new Point(558, 13);
            this.btnAggBasketMethoadSaveDetails.Name = "btnAggBasketMethoadSaveDetails";
            this.btnAggBasketMethoadSaveDetails.Size = new Size(98, 30);
            this.btnAggBasketMethoadSaveDetails.TabIndex = 59;
            this.btnAggBasketMethoadSaveDetails.Text = "Save Details";
            this.btnAggBasketMethoadSaveDetails.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadSaveDetails.Click += new EventHandler(btnAggBasketMethoadSaveDetails_Click);
            // 
            // btnAggBasketMethoadDeleteDetails
            // 
            this.btnAggBasketMethoadDeleteDetails.Location = new Point(663, 13);
            this.btnAggBasketMethoadDeleteDetails.Name = "btnAggBasketMethoadDeleteDetails";
            this.btnAggBasketMethoadDeleteDetails.Size = new Size(98, 30);
            this.btnAggBasketMethoadDeleteDetails.TabIndex = 60;
            this.btnAggBasketMethoadDeleteDetails.Text = "Delete Details";
            this.btnAggBasketMethoadDeleteDetails.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadDeleteDetails.Click += new EventHandler(btnAggBasketMethoadDeleteDetails_Click);
            // 
            // btnAggBasketMethoadUpdate
            // 
            this.btnAggBasketMethoadUpdate.Location = new Point(348, 13);
            this.btnAggBasketMethoadUpdate.Name = "btnAggBasketMethoadUpdate";
            this.btnAggBasketMethoadUpdate.Size = new Size(98, 30);
            this.btnAggBasketMethoadUpdate.TabIndex = 61;
            this.btnAggBasketMethoadUpdate.Text = "Update";
            this.btnAggBasketMethoadUpdate.UseVisualStyleBackColor = true;
            this.btnAggBasketMethoadUpdate.Click += new EventHandler(btnAggBasketMethoadUpdate_Click);
            // 
            // AggBasketCalender
            // 
            this.AggBasketCalender.Location = new Point(3, 71);
            this.AggBasketCalender.Name = "AggBasketCalender";
            this.AggBasketCalender.TabIndex = 88;
            this.AggBasketCalender.Visible = false;
            this.AggBasketCalender.DateSelected += new DateRangeEventHandler(AggBasketCalender_DateSelected);
            // 
            // SPSHAggBasketMethod
            // 
            this.SPSHAggBasketMethod.Location = new Point(3, 70);
            this.SPSHAggBasketMethod.Name = "SPSHAggBasketMethod";
            this.SPSHAggBasketMethod.Size = new Size(1155, 260);
            this.SPSHAggBasketMethod.TabIndex = 5;
            this.SPSHAggBasketMethod.Text = "spreadsheetControl1";
            this.SPSHAggBasketMethod.MouseClick += new MouseEventHandler(SPSHAggBasketMethod_MouseClick);
            // 
            // SPSHAggBasketMethodDetails
            // 
            this.SPSHAggBasketMethodDetails.Dock = DockStyle.Fill;
            this.SPSHAggBasketMethodDetails.Location = new Point(0, 0);
            this.SPSHAggBasketMethodDetails.Name = "SPSHAggBasketMethodDetails";
            this.SPSHAggBasketMethodDetails.Size = new Size(1159, 261);
            this.SPSHAggBasketMethodDetails.TabIndex = 5;
            this.SPSHAggBasketMethodDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new Point(0, 25);
            this.splitContainerControl4.Name = "splitContainerControl4";
            // 
            // splitContainerControl4.Panel1
            // 
            this.splitContainerControl4.Panel1.Text = "Panel1";
            // 
            // splitContainerControl4.Panel2
            // 
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new Size(0, 0);
            this.splitContainerControl4.SplitterPosition = 322;
            this.splitContainerControl4.TabIndex = 0;
            // 
            // tabLTAggByPyconometer
            // 
            this.tabLTAggByPyconometer.Controls.Add(this.splitContainer9);
            this.tabLTAggByPyconometer.Controls.Add(this.splitContainerControl5);
            this.tabLTAggByPyconometer.Location = new Point(4, 40);
            this.tabLTAggByPyconometer.Name = "tabLTAggByPyconometer";
            this.tabLTAggByPyconometer.Size = new Size(1161, 595);
            this.tabLTAggByPyconometer.TabIndex = 23;
            this.tabLTAggByPyconometer.Text = "Agg by Pyconometer";
            this.tabLTAggByPyconometer.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer9.Dock = DockStyle.Fill;
            this.splitContainer9.Location = new Point(0, 0);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.panel6);
            this.splitContainer9.Panel1.Controls.Add(this.AggbyPicoCalender);
            this.splitContainer9.Panel1.Controls.Add(this.SPSHAggByPicometer);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.SPSHAggByPicometerDetails);
            this.splitContainer9.Size = new Size(1161, 595);
            this.splitContainer9.SplitterDistance = 328;
            this.splitContainer9.TabIndex = 100;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.txtAggByPicoTestingDate);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.btnAggByPicometerNext);
            this.panel6.Controls.Add(this.btnAggByPicometerPre);
            this.panel6.Controls.Add(this.btnAggByPicometerPrint);
            this.panel6.Controls.Add(this.btnAggByPicometerSaveDetails);
            this.panel6.Controls.Add(this.btnAggByPicometerDeleteDetails);
            this.panel6.Controls.Add(this.btnAggByPicometerSave);
            this.panel6.Controls.Add(this.btnAggByPicometerUpdate);
            this.panel6.Controls.Add(this.btnAggByPicometerDelete);
            this.panel6.Controls.Add(this.btnAggByPicometerExit);
            this.panel6.Location = new Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(1153, 56);
            this.panel6.TabIndex = 108;
            // 
            // txtAggByPicoTestingDate
            // 
            this.txtAggByPicoTestingDate.Location = new Point(13, 23);
            this.txtAggByPicoTestingDate.Name = "txtAggByPicoTestingDate";
            this.txtAggByPicoTestingDate.Size = new Size(107, 20);
            this.txtAggByPicoTestingDate.TabIndex = 111;
            this.txtAggByPicoTestingDate.DoubleClick += new EventHandler(txtAggByPicoTestingDate_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 13);
            this.label2.TabIndex = 110;
            this.label2.Text = "Date of Testing";
            // 
            // btnAggByPicometerNext
            // 
            this.btnAggByPicometerNext.Location = new Point(162, 24);
            this.btnAggByPicometerNext.Name = "btnAggByPicometerNext";
            this.btnAggByPicometerNext.Size = new Size(30, 20);
            this.btnAggByPicometerNext.TabIndex = 109;
            this.btnAggByPicometerNext.Text = ">";
            this.btnAggByPicometerNext.UseVisualStyleBackColor = true;
            this.btnAggByPicometerNext.Click += new EventHandler(btnAggByPicometerNext_Click);
            // 
            // btnAggByPicometerPre
            // 
            this.btnAggByPicometerPre.Location = new Point(126, 24);
            this.btnAggByPicometerPre.Name = "btnAggByPicometerPre";
            this.btnAggByPicometerPre.Size = new Size(30, 20);
            this.btnAggByPicometerPre.TabIndex = 108;
            this.btnAggByPicometerPre.Text = "<";
            this.btnAggByPicometerPre.UseVisualStyleBackColor = true;
            this.btnAggByPicometerPre.Click += new EventHandler(btnAggByPicometerPre_Click);
            // 
            // btnAggByPicometerPrint
            // 
            this.btnAggByPicometerPrint.Location = new Point(768, 13);
            this.btnAggByPicometerPrint.Name = "btnAggByPicometerPrint";
            this.btnAggByPicometerPrint.Size = new Size(98, 30);
            this.btnAggByPicometerPrint.TabIndex = 106;
            this.btnAggByPicometerPrint.Text = "Print";
            this.btnAggByPicometerPrint.UseVisualStyleBackColor = true;
            this.btnAggByPicometerPrint.Click += new EventHandler(btnAggByPicometerPrint_Click);
            // 
            // btnAggByPicometerSaveDetails
            // 
            this.btnAggByPicometerSaveDetails.Location = new Point(558, 13);
            this.btnAggByPicometerSaveDetails.Name = "btnAggByPicometerSaveDetails";
            this.btnAggByPicometerSaveDetails.Size = new Size(98, 30);
            this.btnAggByPicometerSaveDetails.TabIndex = 103;
            this.btnAggByPicometerSaveDetails.Text = "Save Details";
            this.btnAggByPicometerSaveDetails.UseVisualStyleBackColor = true;
            this.btnAggByPicometerSaveDetails.Click += new EventHandler(btnAggByPicometerSaveDetails_Click);
            // 
            // btnAggByPicometerDeleteDetails
            // 
            this.btnAggByPicometerDeleteDetails.Location = new Point(663, 13);
            this.btnAggByPicometerDeleteDetails.Name = "btnAggByPicometerDeleteDetails";
            this.btnAggByPicometerDeleteDetails.Size = new Size(98, 30);
            this.btnAggByPicometerDeleteDetails.TabIndex = 104;
            this.btnAggByPicometerDeleteDetails.Text = "Delete Details";
            this.btnAggByPicometerDeleteDetails.UseVisualStyleBackColor = true;
            this.btnAggByPicometerDeleteDetails.Click += new EventHandler(btnAggByPicometerDeleteDetails_Click);
            // 
            // btnAggByPicometerSave
            // 
            this.btnAggByPicometerSave.Location = new Point(243, 13);
            this.btnAggByPicometerSave.Name = "btnAggByPicometerSave";
            this.btnAggByPicometerSave.Size = new Size(98, 30);
            this.btnAggByPicometerSave.TabIndex = 101;
            this.btnAggByPicometerSave.Text = "Save";
            this.btnAggByPicometerSave.UseVisualStyleBackColor = true;
            this.btnAggByPicometerSave.Click += new EventHandler(btnAggByPicometerSave_Click);
            // 
            // btnAggByPicometerUpdate
            // 
            this.btnAggByPicometerUpdate.Location = new Point(348, 13);
            this.btnAggByPicometerUpdate.Name = "btnAggByPicometerUpdate";
            this.btnAggByPicometerUpdate.Size = new Size(98, 30);
            this.btnAggByPicometerUpdate.TabIndex = 105;
            this.btnAggByPicometerUpdate.Text = "Update";
            this.btnAggByPicometerUpdate.UseVisualStyleBackColor = true;
            this.btnAggByPicometerUpdate.Click += new EventHandler(btnAggByPicometerUpdate_Click);
            // 
            // btnAggByPicometerDelete
            // 
            this.btnAggByPicometerDelete.Location = new Point(453, 13);
            this.btnAggByPicometerDelete.Name = "btnAggByPicometerDelete";
            this.btnAggByPicometerDelete.Size = new Size(98, 30);
            this.btnAggByPicometerDelete.TabIndex = 102;
            this.btnAggByPicometerDelete.Text = "Delete";
            this.btnAggByPicometerDelete.UseVisualStyleBackColor = true;
            this.btnAggByPicometerDelete.Click += new EventHandler(btnAggByPicometerDelete_Click);
            // 
            // btnAggByPicometerExit
            // 
            this.btnAggByPicometerExit.Location = new Point(1039, 13);
            this.btnAggByPicometerExit.Name = "btnAggByPicometerExit";
            this.btnAggByPicometerExit.Size = new Size(98, 30);
            this.btnAggByPicometerExit.TabIndex = 107;
            this.btnAggByPicometerExit.Text = "Exit";
            this.btnAggByPicometerExit.UseVisualStyleBackColor = true;
            this.btnAggByPicometerExit.Click += new EventHandler(btnAggByPicometerExit_Click);
            // 
            // AggbyPicoCalender
            // 
            this.AggbyPicoCalender.Location = new Point(5, 71);
            this.AggbyPicoCalender.Name = "AggbyPicoCalender";
            this.AggbyPicoCalender.TabIndex = 99;
            this.AggbyPicoCalender.Visible = false;
            this.AggbyPicoCalender.DateSelected += new DateRangeEventHandler(AggbyPicoCalender_DateSelected);
            // 
            // SPSHAggByPicometer
            // 
            this.SPSHAggByPicometer.Location = new Point(3, 70);
            this.SPSHAggByPicometer.Name = "SPSHAggByPicometer";
            this.SPSHAggByPicometer.Size = new Size(1155, 260);
            this.SPSHAggByPicometer.TabIndex = 6;
            this.SPSHAggByPicometer.Text = "spreadsheetControl1";
            this.SPSHAggByPicometer.MouseClick += new MouseEventHandler(SPSHAggByPicometer_MouseClick);
            // 
            // SPSHAggByPicometerDetails
            // 
            this.SPSHAggByPicometerDetails.Dock = DockStyle.Fill;
            this.SPSHAggByPicometerDetails.Location = new Point(0, 0);
            this.SPSHAggByPicometerDetails.Name = "SPSHAggByPicometerDetails";
            this.SPSHAggByPicometerDetails.Size = new Size(1159, 261);
            this.SPSHAggByPicometerDetails.TabIndex = 6;
            this.SPSHAggByPicometerDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl5
            // 
            this.splitContainerControl5.Horizontal = false;
            this.splitContainerControl5.Location = new Point(0, 0);
            this.splitContainerControl5.Name = "splitContainerControl5";
            // 
            // splitContainerControl5.Panel1
            // 
            this.splitContainerControl5.Panel1.Text = "Panel1";
            // 
            // splitContainerControl5.Panel2
            // 
            this.splitContainerControl5.Panel2.Text = "Panel2";
            this.splitContainerControl5.Size = new Size(0, 0);
            this.splitContainerControl5.SplitterPosition = 324;
            this.splitContainerControl5.TabIndex = 0;
            // 
            // tabLTFSI
            // 
            this.tabLTFSI.Controls.Add(this.splitContainer10);
            this.tabLTFSI.Controls.Add(this.splitContainerControl6);
            this.tabLTFSI.Location = new Point(4, 40);
            this.tabLTFSI.Name = "tabLTFSI";
            this.tabLTFSI.Size = new Size(1161, 595);
            this.tabLTFSI.TabIndex = 24;
            this.tabLTFSI.Text = "FSI Final Test";
            this.tabLTFSI.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer10.Dock = DockStyle.Fill;
            this.splitContainer10.Location = new Point(0, 0);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Orientation = Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.FSICalender);
            this.splitContainer10.Panel1.Controls.Add(this.panel5);
            this.splitContainer10.Panel1.Controls.Add(this.SPSHFSIFinalTest);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.SPSHFSIFinalTestDetails);
            this.splitContainer10.Size = new Size(1161, 595);
            this.splitContainer10.SplitterDistance = 328;
            this.splitContainer10.TabIndex = 112;
            // 
            // FSICalender
            // 
            this.FSICalender.Location = new Point(5, 71);
            this.FSICalender.Name = "FSICalender";
            this.FSICalender.TabIndex = 110;
            this.FSICalender.Visible = false;
            this.FSICalender.DateSelected += new DateRangeEventHandler(FSICalender_DateSelected);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.btnFSIFinalTestSaveDetails);
            this.panel5.Controls.Add(this.txtFSITestingDate);
            this.panel5.Controls.Add(this.btnFSIFinalTestSave);
            this.panel5.Controls.Add(this.label69);
            this.panel5.Controls.Add(this.btnFSIFinalTestNext);
            this.panel5.Controls.Add(this.btnFSIFinalTestExit);
            this.panel5.Controls.Add(this.btnFSIFinalTestDelete);
            this.panel5.Controls.Add(this.btnFSIFinalTestPrint);
            this.panel5.Controls.Add(this.btnFSIFinalTestPre);
            this.panel5.Controls.Add(this.btnFSIFinalTestDeleteDetails);
            this.panel5.Controls.Add(this.btnFSIFinalTestUpdate);
            this.panel5.Location = new Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1153, 56);
            this.panel5.TabIndex = 110;
            // 
            // btnFSIFinalTestSaveDetails
            // 
            this.btnFSIFinalTestSaveDetails.Location = new Point(558, 13);
            this.btnFSIFinalTestSaveDetails.Name = "btnFSIFinalTestSaveDetails";
            this.btnFSIFinalTestSaveDetails.Size = new Size(98, 30);
            this.btnFSIFinalTestSaveDetails.TabIndex = 103;
            this.btnFSIFinalTestSaveDetails.Text = "Save Details";
            this.btnFSIFinalTestSaveDetails.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestSaveDetails.Click += new EventHandler(btnFSIFinalTestSaveDetails_Click);
            // 
            // txtFSITestingDate
            // 
            this.txtFSITestingDate.Location = new Point(13, 23);
            this.txtFSITestingDate.Name = "txtFSITestingDate";
            this.txtFSITestingDate.Size = new Size(107, 20);
            this.txtFSITestingDate.TabIndex = 109;
            this.txtFSITestingDate.DoubleClick += new EventHandler(txtFSITestingDate_DoubleClick);
            // 
            // btnFSIFinalTestSave
            // 
            this.btnFSIFinalTestSave.Location = new Point(243, 13);
            this.btnFSIFinalTestSave.Name = "btnFSIFinalTestSave";
            this.btnFSIFinalTestSave.Size = new Size(98, 30);
            this.btnFSIFinalTestSave.TabIndex = 99;
            this.btnFSIFinalTestSave.Text = "Save";
            this.btnFSIFinalTestSave.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestSave.Click += new EventHandler(btnFSIFinalTestSave_Click);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new Point(16, 7);
            this.label69.Name = "label69";
            this.label69.Size = new Size(80, 13);
            this.label69.TabIndex = 108;
            this.label69.Text = "Date of Testing";
            // 
            // btnFSIFinalTestNext
            // 
            this.btnFSIFinalTestNext.Location = new Point(162, 24);
            this.btnFSIFinalTestNext.Name = "btnFSIFinalTestNext";
            this.btnFSIFinalTestNext.Size = new Size(30, 20);
            this.btnFSIFinalTestNext.TabIndex = 102;
            this.btnFSIFinalTestNext.Text = ">";
            this.btnFSIFinalTestNext.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestNext.Click += new EventHandler(btnFSIFinalTestNext_Click);
            // 
            // btnFSIFinalTestExit
            // 
            this.btnFSIFinalTestExit.Location = new Point(1039, 13);
            this.btnFSIFinalTestExit.Name = "btnFSIFinalTestExit";
            this.btnFSIFinalTestExit.Size = new Size(98, 30);
            this.btnFSIFinalTestExit.TabIndex = 107;
            this.btnFSIFinalTestExit.Text = "Exit";
            this.btnFSIFinalTestExit.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestExit.Click += new EventHandler(btnFSIFinalTestExit_Click);
            // 
            // btnFSIFinalTestDelete
            // 
            this.btnFSIFinalTestDelete.Location = new Point(453, 13);
            this.btnFSIFinalTestDelete.Name = "btnFSIFinalTestDelete";
            this.btnFSIFinalTestDelete.Size = new Size(98, 30);
            this.btnFSIFinalTestDelete.TabIndex = 100;
            this.btnFSIFinalTestDelete.Text = "Delete";
            this.btnFSIFinalTestDelete.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestDelete.Click += new EventHandler(btnFSIFinalTestDelete_Click);
            // 
            // btnFSIFinalTestPrint
            // 
            this.btnFSIFinalTestPrint.Location = new Point(768, 13);
            this.btnFSIFinalTestPrint.Name = "btnFSIFinalTestPrint";
            this.btnFSIFinalTestPrint.Size = new Size(98, 30);
            this.btnFSIFinalTestPrint.TabIndex = 106;
            this.btnFSIFinalTestPrint.Text = "Print";
            this.btnFSIFinalTestPrint.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestPrint.Click += new EventHandler(btnFSIFinalTestPrint_Click);
            // 
            // btnFSIFinalTestPre
            // 
            this.btnFSIFinalTestPre.Location = new Point(126, 24);
            this.btnFSIFinalTestPre.Name = "btnFSIFinalTestPre";
            this.btnFSIFinalTestPre.Size = new Size(30, 20);
            this.btnFSIFinalTestPre.TabIndex = 101;
            this.btnFSIFinalTestPre.Text = "<";
            this.btnFSIFinalTestPre.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestPre.Click += new EventHandler(btnFSIFinalTestPre_Click);
            // 
            // btnFSIFinalTestDeleteDetails
            // 
            this.btnFSIFinalTestDeleteDetails.Location = new Point(663, 13);
            this.btnFSIFinalTestDeleteDetails.Name = "btnFSIFinalTestDeleteDetails";
            this.btnFSIFinalTestDeleteDetails.Size = new Size(98, 30);
            this.btnFSIFinalTestDeleteDetails.TabIndex = 104;
            this.btnFSIFinalTestDeleteDetails.Text = "Delete Details";
            this.btnFSIFinalTestDeleteDetails.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestDeleteDetails.Click += new EventHandler(btnFSIFinalTestDeleteDetails_Click);
            // 
            // btnFSIFinalTestUpdate
            // 
            this.btnFSIFinalTestUpdate.Location = new Point(348, 13);
            this.btnFSIFinalTestUpdate.Name = "btnFSIFinalTestUpdate";
            this.btnFSIFinalTestUpdate.Size = new Size(98, 30);
            this.btnFSIFinalTestUpdate.TabIndex = 105;
            this.btnFSIFinalTestUpdate.Text = "Update";
            this.btnFSIFinalTestUpdate.UseVisualStyleBackColor = true;
            this.btnFSIFinalTestUpdate.Click += new EventHandler(btnFSIFinalTestUpdate_Click);
            // 
            // SPSHFSIFinalTest
            // 
            this.SPSHFSIFinalTest.Location = new Point(3, 70);
            this.SPSHFSIFinalTest.Name = "SPSHFSIFinalTest";
            this.SPSHFSIFinalTest.Size = new Size(1155, 260);
            this.SPSHFSIFinalTest.TabIndex = 7;
            this.SPSHFSIFinalTest.Text = "spreadsheetControl1";
            this.SPSHFSIFinalTest.MouseClick += new MouseEventHandler(SPSHFSIFinalTest_MouseClick);
            // 
            // SPSHFSIFinalTestDetails
            // 
            this.SPSHFSIFinalTestDetails.Dock = DockStyle.Fill;
            this.SPSHFSIFinalTestDetails.Location = new Point(0, 0);
            this.SPSHFSIFinalTestDetails.Name = "SPSHFSIFinalTestDetails";
            this.SPSHFSIFinalTestDetails.Size = new Size(1159, 261);
            this.SPSHFSIFinalTestDetails.TabIndex = 7;
            this.SPSHFSIFinalTestDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl6
            // 
            this.splitContainerControl6.Horizontal = false;
            this.splitContainerControl6.Location = new Point(0, 0);
            this.splitContainerControl6.Name = "splitContainerControl6";
            // 
            // splitContainerControl6.Panel1
            // 
            this.splitContainerControl6.Panel1.Text = "Panel1";
            // 
            // splitContainerControl6.Panel2
            // 
            this.splitContainerControl6.Panel2.Text = "Panel2";
            this.splitContainerControl6.Size = new Size(0, 0);
            this.splitContainerControl6.SplitterPosition = 315;
            this.splitContainerControl6.TabIndex = 0;
            // 
            // tabLTGSAFinal
            // 
            this.tabLTGSAFinal.Controls.Add(this.splitContainer11);
            this.tabLTGSAFinal.Controls.Add(this.splitContainerControl8);
            this.tabLTGSAFinal.Location = new Point(4, 40);
            this.tabLTGSAFinal.Name = "tabLTGSAFinal";
            this.tabLTGSAFinal.Size = new Size(1161, 595);
            this.tabLTGSAFinal.TabIndex = 25;
            this.tabLTGSAFinal.Text = "GSA FInal";
            this.tabLTGSAFinal.UseVisualStyleBackColor = true;
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer11.Dock = DockStyle.Fill;
            this.splitContainer11.Location = new Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.GSACalender);
            this.splitContainer11.Panel1.Controls.Add(this.panel7);
            this.splitContainer11.Panel1.Controls.Add(this.SPSHGSAFinal);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.SPSHGSAFinalDetails);
            this.splitContainer11.Size = new Size(1161, 595);
            this.splitContainer11.SplitterDistance = 328;
            this.splitContainer11.TabIndex = 123;
            // 
            // GSACalender
            // 
            this.GSACalender.Location = new Point(3, 71);
            this.GSACalender.Name = "GSACalender";
            this.GSACalender.TabIndex = 121;
            this.GSACalender.Visible = false;
            this.GSACalender.DateSelected += new DateRangeEventHandler(GSACalender_DateSelected);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.btnGSAFinalPre);
            this.panel7.Controls.Add(this.txtGSAFinalTestingDate);
            this.panel7.Controls.Add(this.btnGSAFinalSave);
            this.panel7.Controls.Add(this.label70);
            this.panel7.Controls.Add(this.btnGSAFinalNext);
            this.panel7.Controls.Add(this.btnGSAFinalExit);
            this.panel7.Controls.Add(this.btnGSAFinalDelete);
            this.panel7.Controls.Add(this.btnGSAFinalPrint);
            this.panel7.Controls.Add(this.btnGSAFinalSaveDetails);
            this.panel7.Controls.Add(this.btnGSAFinalDeleteDetails);
            this.panel7.Controls.Add(this.btnGSAFinalUpdate);
            this.panel7.Location = new Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(1153, 56);
            this.panel7.TabIndex = 121;
            // 
            // btnGSAFinalPre
            // 
            this.btnGSAFinalPre.Location = new Point(126, 24);
            this.btnGSAFinalPre.Name = "btnGSAFinalPre";
            this.btnGSAFinalPre.Size = new Size(30, 20);
            this.btnGSAFinalPre.TabIndex = 112;
            this.btnGSAFinalPre.Text = "<";
            this.btnGSAFinalPre.UseVisualStyleBackColor = true;
            this.btnGSAFinalPre.Click += new EventHandler(btnGASFinalPre_Click);
            // 
            // txtGSAFinalTestingDate
            // 
            this.txtGSAFinalTestingDate.Location = new Point(13, 23);
            this.txtGSAFinalTestingDate.Name = "txtGSAFinalTestingDate";
            this.txtGSAFinalTestingDate.Size = new Size(107, 20);
            this.txtGSAFinalTestingDate.TabIndex = 120;
            this.txtGSAFinalTestingDate.MouseClick += new MouseEventHandler(txtGASFinalTestingDate_MouseClick);
            // 
            // btnGSAFinalSave
            // 
            this.btnGSAFinalSave.Location = new Point(243, 13);
            this.btnGSAFinalSave.Name = "btnGSAFinalSave";
            this.btnGSAFinalSave.Size = new Size(98, 30);
            this.btnGSAFinalSave.TabIndex = 110;
            this.btnGSAFinalSave.Text = "Save";
            this.btnGSAFinalSave.UseVisualStyleBackColor = true;
            this.btnGSAFinalSave.Click += new EventHandler(btnGASFinalSave_Click);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new Point(16, 7);
            this.label70.Name = "label70";
            this.label70.Size = new Size(80, 13);
            this.label70.TabIndex = 119;
            this.label70.Text = "Date of Testing";
            // 
            // btnGSAFinalNext
            // 
            this.btnGSAFinalNext.Location = new Point(162, 24);
            this.btnGSAFinalNext.Name = "btnGSAFinalNext";
            this.btnGSAFinalNext.Size = new Size(30, 20);
            this.btnGSAFinalNext.TabIndex = 113;
            this.btnGSAFinalNext.Text = ">";
            this.btnGSAFinalNext.UseVisualStyleBackColor = true;
            this.btnGSAFinalNext.Click += new EventHandler(btnGASFinalNext_Click);
            // 
            // btnGSAFinalExit
            // 
            this.btnGSAFinalExit.Location = new Point(1039, 13);
            this.btnGSAFinalExit.Name = "btnGSAFinalExit";
            this.btnGSAFinalExit.Size = new Size(98, 30);
            this.btnGSAFinalExit.TabIndex = 118;
            this.btnGSAFinalExit.Text = "Exit";
            this.btnGSAFinalExit.UseVisualStyleBackColor = true;
            this.btnGSAFinalExit.Click += new EventHandler(btnGASFinalExit_Click);
            // 
            // btnGSAFinalDelete
            // 
            this.btnGSAFinalDelete.Location = new Point(453, 13);
            this.btnGSAFinalDelete.Name = "btnGSAFinalDelete";
            this.btnGSAFinalDelete.Size = new Size(98, 30);
            this.btnGSAFinalDelete.TabIndex = 111;
            this.btnGSAFinalDelete.Text = "Delete";
            this.btnGSAFinalDelete.UseVisualStyleBackColor = true;
            this.btnGSAFinalDelete.Click += new EventHandler(btnGASFinalDelete_Click);
            // 
            // btnGSAFinalPrint
            // 
            this.btnGSAFinalPrint.Location = new Point(768, 13);
            this.btnGSAFinalPrint.Name = "btnGSAFinalPrint";
            this.btnGSAFinalPrint.Size = new Size(98, 30);
            this.btnGSAFinalPrint.TabIndex = 117;
            this.btnGSAFinalPrint.Text = "Print";
            this.btnGSAFinalPrint.UseVisualStyleBackColor = true;
            this.btnGSAFinalPrint.Click += new EventHandler(btnGASFinalPrint_Click);
            // 
            // btnGSAFinalSaveDetails
            // 
            this.btnGSAFinalSaveDetails.Location = new Point(558, 13);
            this.btnGSAFinalSaveDetails.Name = "btnGSAFinalSaveDetails";
            this.btnGSAFinalSaveDetails.Size = new Size(98, 30);
            this.btnGSAFinalSaveDetails.TabIndex = 114;
            this.btnGSAFinalSaveDetails.Text = "Save Details";
            this.btnGSAFinalSaveDetails.UseVisualStyleBackColor = true;
            this.btnGSAFinalSaveDetails.Click += new EventHandler(btnGASFinalSaveDetails_Click);
            // 
            // btnGSAFinalDeleteDetails
            // 
            this.btnGSAFinalDeleteDetails.Location = new Point(663, 13);
            this.btnGSAFinalDeleteDetails.Name = "btnGSAFinalDeleteDetails";
            this.btnGSAFinalDeleteDetails.Size = new Size(98, 30);
            this.btnGSAFinalDeleteDetails.TabIndex = 115;
            this.btnGSAFinalDeleteDetails.Text = "Delete Details";
            this.btnGSAFinalDeleteDetails.UseVisualStyleBackColor = true;
            this.btnGSAFinalDeleteDetails.Click += new EventHandler(btnGASFinalDeleteDetails_Click);
            // 
            // btnGSAFinalUpdate
            // 
            this.btnGSAFinalUpdate.Location = new Point(348, 13);
            this.btnGSAFinalUpdate.Name = "btnGSAFinalUpdate";
            this.btnGSAFinalUpdate.Size = new Size(98, 30);
            this.btnGSAFinalUpdate.TabIndex = 116;
            this.btnGSAFinalUpdate.Text = "Update";
            this.btnGSAFinalUpdate.UseVisualStyleBackColor = true;
            this.btnGSAFinalUpdate.Click += new EventHandler(btnGASFinalUpdate_Click);
            // 
            // SPSHGSAFinal
            // 
            this.SPSHGSAFinal.Location = new Point(3, 70);
            this.SPSHGSAFinal.Name = "SPSHGSAFinal";
            this.SPSHGSAFinal.Size = new Size(1155, 260);
            this.SPSHGSAFinal.TabIndex = 8;
            this.SPSHGSAFinal.Text = "spreadsheetControl1";
            this.SPSHGSAFinal.MouseClick += new MouseEventHandler(SPSHGASFinal_MouseClick);
            // 
            // SPSHGSAFinalDetails
            // 
            this.SPSHGSAFinalDetails.Dock = DockStyle.Fill;
            this.SPSHGSAFinalDetails.Location = new Point(0, 0);
            this.SPSHGSAFinalDetails.Name = "SPSHGSAFinalDetails";
            this.SPSHGSAFinalDetails.Size = new Size(1159, 261);
            this.SPSHGSAFinalDetails.TabIndex = 8;
            this.SPSHGSAFinalDetails.Text = "spreadsheetControl1";
            // 
            // splitContainerControl8
            // 
            this.splitContainerControl8.Horizontal = false;
            this.splitContainerControl8.Location = new Point(0, 0);
            this.splitContainerControl8.Name = "splitContainerControl8";
            // 
            // splitContainerControl8.Panel1
            // 
            this.splitContainerControl8.Panel1.Text = "Panel1";
            // 
            // splitContainerControl8.Panel2
            // 
            this.splitContainerControl8.Panel2.Text = "Panel2";
            this.splitContainerControl8.Size = new Size(0, 0);
            this.splitContainerControl8.SplitterPosition = 315;
            this.splitContainerControl8.TabIndex = 0;
            // 
            // tabLTLLCFinal
            // 
            this.tabLTLLCFinal.Controls.Add(this.splitContainer12);
            this.tabLTLLCFinal.Controls.Add(this.splitContainerControl7);
            this.tabLTLLCFinal.Location = new Point(4, 40);
            this.tabLTLLCFinal.Name = "tabLTLLCFinal";
            this.tabLTLLCFinal.Size = new Size(1161, 595);
            this.tabLTLLCFinal.TabIndex = 26;
            this.tabLTLLCFinal.Text = "LLC Final";
            this.tabLTLLCFinal.UseVisualStyleBackColor = true;
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer12.Dock = DockStyle.Fill;
            this.splitContainer12.Location = new Point(0, 0);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = Orientation.Horizontal;
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.LLCCalender);
            this.splitContainer12.Panel1.Controls.Add(this.SPSHLLCFinal);
            this.splitContainer12.Panel1.Controls.Add(this.panel8);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.SPSHLLCFinalDetails);
            this.splitContainer12.Size = new Size(1161, 595);
            this.splitContainer12.SplitterDistance = 328;
            this.splitContainer12.TabIndex = 123;
            // 
            // LLCCalender
            // 
            this.LLCCalender.Location = new Point(6, 71);
            this.LLCCalender.Name = "LLCCalender";
            this.LLCCalender.TabIndex = 121;
            this.LLCCalender.Visible = false;
            this.LLCCalender.DateSelected += new DateRangeEventHandler(LLCCalender_DateSelected);
            // 
            // SPSHLLCFinal
            // 
            this.SPSHLLCFinal.Location = new Point(3, 70);
            this.SPSHLLCFinal.Name = "SPSHLLCFinal";
            this.SPSHLLCFinal.Size = new Size(1155, 260);
            this.SPSHLLCFinal.TabIndex = 8;
            this.SPSHLLCFinal.Text = "spreadsheetControl1";
            this.SPSHLLCFinal.MouseClick += new MouseEventHandler(SPSHLLCFinal_MouseClick);
            // 
            // panel8
            // 
            this.panel8.BorderStyle = BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.btnLLCFinalNext);
            this.panel8.Controls.Add(this.txtLLCFinalTestingDate);
            this.panel8.Controls.Add(this.btnLLCFinalSave);
            this.panel8.Controls.Add(this.label71);
            this.panel8.Controls.Add(this.btnLLCFinalDelete);
            this.panel8.Controls.Add(this.btnLLCFinalExit);
            this.panel8.Controls.Add(this.btnLLCFinalPre);
            this.panel8.Controls.Add(this.btnLLCFinalPrint);
            this.panel8.Controls.Add(this.btnLLCFinalSaveDetails);
            this.panel8.Controls.Add(this.btnLLCFinalDeleteDetails);
            this.panel8.Controls.Add(this.btnLLCFinalUpdate);
            this.panel8.Location = new Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(1153, 56);
            this.panel8.TabIndex = 121;
            // 
            // btnLLCFinalNext
            // 
            this.btnLLCFinalNext.Location = new Point(162, 24);
            this.btnLLCFinalNext.Name = "btnLLCFinalNext";
            this.btnLLCFinalNext.Size = new Size(30, 20);
            this.btnLLCFinalNext.TabIndex = 113;
            this.btnLLCFinalNext.Text = ">";
            this.btnLLCFinalNext.UseVisualStyleBackColor = true;
            this.btnLLCFinalNext.Click += new EventHandler(btnLLCFinalNext_Click);
            // 
            // txtLLCFinalTestingDate
            // 
            this.txtLLCFinalTestingDate.Location = new Point(13, 23);
            this.txtLLCFinalTestingDate.Name = "txtLLCFinalTestingDate";
            this.txtLLCFinalTestingDate.Size = new Size(107, 20);
            this.txtLLCFinalTestingDate.TabIndex = 120;
            this.txtLLCFinalTestingDate.DoubleClick += new EventHandler(txtLLCFinalTestingDate_DoubleClick);
            // 
            // btnLLCFinalSave
            // 
            this.btnLLCFinalSave.Location = new Point(243, 13);
            this.btnLLCFinalSave.Name = "btnLLCFinalSave";
            this.btnLLCFinalSave.Size = new Size(98, 30);
            this.btnLLCFinalSave.TabIndex = 110;
            this.btnLLCFinalSave.Text = "Save";
            this.btnLLCFinalSave.UseVisualStyleBackColor = true;
            this.btnLLCFinalSave.Click += new EventHandler(btnLLCFinalSave_Click);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new Point(16, 7);
            this.label71.Name = "label71";
            this.label71.Size = new Size(80, 13);
            this.label71.TabIndex = 119;
            this.label71.Text = "Date of Testing";
            // 
            // btnLLCFinalDelete
            // 
            this.btnLLCFinalDelete.Location = new Point(453, 13);
            this.btnLLCFinalDelete.Name = "btnLLCFinalDelete";
            this.btnLLCFinalDelete.Size = new Size(98, 30);
            this.btnLLCFinalDelete.TabIndex = 111;
            this.btnLLCFinalDelete.Text = "Delete";
            this.btnLLCFinalDelete.UseVisualStyleBackColor = true;
            this.btnLLCFinalDelete.Click += new EventHandler(btnLLCFinalDelete_Click);
            // 
            // btnLLCFinalExit
            // 
            this.btnLLCFinalExit.Location = new Point(1039, 13);
            this.btnLLCFinalExit.Name = "btnLLCFinalExit";
            this.btnLLCFinalExit.Size = new Size(98, 30);
            this.btnLLCFinalExit.TabIndex = 118;
            this.btnLLCFinalExit.Text = "Exit";
            this.btnLLCFinalExit.UseVisualStyleBackColor = true;
            this.btnLLCFinalExit.Click += new EventHandler(btnLLCFinalExit_Click);
            // 
            // btnLLCFinalPre
            // 
            this.btnLLCFinalPre.Location = new Point(126, 24);
            this.btnLLCFinalPre.Name = "btnLLCFinalPre";
            this.btnLLCFinalPre.Size = new Size(30, 20);
            this.btnLLCFinalPre.TabIndex = 112;
            this.btnLLCFinalPre.Text = "<";
            this.btnLLCFinalPre.UseVisualStyleBackColor = true;
        }
    }
}
