using DevExpress.XtraSpreadsheet;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DaldaDex;

public partial class frmRTFormDef36 : Form
{
    /// <summary>
    /// Lays out both style tabs; every tree draws node text through TV_DrawNode.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponentPart2()
    {
        this.lblGenStyle456FormName.Location = new System.Drawing.Point(17, 12);
        this.lblGenStyle456FormName.Name = "lblGenStyle456FormName";
        this.lblGenStyle456FormName.Size = new System.Drawing.Size(53, 22);
        this.lblGenStyle456FormName.TabIndex = 251;
        this.lblGenStyle456FormName.Text = "Name";
        this.btnGenDefUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnGenDefUpdate.Location = new System.Drawing.Point(974, 14);
        this.btnGenDefUpdate.Name = "btnGenDefUpdate";
        this.btnGenDefUpdate.Size = new System.Drawing.Size(100, 25);
        this.btnGenDefUpdate.TabIndex = 249;
        this.btnGenDefUpdate.Text = "Update";
        this.btnGenDefUpdate.UseVisualStyleBackColor = true;
        this.btnGenDefUpdate.Click += new EventHandler(this.btnGenDefUpdate_Click);

        this.btnGenStyleAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnGenStyleAdd.Location = new System.Drawing.Point(864, 14);
        this.btnGenStyleAdd.Name = "btnGenStyleAdd";
        this.btnGenStyleAdd.Size = new System.Drawing.Size(100, 25);
        this.btnGenStyleAdd.TabIndex = 196;
        this.btnGenStyleAdd.Text = "Add";
        this.btnGenStyleAdd.UseVisualStyleBackColor = true;
        this.btnGenStyleAdd.Click += new EventHandler(this.btnGenStyleAdd_Click);
        this.txtGenStyleName.Location = new System.Drawing.Point(584, 16);
        this.txtGenStyleName.Name = "txtGenStyleName";
        this.txtGenStyleName.Size = new System.Drawing.Size(275, 20);
        this.txtGenStyleName.TabIndex = 245;
        this.btnGenStyleDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnGenStyleDelete.Location = new System.Drawing.Point(1084, 14);
        this.btnGenStyleDelete.Name = "btnGenStyleDelete";
        this.btnGenStyleDelete.Size = new System.Drawing.Size(100, 25);
        this.btnGenStyleDelete.TabIndex = 200;
        this.btnGenStyleDelete.Text = "Delete";
        this.btnGenStyleDelete.UseVisualStyleBackColor = true;
        this.btnGenStyleDelete.Click += new EventHandler(this.btnGenStyleDelete_Click);
        this.lblStyleName.AutoSize = true;
        this.lblStyleName.Location = new System.Drawing.Point(544, 19);
        this.lblStyleName.Name = "lblStyleName";
        this.lblStyleName.Size = new System.Drawing.Size(35, 13);
        this.lblStyleName.TabIndex = 248;
        this.lblStyleName.Text = "Name";


        this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer16.IsSplitterFixed = true;
        this.splitContainer16.Location = new System.Drawing.Point(0, 0);
        this.splitContainer16.Name = "splitContainer16";
        this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer16.Panel1.Controls.Add(this.splitContainer17);
        this.splitContainer16.Panel2.Controls.Add(this.splitContainer8);
        this.splitContainer16.Size = new System.Drawing.Size(1217, 587);
        this.splitContainer16.SplitterDistance = 300;
        this.splitContainer16.TabIndex = 251;
        this.splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer17.Location = new System.Drawing.Point(0, 0);
        this.splitContainer17.Name = "splitContainer17";
        this.splitContainer17.Panel1.Controls.Add(this.TVGenStyleStyle456);
        this.splitContainer17.Panel1.Controls.Add(this.label16);
        this.splitContainer17.Panel2.Controls.Add(this.splitContainer18);
        this.splitContainer17.Size = new System.Drawing.Size(1217, 300);
        this.splitContainer17.SplitterDistance = 288;
        this.splitContainer17.TabIndex = 0;

        this.TVGenStyleStyle456.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleStyle456.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleStyle456.HideSelection = false;
        this.TVGenStyleStyle456.Location = new System.Drawing.Point(0, 28);
        this.TVGenStyleStyle456.Name = "TVGenStyleStyle456";
        this.TVGenStyleStyle456.Size = new System.Drawing.Size(286, 270);
        this.TVGenStyleStyle456.TabIndex = 240;
        this.TVGenStyleStyle456.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleStyle456.AfterSelect += new TreeViewEventHandler(this.TVGenStyleStyle456_AfterSelect);

        this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label16.Dock = System.Windows.Forms.DockStyle.Top;
        this.label16.Location = new System.Drawing.Point(0, 0);
        this.label16.Name = "label16";
        this.label16.Padding = new System.Windows.Forms.Padding(5);
        this.label16.Size = new System.Drawing.Size(286, 28);
        this.label16.TabIndex = 242;
        this.label16.Text = "Forms - Style";
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer18.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer18.Location = new System.Drawing.Point(0, 0);
        this.splitContainer18.Name = "splitContainer18";
        this.splitContainer18.Panel1.Controls.Add(this.TVGenStyleProc1);
        this.splitContainer18.Panel1.Controls.Add(this.lblGenStyleProc1);
        this.splitContainer18.Panel2.Controls.Add(this.splitContainer19);
        this.splitContainer18.Size = new System.Drawing.Size(925, 300);
        this.splitContainer18.SplitterDistance = 288;
        this.splitContainer18.TabIndex = 0;

        this.TVGenStyleProc1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleProc1.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleProc1.HideSelection = false;
        this.TVGenStyleProc1.Location = new System.Drawing.Point(0, 28);
        this.TVGenStyleProc1.Name = "TVGenStyleProc1";
        this.TVGenStyleProc1.Size = new System.Drawing.Size(286, 270);
        this.TVGenStyleProc1.TabIndex = 241;
        this.TVGenStyleProc1.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleProc1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVGenStyleProc1_NodeMouseDoubleClick);

