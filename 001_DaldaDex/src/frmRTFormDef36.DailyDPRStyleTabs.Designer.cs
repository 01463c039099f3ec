using DevExpress.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRTFormDef36 : Form
    {
        /// <summary>
        /// Trees here use OwnerDrawText, so TV_DrawNode must paint every node's text.
        /// </summary>
        private void InitializeComponentPart3() 
        {
            this.splitContainer36.SplitterDistance = 308;
            this.splitContainer36.TabIndex = 0;
            this.TVGenStyleProc1_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc1_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc1_123.HideSelection = false;
            this.TVGenStyleProc1_123.Location = new System.Drawing.Point(0, 28);
            this.TVGenStyleProc1_123.Name = "TVGenStyleProc1_123";
            this.TVGenStyleProc1_123.Size = new System.Drawing.Size(306, 270);
            this.TVGenStyleProc1_123.TabIndex = 241;
            this.TVGenStyleProc1_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc1_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc1_123_NodeMouseDoubleClick);
            //
            // lblGenStyleProc1_123
            //
            this.lblGenStyleProc1_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc1_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc1_123.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc1_123.Name = "lblGenStyleProc1_123";
            this.lblGenStyleProc1_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblGenStyleProc1_123.Size = new System.Drawing.Size(306, 28);
            this.lblGenStyleProc1_123.TabIndex = 243;
            this.lblGenStyleProc1_123.Text = "SS Processor 1";
            this.lblGenStyleProc1_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // splitContainer37
            //
            this.splitContainer37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer37.Location = new System.Drawing.Point(0, 0);
            this.splitContainer37.Name = "splitContainer37";
            //
            // splitContainer37.Panel1
            //
            this.splitContainer37.Panel1.Controls.Add(this.TVGenStyleProc2_123);
            this.splitContainer37.Panel1.Controls.Add(this.lblGenStyleProc2_123);
            //
            // splitContainer37.Panel2
            //
            this.splitContainer37.Panel2.Controls.Add(this.TVGenStyleProc3_123);
            this.splitContainer37.Panel2.Controls.Add(this.lblGenStyleProc3_123);
            this.splitContainer37.Size = new System.Drawing.Size(622, 300);
            this.splitContainer37.SplitterDistance = 311;
            this.splitContainer37.TabIndex = 0;
            //
            // TVGenStyleProc2_123
            //
            this.TVGenStyleProc2_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc2_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc2_123.HideSelection = false;
            this.TVGenStyleProc2_123.Location = new System.Drawing.Point(0, 28);
            this.TVGenStyleProc2_123.Name = "TVGenStyleProc2_123";
            this.TVGenStyleProc2_123.Size = new System.Drawing.Size(309, 270);
            this.TVGenStyleProc2_123.TabIndex = 249;
            this.TVGenStyleProc2_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc2_123.NodeMouseDoubleClick+= new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc2_123_NodeMouseDoubleClick);
            //
            // lblGenStyleProc2_123
            //
            this.lblGenStyleProc2_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc2_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc2_123.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc2_123.Name = "lblGenStyleProc2_123";
            this.lblGenStyleProc2_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblGenStyleProc2_123.Size = new System.Drawing.Size(309, 28);
            this.lblGenStyleProc2_123.TabIndex = 250;
            this.lblGenStyleProc2_123.Text = "SS Processor 2";
            this.lblGenStyleProc2_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // TVGenStyleProc3_123
            //
            this.TVGenStyleProc3_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc3_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc3_123.HideSelection = false;
            this.TVGenStyleProc3_123.Location = new System.Drawing.Point(0, 28);
            this.TVGenStyleProc3_123.Name = "TVGenStyleProc3_123";
            this.TVGenStyleProc3_123.Size = new System.Drawing.Size(305, 270);
            this.TVGenStyleProc3_123.TabIndex = 250;
            this.TVGenStyleProc3_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc3_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc3_123_NodeMouseDoubleClick);
            // 
            // lblGenStyleProc3_123
            // 
            this.lblGenStyleProc3_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc3_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc3_123.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc3_123.Name = "lblGenStyleProc3_123";
            this.lblGenStyleProc3_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblGenStyleProc3_123.Size = new System.Drawing.Size(305, 28);
            this.lblGenStyleProc3_123.TabIndex = 251;
            this.lblGenStyleProc3_123.Text = "Transporter";
            this.lblGenStyleProc3_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // splitContainer38
            //
            this.splitContainer38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer38.Location = new System.Drawing.Point(0, 0);
            this.splitContainer38.Name = "splitContainer38";
            //
            // splitContainer38.Panel1
            //
            this.splitContainer38.Panel1.Controls.Add(this.TVGenStyleRes123);
            this.splitContainer38.Panel1.Controls.Add(this.label15);
            //
            // splitContainer38.Panel2
            //
            this.splitContainer38.Panel2.Controls.Add(this.splitContainer39);
            this.splitContainer38.Size = new System.Drawing.Size(1217, 283);
            this.splitContainer38.SplitterDistance = 279;
            this.splitContainer38.TabIndex = 1;
            //
            // TVGenStyleRes123
            //
            this.TVGenStyleRes123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleRes123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleRes123.HideSelection = false;
            this.TVGenStyleRes123.Location = new System.Drawing.Point(0, 28);
            this.TVGenStyleRes123.Name = "TVGenStyleRes123";
            this.TVGenStyleRes123.Size = new System.Drawing.Size(277, 253);
            this.TVGenStyleRes123.TabIndex = 251;
            this.TVGenStyleRes123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleRes123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleRes_123_NodeMouseDoubleClick);
            //
            // label15
            //
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Padding = new System.Windows.Forms.Padding(5);
            this.label15.Size = new System.Drawing.Size(277, 28);
            this.label15.TabIndex = 253;
            this.label15.Text = "SS Resource";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // splitContainer39
            //
            this.splitContainer39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer39.Location = new System.Drawing.Point(0, 0);
            this.splitContainer39.Name = "splitContainer39";
            //
            // splitContainer39.Panel1
            //
            this.splitContainer39.Panel1.Controls.Add(this.TVGenStyleProc11_123);
            this.splitContainer39.Panel1.Controls.Add(this.lblGenStyleProc11_123);
            //
            // splitContainer39.Panel2
            //
            this.splitContainer39.Panel2.Controls.Add(this.splitContainer40);
            this.splitContainer39.Size = new System.Drawing.Size(934, 283);
            this.splitContainer39.SplitterDistance = 307;
            this.splitContainer39.TabIndex = 0;
            //
            // TVGenStyleProc11_123
            //
            this.TVGenStyleProc11_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc11_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc11_123.HideSelection = false;
            this.TVGenStyleProc11_123.Location = new System.Drawing.Point(0, 28);
            this.TVGenStyleProc11_123.Name = "TVGenStyleProc11_123";
            this.TVGenStyleProc11_123.Size = new System.Drawing.Size(305, 253);
            this.TVGenStyleProc11_123.TabIndex = 240;
            this.TVGenStyleProc11_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc11_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc11_123_NodeMouseDoubleClick);
            //
            // lblGenStyleProc11_123
            //
            this.lblGenStyleProc11_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc11_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc11_123.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc11_123.Name = "lblGenStyleProc11_123";
            this.lblGenStyleProc11_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblGenStyleProc11_123.Size = new System.Drawing.Size(305, 28);
            this.lblGenStyleProc11_123.TabIndex = 243;
            this.lblGenStyleProc11_123.Text = "SS Processor 11";
            this.lblGenStyleProc11_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // splitContainer40
            //
            this.splitContainer40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer40.Location = new System.Drawing.Point(0, 0);
            this.splitContainer40.Name = "splitContainer40";
            //
            // splitContainer40.Panel1
            //
            this.splitContainer40.Panel1.Controls.Add(this.TVGenStyleProc12_123);
            this.splitContainer40.Panel1.Controls.Add(this.lblGenStyleProc12_123);
            //
            // splitContainer40.Panel2
            //
            this.splitContainer40.Panel2.Controls.Add(this.TVGenStyleProc13_123);
            this.splitContainer40.Panel2.Controls.Add(this.lblGenStyleProc13_123);
            this.splitContainer40.Size = new System.Drawing.Size(623, 283);
            this.splitContainer40.SplitterDistance = 310;
            this.splitContainer40.TabIndex = 0;
            //
            // TVGenStyleProc12_123
            //
            this.TVGenStyleProc12_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc12_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc12_123.HideSelection = false;
            this.TVGenStyleProc12_123.Location = new System.Drawing.Point(0, 28);
            this.TVGenStyleProc12_123.Name = "TVGenStyleProc12_123";
            this.TVGenStyleProc12_123.Size = new System.Drawing.Size(308, 253);
            this.TVGenStyleProc12_123.TabIndex = 241;
            this.TVGenStyleProc12_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc12_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc12_123_NodeMouseDoubleClick);
            //
            // lblGenStyleProc12_123
            //
            this.lblGenStyleProc12_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc12_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc12_123.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc12_123.Name = "lblGenStyleProc12_123";
            this.lblGenStyleProc12_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblGenStyleProc12_123.Size = new System.Drawing.Size(308, 28);
            this.lblGenStyleProc12_123.TabIndex = 244;
            this.lblGenStyleProc12_123.Text = "SS Processor 12";
            this.lblGenStyleProc12_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // TVGenStyleProc13_123
            //
            this.TVGenStyleProc13_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenStyleProc13_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenStyleProc13_123.HideSelection = false;
            this.TVGenStyleProc13_123.Location = new System.Drawing.Point(0, 28);
            this.TVGenStyleProc13_123.Name = "TVGenStyleProc13_123";
            this.TVGenStyleProc13_123.Size = new System.Drawing.Size(307, 253);
            this.TVGenStyleProc13_123.TabIndex = 249;
            this.TVGenStyleProc13_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenStyleProc13_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGenStyleProc13_123_NodeMouseDoubleClick);
            //
            // lblGenStyleProc13_123
            //
            this.lblGenStyleProc13_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenStyleProc13_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGenStyleProc13_123.Location = new System.Drawing.Point(0, 0);
            this.lblGenStyleProc13_123.Name = "lblGenStyleProc13_123";
            this.lblGenStyleProc13_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblGenStyleProc13_123.Size = new System.Drawing.Size(307, 28);
            this.lblGenStyleProc13_123.TabIndex = 251;
            this.lblGenStyleProc13_123.Text = "SS Processor 13";
            this.lblGenStyleProc13_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabStyleDaily123
            //
            this.tabStyleDaily123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStyleDaily123.Controls.Add(this.splitContainer5);
            this.tabStyleDaily123.Location = new System.Drawing.Point(4, 22);
            this.tabStyleDaily123.Name = "tabStyleDaily123";
            this.tabStyleDaily123.Padding = new System.Windows.Forms.Padding(3);
            this.tabStyleDaily123.Size = new System.Drawing.Size(1225, 649);
            this.tabStyleDaily123.TabIndex = 13;
            this.tabStyleDaily123.Text = "Def Style Daily (123)";
            this.tabStyleDaily123.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.lblDEStyle123FormName);
            this.splitContainer5.Panel1.Controls.Add(this.btnDEStyleDelete123);
            this.splitContainer5.Panel1.Controls.Add(this.txtDEStyle123);
            this.splitContainer5.Panel1.Controls.Add(this.btnDEStyleAdd123);
            this.splitContainer5.Panel1.Controls.Add(this.btnDEStyleDeleteAll123);
            this.splitContainer5.Panel1.Controls.Add(this.label11);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer5.Size = new System.Drawing.Size(1217, 641);
            this.splitContainer5.TabIndex = 404;
            // 
            // lblDEStyle123FormName
            // 
            this.lblDEStyle123FormName.AutoSize = true;
            this.lblDEStyle123FormName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyle123FormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDEStyle123FormName.Location = new System.Drawing.Point(18, 15);
            this.lblDEStyle123FormName.Name = "lblDEStyle123FormName";
            this.lblDEStyle123FormName.Size = new System.Drawing.Size(53, 22);
            this.lblDEStyle123FormName.TabIndex = 267;
            this.lblDEStyle123FormName.Text = "Name";
            // 
            // btnDEStyleDelete123
            // 
            this.btnDEStyleDelete123.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDEStyleDelete123.Location = new System.Drawing.Point(1084, 14);
            this.btnDEStyleDelete123.Name = "btnDEStyleDelete123";
            this.btnDEStyleDelete123.Size = new System.Drawing.Size(100, 25);
            this.btnDEStyleDelete123.TabIndex = 202;
            this.btnDEStyleDelete123.Text = "Delete Row";
            this.btnDEStyleDelete123.UseVisualStyleBackColor = true;
            this.btnDEStyleDelete123.Click += new System.EventHandler(this.btnDEStyleDelete123_Click);
            // 
            // txtDEStyle123
            // 
            this.txtDEStyle123.Location = new System.Drawing.Point(584, 16);
            this.txtDEStyle123.Name = "txtDEStyle123";
            this.txtDEStyle123.Size = new System.Drawing.Size(275, 20);
            this.txtDEStyle123.TabIndex = 265;
            // 
            // btnDEStyleAdd123
            // 
            this.btnDEStyleAdd123.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDEStyleAdd123.Location = new System.Drawing.Point(864, 14);
            this.btnDEStyleAdd123.Name = "btnDEStyleAdd123";
            this.btnDEStyleAdd123.Size = new System.Drawing.Size(100, 25);
            this.btnDEStyleAdd123.TabIndex = 196;
            this.btnDEStyleAdd123.Text = "Add";
            this.btnDEStyleAdd123.UseVisualStyleBackColor = true;
            this.btnDEStyleAdd123.Click += new System.EventHandler(this.btnDEStyleAdd123_Click);
            // 
            // btnDEStyleDeleteAll123
            // 
            this.btnDEStyleDeleteAll123.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDEStyleDeleteAll123.Location = new System.Drawing.Point(974, 14);
            this.btnDEStyleDeleteAll123.Name = "btnDEStyleDeleteAll123";
            this.btnDEStyleDeleteAll123.Size = new System.Drawing.Size(100, 25);
            this.btnDEStyleDeleteAll123.TabIndex = 200;
            this.btnDEStyleDeleteAll123.Text = "Delete All";
            this.btnDEStyleDeleteAll123.UseVisualStyleBackColor = true;
            this.btnDEStyleDeleteAll123.Click += new System.EventHandler(this.btnDEStyleDeleteAll123_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(544, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 266;
            this.label11.Text = "Name";
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.splitContainer21);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer24);
            this.splitContainer7.Size = new System.Drawing.Size(1217, 587);
            this.splitContainer7.SplitterDistance = 199;
            this.splitContainer7.TabIndex = 0;
            // 
            // splitContainer21
            // 
            this.splitContainer21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer21.Location = new System.Drawing.Point(0, 0);
            this.splitContainer21.Name = "splitContainer21";
            // 
            // splitContainer21.Panel1
            // 
            this.splitContainer21.Panel1.Controls.Add(this.TVDEStyleStyle123);
            this.splitContainer21.Panel1.Controls.Add(this.label17);
            // 
            // splitContainer21.Panel2
            // 
            this.splitContainer21.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer21.Size = new System.Drawing.Size(1217, 199);
            this.splitContainer21.SplitterDistance = 301;
            this.splitContainer21.TabIndex = 0;
            // 
            // TVDEStyleStyle123
            // 
            this.TVDEStyleStyle123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleStyle123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleStyle123.HideSelection = false;
            this.TVDEStyleStyle123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleStyle123.Name = "TVDEStyleStyle123";
            this.TVDEStyleStyle123.Size = new System.Drawing.Size(299, 169);
            this.TVDEStyleStyle123.TabIndex = 268;
            this.TVDEStyleStyle123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleStyle123.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDEStyleStyle123_AfterSelect);
            //
            // label17
            //
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(5);
            this.label17.Size = new System.Drawing.Size(299, 28);
            this.label17.TabIndex = 269;
            this.label17.Text = "Forms - Style";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer22
            // 
            this.splitContainer22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer22.Location = new System.Drawing.Point(0, 0);
            this.splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            this.splitContainer22.Panel1.Controls.Add(this.TVDEStyleProc1_123);
            this.splitContainer22.Panel1.Controls.Add(this.lblDEStyleProc1_123);
            // 
            // splitContainer22.Panel2
            // 
            this.splitContainer22.Panel2.Controls.Add(this.splitContainer23);
            this.splitContainer22.Size = new System.Drawing.Size(912, 199);
            this.splitContainer22.SplitterDistance = 302;
            this.splitContainer22.TabIndex = 0;
            // 
            // TVDEStyleProc1_123
            // 
            this.TVDEStyleProc1_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc1_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc1_123.HideSelection = false;
            this.TVDEStyleProc1_123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleProc1_123.Name = "TVDEStyleProc1_123";
            this.TVDEStyleProc1_123.Size = new System.Drawing.Size(300, 169);
            this.TVDEStyleProc1_123.TabIndex = 270;
            this.TVDEStyleProc1_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDEStyleProc1_123
            // 
            this.lblDEStyleProc1_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc1_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc1_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc1_123.Name = "lblDEStyleProc1_123";
            this.lblDEStyleProc1_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblDEStyleProc1_123.Size = new System.Drawing.Size(300, 28);
            this.lblDEStyleProc1_123.TabIndex = 271;
            this.lblDEStyleProc1_123.Text = "Processor 1";
            this.lblDEStyleProc1_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer23
            // 
            this.splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer23.Location = new System.Drawing.Point(0, 0);
            this.splitContainer23.Name = "splitContainer23";
            // 
            // splitContainer23.Panel1
            // 
            this.splitContainer23.Panel1.Controls.Add(this.TVDEStyleProc2_123);
            this.splitContainer23.Panel1.Controls.Add(this.lblDEStyleProc2_123);
            // 
            // splitContainer23.Panel2
            // 
            this.splitContainer23.Panel2.Controls.Add(this.TVDEStyleProc3_123);
            this.splitContainer23.Panel2.Controls.Add(this.lblDEStyleProc3_123);
            this.splitContainer23.Size = new System.Drawing.Size(606, 199);
            this.splitContainer23.SplitterDistance = 304;
            this.splitContainer23.TabIndex = 0;
            // 
            // TVDEStyleProc2_123
            // 
            this.TVDEStyleProc2_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc2_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc2_123.HideSelection = false;
            this.TVDEStyleProc2_123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleProc2_123.Name = "TVDEStyleProc2_123";
            this.TVDEStyleProc2_123.Size = new System.Drawing.Size(302, 169);
            this.TVDEStyleProc2_123.TabIndex = 268;
            this.TVDEStyleProc2_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDEStyleProc2_123
            // 
            this.lblDEStyleProc2_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc2_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc2_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc2_123.Name = "lblDEStyleProc2_123";
            this.lblDEStyleProc2_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblDEStyleProc2_123.Size = new System.Drawing.Size(302, 28);
            this.lblDEStyleProc2_123.TabIndex = 254;
            this.lblDEStyleProc2_123.Text = "Processor 2";
            this.lblDEStyleProc2_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TVDEStyleProc3_123
            // 
            this.TVDEStyleProc3_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc3_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc3_123.HideSelection = false;
            this.TVDEStyleProc3_123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleProc3_123.Name = "TVDEStyleProc3_123";
            this.TVDEStyleProc3_123.Size = new System.Drawing.Size(296, 169);
            this.TVDEStyleProc3_123.TabIndex = 255;
            this.TVDEStyleProc3_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDEStyleProc3_123
            // 
            this.lblDEStyleProc3_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc3_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc3_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc3_123.Name = "lblDEStyleProc3_123";
            this.lblDEStyleProc3_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblDEStyleProc3_123.Size = new System.Drawing.Size(296, 28);
            this.lblDEStyleProc3_123.TabIndex = 256;
            this.lblDEStyleProc3_123.Text = "Transporter";
            this.lblDEStyleProc3_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer24
            // 
            this.splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer24.IsSplitterFixed = true;
            this.splitContainer24.Location = new System.Drawing.Point(0, 0);
            this.splitContainer24.Name = "splitContainer24";
            this.splitContainer24.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer24.Panel1
            // 
            this.splitContainer24.Panel1.Controls.Add(this.splitContainer25);
            // 
            // splitContainer24.Panel2
            // 
            this.splitContainer24.Panel2.Controls.Add(this.SpShDEStyle123);
            this.splitContainer24.Size = new System.Drawing.Size(1217, 384);
            this.splitContainer24.SplitterDistance = 200;
            this.splitContainer24.TabIndex = 2;
            // 
            // splitContainer25
            // 
            this.splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer25.Location = new System.Drawing.Point(0, 0);
            this.splitContainer25.Name = "splitContainer25";
            // 
            // splitContainer25.Panel1
            // 
            this.splitContainer25.Panel1.Controls.Add(this.TVDEStyleRes_123);
            this.splitContainer25.Panel1.Controls.Add(this.lblDEStyleRes_123);
            // 
            // splitContainer25.Panel2
            // 
            this.splitContainer25.Panel2.Controls.Add(this.splitContainer26);
            this.splitContainer25.Size = new System.Drawing.Size(1217, 200);
            this.splitContainer25.SplitterDistance = 301;
            this.splitContainer25.TabIndex = 1;
            // 
            // TVDEStyleRes_123
            // 
            this.TVDEStyleRes_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleRes_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleRes_123.HideSelection = false;
            this.TVDEStyleRes_123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleRes_123.Name = "TVDEStyleRes_123";
            this.TVDEStyleRes_123.Size = new System.Drawing.Size(299, 170);
            this.TVDEStyleRes_123.TabIndex = 253;
            this.TVDEStyleRes_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleRes_123.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDEStyleRes123_AfterSelect);
            // 
            // lblDEStyleRes_123
            // 
            this.lblDEStyleRes_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleRes_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleRes_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleRes_123.Name = "lblDEStyleRes_123";
            this.lblDEStyleRes_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblDEStyleRes_123.Size = new System.Drawing.Size(299, 28);
            this.lblDEStyleRes_123.TabIndex = 269;
            this.lblDEStyleRes_123.Text = "Resource";
            this.lblDEStyleRes_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer26
            // 
            this.splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer26.Location = new System.Drawing.Point(0, 0);
            this.splitContainer26.Name = "splitContainer26";
            // 
            // splitContainer26.Panel1
            // 
            this.splitContainer26.Panel1.Controls.Add(this.TVDEStyleProc11_123);
            this.splitContainer26.Panel1.Controls.Add(this.lblDEStyleProc11_123);
            // 
            // splitContainer26.Panel2
            // 
            this.splitContainer26.Panel2.Controls.Add(this.splitContainer28);
            this.splitContainer26.Size = new System.Drawing.Size(912, 200);
            this.splitContainer26.SplitterDistance = 302;
            this.splitContainer26.TabIndex = 0;
            // 
            // TVDEStyleProc11_123
            // 
            this.TVDEStyleProc11_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc11_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc11_123.HideSelection = false;
            this.TVDEStyleProc11_123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleProc11_123.Name = "TVDEStyleProc11_123";
            this.TVDEStyleProc11_123.Size = new System.Drawing.Size(300, 170);
            this.TVDEStyleProc11_123.TabIndex = 270;
            this.TVDEStyleProc11_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc11_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc11_123_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc11_123
            // 
            this.lblDEStyleProc11_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc11_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc11_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc11_123.Name = "lblDEStyleProc11_123";
            this.lblDEStyleProc11_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblDEStyleProc11_123.Size = new System.Drawing.Size(300, 28);
            this.lblDEStyleProc11_123.TabIndex = 271;
            this.lblDEStyleProc11_123.Text = "Processor 11";
            this.lblDEStyleProc11_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer28
            // 
            this.splitContainer28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer28.Location = new System.Drawing.Point(0, 0);
            this.splitContainer28.Name = "splitContainer28";
            // 
            // splitContainer28.Panel1
            // 
            this.splitContainer28.Panel1.Controls.Add(this.TVDEStyleProc12_123);
            this.splitContainer28.Panel1.Controls.Add(this.lblDEStyleProc12_123);
            // 
            // splitContainer28.Panel2
            // 
            this.splitContainer28.Panel2.Controls.Add(this.TVDEStyleProc13_123);
            this.splitContainer28.Panel2.Controls.Add(this.lblDEStyleProc13_123);
            this.splitContainer28.Size = new System.Drawing.Size(606, 200);
            this.splitContainer28.SplitterDistance = 304;
            this.splitContainer28.TabIndex = 0;
            // 
            // TVDEStyleProc12_123
            // 
            this.TVDEStyleProc12_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc12_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc12_123.HideSelection = false;
            this.TVDEStyleProc12_123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleProc12_123.Name = "TVDEStyleProc12_123";
            this.TVDEStyleProc12_123.Size = new System.Drawing.Size(302, 170);
            this.TVDEStyleProc12_123.TabIndex = 253;
            this.TVDEStyleProc12_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc12_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc12_123_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc12_123
            // 
            this.lblDEStyleProc12_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc12_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc12_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc12_123.Name = "lblDEStyleProc12_123";
            this.lblDEStyleProc12_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblDEStyleProc12_123.Size = new System.Drawing.Size(302, 28);
            this.lblDEStyleProc12_123.TabIndex = 254;
            this.lblDEStyleProc12_123.Text = "Processor 12";
            this.lblDEStyleProc12_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TVDEStyleProc13_123
            // 
            this.TVDEStyleProc13_123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDEStyleProc13_123.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDEStyleProc13_123.HideSelection = false;
            this.TVDEStyleProc13_123.Location = new System.Drawing.Point(0, 28);
            this.TVDEStyleProc13_123.Name = "TVDEStyleProc13_123";
            this.TVDEStyleProc13_123.Size = new System.Drawing.Size(296, 170);
            this.TVDEStyleProc13_123.TabIndex = 255;
            this.TVDEStyleProc13_123.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDEStyleProc13_123.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVDEStyleProc13_123_NodeMouseDoubleClick);
            // 
            // lblDEStyleProc13_123
            // 
            this.lblDEStyleProc13_123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDEStyleProc13_123.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDEStyleProc13_123.Location = new System.Drawing.Point(0, 0);
            this.lblDEStyleProc13_123.Name = "lblDEStyleProc13_123";
            this.lblDEStyleProc13_123.Padding = new System.Windows.Forms.Padding(5);
            this.lblDEStyleProc13_123.Size = new System.Drawing.Size(296, 28);
            this.lblDEStyleProc13_123.TabIndex = 256;
            this.lblDEStyleProc13_123.Text = "Processor 13";
            this.lblDEStyleProc13_123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShDEStyle123
            // 
            this.SpShDEStyle123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDEStyle123.Location = new System.Drawing.Point(0, 0);
            this.SpShDEStyle123.Name = "SpShDEStyle123";
            this.SpShDEStyle123.Size = new System.Drawing.Size(1215, 178);
            this.SpShDEStyle123.TabIndex = 1;
            this.SpShDEStyle123.Text = "spreadsheetControl1";
            this.SpShDEStyle123.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpSh_CustomDrawColumnHeader);
            this.SpShDEStyle123.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDEStyle123_MouseClick);
            //
            // tabDPR
            //
            this.tabDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDPR.Controls.Add(this.splitContainer10);
            this.tabDPR.Location = new System.Drawing.Point(4, 22);
            this.tabDPR.Name = "tabDPR";
            this.tabDPR.Padding = new System.Windows.Forms.Padding(3);
            this.tabDPR.Size = new System.Drawing.Size(1225, 649);
            this.tabDPR.TabIndex = 19;
            this.tabDPR.Text = "Def Style (DPR)";
            this.tabDPR.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(3, 3);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.label21);
            this.splitContainer10.Panel1.Controls.Add(this.lblDPRFormName);
            this.splitContainer10.Panel1.Controls.Add(this.btnDPRUpDate);
            this.splitContainer10.Panel1.Controls.Add(this.btnDPRAdd);
            this.splitContainer10.Panel1.Controls.Add(this.txtDPRName);
            this.splitContainer10.Panel1.Controls.Add(this.btnDPRDelete);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.splitContainer42);
            this.splitContainer10.Size = new System.Drawing.Size(1217, 641);
            this.splitContainer10.TabIndex = 253;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(544, 19);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 248;
            this.label21.Text = "Name";
            // 
            // lblDPRFormName
            // 
            this.lblDPRFormName.AutoSize = true;
            this.lblDPRFormName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRFormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDPRFormName.Location = new System.Drawing.Point(17, 12);
            this.lblDPRFormName.Name = "lblDPRFormName";
            this.lblDPRFormName.Size = new System.Drawing.Size(53, 22);
            this.lblDPRFormName.TabIndex = 251;
            this.lblDPRFormName.Text = "Name";
            // 
            // btnDPRUpDate
            // 
            this.btnDPRUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDPRUpDate.Location = new System.Drawing.Point(974, 14);
            this.btnDPRUpDate.Name = "btnDPRUpDate";
            this.btnDPRUpDate.Size = new System.Drawing.Size(100, 25);
            this.btnDPRUpDate.TabIndex = 249;
            this.btnDPRUpDate.Text = "Update";
            this.btnDPRUpDate.UseVisualStyleBackColor = true;
            this.btnDPRUpDate.Click += new System.EventHandler(this.btnDPRUpDate_Click);
            //
            // btnDPRAdd
            //
            this.btnDPRAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDPRAdd.Location = new System.Drawing.Point(864, 14);
            this.btnDPRAdd.Name = "btnDPRAdd";
            this.btnDPRAdd.Size = new System.Drawing.Size(100, 25);
            this.btnDPRAdd.TabIndex = 196;
            this.btnDPRAdd.Text = "Add";
            this.btnDPRAdd.UseVisualStyleBackColor = true;
            this.btnDPRAdd.Click += new System.EventHandler(this.btnDPRAdd_Click);
            // 
            // txtDPRName
            // 
            this.txtDPRName.Location = new System.Drawing.Point(584, 16);
            this.txtDPRName.Name = "txtDPRName";
            this.txtDPRName.Size = new System.Drawing.Size(275, 20);
            this.txtDPRName.TabIndex = 245;
            // 
            // btnDPRDelete
            // 
            this.btnDPRDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDPRDelete.Location = new System.Drawing.Point(1084, 14);
            this.btnDPRDelete.Name = "btnDPRDelete";
            this.btnDPRDelete.Size = new System.Drawing.Size(100, 25);
            this.btnDPRDelete.TabIndex = 200;
            this.btnDPRDelete.Text = "Delete";
            this.btnDPRDelete.UseVisualStyleBackColor = true;
            this.btnDPRDelete.Click += new System.EventHandler(this.btnDPRDelete_Click);
            // 
            // splitContainer42
            // 
            this.splitContainer42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer42.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer42.IsSplitterFixed = true;
            this.splitContainer42.Location = new System.Drawing.Point(0, 0);
            this.splitContainer42.Name = "splitContainer42";
            this.splitContainer42.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer42.Panel1
            // 
            this.splitContainer42.Panel1.Controls.Add(this.splitContainer45);
            // 
            // splitContainer42.Panel2
            // 
            this.splitContainer42.Panel2.Controls.Add(this.splitContainer49);
            this.splitContainer42.Size = new System.Drawing.Size(1217, 587);
            this.splitContainer42.SplitterDistance = 300;
            this.splitContainer42.TabIndex = 251;
            // 
            // splitContainer45
            // 
            this.splitContainer45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer45.Location = new System.Drawing.Point(0, 0);
            this.splitContainer45.Name = "splitContainer45";
            // 
            // splitContainer45.Panel1
            // 
            this.splitContainer45.Panel1.Controls.Add(this.TVGenDPR);
            this.splitContainer45.Panel1.Controls.Add(this.label22);
            // 
            // splitContainer45.Panel2
            // 
            this.splitContainer45.Panel2.Controls.Add(this.splitContainer46);
            this.splitContainer45.Size = new System.Drawing.Size(1217, 300);
            this.splitContainer45.SplitterDistance = 287;
            this.splitContainer45.TabIndex = 0;
            // 
            // TVGenDPR
            // 
            this.TVGenDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenDPR.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenDPR.HideSelection = false;
            this.TVGenDPR.Location = new System.Drawing.Point(0, 28);
            this.TVGenDPR.Name = "TVGenDPR";
            this.TVGenDPR.Size = new System.Drawing.Size(285, 270);
            this.TVGenDPR.TabIndex = 240;
            this.TVGenDPR.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenDPR.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVGenDPR_AfterSelect);
            //
            // label22
            //
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Dock = System.Windows.Forms.DockStyle.Top;
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Padding = new System.Windows.Forms.Padding(5);
            this.label22.Size = new System.Drawing.Size(285, 28);
            this.label22.TabIndex = 242;
            this.label22.Text = "Forms - Style";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer46
            // 
            this.splitContainer46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer46.Location = new System.Drawing.Point(0, 0);
            this.splitContainer46.Name = "splitContainer46";
            // 
            // splitContainer46.Panel1
            // 
            this.splitContainer46.Panel1.Controls.Add(this.TVDPRProc1);
            this.splitContainer46.Panel1.Controls.Add(this.lblDPRProc1);
            // 
            // splitContainer46.Panel2
            // 
            this.splitContainer46.Panel2.Controls.Add(this.splitContainer48);
            this.splitContainer46.Size = new System.Drawing.Size(926, 300);
            this.splitContainer46.SplitterDistance = 288;
            this.splitContainer46.TabIndex = 0;
            // 
            // TVDPRProc1
            // 
            this.TVDPRProc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc1.HideSelection = false;
            this.TVDPRProc1.Location = new System.Drawing.Point(0, 28);
            this.TVDPRProc1.Name = "TVDPRProc1";
            this.TVDPRProc1.Size = new System.Drawing.Size(286, 270);
            this.TVDPRProc1.TabIndex = 241;
            this.TVDPRProc1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDPRProc1
            // 
            this.lblDPRProc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRProc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDPRProc1.Location = new System.Drawing.Point(0, 0);
            this.lblDPRProc1.Name = "lblDPRProc1";
            this.lblDPRProc1.Padding = new System.Windows.Forms.Padding(5);
            this.lblDPRProc1.Size = new System.Drawing.Size(286, 28);
            this.lblDPRProc1.TabIndex = 243;
            this.lblDPRProc1.Text = "SS Processor 1";
            this.lblDPRProc1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer48
            // 
            this.splitContainer48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer48.Location = new System.Drawing.Point(0, 0);
            this.splitContainer48.Name = "splitContainer48";
            // 
            // splitContainer48.Panel2
            // 
            this.splitContainer48.Panel2.Controls.Add(this.TVDPRProc3);
            this.splitContainer48.Panel2.Controls.Add(this.lblDPRProc3);
            this.splitContainer48.Size = new System.Drawing.Size(634, 300);
            this.splitContainer48.SplitterDistance = 288;
            this.splitContainer48.TabIndex = 0;
            // 
            // TVDPRProc3
            // 
            this.TVDPRProc3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc3.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc3.HideSelection = false;
            this.TVDPRProc3.Location = new System.Drawing.Point(0, 28);
            this.TVDPRProc3.Name = "TVDPRProc3";
            this.TVDPRProc3.Size = new System.Drawing.Size(340, 270);
            this.TVDPRProc3.TabIndex = 250;
            this.TVDPRProc3.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblDPRProc3
            // 
            this.lblDPRProc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDPRProc3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDPRProc3.Location = new System.Drawing.Point(0, 0);
            this.lblDPRProc3.Name = "lblDPRProc3";
            this.lblDPRProc3.Padding = new System.Windows.Forms.Padding(5);
            this.lblDPRProc3.Size = new System.Drawing.Size(340, 28);
            this.lblDPRProc3.TabIndex = 253;
            this.lblDPRProc3.Text = "SS Transporter";
            this.lblDPRProc3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer49
            // 
            this.splitContainer49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer49.Location = new System.Drawing.Point(0, 0);
            this.splitContainer49.Name = "splitContainer49";
            // 
            // splitContainer49.Panel2
            // 
            this.splitContainer49.Panel2.Controls.Add(this.splitContainer50);
            this.splitContainer49.Size = new System.Drawing.Size(1217, 283);
            this.splitContainer49.SplitterDistance = 287;
            this.splitContainer49.TabIndex = 1;
            // 
            // splitContainer50
            // 
            this.splitContainer50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer50.Location = new System.Drawing.Point(0, 0);
            this.splitContainer50.Name = "splitContainer50";
            // 
            // splitContainer50.Panel1
            // 
            this.splitContainer50.Panel1.Controls.Add(this.TVDPRProc11);
            this.splitContainer50.Panel1.Controls.Add(this.lblDPRProc11);
            // 
            // splitContainer50.Panel2
            // 
            this.splitContainer50.Panel2.Controls.Add(this.splitContainer51);
            this.splitContainer50.Size = new System.Drawing.Size(926, 283);
            this.splitContainer50.SplitterDistance = 288;
            this.splitContainer50.TabIndex = 0;
            // 
            // TVDPRProc11
            // 
            this.TVDPRProc11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDPRProc11.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRProc11.HideSelection = false;
        }
    }
}
