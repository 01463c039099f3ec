using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Services;
using DevExpress.XtraTreeList;

namespace DaldaDex
{
    public partial class frmRTFormDef36 : Form
    {
        /// <summary>
        /// Every tree here is owner-drawn, so TV_DrawNode must paint all node text.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.btnFormReSetSeqNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormReSetSeqNo.Name = "btnFormReSetSeqNo";
            this.btnFormReSetSeqNo.Size = new System.Drawing.Size(136, 29);
            this.btnFormReSetSeqNo.TabIndex = 197;
            this.btnFormReSetSeqNo.Text = "Reset SeqNo";
            this.btnFormReSetSeqNo.UseVisualStyleBackColor = true;
            this.btnFormReSetSeqNo.Click += new System.EventHandler(this.btnFormReSetAll_Click);
            // 
            // DGV
            // 
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.Location = new System.Drawing.Point(0, 0);
            this.DGV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGV.Name = "DGV";
            this.DGV.Size = new System.Drawing.Size(708, 675);
            this.DGV.TabIndex = 0;
            // 
            // tabStyleGen456
            // 
            this.tabStyleGen456.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStyleGen456.Controls.Add(this.splitContainer20);
            this.tabStyleGen456.Location = new System.Drawing.Point(4, 22);
            this.tabStyleGen456.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStyleGen456.Name = "tabStyleGen456";
            this.tabStyleGen456.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStyleGen456.Size = new System.Drawing.Size(1354, 717);
            this.tabStyleGen456.TabIndex = 6;
            this.tabStyleGen456.Text = "Def Style Gen. (456)";
            this.tabStyleGen456.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.IsSplitterFixed = true;
            this.splitContainer20.Location = new System.Drawing.Point(4, 3);
            this.splitContainer20.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer20.Name = "splitContainer20";
            this.splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.lblGenStyle456FormName);
            this.splitContainer20.Panel1.Controls.Add(this.btnGenDefUpdate);
            this.splitContainer20.Panel1.Controls.Add(this.btnGenStyleAdd);
            this.splitContainer20.Panel1.Controls.Add(this.txtGenStyleName);
            this.splitContainer20.Panel1.Controls.Add(this.btnGenStyleDelete);
            this.splitContainer20.Panel1.Controls.Add(this.lblStyleName);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.splitContainer16);
            this.splitContainer20.Size = new System.Drawing.Size(1344, 709);
            this.splitContainer20.SplitterDistance = 58;
            this.splitContainer20.SplitterWidth = 5;
            this.splitContainer20.TabIndex = 252;
            // 
            // lblGenStyle456FormName
            // 
            this.lblGenStyle456FormName.AutoSize = true;
            this.lblGenStyle456FormName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyle456FormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenStyle456FormName.Location = new System.Drawing.Point(20, 14);
            this.lblGenStyle456FormName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGenStyle456FormName.Name = "lblGenStyle456FormName";
            this.lblGenStyle456FormName.Size = new System.Drawing.Size(53, 22);
            this.lblGenStyle456FormName.TabIndex = 251;
            this.lblGenStyle456FormName.Text = "Name";
            // 
            // btnGenDefUpdate
            // 
            this.btnGenDefUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenDefUpdate.Location = new System.Drawing.Point(1060, 16);
            this.btnGenDefUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenDefUpdate.Name = "btnGenDefUpdate";
            this.btnGenDefUpdate.Size = new System.Drawing.Size(117, 29);
            this.btnGenDefUpdate.TabIndex = 249;
            this.btnGenDefUpdate.Text = "Update";
            this.btnGenDefUpdate.UseVisualStyleBackColor = true;
            this.btnGenDefUpdate.Click += new System.EventHandler(this.btnGenDefUpdate_Click);
            // 
            // btnGenStyleAdd
            // 
            this.btnGenStyleAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenStyleAdd.Location = new System.Drawing.Point(932, 16);
            this.btnGenStyleAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenStyleAdd.Name = "btnGenStyleAdd";
            this.btnGenStyleAdd.Size = new System.Drawing.Size(117, 29);
            this.btnGenStyleAdd.TabIndex = 196;
            this.btnGenStyleAdd.Text = "Add";
            this.btnGenStyleAdd.UseVisualStyleBackColor = true;
            this.btnGenStyleAdd.Click += new System.EventHandler(this.btnGenStyleAdd_Click);
            // 
            // txtGenStyleName
            // 
            this.txtGenStyleName.Location = new System.Drawing.Point(605, 18);
            this.txtGenStyleName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtGenStyleName.Name = "txtGenStyleName";
            this.txtGenStyleName.Size = new System.Drawing.Size(320, 23);
            this.txtGenStyleName.TabIndex = 245;
            // 
            // btnGenStyleDelete
            // 
            this.btnGenStyleDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenStyleDelete.Location = new System.Drawing.Point(1189, 16);
            this.btnGenStyleDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenStyleDelete.Name = "btnGenStyleDelete";
            this.btnGenStyleDelete.Size = new System.Drawing.Size(117, 29);
            this.btnGenStyleDelete.TabIndex = 200;
            this.btnGenStyleDelete.Text = "Delete";
            this.btnGenStyleDelete.UseVisualStyleBackColor = true;
            this.btnGenStyleDelete.Click += new System.EventHandler(this.btnGenStyleDelete_Click);
            // 
            // lblStyleName
            // 
            this.lblStyleName.AutoSize = true;
            this.lblStyleName.Location = new System.Drawing.Point(559, 22);
            this.lblStyleName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStyleName.Name = "lblStyleName";
            this.lblStyleName.Size = new System.Drawing.Size(39, 15);
            this.lblStyleName.TabIndex = 248;
            this.lblStyleName.Text = "Name";
            // 
            // splitContainer16
            // 
            this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer16.IsSplitterFixed = true;
            this.splitContainer16.Location = new System.Drawing.Point(0, 0);
            this.splitContainer16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer16.Name = "splitContainer16";
            this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer16.Panel1
            // 
            this.splitContainer16.Panel1.Controls.Add(this.splitContainer17);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.splitContainer8);
            this.splitContainer16.Size = new System.Drawing.Size(1344, 646);
            this.splitContainer16.SplitterDistance = 346;
            this.splitContainer16.SplitterWidth = 5;
            this.splitContainer16.TabIndex = 251;
            // 
            // splitContainer17
            // 
            this.splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer17.Location = new System.Drawing.Point(0, 0);
            this.splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer17.Name = "splitContainer17";
            // 
            // splitContainer17.Panel1
            // 
            this.splitContainer17.Panel1.Controls.Add(this.TVGenStyleStyle456);
            this.splitContainer17.Panel1.Controls.Add(this.label16);
            // 
            // splitContainer17.Panel2
            // 
            this.splitContainer17.Panel2.Controls.Add(this.splitContainer18);
            this.splitContainer17.Size = new System.Drawing.Size(1344, 346);
            this.splitContainer17.SplitterDistance = 318;
            this.splitContainer17.SplitterWidth = 5;
            this.splitContainer17.TabIndex = 0;
            // 
            // TVGenStyleStyle456
            // 
            this.TVGenStyleStyle456.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleStyle456.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleStyle456.HideSelection = false;
            this.TVGenStyleStyle456.Location = new System.Drawing.Point(0, 32);
            this.TVGenStyleStyle456.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenStyleStyle456.Name = "TVGenStyleStyle456";
            this.TVGenStyleStyle456.Size = new System.Drawing.Size(316, 312);
            this.TVGenStyleStyle456.TabIndex = 240;
            this.TVGenStyleStyle456.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleStyle456.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVGenStyleStyle456_AfterSelect);
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Padding = new System.Windows.Forms.Padding(6);
            this.label16.Size = new System.Drawing.Size(316, 32);
            this.label16.TabIndex = 242;
            this.label16.Text = "Forms - Style";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer18
            // 
            this.splitContainer18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer18.Location = new System.Drawing.Point(0, 0);
            this.splitContainer18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer18.Name = "splitContainer18";
            // 
            // splitContainer18.Panel1
            // 
            this.splitContainer18.Panel1.Controls.Add(this.TVGenStyleProc1);
            this.splitContainer18.Panel1.Controls.Add(this.lblGenStyleProc1);
            // 
            // splitContainer18.Panel2
            // 
            this.splitContainer18.Panel2.Controls.Add(this.splitContainer19);
            this.splitContainer18.Size = new System.Drawing.Size(1021, 346);
            this.splitContainer18.SplitterDistance = 317;
            this.splitContainer18.SplitterWidth = 5;
            this.splitContainer18.TabIndex = 0;
            // 
            // TVGenStyleProc1
            // 
            this.TVGenStyleProc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc1.HideSelection = false;
            this.TVGenStyleProc1.Location = new System.Drawing.Point(0, 32);
            this.TVGenStyleProc1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenStyleProc1.Name = "TVGenStyleProc1";
            this.TVGenStyleProc1.Size = new System.Drawing.Size(315, 312);
            this.TVGenStyleProc1.TabIndex = 241;
            this.TVGenStyleProc1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc1_NodeMouseDoubleClick);
            // 
            // lblGenStyleProc1
            // 
            this.lblGenStyleProc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc1.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGenStyleProc1.Name = "lblGenStyleProc1";
            this.lblGenStyleProc1.Padding = new System.Windows.Forms.Padding(6);
            this.lblGenStyleProc1.Size = new System.Drawing.Size(315, 32);
            this.lblGenStyleProc1.TabIndex = 243;
            this.lblGenStyleProc1.Text = "SS Processor 1";
            this.lblGenStyleProc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer19
            // 
            this.splitContainer19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer19.Location = new System.Drawing.Point(0, 0);
            this.splitContainer19.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer19.Name = "splitContainer19";
            // 
            // splitContainer19.Panel1
            // 
            this.splitContainer19.Panel1.Controls.Add(this.TVGenStyleItem);
            this.splitContainer19.Panel1.Controls.Add(this.lblGenStyleItem);
            // 
            // splitContainer19.Panel2
            // 
            this.splitContainer19.Panel2.Controls.Add(this.TVGenStyleProc3);
            this.splitContainer19.Panel2.Controls.Add(this.lblGenStyleProc3);
            this.splitContainer19.Size = new System.Drawing.Size(699, 346);
            this.splitContainer19.SplitterDistance = 318;
            this.splitContainer19.SplitterWidth = 5;
            this.splitContainer19.TabIndex = 0;
            // 
            // TVGenStyleItem
            // 
            this.TVGenStyleItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleItem.HideSelection = false;
            this.TVGenStyleItem.Location = new System.Drawing.Point(0, 29);
            this.TVGenStyleItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenStyleItem.Name = "TVGenStyleItem";
            this.TVGenStyleItem.Size = new System.Drawing.Size(316, 315);
            this.TVGenStyleItem.TabIndex = 251;
            this.TVGenStyleItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleItem.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleItem_NodeMouseDoubleClick);
            // 
            // lblGenStyleItem
            // 
            this.lblGenStyleItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleItem.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGenStyleItem.Name = "lblGenStyleItem";
            this.lblGenStyleItem.Padding = new System.Windows.Forms.Padding(6);
            this.lblGenStyleItem.Size = new System.Drawing.Size(316, 29);
            this.lblGenStyleItem.TabIndex = 234;
            this.lblGenStyleItem.Text = "SS Items";
            this.lblGenStyleItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVGenStyleProc3
            // 
            this.TVGenStyleProc3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc3.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc3.HideSelection = false;
            this.TVGenStyleProc3.Location = new System.Drawing.Point(0, 32);
            this.TVGenStyleProc3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenStyleProc3.Name = "TVGenStyleProc3";
            this.TVGenStyleProc3.Size = new System.Drawing.Size(374, 312);
            this.TVGenStyleProc3.TabIndex = 250;
            this.TVGenStyleProc3.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc3.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc3_NodeMouseDoubleClick);
            // 
            // lblGenStyleProc3
            // 
            this.lblGenStyleProc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc3.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGenStyleProc3.Name = "lblGenStyleProc3";
            this.lblGenStyleProc3.Padding = new System.Windows.Forms.Padding(6);
            this.lblGenStyleProc3.Size = new System.Drawing.Size(374, 32);
            this.lblGenStyleProc3.TabIndex = 253;
            this.lblGenStyleProc3.Text = "SS Transporter";
            this.lblGenStyleProc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer8.Size = new System.Drawing.Size(1344, 295);
            this.splitContainer8.SplitterDistance = 318;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 1;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVGenStyleProc11);
            this.splitContainer4.Panel1.Controls.Add(this.lblGenStyleProc11);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer27);
            this.splitContainer4.Size = new System.Drawing.Size(1021, 295);
            this.splitContainer4.SplitterDistance = 317;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 0;
            // 
            // TVGenStyleProc11
            // 
            this.TVGenStyleProc11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc11.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc11.HideSelection = false;
            this.TVGenStyleProc11.Location = new System.Drawing.Point(0, 32);
            this.TVGenStyleProc11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenStyleProc11.Name = "TVGenStyleProc11";
            this.TVGenStyleProc11.Size = new System.Drawing.Size(315, 261);
            this.TVGenStyleProc11.TabIndex = 240;
            this.TVGenStyleProc11.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc11.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc11_NodeMouseDoubleClick);
            // 
            // lblGenStyleProc11
            // 
            this.lblGenStyleProc11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc11.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc11.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGenStyleProc11.Name = "lblGenStyleProc11";
            this.lblGenStyleProc11.Padding = new System.Windows.Forms.Padding(6);
            this.lblGenStyleProc11.Size = new System.Drawing.Size(315, 32);
            this.lblGenStyleProc11.TabIndex = 243;
            this.lblGenStyleProc11.Text = "SS Proc11";
            this.lblGenStyleProc11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer27
            // 
            this.splitContainer27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer27.Location = new System.Drawing.Point(0, 0);
            this.splitContainer27.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer27.Name = "splitContainer27";
            // 
            // splitContainer27.Panel1
            // 
            this.splitContainer27.Panel1.Controls.Add(this.TVGenStyleProc12);
            this.splitContainer27.Panel1.Controls.Add(this.lblGenStyleProc12);
            // 
            // splitContainer27.Panel2
            // 
            this.splitContainer27.Panel2.Controls.Add(this.TVGenStyleProc13);
            this.splitContainer27.Panel2.Controls.Add(this.lblGenStyleProc13);
            this.splitContainer27.Size = new System.Drawing.Size(699, 295);
            this.splitContainer27.SplitterDistance = 318;
            this.splitContainer27.SplitterWidth = 5;
            this.splitContainer27.TabIndex = 0;
            // 
            // TVGenStyleProc12
            // 
            this.TVGenStyleProc12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc12.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc12.HideSelection = false;
            this.TVGenStyleProc12.Location = new System.Drawing.Point(0, 32);
            this.TVGenStyleProc12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenStyleProc12.Name = "TVGenStyleProc12";
            this.TVGenStyleProc12.Size = new System.Drawing.Size(316, 261);
            this.TVGenStyleProc12.TabIndex = 241;
            this.TVGenStyleProc12.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc12.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc12_NodeMouseDoubleClick);
            // 
            // lblGenStyleProc12
            // 
            this.lblGenStyleProc12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc12.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc12.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGenStyleProc12.Name = "lblGenStyleProc12";
            this.lblGenStyleProc12.Padding = new System.Windows.Forms.Padding(6);
            this.lblGenStyleProc12.Size = new System.Drawing.Size(316, 32);
            this.lblGenStyleProc12.TabIndex = 244;
            this.lblGenStyleProc12.Text = "SS Proc12";
            this.lblGenStyleProc12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVGenStyleProc13
            // 
            this.TVGenStyleProc13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc13.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc13.HideSelection = false;
            this.TVGenStyleProc13.Location = new System.Drawing.Point(0, 32);
            this.TVGenStyleProc13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenStyleProc13.Name = "TVGenStyleProc13";
            this.TVGenStyleProc13.Size = new System.Drawing.Size(374, 261);
            this.TVGenStyleProc13.TabIndex = 249;
            this.TVGenStyleProc13.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc13.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc13_NodeMouseDoubleClick);
            // 
            // lblGenStyleProc13
            // 
            this.lblGenStyleProc13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc13.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc13.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGenStyleProc13.Name = "lblGenStyleProc13";
            this.lblGenStyleProc13.Padding = new System.Windows.Forms.Padding(6);
            this.lblGenStyleProc13.Size = new System.Drawing.Size(374, 32);
            this.lblGenStyleProc13.TabIndex = 251;
            this.lblGenStyleProc13.Text = "SS Proc13";
            this.lblGenStyleProc13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabStyleDaily456
            // 
            this.tabStyleDaily456.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStyleDaily456.Controls.Add(this.splitContainer11);
            this.tabStyleDaily456.Location = new System.Drawing.Point(4, 22);
            this.tabStyleDaily456.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStyleDaily456.Name = "tabStyleDaily456";
            this.tabStyleDaily456.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStyleDaily456.Size = new System.Drawing.Size(1354, 717);
            this.tabStyleDaily456.TabIndex = 7;
            this.tabStyleDaily456.Text = "Def Style Daily (456)";
            this.tabStyleDaily456.UseVisualStyleBackColor = true;
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(4, 3);
            this.splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.lblDEStyle456FormName);
            this.splitContainer11.Panel1.Controls.Add(this.btnDEStyleDelete);
            this.splitContainer11.Panel1.Controls.Add(this.txtDEStyle);
            this.splitContainer11.Panel1.Controls.Add(this.btnDEStyleAdd);
            this.splitContainer11.Panel1.Controls.Add(this.btnDEStyleDeleteAll);
            this.splitContainer11.Panel1.Controls.Add(this.label6);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer11.Size = new System.Drawing.Size(1344, 709);
            this.splitContainer11.SplitterDistance = 58;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 404;
            // 
            // lblDEStyle456FormName
            // 
            this.lblDEStyle456FormName.AutoSize = true;
            this.lblDEStyle456FormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDEStyle456FormName.Location = new System.Drawing.Point(20, 14);
            this.lblDEStyle456FormName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyle456FormName.Name = "lblDEStyle456FormName";
            this.lblDEStyle456FormName.Size = new System.Drawing.Size(51, 20);
            this.lblDEStyle456FormName.TabIndex = 267;
            this.lblDEStyle456FormName.Text = "Name";
            // 
            // btnDEStyleDelete
            // 
            this.btnDEStyleDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDEStyleDelete.Location = new System.Drawing.Point(1174, 16);
            this.btnDEStyleDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDEStyleDelete.Name = "btnDEStyleDelete";
            this.btnDEStyleDelete.Size = new System.Drawing.Size(117, 29);
            this.btnDEStyleDelete.TabIndex = 202;
            this.btnDEStyleDelete.Text = "Delete Row";
            this.btnDEStyleDelete.UseVisualStyleBackColor = true;
            this.btnDEStyleDelete.Click += new System.EventHandler(this.btnDEStyleDelete_Click);
            // 
            // txtDEStyle
            // 
            this.txtDEStyle.Location = new System.Drawing.Point(590, 18);
            this.txtDEStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDEStyle.Name = "txtDEStyle";
            this.txtDEStyle.Size = new System.Drawing.Size(320, 23);
            this.txtDEStyle.TabIndex = 265;
            // 
            // btnDEStyleAdd
            // 
            this.btnDEStyleAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDEStyleAdd.Location = new System.Drawing.Point(917, 16);
            this.btnDEStyleAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDEStyleAdd.Name = "btnDEStyleAdd";
            this.btnDEStyleAdd.Size = new System.Drawing.Size(117, 29);
            this.btnDEStyleAdd.TabIndex = 196;
            this.btnDEStyleAdd.Text = "Add";
            this.btnDEStyleAdd.UseVisualStyleBackColor = true;
            this.btnDEStyleAdd.Click += new System.EventHandler(this.btnDEStyleAdd_Click);
            // 
            // btnDEStyleDeleteAll
            // 
            this.btnDEStyleDeleteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDEStyleDeleteAll.Location = new System.Drawing.Point(1045, 16);
            this.btnDEStyleDeleteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDEStyleDeleteAll.Name = "btnDEStyleDeleteAll";
            this.btnDEStyleDeleteAll.Size = new System.Drawing.Size(117, 29);
            this.btnDEStyleDeleteAll.TabIndex = 200;
            this.btnDEStyleDeleteAll.Text = "Delete All";
            this.btnDEStyleDeleteAll.UseVisualStyleBackColor = true;
            this.btnDEStyleDeleteAll.Click += new System.EventHandler(this.btnDEStyleDeleteAll_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(544, 22);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 15);
            this.label6.TabIndex = 266;
            this.label6.Text = "Name";
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.splitContainer13);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.splitContainer29);
            this.splitContainer12.Size = new System.Drawing.Size(1344, 646);
            this.splitContainer12.SplitterDistance = 219;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 0;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.Location = new System.Drawing.Point(0, 0);
            this.splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer13.Name = "splitContainer13";
            // 
            // splitContainer13.Panel1
            // 
            this.splitContainer13.Panel1.Controls.Add(this.TVDEStyleStyle456);
            this.splitContainer13.Panel1.Controls.Add(this.label14);
            // 
            // splitContainer13.Panel2
            // 
            this.splitContainer13.Panel2.Controls.Add(this.splitContainer14);
            this.splitContainer13.Size = new System.Drawing.Size(1344, 219);
            this.splitContainer13.SplitterDistance = 318;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 0;
            // 
            // TVDEStyleStyle456
            // 
            this.TVDEStyleStyle456.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleStyle456.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleStyle456.HideSelection = false;
            this.TVDEStyleStyle456.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleStyle456.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleStyle456.Name = "TVDEStyleStyle456";
            this.TVDEStyleStyle456.Size = new System.Drawing.Size(316, 185);
            this.TVDEStyleStyle456.TabIndex = 268;
            this.TVDEStyleStyle456.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleStyle456.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDEStyleStyle_AfterSelect);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Padding = new System.Windows.Forms.Padding(6);
            this.label14.Size = new System.Drawing.Size(316, 32);
            this.label14.TabIndex = 269;
            this.label14.Text = "Forms - Style";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer14
            // 
            this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.Location = new System.Drawing.Point(0, 0);
            this.splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer14.Name = "splitContainer14";
            // 
            // splitContainer14.Panel1
            // 
            this.splitContainer14.Panel1.Controls.Add(this.TVDEStyleProc1);
            this.splitContainer14.Panel1.Controls.Add(this.lblDEStyleProc1);
            // 
            // splitContainer14.Panel2
            // 
            this.splitContainer14.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer14.Size = new System.Drawing.Size(1021, 219);
            this.splitContainer14.SplitterDistance = 317;
            this.splitContainer14.SplitterWidth = 5;
            this.splitContainer14.TabIndex = 0;
            // 
            // TVDEStyleProc1
            // 
            this.TVDEStyleProc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc1.HideSelection = false;
            this.TVDEStyleProc1.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleProc1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleProc1.Name = "TVDEStyleProc1";
            this.TVDEStyleProc1.Size = new System.Drawing.Size(315, 185);
            this.TVDEStyleProc1.TabIndex = 270;
            this.TVDEStyleProc1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDEStyleProc1
            // 
            this.lblDEStyleProc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc1.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleProc1.Name = "lblDEStyleProc1";
            this.lblDEStyleProc1.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleProc1.Size = new System.Drawing.Size(315, 32);
            this.lblDEStyleProc1.TabIndex = 271;
            this.lblDEStyleProc1.Text = "Processor (Plant)";
            this.lblDEStyleProc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer15
            // 
            this.splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer15.Location = new System.Drawing.Point(0, 0);
            this.splitContainer15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer15.Name = "splitContainer15";
            // 
            // splitContainer15.Panel1
            // 
            this.splitContainer15.Panel1.Controls.Add(this.TVDEStyleItemComp);
            this.splitContainer15.Panel1.Controls.Add(this.lblDEStyleItemComp);
            // 
            // splitContainer15.Panel2
            // 
            this.splitContainer15.Panel2.Controls.Add(this.TVDEStyleProc3);
            this.splitContainer15.Panel2.Controls.Add(this.lblDEStyleProc3);
            this.splitContainer15.Size = new System.Drawing.Size(699, 219);
            this.splitContainer15.SplitterDistance = 318;
            this.splitContainer15.SplitterWidth = 5;
            this.splitContainer15.TabIndex = 0;
            // 
            // TVDEStyleItemComp
            // 
            this.TVDEStyleItemComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleItemComp.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleItemComp.HideSelection = false;
            this.TVDEStyleItemComp.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleItemComp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleItemComp.Name = "TVDEStyleItemComp";
            this.TVDEStyleItemComp.Size = new System.Drawing.Size(316, 185);
            this.TVDEStyleItemComp.TabIndex = 259;
            this.TVDEStyleItemComp.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleItemComp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDEStyleItemComp_AfterSelect);
            // 
            // lblDEStyleItemComp
            // 
            this.lblDEStyleItemComp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleItemComp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleItemComp.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleItemComp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleItemComp.Name = "lblDEStyleItemComp";
            this.lblDEStyleItemComp.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleItemComp.Size = new System.Drawing.Size(316, 32);
            this.lblDEStyleItemComp.TabIndex = 260;
            this.lblDEStyleItemComp.Text = "Item - Comp";
            this.lblDEStyleItemComp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleProc3
            // 
            this.TVDEStyleProc3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc3.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc3.HideSelection = false;
            this.TVDEStyleProc3.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleProc3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleProc3.Name = "TVDEStyleProc3";
            this.TVDEStyleProc3.Size = new System.Drawing.Size(374, 185);
            this.TVDEStyleProc3.TabIndex = 258;
            this.TVDEStyleProc3.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDEStyleProc3
            // 
            this.lblDEStyleProc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc3.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleProc3.Name = "lblDEStyleProc3";
            this.lblDEStyleProc3.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleProc3.Size = new System.Drawing.Size(374, 32);
            this.lblDEStyleProc3.TabIndex = 258;
            this.lblDEStyleProc3.Text = "Transporter";
            this.lblDEStyleProc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer29
            // 
            this.splitContainer29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer29.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer29.IsSplitterFixed = true;
            this.splitContainer29.Location = new System.Drawing.Point(0, 0);
            this.splitContainer29.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer29.Name = "splitContainer29";
            this.splitContainer29.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer29.Panel1
            // 
            this.splitContainer29.Panel1.Controls.Add(this.splitContainer30);
            // 
            // splitContainer29.Panel2
            // 
            this.splitContainer29.Panel2.Controls.Add(this.SpShDEStyle456);
            this.splitContainer29.Size = new System.Drawing.Size(1344, 422);
            this.splitContainer29.SplitterDistance = 231;
            this.splitContainer29.SplitterWidth = 5;
            this.splitContainer29.TabIndex = 2;
            // 
            // splitContainer30
            // 
            this.splitContainer30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer30.Location = new System.Drawing.Point(0, 0);
            this.splitContainer30.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer30.Name = "splitContainer30";
            // 
            // splitContainer30.Panel1
            // 
            this.splitContainer30.Panel1.Controls.Add(this.TVDEStyleResComp);
            this.splitContainer30.Panel1.Controls.Add(this.lblDEStyleRes);
            // 
            // splitContainer30.Panel2
            // 
            this.splitContainer30.Panel2.Controls.Add(this.splitContainer31);
            this.splitContainer30.Size = new System.Drawing.Size(1344, 231);
            this.splitContainer30.SplitterDistance = 318;
            this.splitContainer30.SplitterWidth = 5;
            this.splitContainer30.TabIndex = 1;
            // 
            // TVDEStyleResComp
            // 
            this.TVDEStyleResComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleResComp.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleResComp.HideSelection = false;
            this.TVDEStyleResComp.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleResComp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleResComp.Name = "TVDEStyleResComp";
            this.TVDEStyleResComp.Size = new System.Drawing.Size(316, 197);
            this.TVDEStyleResComp.TabIndex = 253;
            this.TVDEStyleResComp.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDEStyleRes
            // 
            this.lblDEStyleRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleRes.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleRes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleRes.Name = "lblDEStyleRes";
            this.lblDEStyleRes.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleRes.Size = new System.Drawing.Size(316, 32);
            this.lblDEStyleRes.TabIndex = 269;
            this.lblDEStyleRes.Text = "Resource-Comp";
            this.lblDEStyleRes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer31
            // 
            this.splitContainer31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer31.Location = new System.Drawing.Point(0, 0);
            this.splitContainer31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer31.Name = "splitContainer31";
            // 
            // splitContainer31.Panel1
            // 
            this.splitContainer31.Panel1.Controls.Add(this.TVDEStyleProc11);
            this.splitContainer31.Panel1.Controls.Add(this.lblDEStyleProc11);
            // 
            // splitContainer31.Panel2
            // 
            this.splitContainer31.Panel2.Controls.Add(this.splitContainer32);
            this.splitContainer31.Size = new System.Drawing.Size(1021, 231);
            this.splitContainer31.SplitterDistance = 317;
            this.splitContainer31.SplitterWidth = 5;
            this.splitContainer31.TabIndex = 0;
            // 
            // TVDEStyleProc11
            // 
            this.TVDEStyleProc11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc11.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc11.HideSelection = false;
            this.TVDEStyleProc11.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleProc11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleProc11.Name = "TVDEStyleProc11";
            this.TVDEStyleProc11.Size = new System.Drawing.Size(315, 197);
            this.TVDEStyleProc11.TabIndex = 270;
            this.TVDEStyleProc11.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc11.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc11_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc11
            // 
            this.lblDEStyleProc11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc11.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc11.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleProc11.Name = "lblDEStyleProc11";
            this.lblDEStyleProc11.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleProc11.Size = new System.Drawing.Size(315, 32);
            this.lblDEStyleProc11.TabIndex = 271;
            this.lblDEStyleProc11.Text = "Proc11";
            this.lblDEStyleProc11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer32
            // 
            this.splitContainer32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer32.Location = new System.Drawing.Point(0, 0);
            this.splitContainer32.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer32.Name = "splitContainer32";
            // 
            // splitContainer32.Panel1
            // 
            this.splitContainer32.Panel1.Controls.Add(this.TVDEStyleProc12);
            this.splitContainer32.Panel1.Controls.Add(this.lblDEStyleProc12);
            // 
            // splitContainer32.Panel2
            // 
            this.splitContainer32.Panel2.Controls.Add(this.TVDEStyleProc13);
            this.splitContainer32.Panel2.Controls.Add(this.lblDEStyleProc13);
            this.splitContainer32.Size = new System.Drawing.Size(699, 231);
            this.splitContainer32.SplitterDistance = 318;
            this.splitContainer32.SplitterWidth = 5;
            this.splitContainer32.TabIndex = 0;
            // 
            // TVDEStyleProc12
            // 
            this.TVDEStyleProc12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc12.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc12.HideSelection = false;
            this.TVDEStyleProc12.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleProc12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleProc12.Name = "TVDEStyleProc12";
            this.TVDEStyleProc12.Size = new System.Drawing.Size(316, 197);
            this.TVDEStyleProc12.TabIndex = 253;
            this.TVDEStyleProc12.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc12.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc12_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc12
            // 
            this.lblDEStyleProc12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc12.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc12.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDEStyleProc12.Name = "lblDEStyleProc12";
            this.lblDEStyleProc12.Padding = new System.Windows.Forms.Padding(6);
            this.lblDEStyleProc12.Size = new System.Drawing.Size(316, 32);
            this.lblDEStyleProc12.TabIndex = 254;
            this.lblDEStyleProc12.Text = "Proc12";
            this.lblDEStyleProc12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleProc13
            // 
            this.TVDEStyleProc13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc13.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc13.HideSelection = false;
            this.TVDEStyleProc13.Location = new System.Drawing.Point(0, 32);
            this.TVDEStyleProc13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDEStyleProc13.Name = "TVDEStyleProc13";
            this.TVDEStyleProc13.Size = new System.Drawing.Size(374, 197);
            this.TVDEStyleProc13.TabIndex = 255;
            this.TVDEStyleProc13.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc13.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc13_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc13
            // 
            this.lblDEStyleProc13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc13.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc13.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        }
    }
}
