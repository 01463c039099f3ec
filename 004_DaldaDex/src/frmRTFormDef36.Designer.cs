using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Win32;
using PTMLib;
using PTM;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using static System.ComponentModel.Design.ObjectSelectorEditor;
using DevExpress.XtraExport.Helpers;
using System.Data.SqlTypes;
using static DevExpress.Utils.Svg.CommonSvgImages;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Mail;
using System.Text.Json;
using DevExpress.Office.Utils;
using static DevExpress.XtraPrinting.Export.Pdf.PdfImageCache;
using System.Net.Http;
using System.Reflection.Emit;
using System.Security.Cryptography;
using DevExpress.Office.Utils.Internal;
using static DaldaDex.cWBUtility;
using System.Net.Http.Json;

namespace DaldaDex
{
    public partial class  frmRTFormDef36 : Form
    {
        private void InitializeComponentPart3()
        {
            lblDEStyleProc13.Name = "lblDEStyleProc13";
            lblDEStyleProc13.Padding = new Padding(6);
            lblDEStyleProc13.Size = new Size(374, 32);
            lblDEStyleProc13.TabIndex = 256;
            lblDEStyleProc13.Text = "Proc13";
            lblDEStyleProc13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SpShDEStyle456
            // 
            SpShDEStyle456.Dock = DockStyle.Fill;
            SpShDEStyle456.Location = new Point(0, 0);
            SpShDEStyle456.Margin = new Padding(4, 3, 4, 3);
            SpShDEStyle456.Name = "SpShDEStyle456";
            SpShDEStyle456.Size = new Size(1342, 184);
            SpShDEStyle456.TabIndex = 1;
            SpShDEStyle456.Text = "spreadsheetControl1";
            SpShDEStyle456.CustomDrawColumnHeader += SpSh_CustomDrawColumnHeader;
            SpShDEStyle456.MouseClick += SpShDEStyle_MouseClick;
            // 
            // tabStyleGeneral123
            // 
            tabStyleGeneral123.BorderStyle = BorderStyle.FixedSingle;
            tabStyleGeneral123.Controls.Add(splitContainer33);
            tabStyleGeneral123.Location = new Point(4, 22);
            tabStyleGeneral123.Margin = new Padding(4, 3, 4, 3);
            tabStyleGeneral123.Name = "tabStyleGeneral123";
            tabStyleGeneral123.Padding = new Padding(4, 3, 4, 3);
            tabStyleGeneral123.Size = new Size(1354, 717);
            tabStyleGeneral123.TabIndex = 12;
            tabStyleGeneral123.Text = "Def Style Gen (123)";
            tabStyleGeneral123.UseVisualStyleBackColor = true;
            // 
            // splitContainer33
            // 
            splitContainer33.BorderStyle = BorderStyle.FixedSingle;
            splitContainer33.Dock = DockStyle.Fill;
            splitContainer33.FixedPanel = FixedPanel.Panel1;
            splitContainer33.IsSplitterFixed = true;
            splitContainer33.Location = new Point(4, 3);
            splitContainer33.Margin = new Padding(4, 3, 4, 3);
            splitContainer33.Name = "splitContainer33";
            splitContainer33.Orientation = Orientation.Horizontal;
            // 
            // splitContainer33.Panel1
            // 
            splitContainer33.Panel1.Controls.Add(lblGenStyle123FormName);
            splitContainer33.Panel1.Controls.Add(btnGenStyleUpdate123);
            splitContainer33.Panel1.Controls.Add(btnGenStyleAdd123);
            splitContainer33.Panel1.Controls.Add(txtGenStyleName123);
            splitContainer33.Panel1.Controls.Add(btnGenStyleDelete123);
            splitContainer33.Panel1.Controls.Add(label7);
            // 
            // splitContainer33.Panel2
            // 
            splitContainer33.Panel2.Controls.Add(splitContainer34);
            splitContainer33.Size = new Size(1344, 709);
            splitContainer33.SplitterDistance = 58;
            splitContainer33.SplitterWidth = 5;
            splitContainer33.TabIndex = 253;
            // 
            // lblGenStyle123FormName
            // 
            lblGenStyle123FormName.AutoSize = true;
            lblGenStyle123FormName.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyle123FormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGenStyle123FormName.Location = new Point(27, 10);
            lblGenStyle123FormName.Margin = new Padding(4, 0, 4, 0);
            lblGenStyle123FormName.Name = "lblGenStyle123FormName";
            lblGenStyle123FormName.Size = new Size(53, 22);
            lblGenStyle123FormName.TabIndex = 252;
            lblGenStyle123FormName.Text = "Name";
            // 
            // btnGenStyleUpdate123
            // 
            btnGenStyleUpdate123.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGenStyleUpdate123.Location = new Point(1052, 16);
            btnGenStyleUpdate123.Margin = new Padding(4, 3, 4, 3);
            btnGenStyleUpdate123.Name = "btnGenStyleUpdate123";
            btnGenStyleUpdate123.Size = new Size(117, 29);
            btnGenStyleUpdate123.TabIndex = 250;
            btnGenStyleUpdate123.Text = "Update";
            btnGenStyleUpdate123.UseVisualStyleBackColor = true;
            btnGenStyleUpdate123.Click += btnGenStyleUpdate123_Click;
            // 
            // btnGenStyleAdd123
            // 
            btnGenStyleAdd123.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGenStyleAdd123.Location = new Point(924, 16);
            btnGenStyleAdd123.Margin = new Padding(4, 3, 4, 3);
            btnGenStyleAdd123.Name = "btnGenStyleAdd123";
            btnGenStyleAdd123.Size = new Size(117, 29);
            btnGenStyleAdd123.TabIndex = 196;
            btnGenStyleAdd123.Text = "Add";
            btnGenStyleAdd123.UseVisualStyleBackColor = true;
            btnGenStyleAdd123.Click += btnGenStyleAdd123_Click;
            // 
            // txtGenStyleName123
            // 
            txtGenStyleName123.Location = new Point(597, 18);
            txtGenStyleName123.Margin = new Padding(4, 3, 4, 3);
            txtGenStyleName123.Name = "txtGenStyleName123";
            txtGenStyleName123.Size = new Size(320, 23);
            txtGenStyleName123.TabIndex = 245;
            // 
            // btnGenStyleDelete123
            // 
            btnGenStyleDelete123.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGenStyleDelete123.Location = new Point(1181, 16);
            btnGenStyleDelete123.Margin = new Padding(4, 3, 4, 3);
            btnGenStyleDelete123.Name = "btnGenStyleDelete123";
            btnGenStyleDelete123.Size = new Size(117, 29);
            btnGenStyleDelete123.TabIndex = 200;
            btnGenStyleDelete123.Text = "Delete";
            btnGenStyleDelete123.UseVisualStyleBackColor = true;
            btnGenStyleDelete123.Click += btnGenStyleDelete123_Click;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(551, 22);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(39, 15);
            label7.TabIndex = 248;
            label7.Text = "Name";
            // 
            // splitContainer34
            // 
            splitContainer34.BorderStyle = BorderStyle.FixedSingle;
            splitContainer34.Dock = DockStyle.Fill;
            splitContainer34.FixedPanel = FixedPanel.Panel1;
            splitContainer34.IsSplitterFixed = true;
            splitContainer34.Location = new Point(0, 0);
            splitContainer34.Margin = new Padding(4, 3, 4, 3);
            splitContainer34.Name = "splitContainer34";
            splitContainer34.Orientation = Orientation.Horizontal;
            // 
            // splitContainer34.Panel1
            // 
            splitContainer34.Panel1.Controls.Add(splitContainer35);
            // 
            // splitContainer34.Panel2
            // 
            splitContainer34.Panel2.Controls.Add(splitContainer38);
            splitContainer34.Size = new Size(1344, 646);
            splitContainer34.SplitterDistance = 346;
            splitContainer34.SplitterWidth = 5;
            splitContainer34.TabIndex = 251;
            // 
            // splitContainer35
            // 
            splitContainer35.BorderStyle = BorderStyle.FixedSingle;
            splitContainer35.Dock = DockStyle.Fill;
            splitContainer35.Location = new Point(0, 0);
            splitContainer35.Margin = new Padding(4, 3, 4, 3);
            splitContainer35.Name = "splitContainer35";
            // 
            // splitContainer35.Panel1
            // 
            splitContainer35.Panel1.Controls.Add(TVGenStyleStyle123);
            splitContainer35.Panel1.Controls.Add(label13);
            // 
            // splitContainer35.Panel2
            // 
            splitContainer35.Panel2.Controls.Add(splitContainer36);
            splitContainer35.Size = new Size(1344, 346);
            splitContainer35.SplitterDistance = 308;
            splitContainer35.SplitterWidth = 5;
            splitContainer35.TabIndex = 0;
            // 
            // TVGenStyleStyle123
            // 
            TVGenStyleStyle123.Dock = DockStyle.Fill;
            TVGenStyleStyle123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleStyle123.HideSelection = false;
            TVGenStyleStyle123.Location = new Point(0, 32);
            TVGenStyleStyle123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleStyle123.Name = "TVGenStyleStyle123";
            TVGenStyleStyle123.Size = new Size(306, 312);
            TVGenStyleStyle123.TabIndex = 240;
            TVGenStyleStyle123.DrawNode += TV_DrawNode;
            TVGenStyleStyle123.AfterSelect += TVGenStyleStyle123_AfterSelect;
            // 
            // label13
            // 
            label13.BorderStyle = BorderStyle.FixedSingle;
            label13.Dock = DockStyle.Top;
            label13.Location = new Point(0, 0);
            label13.Margin = new Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Padding = new Padding(6);
            label13.Size = new Size(306, 32);
            label13.TabIndex = 242;
            label13.Text = "Forms - Style";
            label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer36
            // 
            splitContainer36.BorderStyle = BorderStyle.FixedSingle;
            splitContainer36.Dock = DockStyle.Fill;
            splitContainer36.Location = new Point(0, 0);
            splitContainer36.Margin = new Padding(4, 3, 4, 3);
            splitContainer36.Name = "splitContainer36";
            // 
            // splitContainer36.Panel1
            // 
            splitContainer36.Panel1.Controls.Add(TVGenStyleProc1_123);
            splitContainer36.Panel1.Controls.Add(lblGenStyleProc1_123);
            // 
            // splitContainer36.Panel2
            // 
            splitContainer36.Panel2.Controls.Add(splitContainer37);
            splitContainer36.Size = new Size(1031, 346);
            splitContainer36.SplitterDistance = 339;
            splitContainer36.SplitterWidth = 5;
            splitContainer36.TabIndex = 0;
            // 
            // TVGenStyleProc1_123
            // 
            TVGenStyleProc1_123.Dock = DockStyle.Fill;
            TVGenStyleProc1_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleProc1_123.HideSelection = false;
            TVGenStyleProc1_123.Location = new Point(0, 32);
            TVGenStyleProc1_123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleProc1_123.Name = "TVGenStyleProc1_123";
            TVGenStyleProc1_123.Size = new Size(337, 312);
            TVGenStyleProc1_123.TabIndex = 241;
            TVGenStyleProc1_123.DrawNode += TV_DrawNode;
            TVGenStyleProc1_123.NodeMouseDoubleClick += TVGenStyleProc1_123_NodeMouseDoubleClick;
            // 
            // lblGenStyleProc1_123
            // 
            lblGenStyleProc1_123.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyleProc1_123.Dock = DockStyle.Top;
            lblGenStyleProc1_123.Location = new Point(0, 0);
            lblGenStyleProc1_123.Margin = new Padding(4, 0, 4, 0);
            lblGenStyleProc1_123.Name = "lblGenStyleProc1_123";
            lblGenStyleProc1_123.Padding = new Padding(6);
            lblGenStyleProc1_123.Size = new Size(337, 32);
            lblGenStyleProc1_123.TabIndex = 243;
            lblGenStyleProc1_123.Text = "SS Processor 1";
            lblGenStyleProc1_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer37
            // 
            splitContainer37.BorderStyle = BorderStyle.FixedSingle;
            splitContainer37.Dock = DockStyle.Fill;
            splitContainer37.Location = new Point(0, 0);
            splitContainer37.Margin = new Padding(4, 3, 4, 3);
            splitContainer37.Name = "splitContainer37";
            // 
            // splitContainer37.Panel1
            // 
            splitContainer37.Panel1.Controls.Add(TVGenStyleProc2_123);
            splitContainer37.Panel1.Controls.Add(lblGenStyleProc2_123);
            // 
            // splitContainer37.Panel2
            // 
            splitContainer37.Panel2.Controls.Add(TVGenStyleProc3_123);
            splitContainer37.Panel2.Controls.Add(lblGenStyleProc3_123);
            splitContainer37.Size = new Size(687, 346);
            splitContainer37.SplitterDistance = 343;
            splitContainer37.SplitterWidth = 5;
            splitContainer37.TabIndex = 0;
            // 
            // TVGenStyleProc2_123
            // 
            TVGenStyleProc2_123.Dock = DockStyle.Fill;
            TVGenStyleProc2_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleProc2_123.HideSelection = false;
            TVGenStyleProc2_123.Location = new Point(0, 32);
            TVGenStyleProc2_123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleProc2_123.Name = "TVGenStyleProc2_123";
            TVGenStyleProc2_123.Size = new Size(341, 312);
            TVGenStyleProc2_123.TabIndex = 249;
            TVGenStyleProc2_123.DrawNode += TV_DrawNode;
            TVGenStyleProc2_123.NodeMouseDoubleClick += TVGenStyleProc2_123_NodeMouseDoubleClick;
            // 
            // lblGenStyleProc2_123
            // 
            lblGenStyleProc2_123.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyleProc2_123.Dock = DockStyle.Top;
            lblGenStyleProc2_123.Location = new Point(0, 0);
            lblGenStyleProc2_123.Margin = new Padding(4, 0, 4, 0);
            lblGenStyleProc2_123.Name = "lblGenStyleProc2_123";
            lblGenStyleProc2_123.Padding = new Padding(6);
            lblGenStyleProc2_123.Size = new Size(341, 32);
            lblGenStyleProc2_123.TabIndex = 250;
            lblGenStyleProc2_123.Text = "SS Processor 2";
            lblGenStyleProc2_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TVGenStyleProc3_123
            // 
            TVGenStyleProc3_123.Dock = DockStyle.Fill;
            TVGenStyleProc3_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleProc3_123.HideSelection = false;
            TVGenStyleProc3_123.Location = new Point(0, 32);
            TVGenStyleProc3_123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleProc3_123.Name = "TVGenStyleProc3_123";
            TVGenStyleProc3_123.Size = new Size(337, 312);
            TVGenStyleProc3_123.TabIndex = 250;
            TVGenStyleProc3_123.DrawNode += TV_DrawNode;
            TVGenStyleProc3_123.NodeMouseDoubleClick += TVGenStyleProc3_123_NodeMouseDoubleClick;
            // 
            // lblGenStyleProc3_123
            // 
            lblGenStyleProc3_123.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyleProc3_123.Dock = DockStyle.Top;
            lblGenStyleProc3_123.Location = new Point(0, 0);
            lblGenStyleProc3_123.Margin = new Padding(4, 0, 4, 0);
            lblGenStyleProc3_123.Name = "lblGenStyleProc3_123";
            lblGenStyleProc3_123.Padding = new Padding(6);
            lblGenStyleProc3_123.Size = new Size(337, 32);
            lblGenStyleProc3_123.TabIndex = 251;
            lblGenStyleProc3_123.Text = "Transporter";
            lblGenStyleProc3_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer38
            // 
            splitContainer38.BorderStyle = BorderStyle.FixedSingle;
            splitContainer38.Dock = DockStyle.Fill;
            splitContainer38.Location = new Point(0, 0);
            splitContainer38.Margin = new Padding(4, 3, 4, 3);
            splitContainer38.Name = "splitContainer38";
            // 
            // splitContainer38.Panel1
            // 
            splitContainer38.Panel1.Controls.Add(TVGenStyleRes123);
            splitContainer38.Panel1.Controls.Add(label15);
            // 
            // splitContainer38.Panel2
            // 
            splitContainer38.Panel2.Controls.Add(splitContainer39);
            splitContainer38.Size = new Size(1344, 295);
            splitContainer38.SplitterDistance = 308;
            splitContainer38.SplitterWidth = 5;
            splitContainer38.TabIndex = 1;
            // 
            // TVGenStyleRes123
            // 
            TVGenStyleRes123.Dock = DockStyle.Fill;
            TVGenStyleRes123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleRes123.HideSelection = false;
            TVGenStyleRes123.Location = new Point(0, 32);
            TVGenStyleRes123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleRes123.Name = "TVGenStyleRes123";
            TVGenStyleRes123.Size = new Size(306, 261);
            TVGenStyleRes123.TabIndex = 251;
            TVGenStyleRes123.DrawNode += TV_DrawNode;
            TVGenStyleRes123.NodeMouseDoubleClick += TVGenStyleRes_123_NodeMouseDoubleClick;
            // 
            // label15
            // 
            label15.BorderStyle = BorderStyle.FixedSingle;
            label15.Dock = DockStyle.Top;
            label15.Location = new Point(0, 0);
            label15.Margin = new Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Padding = new Padding(6);
            label15.Size = new Size(306, 32);
            label15.TabIndex = 253;
            label15.Text = "SS Resource";
            label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer39
            // 
            splitContainer39.BorderStyle = BorderStyle.FixedSingle;
            splitContainer39.Dock = DockStyle.Fill;
            splitContainer39.Location = new Point(0, 0);
            splitContainer39.Margin = new Padding(4, 3, 4, 3);
            splitContainer39.Name = "splitContainer39";
            // 
            // splitContainer39.Panel1
            // 
            splitContainer39.Panel1.Controls.Add(TVGenStyleProc11_123);
            splitContainer39.Panel1.Controls.Add(lblGenStyleProc11_123);
            // 
            // splitContainer39.Panel2
            // 
            splitContainer39.Panel2.Controls.Add(splitContainer40);
            splitContainer39.Size = new Size(1031, 295);
            splitContainer39.SplitterDistance = 338;
            splitContainer39.SplitterWidth = 5;
            splitContainer39.TabIndex = 0;
            // 
            // TVGenStyleProc11_123
            // 
            TVGenStyleProc11_123.Dock = DockStyle.Fill;
            TVGenStyleProc11_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleProc11_123.HideSelection = false;
            TVGenStyleProc11_123.Location = new Point(0, 32);
            TVGenStyleProc11_123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleProc11_123.Name = "TVGenStyleProc11_123";
            TVGenStyleProc11_123.Size = new Size(336, 261);
            TVGenStyleProc11_123.TabIndex = 240;
            TVGenStyleProc11_123.DrawNode += TV_DrawNode;
            TVGenStyleProc11_123.NodeMouseDoubleClick += TVGenStyleProc11_123_NodeMouseDoubleClick;
            // 
            // lblGenStyleProc11_123
            // 
            lblGenStyleProc11_123.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyleProc11_123.Dock = DockStyle.Top;
            lblGenStyleProc11_123.Location = new Point(0, 0);
            lblGenStyleProc11_123.Margin = new Padding(4, 0, 4, 0);
            lblGenStyleProc11_123.Name = "lblGenStyleProc11_123";
            lblGenStyleProc11_123.Padding = new Padding(6);
            lblGenStyleProc11_123.Size = new Size(336, 32);
            lblGenStyleProc11_123.TabIndex = 243;
            lblGenStyleProc11_123.Text = "SS Processor 11";
            lblGenStyleProc11_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer40
            // 
            splitContainer40.BorderStyle = BorderStyle.FixedSingle;
            splitContainer40.Dock = DockStyle.Fill;
            splitContainer40.Location = new Point(0, 0);
            splitContainer40.Margin = new Padding(4, 3, 4, 3);
            splitContainer40.Name = "splitContainer40";
            // 
            // splitContainer40.Panel1
            // 
            splitContainer40.Panel1.Controls.Add(TVGenStyleProc12_123);
            splitContainer40.Panel1.Controls.Add(lblGenStyleProc12_123);
            // 
            // splitContainer40.Panel2
            // 
            splitContainer40.Panel2.Controls.Add(TVGenStyleProc13_123);
            splitContainer40.Panel2.Controls.Add(lblGenStyleProc13_123);
            splitContainer40.Size = new Size(688, 295);
            splitContainer40.SplitterDistance = 342;
            splitContainer40.SplitterWidth = 5;
            splitContainer40.TabIndex = 0;
            // 
            // TVGenStyleProc12_123
            // 
            TVGenStyleProc12_123.Dock = DockStyle.Fill;
            TVGenStyleProc12_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleProc12_123.HideSelection = false;
            TVGenStyleProc12_123.Location = new Point(0, 32);
            TVGenStyleProc12_123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleProc12_123.Name = "TVGenStyleProc12_123";
            TVGenStyleProc12_123.Size = new Size(340, 261);
            TVGenStyleProc12_123.TabIndex = 241;
            TVGenStyleProc12_123.DrawNode += TV_DrawNode;
            TVGenStyleProc12_123.NodeMouseDoubleClick += TVGenStyleProc12_123_NodeMouseDoubleClick;
            // 
            // lblGenStyleProc12_123
            // 
            lblGenStyleProc12_123.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyleProc12_123.Dock = DockStyle.Top;
            lblGenStyleProc12_123.Location = new Point(0, 0);
            lblGenStyleProc12_123.Margin = new Padding(4, 0, 4, 0);
            lblGenStyleProc12_123.Name = "lblGenStyleProc12_123";
            lblGenStyleProc12_123.Padding = new Padding(6);
            lblGenStyleProc12_123.Size = new Size(340, 32);
            lblGenStyleProc12_123.TabIndex = 244;
            lblGenStyleProc12_123.Text = "SS Processor 12";
            lblGenStyleProc12_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TVGenStyleProc13_123
            // 
            TVGenStyleProc13_123.Dock = DockStyle.Fill;
            TVGenStyleProc13_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVGenStyleProc13_123.HideSelection = false;
            TVGenStyleProc13_123.Location = new Point(0, 32);
            TVGenStyleProc13_123.Margin = new Padding(4, 3, 4, 3);
            TVGenStyleProc13_123.Name = "TVGenStyleProc13_123";
            TVGenStyleProc13_123.Size = new Size(339, 261);
            TVGenStyleProc13_123.TabIndex = 249;
            TVGenStyleProc13_123.DrawNode += TV_DrawNode;
            TVGenStyleProc13_123.NodeMouseDoubleClick += TVGenStyleProc13_123_NodeMouseDoubleClick;
            // 
            // lblGenStyleProc13_123
            // 
            lblGenStyleProc13_123.BorderStyle = BorderStyle.FixedSingle;
            lblGenStyleProc13_123.Dock = DockStyle.Top;
            lblGenStyleProc13_123.Location = new Point(0, 0);
            lblGenStyleProc13_123.Margin = new Padding(4, 0, 4, 0);
            lblGenStyleProc13_123.Name = "lblGenStyleProc13_123";
            lblGenStyleProc13_123.Padding = new Padding(6);
            lblGenStyleProc13_123.Size = new Size(339, 32);
            lblGenStyleProc13_123.TabIndex = 251;
            lblGenStyleProc13_123.Text = "SS Processor 13";
            lblGenStyleProc13_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabStyleDaily123
            // 
            tabStyleDaily123.BorderStyle = BorderStyle.FixedSingle;
            tabStyleDaily123.Controls.Add(splitContainer5);
            tabStyleDaily123.Location = new Point(4, 22);
            tabStyleDaily123.Margin = new Padding(4, 3, 4, 3);
            tabStyleDaily123.Name = "tabStyleDaily123";
            tabStyleDaily123.Padding = new Padding(4, 3, 4, 3);
            tabStyleDaily123.Size = new Size(1354, 717);
            tabStyleDaily123.TabIndex = 13;
            tabStyleDaily123.Text = "Def Style Daily (123)";
            tabStyleDaily123.UseVisualStyleBackColor = true;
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
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(lblDEStyle123FormName);
            splitContainer5.Panel1.Controls.Add(btnDEStyleDelete123);
            splitContainer5.Panel1.Controls.Add(txtDEStyle123);
            splitContainer5.Panel1.Controls.Add(btnDEStyleAdd123);
            splitContainer5.Panel1.Controls.Add(btnDEStyleDeleteAll123);
            splitContainer5.Panel1.Controls.Add(label11);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(splitContainer7);
            splitContainer5.Size = new Size(1344, 709);
            splitContainer5.SplitterDistance = 58;
            splitContainer5.SplitterWidth = 5;
            splitContainer5.TabIndex = 404;
            // 
            // lblDEStyle123FormName
            // 
            lblDEStyle123FormName.AutoSize = true;
            lblDEStyle123FormName.BorderStyle = BorderStyle.FixedSingle;
            lblDEStyle123FormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDEStyle123FormName.Location = new Point(21, 17);
            lblDEStyle123FormName.Margin = new Padding(4, 0, 4, 0);
            lblDEStyle123FormName.Name = "lblDEStyle123FormName";
            lblDEStyle123FormName.Size = new Size(53, 22);
            lblDEStyle123FormName.TabIndex = 267;
            lblDEStyle123FormName.Text = "Name";
            // 
            // btnDEStyleDelete123
            // 
            btnDEStyleDelete123.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDEStyleDelete123.Location = new Point(1197, 16);
            btnDEStyleDelete123.Margin = new Padding(4, 3, 4, 3);
            btnDEStyleDelete123.Name = "btnDEStyleDelete123";
            btnDEStyleDelete123.Size = new Size(117, 29);
            btnDEStyleDelete123.TabIndex = 202;
            btnDEStyleDelete123.Text = "Delete Row";
            btnDEStyleDelete123.UseVisualStyleBackColor = true;
            btnDEStyleDelete123.Click += btnDEStyleDelete123_Click;
            // 
            // txtDEStyle123
            // 
            txtDEStyle123.Location = new Point(613, 18);
            txtDEStyle123.Margin = new Padding(4, 3, 4, 3);
            txtDEStyle123.Name = "txtDEStyle123";
            txtDEStyle123.Size = new Size(320, 23);
            txtDEStyle123.TabIndex = 265;
            // 
            // btnDEStyleAdd123
            // 
            btnDEStyleAdd123.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDEStyleAdd123.Location = new Point(940, 16);
            btnDEStyleAdd123.Margin = new Padding(4, 3, 4, 3);
            btnDEStyleAdd123.Name = "btnDEStyleAdd123";
            btnDEStyleAdd123.Size = new Size(117, 29);
            btnDEStyleAdd123.TabIndex = 196;
            btnDEStyleAdd123.Text = "Add";
            btnDEStyleAdd123.UseVisualStyleBackColor = true;
            btnDEStyleAdd123.Click += btnDEStyleAdd123_Click;
            // 
            // btnDEStyleDeleteAll123
            // 
            btnDEStyleDeleteAll123.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDEStyleDeleteAll123.Location = new Point(1068, 16);
            btnDEStyleDeleteAll123.Margin = new Padding(4, 3, 4, 3);
            btnDEStyleDeleteAll123.Name = "btnDEStyleDeleteAll123";
            btnDEStyleDeleteAll123.Size = new Size(117, 29);
            btnDEStyleDeleteAll123.TabIndex = 200;
            btnDEStyleDeleteAll123.Text = "Delete All";
            btnDEStyleDeleteAll123.UseVisualStyleBackColor = true;
            btnDEStyleDeleteAll123.Click += btnDEStyleDeleteAll123_Click;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(567, 22);
            label11.Margin = new Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new Size(39, 15);
            label11.TabIndex = 266;
            label11.Text = "Name";
            // 
            // splitContainer7
            // 
            splitContainer7.BorderStyle = BorderStyle.FixedSingle;
            splitContainer7.Dock = DockStyle.Fill;
            splitContainer7.Location = new Point(0, 0);
            splitContainer7.Margin = new Padding(4, 3, 4, 3);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            splitContainer7.Panel1.Controls.Add(splitContainer21);
            // 
            // splitContainer7.Panel2
            // 
            splitContainer7.Panel2.Controls.Add(splitContainer24);
            splitContainer7.Size = new Size(1344, 646);
            splitContainer7.SplitterDistance = 219;
            splitContainer7.SplitterWidth = 5;
            splitContainer7.TabIndex = 0;
            // 
            // splitContainer21
            // 
            splitContainer21.BorderStyle = BorderStyle.FixedSingle;
            splitContainer21.Dock = DockStyle.Fill;
            splitContainer21.Location = new Point(0, 0);
            splitContainer21.Margin = new Padding(4, 3, 4, 3);
            splitContainer21.Name = "splitContainer21";
            // 
            // splitContainer21.Panel1
            // 
            splitContainer21.Panel1.Controls.Add(TVDEStyleStyle123);
            splitContainer21.Panel1.Controls.Add(label17);
            // 
            // splitContainer21.Panel2
            // 
            splitContainer21.Panel2.Controls.Add(splitContainer22);
            splitContainer21.Size = new Size(1344, 219);
            splitContainer21.SplitterDistance = 332;
            splitContainer21.SplitterWidth = 5;
            splitContainer21.TabIndex = 0;
            // 
            // TVDEStyleStyle123
            // 
            TVDEStyleStyle123.Dock = DockStyle.Fill;
            TVDEStyleStyle123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDEStyleStyle123.HideSelection = false;
            TVDEStyleStyle123.Location = new Point(0, 32);
            TVDEStyleStyle123.Margin = new Padding(4, 3, 4, 3);
            TVDEStyleStyle123.Name = "TVDEStyleStyle123";
            TVDEStyleStyle123.Size = new Size(330, 185);
            TVDEStyleStyle123.TabIndex = 268;
            TVDEStyleStyle123.DrawNode += TV_DrawNode;
            TVDEStyleStyle123.AfterSelect += TVDEStyleStyle123_AfterSelect;
            // 
            // label17
            // 
            label17.BorderStyle = BorderStyle.FixedSingle;
            label17.Dock = DockStyle.Top;
            label17.Location = new Point(0, 0);
            label17.Margin = new Padding(4, 0, 4, 0);
            label17.Name = "label17";
            label17.Padding = new Padding(6);
            label17.Size = new Size(330, 32);
            label17.TabIndex = 269;
            label17.Text = "Forms - Style";
            label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer22
            // 
            splitContainer22.BorderStyle = BorderStyle.FixedSingle;
            splitContainer22.Dock = DockStyle.Fill;
            splitContainer22.Location = new Point(0, 0);
            splitContainer22.Margin = new Padding(4, 3, 4, 3);
            splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            splitContainer22.Panel1.Controls.Add(TVDEStyleProc1_123);
            splitContainer22.Panel1.Controls.Add(lblDEStyleProc1_123);
            // 
            // splitContainer22.Panel2
            // 
            splitContainer22.Panel2.Controls.Add(splitContainer23);
            splitContainer22.Size = new Size(1007, 219);
            splitContainer22.SplitterDistance = 333;
            splitContainer22.SplitterWidth = 5;
            splitContainer22.TabIndex = 0;
            // 
            // TVDEStyleProc1_123
            // 
            TVDEStyleProc1_123.Dock = DockStyle.Fill;
            TVDEStyleProc1_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc1_123.HideSelection = false;
            TVDEStyleProc1_123.Location = new Point(0, 32);
            TVDEStyleProc1_123.Margin = new Padding(4, 3, 4, 3);
            TVDEStyleProc1_123.Name = "TVDEStyleProc1_123";
            TVDEStyleProc1_123.Size = new Size(331, 185);
            TVDEStyleProc1_123.TabIndex = 270;
            TVDEStyleProc1_123.DrawNode += TV_DrawNode;
            // 
            // lblDEStyleProc1_123
            // 
            lblDEStyleProc1_123.BorderStyle = BorderStyle.FixedSingle;
            lblDEStyleProc1_123.Dock = DockStyle.Top;
            lblDEStyleProc1_123.Location = new Point(0, 0);
            lblDEStyleProc1_123.Margin = new Padding(4, 0, 4, 0);
            lblDEStyleProc1_123.Name = "lblDEStyleProc1_123";
            lblDEStyleProc1_123.Padding = new Padding(6);
            lblDEStyleProc1_123.Size = new Size(331, 32);
            lblDEStyleProc1_123.TabIndex = 271;
            lblDEStyleProc1_123.Text = "Processor 1";
            lblDEStyleProc1_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer23
            // 
            splitContainer23.BorderStyle = BorderStyle.FixedSingle;
            splitContainer23.Dock = DockStyle.Fill;
            splitContainer23.Location = new Point(0, 0);
            splitContainer23.Margin = new Padding(4, 3, 4, 3);
            splitContainer23.Name = "splitContainer23";
            // 
            // splitContainer23.Panel1
            // 
            splitContainer23.Panel1.Controls.Add(TVDEStyleProc2_123);
            splitContainer23.Panel1.Controls.Add(lblDEStyleProc2_123);
            // 
            // splitContainer23.Panel2
            // 
            splitContainer23.Panel2.Controls.Add(TVDEStyleProc3_123);
            splitContainer23.Panel2.Controls.Add(lblDEStyleProc3_123);
            splitContainer23.Size = new Size(669, 219);
            splitContainer23.SplitterDistance = 335;
            splitContainer23.SplitterWidth = 5;
            splitContainer23.TabIndex = 0;
            // 
            // TVDEStyleProc2_123
            // 
            TVDEStyleProc2_123.Dock = DockStyle.Fill;
            TVDEStyleProc2_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc2_123.HideSelection = false;
            TVDEStyleProc2_123.Location = new Point(0, 32);
            TVDEStyleProc2_123.Margin = new Padding(4, 3, 4, 3);
            TVDEStyleProc2_123.Name = "TVDEStyleProc2_123";
            TVDEStyleProc2_123.Size = new Size(333, 185);
            TVDEStyleProc2_123.TabIndex = 268;
            TVDEStyleProc2_123.DrawNode += TV_DrawNode;
            // 
            // lblDEStyleProc2_123
            // 
            lblDEStyleProc2_123.BorderStyle = BorderStyle.FixedSingle;
            lblDEStyleProc2_123.Dock = DockStyle.Top;
            lblDEStyleProc2_123.Location = new Point(0, 0);
            lblDEStyleProc2_123.Margin = new Padding(4, 0, 4, 0);
            lblDEStyleProc2_123.Name = "lblDEStyleProc2_123";
            lblDEStyleProc2_123.Padding = new Padding(6);
            lblDEStyleProc2_123.Size = new Size(333, 32);
            lblDEStyleProc2_123.TabIndex = 254;
            lblDEStyleProc2_123.Text = "Processor 2";
            lblDEStyleProc2_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleProc3_123
            // 
            TVDEStyleProc3_123.Dock = DockStyle.Fill;
            TVDEStyleProc3_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc3_123.HideSelection = false;
            TVDEStyleProc3_123.Location = new Point(0, 32);
            TVDEStyleProc3_123.Margin = new Padding(4, 3, 4, 3);
            TVDEStyleProc3_123.Name = "TVDEStyleProc3_123";
            TVDEStyleProc3_123.Size = new Size(327, 185);
            TVDEStyleProc3_123.TabIndex = 255;
            TVDEStyleProc3_123.DrawNode += TV_DrawNode;
            // 
            // lblDEStyleProc3_123
            // 
            lblDEStyleProc3_123.BorderStyle = BorderStyle.FixedSingle;
            lblDEStyleProc3_123.Dock = DockStyle.Top;
            lblDEStyleProc3_123.Location = new Point(0, 0);
            lblDEStyleProc3_123.Margin = new Padding(4, 0, 4, 0);
            lblDEStyleProc3_123.Name = "lblDEStyleProc3_123";
            lblDEStyleProc3_123.Padding = new Padding(6);
            lblDEStyleProc3_123.Size = new Size(327, 32);
            lblDEStyleProc3_123.TabIndex = 256;
            lblDEStyleProc3_123.Text = "Transporter";
            lblDEStyleProc3_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer24
            // 
            splitContainer24.BorderStyle = BorderStyle.FixedSingle;
            splitContainer24.Dock = DockStyle.Fill;
            splitContainer24.FixedPanel = FixedPanel.Panel1;
            splitContainer24.IsSplitterFixed = true;
            splitContainer24.Location = new Point(0, 0);
            splitContainer24.Margin = new Padding(4, 3, 4, 3);
            splitContainer24.Name = "splitContainer24";
            splitContainer24.Orientation = Orientation.Horizontal;
            // 
            // splitContainer24.Panel1
            // 
            splitContainer24.Panel1.Controls.Add(splitContainer25);
            // 
            // splitContainer24.Panel2
            // 
            splitContainer24.Panel2.Controls.Add(SpShDEStyle123);
            splitContainer24.Size = new Size(1344, 422);
            splitContainer24.SplitterDistance = 231;
            splitContainer24.SplitterWidth = 5;
            splitContainer24.TabIndex = 2;
            // 
            // splitContainer25
            // 
            splitContainer25.BorderStyle = BorderStyle.FixedSingle;
            splitContainer25.Dock = DockStyle.Fill;
            splitContainer25.Location = new Point(0, 0);
            splitContainer25.Margin = new Padding(4, 3, 4, 3);
            splitContainer25.Name = "splitContainer25";
            // 
            // splitContainer25.Panel1
            // 
            splitContainer25.Panel1.Controls.Add(TVDEStyleRes_123);
            splitContainer25.Panel1.Controls.Add(lblDEStyleRes_123);
            // 
            // splitContainer25.Panel2
            // 
            splitContainer25.Panel2.Controls.Add(splitContainer26);
            splitContainer25.Size = new Size(1344, 231);
            splitContainer25.SplitterDistance = 332;
            splitContainer25.SplitterWidth = 5;
            splitContainer25.TabIndex = 1;
            // 
            // TVDEStyleRes_123
            // 
            TVDEStyleRes_123.Dock = DockStyle.Fill;
            TVDEStyleRes_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDEStyleRes_123.HideSelection = false;
            TVDEStyleRes_123.Location = new Point(0, 32);
            TVDEStyleRes_123.Margin = new Padding(4, 3, 4, 3);
            TVDEStyleRes_123.Name = "TVDEStyleRes_123";
            TVDEStyleRes_123.Size = new Size(330, 197);
            TVDEStyleRes_123.TabIndex = 253;
            TVDEStyleRes_123.DrawNode += TV_DrawNode;
            TVDEStyleRes_123.AfterSelect += TVDEStyleRes123_AfterSelect;
            // 
            // lblDEStyleRes_123
            // 
            lblDEStyleRes_123.BorderStyle = BorderStyle.FixedSingle;
            lblDEStyleRes_123.Dock = DockStyle.Top;
            lblDEStyleRes_123.Location = new Point(0, 0);
            lblDEStyleRes_123.Margin = new Padding(4, 0, 4, 0);
            lblDEStyleRes_123.Name = "lblDEStyleRes_123";
            lblDEStyleRes_123.Padding = new Padding(6);
            lblDEStyleRes_123.Size = new Size(330, 32);
            lblDEStyleRes_123.TabIndex = 269;
            lblDEStyleRes_123.Text = "Resource";
            lblDEStyleRes_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer26
            // 
            splitContainer26.BorderStyle = BorderStyle.FixedSingle;
            splitContainer26.Dock = DockStyle.Fill;
            splitContainer26.Location = new Point(0, 0);
            splitContainer26.Margin = new Padding(4, 3, 4, 3);
            splitContainer26.Name = "splitContainer26";
            // 
            // splitContainer26.Panel1
            // 
            splitContainer26.Panel1.Controls.Add(TVDEStyleProc11_123);
            splitContainer26.Panel1.Controls.Add(lblDEStyleProc11_123);
            // 
            // splitContainer26.Panel2
            // 
            splitContainer26.Panel2.Controls.Add(splitContainer28);
            splitContainer26.Size = new Size(1007, 231);
            splitContainer26.SplitterDistance = 333;
            splitContainer26.SplitterWidth = 5;
            splitContainer26.TabIndex = 0;
            // 
            // TVDEStyleProc11_123
            // 
            TVDEStyleProc11_123.Dock = DockStyle.Fill;
            TVDEStyleProc11_123.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc11_123.HideSelection = false;
            TVDEStyleProc11_123.Location = new Point(0, 32);
            TVDEStyleProc11_123.Margin = new Padding(4, 3, 4, 3);
            TVDEStyleProc11_123.Name = "TVDEStyleProc11_123";
            TVDEStyleProc11_123.Size = new Size(331, 197);
            TVDEStyleProc11_123.TabIndex = 270;
            TVDEStyleProc11_123.DrawNode += TV_DrawNode;
            TVDEStyleProc11_123.NodeMouseDoubleClick += TVDEStyleProc11_123_NodeMouseDoubleClick;
            // 
            // lblDEStyleProc11_123
            // 
            lblDEStyleProc11_123.BorderStyle = BorderStyle.FixedSingle;
            lblDEStyleProc11_123.Dock = DockStyle.Top;
            lblDEStyleProc11_123.Location = new Point(0, 0);
            lblDEStyleProc11_123.Margin = new Padding(4, 0, 4, 0);
            lblDEStyleProc11_123.Name = "lblDEStyleProc11_123";
            lblDEStyleProc11_123.Padding = new Padding(6);
            lblDEStyleProc11_123.Size = new Size(331, 32);
            lblDEStyleProc11_123.TabIndex = 271;
            lblDEStyleProc11_123.Text = "Processor 11";
            lblDEStyleProc11_123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer28
            // 
            splitContainer28.BorderStyle = BorderStyle.FixedSingle;
            splitContainer28.Dock = DockStyle.Fill;
            splitContainer28.Location = new Point(0, 0);
            splitContainer28.Margin = new Padding(4, 3, 4, 3);
            splitContainer28.Name = "splitContainer28";
            // 
            // splitContainer28.Panel1
            // 
            splitContainer28.Panel1.Controls.Add(TVDEStyleProc12_123);
            splitContainer28.Panel1.Controls.Add(lblDEStyleProc12_123);
            // 
            // splitContainer28.Panel2
            // 
            splitContainer28.Panel2.Controls.Add(TVDEStyleProc13_123);
            splitContainer28.Panel2.Controls.Add(lblDEStyleProc13_123);
        }
    }
}