        this.lblGenStyleProc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblGenStyleProc1.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblGenStyleProc1.Location = new System.Drawing.Point(0, 0);
        this.lblGenStyleProc1.Name = "lblGenStyleProc1";
        this.lblGenStyleProc1.Padding = new System.Windows.Forms.Padding(5);
        this.lblGenStyleProc1.Size = new System.Drawing.Size(286, 28);
        this.lblGenStyleProc1.TabIndex = 243;
        this.lblGenStyleProc1.Text = "SS Processor 1";
        this.lblGenStyleProc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer19.Location = new System.Drawing.Point(0, 0);
        this.splitContainer19.Name = "splitContainer19";
        this.splitContainer19.Panel1.Controls.Add(this.TVGenStyleItem);
        this.splitContainer19.Panel1.Controls.Add(this.lblGenStyleItem);
        this.splitContainer19.Panel2.Controls.Add(this.TVGenStyleProc3);
        this.splitContainer19.Panel2.Controls.Add(this.lblGenStyleProc3);
        this.splitContainer19.Size = new System.Drawing.Size(633, 300);
        this.splitContainer19.SplitterDistance = 288;
        this.splitContainer19.TabIndex = 0;

        this.TVGenStyleItem.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleItem.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleItem.HideSelection = false;
        this.TVGenStyleItem.Location = new System.Drawing.Point(0, 25);
        this.TVGenStyleItem.Name = "TVGenStyleItem";
        this.TVGenStyleItem.Size = new System.Drawing.Size(286, 273);
        this.TVGenStyleItem.TabIndex = 251;
        this.TVGenStyleItem.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleItem.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVGenStyleItem_NodeMouseDoubleClick);

        this.lblGenStyleItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblGenStyleItem.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblGenStyleItem.Location = new System.Drawing.Point(0, 0);
        this.lblGenStyleItem.Name = "lblGenStyleItem";
        this.lblGenStyleItem.Padding = new System.Windows.Forms.Padding(5);
        this.lblGenStyleItem.Size = new System.Drawing.Size(286, 25);
        this.lblGenStyleItem.TabIndex = 234;
        this.lblGenStyleItem.Text = "SS Items";
        this.lblGenStyleItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.TVGenStyleProc3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleProc3.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleProc3.HideSelection = false;
        this.TVGenStyleProc3.Location = new System.Drawing.Point(0, 28);
        this.TVGenStyleProc3.Name = "TVGenStyleProc3";
        this.TVGenStyleProc3.Size = new System.Drawing.Size(339, 270);
        this.TVGenStyleProc3.TabIndex = 250;
        this.TVGenStyleProc3.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleProc3.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVGenStyleProc3_NodeMouseDoubleClick);

        this.lblGenStyleProc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblGenStyleProc3.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblGenStyleProc3.Location = new System.Drawing.Point(0, 0);
        this.lblGenStyleProc3.Name = "lblGenStyleProc3";
        this.lblGenStyleProc3.Padding = new System.Windows.Forms.Padding(5);
        this.lblGenStyleProc3.Size = new System.Drawing.Size(339, 28);
        this.lblGenStyleProc3.TabIndex = 253;
        this.lblGenStyleProc3.Text = "SS Transporter";
        this.lblGenStyleProc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


        this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer8.Location = new System.Drawing.Point(0, 0);
        this.splitContainer8.Name = "splitContainer8";
        this.splitContainer8.Panel2.Controls.Add(this.splitContainer4);
        this.splitContainer8.Size = new System.Drawing.Size(1217, 283);
        this.splitContainer8.SplitterDistance = 288;
        this.splitContainer8.TabIndex = 1;

        this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer4.Location = new System.Drawing.Point(0, 0);
        this.splitContainer4.Name = "splitContainer4";
        this.splitContainer4.Panel1.Controls.Add(this.TVGenStyleProc11);
        this.splitContainer4.Panel1.Controls.Add(this.lblGenStyleProc11);
        this.splitContainer4.Panel2.Controls.Add(this.splitContainer27);
        this.splitContainer4.Size = new System.Drawing.Size(925, 283);
        this.splitContainer4.SplitterDistance = 288;
        this.splitContainer4.TabIndex = 0;

        this.TVGenStyleProc11.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleProc11.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleProc11.HideSelection = false;
        this.TVGenStyleProc11.Location = new System.Drawing.Point(0, 28);
        this.TVGenStyleProc11.Name = "TVGenStyleProc11";
        this.TVGenStyleProc11.Size = new System.Drawing.Size(286, 253);
        this.TVGenStyleProc11.TabIndex = 240;
        this.TVGenStyleProc11.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleProc11.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVGenStyleProc11_NodeMouseDoubleClick);

        this.lblGenStyleProc11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblGenStyleProc11.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblGenStyleProc11.Location = new System.Drawing.Point(0, 0);
        this.lblGenStyleProc11.Name = "lblGenStyleProc11";
        this.lblGenStyleProc11.Padding = new System.Windows.Forms.Padding(5);
        this.lblGenStyleProc11.Size = new System.Drawing.Size(286, 28);
        this.lblGenStyleProc11.TabIndex = 243;
        this.lblGenStyleProc11.Text = "SS Proc11";
        this.lblGenStyleProc11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer27.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer27.Location = new System.Drawing.Point(0, 0);
        this.splitContainer27.Name = "splitContainer27";
        this.splitContainer27.Panel1.Controls.Add(this.TVGenStyleProc12);
        this.splitContainer27.Panel1.Controls.Add(this.lblGenStyleProc12);
        this.splitContainer27.Panel2.Controls.Add(this.TVGenStyleProc13);
        this.splitContainer27.Panel2.Controls.Add(this.lblGenStyleProc13);
        this.splitContainer27.Size = new System.Drawing.Size(633, 283);
        this.splitContainer27.SplitterDistance = 288;
        this.splitContainer27.TabIndex = 0;

        this.TVGenStyleProc12.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleProc12.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleProc12.HideSelection = false;
        this.TVGenStyleProc12.Location = new System.Drawing.Point(0, 28);
        this.TVGenStyleProc12.Name = "TVGenStyleProc12";
        this.TVGenStyleProc12.Size = new System.Drawing.Size(286, 253);
        this.TVGenStyleProc12.TabIndex = 241;
        this.TVGenStyleProc12.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleProc12.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVGenStyleProc12_NodeMouseDoubleClick);

        this.lblGenStyleProc12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblGenStyleProc12.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblGenStyleProc12.Location = new System.Drawing.Point(0, 0);
        this.lblGenStyleProc12.Name = "lblGenStyleProc12";
        this.lblGenStyleProc12.Padding = new System.Windows.Forms.Padding(5);
        this.lblGenStyleProc12.Size = new System.Drawing.Size(286, 28);
        this.lblGenStyleProc12.TabIndex = 244;
        this.lblGenStyleProc12.Text = "SS Proc12";
        this.lblGenStyleProc12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.TVGenStyleProc13.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleProc13.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleProc13.HideSelection = false;
        this.TVGenStyleProc13.Location = new System.Drawing.Point(0, 28);
        this.TVGenStyleProc13.Name = "TVGenStyleProc13";
        this.TVGenStyleProc13.Size = new System.Drawing.Size(339, 253);
        this.TVGenStyleProc13.TabIndex = 249;
        this.TVGenStyleProc13.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleProc13.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVGenStyleProc13_NodeMouseDoubleClick);

        this.lblGenStyleProc13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblGenStyleProc13.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblGenStyleProc13.Location = new System.Drawing.Point(0, 0);
        this.lblGenStyleProc13.Name = "lblGenStyleProc13";
        this.lblGenStyleProc13.Padding = new System.Windows.Forms.Padding(5);
        this.lblGenStyleProc13.Size = new System.Drawing.Size(339, 28);
        this.lblGenStyleProc13.TabIndex = 251;
        this.lblGenStyleProc13.Text = "SS Proc13";
        this.lblGenStyleProc13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.tabStyleDaily456.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tabStyleDaily456.Controls.Add(this.splitContainer11);
        this.tabStyleDaily456.Location = new System.Drawing.Point(4, 22);
        this.tabStyleDaily456.Name = "tabStyleDaily456";
        this.tabStyleDaily456.Padding = new System.Windows.Forms.Padding(3);
        this.tabStyleDaily456.Size = new System.Drawing.Size(1225, 649);
        this.tabStyleDaily456.TabIndex = 7;
        this.tabStyleDaily456.Text = "Def Style Daily (456)";
        this.tabStyleDaily456.UseVisualStyleBackColor = true;

        this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer11.IsSplitterFixed = true;
        this.splitContainer11.Location = new System.Drawing.Point(3, 3);
        this.splitContainer11.Name = "splitContainer11";
        this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer11.Panel1.Controls.Add(this.lblDEStyle456FormName);
        this.splitContainer11.Panel1.Controls.Add(this.btnDEStyleDelete);
        this.splitContainer11.Panel1.Controls.Add(this.txtDEStyle);
        this.splitContainer11.Panel1.Controls.Add(this.btnDEStyleAdd);
        this.splitContainer11.Panel1.Controls.Add(this.btnDEStyleDeleteAll);
        this.splitContainer11.Panel1.Controls.Add(this.label6);
        this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
        this.splitContainer11.Size = new System.Drawing.Size(1217, 641);
        this.splitContainer11.TabIndex = 404;

        this.lblDEStyle456FormName.AutoSize = true;
        this.lblDEStyle456FormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.lblDEStyle456FormName.Location = new System.Drawing.Point(17, 12);
        this.lblDEStyle456FormName.Name = "lblDEStyle456FormName";
        this.lblDEStyle456FormName.Size = new System.Drawing.Size(51, 20);
        this.lblDEStyle456FormName.TabIndex = 267;
        this.lblDEStyle456FormName.Text = "Name";
        this.btnDEStyleDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnDEStyleDelete.Location = new System.Drawing.Point(1084, 14);
        this.btnDEStyleDelete.Name = "btnDEStyleDelete";
        this.btnDEStyleDelete.Size = new System.Drawing.Size(100, 25);
        this.btnDEStyleDelete.TabIndex = 202;
        this.btnDEStyleDelete.Text = "Delete Row";
        this.btnDEStyleDelete.UseVisualStyleBackColor = true;
        this.btnDEStyleDelete.Click += new EventHandler(this.btnDEStyleDelete_Click);
        this.txtDEStyle.Location = new System.Drawing.Point(584, 16);
        this.txtDEStyle.Name = "txtDEStyle";
        this.txtDEStyle.Size = new System.Drawing.Size(275, 20);
        this.txtDEStyle.TabIndex = 265;
        this.btnDEStyleAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnDEStyleAdd.Location = new System.Drawing.Point(864, 14);
        this.btnDEStyleAdd.Name = "btnDEStyleAdd";
        this.btnDEStyleAdd.Size = new System.Drawing.Size(100, 25);
        this.btnDEStyleAdd.TabIndex = 196;
        this.btnDEStyleAdd.Text = "Add";
        this.btnDEStyleAdd.UseVisualStyleBackColor = true;
        this.btnDEStyleAdd.Click += new EventHandler(this.btnDEStyleAdd_Click);
        this.btnDEStyleDeleteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnDEStyleDeleteAll.Location = new System.Drawing.Point(974, 14);
        this.btnDEStyleDeleteAll.Name = "btnDEStyleDeleteAll";
        this.btnDEStyleDeleteAll.Size = new System.Drawing.Size(100, 25);
        this.btnDEStyleDeleteAll.TabIndex = 200;
        this.btnDEStyleDeleteAll.Text = "Delete All";
        this.btnDEStyleDeleteAll.UseVisualStyleBackColor = true;
        this.btnDEStyleDeleteAll.Click += new EventHandler(this.btnDEStyleDeleteAll_Click);
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(544, 19);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(35, 13);
        this.label6.TabIndex = 266;
        this.label6.Text = "Name";


        this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer12.Location = new System.Drawing.Point(0, 0);
        this.splitContainer12.Name = "splitContainer12";
        this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer12.Panel1.Controls.Add(this.splitContainer13);
        this.splitContainer12.Panel2.Controls.Add(this.splitContainer29);
        this.splitContainer12.Size = new System.Drawing.Size(1217, 587);
        this.splitContainer12.SplitterDistance = 199;
        this.splitContainer12.TabIndex = 0;

        this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer13.Location = new System.Drawing.Point(0, 0);
        this.splitContainer13.Name = "splitContainer13";
        this.splitContainer13.Panel1.Controls.Add(this.TVDEStyleStyle456);
        this.splitContainer13.Panel1.Controls.Add(this.label14);
        this.splitContainer13.Panel2.Controls.Add(this.splitContainer14);
        this.splitContainer13.Size = new System.Drawing.Size(1217, 199);
        this.splitContainer13.SplitterDistance = 288;
        this.splitContainer13.TabIndex = 0;

        this.TVDEStyleStyle456.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleStyle456.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleStyle456.HideSelection = false;
        this.TVDEStyleStyle456.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleStyle456.Name = "TVDEStyleStyle456";
        this.TVDEStyleStyle456.Size = new System.Drawing.Size(286, 169);
        this.TVDEStyleStyle456.TabIndex = 268;
        this.TVDEStyleStyle456.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVDEStyleStyle456.AfterSelect += new TreeViewEventHandler(this.TVDEStyleStyle_AfterSelect);

        this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label14.Dock = System.Windows.Forms.DockStyle.Top;
        this.label14.Location = new System.Drawing.Point(0, 0);
        this.label14.Name = "label14";
        this.label14.Padding = new System.Windows.Forms.Padding(5);
        this.label14.Size = new System.Drawing.Size(286, 28);
        this.label14.TabIndex = 269;
        this.label14.Text = "Forms - Style";
        this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer14.Location = new System.Drawing.Point(0, 0);
        this.splitContainer14.Name = "splitContainer14";
        this.splitContainer14.Panel1.Controls.Add(this.TVDEStyleProc1);
        this.splitContainer14.Panel1.Controls.Add(this.lblDEStyleProc1);
        this.splitContainer14.Panel2.Controls.Add(this.splitContainer15);
        this.splitContainer14.Size = new System.Drawing.Size(925, 199);
        this.splitContainer14.SplitterDistance = 288;
        this.splitContainer14.TabIndex = 0;

        this.TVDEStyleProc1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleProc1.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleProc1.HideSelection = false;
        this.TVDEStyleProc1.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleProc1.Name = "TVDEStyleProc1";
        this.TVDEStyleProc1.Size = new System.Drawing.Size(286, 169);
        this.TVDEStyleProc1.TabIndex = 270;
        this.TVDEStyleProc1.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);

        this.lblDEStyleProc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblDEStyleProc1.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblDEStyleProc1.Location = new System.Drawing.Point(0, 0);
        this.lblDEStyleProc1.Name = "lblDEStyleProc1";
        this.lblDEStyleProc1.Padding = new System.Windows.Forms.Padding(5);
        this.lblDEStyleProc1.Size = new System.Drawing.Size(286, 28);
        this.lblDEStyleProc1.TabIndex = 271;
        this.lblDEStyleProc1.Text = "Processor (Plant)";
        this.lblDEStyleProc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer15.Location = new System.Drawing.Point(0, 0);
        this.splitContainer15.Name = "splitContainer15";
        this.splitContainer15.Panel1.Controls.Add(this.TVDEStyleItemComp);
        this.splitContainer15.Panel1.Controls.Add(this.lblDEStyleItemComp);
        this.splitContainer15.Panel2.Controls.Add(this.TVDEStyleProc3);
        this.splitContainer15.Panel2.Controls.Add(this.lblDEStyleProc3);
        this.splitContainer15.Size = new System.Drawing.Size(633, 199);
        this.splitContainer15.SplitterDistance = 288;
        this.splitContainer15.TabIndex = 0;

        this.TVDEStyleItemComp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleItemComp.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleItemComp.HideSelection = false;
        this.TVDEStyleItemComp.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleItemComp.Name = "TVDEStyleItemComp";
        this.TVDEStyleItemComp.Size = new System.Drawing.Size(286, 169);
        this.TVDEStyleItemComp.TabIndex = 259;
        this.TVDEStyleItemComp.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVDEStyleItemComp.AfterSelect += new TreeViewEventHandler(this.TVDEStyleItemComp_AfterSelect);

        this.lblDEStyleItemComp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblDEStyleItemComp.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblDEStyleItemComp.Location = new System.Drawing.Point(0, 0);
        this.lblDEStyleItemComp.Name = "lblDEStyleItemComp";
        this.lblDEStyleItemComp.Padding = new System.Windows.Forms.Padding(5);
        this.lblDEStyleItemComp.Size = new System.Drawing.Size(286, 28);
        this.lblDEStyleItemComp.TabIndex = 260;
        this.lblDEStyleItemComp.Text = "Item - Comp";
        this.lblDEStyleItemComp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.TVDEStyleProc3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleProc3.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleProc3.HideSelection = false;
        this.TVDEStyleProc3.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleProc3.Name = "TVDEStyleProc3";
        this.TVDEStyleProc3.Size = new System.Drawing.Size(339, 169);
        this.TVDEStyleProc3.TabIndex = 258;
        this.TVDEStyleProc3.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);

        this.lblDEStyleProc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblDEStyleProc3.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblDEStyleProc3.Location = new System.Drawing.Point(0, 0);
        this.lblDEStyleProc3.Name = "lblDEStyleProc3";
        this.lblDEStyleProc3.Padding = new System.Windows.Forms.Padding(5);
        this.lblDEStyleProc3.Size = new System.Drawing.Size(339, 28);
        this.lblDEStyleProc3.TabIndex = 258;
        this.lblDEStyleProc3.Text = "Transporter";
        this.lblDEStyleProc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer29.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer29.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer29.IsSplitterFixed = true;
        this.splitContainer29.Location = new System.Drawing.Point(0, 0);
        this.splitContainer29.Name = "splitContainer29";
        this.splitContainer29.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer29.Panel1.Controls.Add(this.splitContainer30);
        this.splitContainer29.Panel2.Controls.Add(this.SpShDEStyle456);
        this.splitContainer29.Size = new System.Drawing.Size(1217, 384);
        this.splitContainer29.SplitterDistance = 200;
        this.splitContainer29.TabIndex = 2;

        this.splitContainer30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer30.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer30.Location = new System.Drawing.Point(0, 0);
        this.splitContainer30.Name = "splitContainer30";
        this.splitContainer30.Panel1.Controls.Add(this.TVDEStyleResComp);
        this.splitContainer30.Panel1.Controls.Add(this.lblDEStyleRes);
        this.splitContainer30.Panel2.Controls.Add(this.splitContainer31);
        this.splitContainer30.Size = new System.Drawing.Size(1217, 200);
        this.splitContainer30.SplitterDistance = 288;
        this.splitContainer30.TabIndex = 1;

        this.TVDEStyleResComp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleResComp.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleResComp.HideSelection = false;
        this.TVDEStyleResComp.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleResComp.Name = "TVDEStyleResComp";
        this.TVDEStyleResComp.Size = new System.Drawing.Size(286, 170);
        this.TVDEStyleResComp.TabIndex = 253;
        this.TVDEStyleResComp.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);

        this.lblDEStyleRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblDEStyleRes.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblDEStyleRes.Location = new System.Drawing.Point(0, 0);
        this.lblDEStyleRes.Name = "lblDEStyleRes";
        this.lblDEStyleRes.Padding = new System.Windows.Forms.Padding(5);
        this.lblDEStyleRes.Size = new System.Drawing.Size(286, 28);
        this.lblDEStyleRes.TabIndex = 269;
        this.lblDEStyleRes.Text = "Resource-Comp";
        this.lblDEStyleRes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer31.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer31.Location = new System.Drawing.Point(0, 0);
        this.splitContainer31.Name = "splitContainer31";
        this.splitContainer31.Panel1.Controls.Add(this.TVDEStyleProc11);
        this.splitContainer31.Panel1.Controls.Add(this.lblDEStyleProc11);
        this.splitContainer31.Panel2.Controls.Add(this.splitContainer32);
        this.splitContainer31.Size = new System.Drawing.Size(925, 200);
        this.splitContainer31.SplitterDistance = 288;
        this.splitContainer31.TabIndex = 0;

        this.TVDEStyleProc11.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleProc11.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleProc11.HideSelection = false;
        this.TVDEStyleProc11.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleProc11.Name = "TVDEStyleProc11";
        this.TVDEStyleProc11.Size = new System.Drawing.Size(286, 170);
        this.TVDEStyleProc11.TabIndex = 270;
        this.TVDEStyleProc11.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVDEStyleProc11.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVDEStyleProc11_NodeMouseDoubleClick);

        this.lblDEStyleProc11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblDEStyleProc11.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblDEStyleProc11.Location = new System.Drawing.Point(0, 0);
        this.lblDEStyleProc11.Name = "lblDEStyleProc11";
        this.lblDEStyleProc11.Padding = new System.Windows.Forms.Padding(5);
        this.lblDEStyleProc11.Size = new System.Drawing.Size(286, 28);
        this.lblDEStyleProc11.TabIndex = 271;
        this.lblDEStyleProc11.Text = "Proc11";
        this.lblDEStyleProc11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer32.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer32.Location = new System.Drawing.Point(0, 0);
        this.splitContainer32.Name = "splitContainer32";
        this.splitContainer32.Panel1.Controls.Add(this.TVDEStyleProc12);
        this.splitContainer32.Panel1.Controls.Add(this.lblDEStyleProc12);
        this.splitContainer32.Panel2.Controls.Add(this.TVDEStyleProc13);
        this.splitContainer32.Panel2.Controls.Add(this.lblDEStyleProc13);
        this.splitContainer32.Size = new System.Drawing.Size(633, 200);
        this.splitContainer32.SplitterDistance = 288;
        this.splitContainer32.TabIndex = 0;

        this.TVDEStyleProc12.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleProc12.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleProc12.HideSelection = false;
        this.TVDEStyleProc12.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleProc12.Name = "TVDEStyleProc12";
        this.TVDEStyleProc12.Size = new System.Drawing.Size(286, 170);
        this.TVDEStyleProc12.TabIndex = 253;
        this.TVDEStyleProc12.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVDEStyleProc12.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVDEStyleProc12_NodeMouseDoubleClick);

        this.lblDEStyleProc12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblDEStyleProc12.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblDEStyleProc12.Location = new System.Drawing.Point(0, 0);
        this.lblDEStyleProc12.Name = "lblDEStyleProc12";
        this.lblDEStyleProc12.Padding = new System.Windows.Forms.Padding(5);
        this.lblDEStyleProc12.Size = new System.Drawing.Size(286, 28);
        this.lblDEStyleProc12.TabIndex = 254;
        this.lblDEStyleProc12.Text = "Proc12";
        this.lblDEStyleProc12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.TVDEStyleProc13.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDEStyleProc13.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVDEStyleProc13.HideSelection = false;
        this.TVDEStyleProc13.Location = new System.Drawing.Point(0, 28);
        this.TVDEStyleProc13.Name = "TVDEStyleProc13";
        this.TVDEStyleProc13.Size = new System.Drawing.Size(339, 170);
        this.TVDEStyleProc13.TabIndex = 255;
        this.TVDEStyleProc13.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVDEStyleProc13.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVDEStyleProc13_NodeMouseDoubleClick);

        this.lblDEStyleProc13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblDEStyleProc13.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblDEStyleProc13.Location = new System.Drawing.Point(0, 0);
        this.lblDEStyleProc13.Name = "lblDEStyleProc13";
        this.lblDEStyleProc13.Padding = new System.Windows.Forms.Padding(5);
        this.lblDEStyleProc13.Size = new System.Drawing.Size(339, 28);
        this.lblDEStyleProc13.TabIndex = 256;
        this.lblDEStyleProc13.Text = "Proc13";
        this.lblDEStyleProc13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.SpShDEStyle456.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SpShDEStyle456.Location = new System.Drawing.Point(0, 0);
        this.SpShDEStyle456.Name = "SpShDEStyle456";
        this.SpShDEStyle456.Size = new System.Drawing.Size(1215, 178);
        this.SpShDEStyle456.TabIndex = 1;
        this.SpShDEStyle456.Text = "spreadsheetControl1";
        this.SpShDEStyle456.CustomDrawColumnHeader += new CustomDrawColumnHeaderEventHandler(this.SpSh_CustomDrawColumnHeader);
        this.SpShDEStyle456.MouseClick += new MouseEventHandler(this.SpShDEStyle_MouseClick);

        this.tabStyleGeneral123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tabStyleGeneral123.Controls.Add(this.splitContainer33);
        this.tabStyleGeneral123.Location = new System.Drawing.Point(4, 22);
        this.tabStyleGeneral123.Name = "tabStyleGeneral123";
        this.tabStyleGeneral123.Padding = new System.Windows.Forms.Padding(3);
        this.tabStyleGeneral123.Size = new System.Drawing.Size(1225, 649);
        this.tabStyleGeneral123.TabIndex = 12;
        this.tabStyleGeneral123.Text = "Def Style Gen (123)";
        this.tabStyleGeneral123.UseVisualStyleBackColor = true;

        this.splitContainer33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer33.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer33.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer33.IsSplitterFixed = true;
        this.splitContainer33.Location = new System.Drawing.Point(3, 3);
        this.splitContainer33.Name = "splitContainer33";
        this.splitContainer33.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer33.Panel1.Controls.Add(this.lblGenStyle123FormName);
        this.splitContainer33.Panel1.Controls.Add(this.btnGenStyleUpdate123);
        this.splitContainer33.Panel1.Controls.Add(this.btnGenStyleAdd123);
        this.splitContainer33.Panel1.Controls.Add(this.txtGenStyleName123);
        this.splitContainer33.Panel1.Controls.Add(this.btnGenStyleDelete123);
        this.splitContainer33.Panel1.Controls.Add(this.label7);
        this.splitContainer33.Panel2.Controls.Add(this.splitContainer34);
        this.splitContainer33.Size = new System.Drawing.Size(1217, 641);
        this.splitContainer33.TabIndex = 253;

        this.lblGenStyle123FormName.AutoSize = true;
        this.lblGenStyle123FormName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblGenStyle123FormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.lblGenStyle123FormName.Location = new System.Drawing.Point(23, 9);
        this.lblGenStyle123FormName.Name = "lblGenStyle123FormName";
        this.lblGenStyle123FormName.Size = new System.Drawing.Size(53, 22);
        this.lblGenStyle123FormName.TabIndex = 252;
        this.lblGenStyle123FormName.Text = "Name";
        this.btnGenStyleUpdate123.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnGenStyleUpdate123.Location = new System.Drawing.Point(974, 14);
        this.btnGenStyleUpdate123.Name = "btnGenStyleUpdate123";
        this.btnGenStyleUpdate123.Size = new System.Drawing.Size(100, 25);
        this.btnGenStyleUpdate123.TabIndex = 250;
        this.btnGenStyleUpdate123.Text = "Update";
        this.btnGenStyleUpdate123.UseVisualStyleBackColor = true;
        this.btnGenStyleUpdate123.Click += new EventHandler(this.btnGenStyleUpdate123_Click);
        this.btnGenStyleAdd123.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnGenStyleAdd123.Location = new System.Drawing.Point(864, 14);
        this.btnGenStyleAdd123.Name = "btnGenStyleAdd123";
        this.btnGenStyleAdd123.Size = new System.Drawing.Size(100, 25);
        this.btnGenStyleAdd123.TabIndex = 196;
        this.btnGenStyleAdd123.Text = "Add";
        this.btnGenStyleAdd123.UseVisualStyleBackColor = true;
        this.btnGenStyleAdd123.Click += new EventHandler(this.btnGenStyleAdd123_Click);
        this.txtGenStyleName123.Location = new System.Drawing.Point(584, 16);
        this.txtGenStyleName123.Name = "txtGenStyleName123";
        this.txtGenStyleName123.Size = new System.Drawing.Size(275, 20);
        this.txtGenStyleName123.TabIndex = 245;
        this.btnGenStyleDelete123.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.btnGenStyleDelete123.Location = new System.Drawing.Point(1084, 14);
        this.btnGenStyleDelete123.Name = "btnGenStyleDelete123";
        this.btnGenStyleDelete123.Size = new System.Drawing.Size(100, 25);
        this.btnGenStyleDelete123.TabIndex = 200;
        this.btnGenStyleDelete123.Text = "Delete";
        this.btnGenStyleDelete123.UseVisualStyleBackColor = true;
        this.btnGenStyleDelete123.Click += new EventHandler(this.btnGenStyleDelete123_Click);
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(544, 19);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(35, 13);
        this.label7.TabIndex = 248;
        this.label7.Text = "Name";


        this.splitContainer34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer34.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer34.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer34.IsSplitterFixed = true;
        this.splitContainer34.Location = new System.Drawing.Point(0, 0);
        this.splitContainer34.Name = "splitContainer34";
        this.splitContainer34.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer34.Panel1.Controls.Add(this.splitContainer35);
        this.splitContainer34.Panel2.Controls.Add(this.splitContainer38);
        this.splitContainer34.Size = new System.Drawing.Size(1217, 587);
        this.splitContainer34.SplitterDistance = 300;
        this.splitContainer34.TabIndex = 251;

        this.splitContainer35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer35.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer35.Location = new System.Drawing.Point(0, 0);
        this.splitContainer35.Name = "splitContainer35";
        this.splitContainer35.Panel1.Controls.Add(this.TVGenStyleStyle123);
        this.splitContainer35.Panel1.Controls.Add(this.label13);
        this.splitContainer35.Panel2.Controls.Add(this.splitContainer36);
        this.splitContainer35.Size = new System.Drawing.Size(1217, 300);
        this.splitContainer35.SplitterDistance = 279;
        this.splitContainer35.TabIndex = 0;

        this.TVGenStyleStyle123.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenStyleStyle123.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVGenStyleStyle123.HideSelection = false;
        this.TVGenStyleStyle123.Location = new System.Drawing.Point(0, 28);
        this.TVGenStyleStyle123.Name = "TVGenStyleStyle123";
        this.TVGenStyleStyle123.Size = new System.Drawing.Size(277, 270);
        this.TVGenStyleStyle123.TabIndex = 240;
        this.TVGenStyleStyle123.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenStyleStyle123.AfterSelect += new TreeViewEventHandler(this.TVGenStyleStyle123_AfterSelect);

        this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label13.Dock = System.Windows.Forms.DockStyle.Top;
        this.label13.Location = new System.Drawing.Point(0, 0);
        this.label13.Name = "label13";
        this.label13.Padding = new System.Windows.Forms.Padding(5);
        this.label13.Size = new System.Drawing.Size(277, 28);
        this.label13.TabIndex = 242;
        this.label13.Text = "Forms - Style";
        this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.splitContainer36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer36.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer36.Location = new System.Drawing.Point(0, 0);
        this.splitContainer36.Name = "splitContainer36";
        this.splitContainer36.Panel1.Controls.Add(this.TVGenStyleProc1_123);
        this.splitContainer36.Panel1.Controls.Add(this.lblGenStyleProc1_123);
        this.splitContainer36.Panel2.Controls.Add(this.splitContainer37);
        this.splitContainer36.Size = new System.Drawing.Size(934, 300);
    }
}
