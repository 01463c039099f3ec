namespace DaldaDex;

using System;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

public partial class frmMyBookRes : Form
{
    /// <summary>
    /// All trees share TV_DrawNode; Cancel exit buttons close the form when shown modally.
    /// </summary>
    private void InitializeComponentPart3()
    {
        //
        // btnNewResMoveUp
        //
        btnNewResMoveUp.Click += new EventHandler(btnNewResMoveUp_Click);

        // 
        // btnNewResDelete
        // 
        btnNewResDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnNewResDelete.Location = new System.Drawing.Point(640, 16);
        btnNewResDelete.Margin = new Padding(4, 5, 4, 5);
        btnNewResDelete.Name = "btnNewResDelete";
        btnNewResDelete.Size = new System.Drawing.Size(150, 27);
        btnNewResDelete.TabIndex = 47;
        btnNewResDelete.Text = "&Delete";
        btnNewResDelete.UseVisualStyleBackColor = true;
        btnNewResDelete.Click += new EventHandler(btnNewResDelete_Click);
        // 
        // btnNewResExit
        // 
        this.btnNewResExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnNewResExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnNewResExit.Location = new System.Drawing.Point(1060, 16);
        btnNewResExit.Margin = new Padding(4, 5, 4, 5);
        btnNewResExit.Name = "btnNewResExit";
        btnNewResExit.Size = new System.Drawing.Size(45, 27);
        btnNewResExit.TabIndex = 48;
        btnNewResExit.Text = "X";
        btnNewResExit.UseVisualStyleBackColor = true;
        btnNewResExit.Click += new EventHandler(btnNewResExit_Click);
        // 
        // SCAddNew1
        // 
        this.SCAddNew1.BorderStyle = BorderStyle.FixedSingle;
        this.SCAddNew1.Dock = DockStyle.Fill;
        this.SCAddNew1.FixedPanel = FixedPanel.Panel1;
        this.SCAddNew1.IsSplitterFixed = true;
        this.SCAddNew1.Location = new System.Drawing.Point(0, 0);
        this.SCAddNew1.Name = "SCAddNew1";
        // 
        // SCAddNew1.Panel1
        // 
        this.SCAddNew1.Panel1.Controls.Add(this.TVNewRes);
        this.SCAddNew1.Panel1.Controls.Add(this.label13);
        // 
        // SCAddNew1.Panel2
        // 
        this.SCAddNew1.Panel2.Controls.Add(this.SCAddNew2);
        this.SCAddNew1.Size = new System.Drawing.Size(1250, 559);
        this.SCAddNew1.SplitterDistance = 400;
        this.SCAddNew1.TabIndex = 71;
        // 
        // TVNewRes
        // 
        this.TVNewRes.Dock = DockStyle.Fill;
        this.TVNewRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVNewRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVNewRes.FullRowSelect = true;
        this.TVNewRes.HideSelection = false;
        this.TVNewRes.Location = new System.Drawing.Point(0, 28);
        this.TVNewRes.Margin = new Padding(3, 4, 3, 4);
        this.TVNewRes.Name = "TVNewRes";
        this.TVNewRes.Size = new System.Drawing.Size(398, 529);
        this.TVNewRes.TabIndex = 53;
        this.TVNewRes.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVNewRes.AfterSelect += new TreeViewEventHandler(this.TVNewRes_AfterSelect);
        // 
        // label13
        // 
        this.label13.BorderStyle = BorderStyle.FixedSingle;
        this.label13.Dock = DockStyle.Top;
        this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label13.Location = new System.Drawing.Point(0, 0);
        this.label13.Name = "label13";
        this.label13.Padding = new Padding(5);
        this.label13.Size = new System.Drawing.Size(398, 28);
        this.label13.TabIndex = 52;
        this.label13.Text = "Resources";
        // 
        // SCAddNew2
        // 
        this.SCAddNew2.BorderStyle = BorderStyle.FixedSingle;
        this.SCAddNew2.Dock = DockStyle.Fill;
        this.SCAddNew2.FixedPanel = FixedPanel.Panel1;
        this.SCAddNew2.IsSplitterFixed = true;
        this.SCAddNew2.Location = new System.Drawing.Point(0, 0);
        this.SCAddNew2.Name = "SCAddNew2";
        // 
        // SCAddNew2.Panel1
        // 
        this.SCAddNew2.Panel1.Controls.Add(this.TVNewUnits);
        this.SCAddNew2.Panel1.Controls.Add(this.label10);
        // 
        // SCAddNew2.Panel2
        // 
        this.SCAddNew2.Panel2.Controls.Add(this.label20);
        this.SCAddNew2.Panel2.Controls.Add(this.txtNewResCode);
        this.SCAddNew2.Panel2.Controls.Add(this.txtAddNewResAdvNotice);
        this.SCAddNew2.Panel2.Controls.Add(this.label5);
        this.SCAddNew2.Panel2.Controls.Add(this.GrBox);
        this.SCAddNew2.Panel2.Controls.Add(this.chkNewResTimeDependent);
        this.SCAddNew2.Panel2.Controls.Add(this.label9);
        this.SCAddNew2.Panel2.Controls.Add(this.txtNewResRate);
        this.SCAddNew2.Panel2.Controls.Add(this.label8);
        this.SCAddNew2.Panel2.Controls.Add(this.txtNewResName);
        this.SCAddNew2.Panel2.Controls.Add(this.label12);
        this.SCAddNew2.Panel2.Controls.Add(this.txtNewResDesc);
        this.SCAddNew2.Panel2.Controls.Add(this.label11);
        this.SCAddNew2.Size = new System.Drawing.Size(846, 559);
        this.SCAddNew2.SplitterDistance = 279;
        this.SCAddNew2.TabIndex = 0;
        // 
        // TVNewUnits
        // 
        this.TVNewUnits.Dock = DockStyle.Fill;
        this.TVNewUnits.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVNewUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVNewUnits.FullRowSelect = true;
        this.TVNewUnits.HideSelection = false;
        this.TVNewUnits.Location = new System.Drawing.Point(0, 28);
        this.TVNewUnits.Margin = new Padding(3, 4, 3, 4);
        this.TVNewUnits.Name = "TVNewUnits";
        this.TVNewUnits.Size = new System.Drawing.Size(277, 529);
        this.TVNewUnits.TabIndex = 67;
        this.TVNewUnits.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        // 
        // label10
        // 
        this.label10.BorderStyle = BorderStyle.FixedSingle;
        this.label10.Dock = DockStyle.Top;
        this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label10.Location = new System.Drawing.Point(0, 0);
        this.label10.Name = "label10";
        this.label10.Padding = new Padding(5);
        this.label10.Size = new System.Drawing.Size(277, 28);
        this.label10.TabIndex = 60;
        this.label10.Text = "Units";
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.BorderStyle = BorderStyle.FixedSingle;
        this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label20.Location = new System.Drawing.Point(283, 10);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(256, 82);
        this.label20.TabIndex = 68;
        this.label20.Text = "Note : \r\nLevel 1 = Resource Verticle , Fixed\r\nLevel 2 = Group , Can Be added or deleted\r\nLevel 3 = Resource \r\nLevel 4 = Resource Brand\r\n";
        this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResCode
        // 
        this.txtNewResCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtNewResCode.Location = new System.Drawing.Point(21, 52);
        this.txtNewResCode.Margin = new Padding(3, 4, 3, 4);
        this.txtNewResCode.Name = "txtNewResCode";
        this.txtNewResCode.Size = new System.Drawing.Size(112, 22);
        this.txtNewResCode.TabIndex = 65;
        // 
        // txtAddNewResAdvNotice
        // 
        this.txtAddNewResAdvNotice.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtAddNewResAdvNotice.Location = new System.Drawing.Point(21, 331);
        this.txtAddNewResAdvNotice.Margin = new Padding(3, 4, 3, 4);
        this.txtAddNewResAdvNotice.Name = "txtAddNewResAdvNotice";
        this.txtAddNewResAdvNotice.Size = new System.Drawing.Size(112, 22);
        this.txtAddNewResAdvNotice.TabIndex = 70;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label5.Location = new System.Drawing.Point(24, 313);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(107, 16);
        this.label5.TabIndex = 69;
        this.label5.Text = "Adv. Notice Days";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // GrBox
        // 
        this.GrBox.Controls.Add(this.chkMTAcrossItems);
        this.GrBox.Controls.Add(this.txtNewResClubDist);
        this.GrBox.Controls.Add(this.lblClubDist);
        this.GrBox.Controls.Add(this.txtNewResCapacity);
        this.GrBox.Controls.Add(this.lblCapacity);
        this.GrBox.Location = new System.Drawing.Point(22, 392);
        this.GrBox.Name = "GrBox";
        this.GrBox.Size = new System.Drawing.Size(292, 87);
        this.GrBox.TabIndex = 63;
        this.GrBox.TabStop = false;
        this.GrBox.Visible = false;
        // 
        // chkMTAcrossItems
        // 
        this.chkMTAcrossItems.AutoSize = true;
        this.chkMTAcrossItems.Font = new System.Drawing.Font("Arial", 9.75F);
        this.chkMTAcrossItems.Location = new System.Drawing.Point(15, 63);
        this.chkMTAcrossItems.Name = "chkMTAcrossItems";
        this.chkMTAcrossItems.Size = new System.Drawing.Size(179, 20);
        this.chkMTAcrossItems.TabIndex = 41;
        this.chkMTAcrossItems.Text = "MultiTasking Across Items";
        this.chkMTAcrossItems.UseVisualStyleBackColor = true;
        // 
        // txtNewResClubDist
        // 
        this.txtNewResClubDist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtNewResClubDist.Location = new System.Drawing.Point(134, 33);
        this.txtNewResClubDist.Margin = new Padding(4, 5, 4, 5);
        this.txtNewResClubDist.Name = "txtNewResClubDist";
        this.txtNewResClubDist.Size = new System.Drawing.Size(113, 22);
        this.txtNewResClubDist.TabIndex = 19;
        // 
        // lblClubDist
        // 
        this.lblClubDist.AutoSize = true;
        this.lblClubDist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lblClubDist.Location = new System.Drawing.Point(137, 15);
        this.lblClubDist.Margin = new Padding(4, 0, 4, 0);
        this.lblClubDist.Name = "lblClubDist";
        this.lblClubDist.Size = new System.Drawing.Size(111, 16);
        this.lblClubDist.TabIndex = 18;
        this.lblClubDist.Text = "MultiTasking Dist.";
        this.lblClubDist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResCapacity
        // 
        this.txtNewResCapacity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtNewResCapacity.Location = new System.Drawing.Point(15, 33);
        this.txtNewResCapacity.Margin = new Padding(4, 5, 4, 5);
        this.txtNewResCapacity.Name = "txtNewResCapacity";
        this.txtNewResCapacity.Size = new System.Drawing.Size(113, 22);
        this.txtNewResCapacity.TabIndex = 15;
        // 
        // lblCapacity
        // 
        this.lblCapacity.AutoSize = true;
        this.lblCapacity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lblCapacity.Location = new System.Drawing.Point(18, 15);
        this.lblCapacity.Margin = new Padding(4, 0, 4, 0);
        this.lblCapacity.Name = "lblCapacity";
        this.lblCapacity.Size = new System.Drawing.Size(59, 16);
        this.lblCapacity.TabIndex = 14;
        this.lblCapacity.Text = "Capacity";
        this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // chkNewResTimeDependent
        // 
        this.chkNewResTimeDependent.AutoSize = true;
        this.chkNewResTimeDependent.Location = new System.Drawing.Point(22, 369);
        this.chkNewResTimeDependent.Name = "chkNewResTimeDependent";
        this.chkNewResTimeDependent.Size = new System.Drawing.Size(73, 17);
        this.chkNewResTimeDependent.TabIndex = 62;
        this.chkNewResTimeDependent.Text = "Round off";
        this.chkNewResTimeDependent.UseVisualStyleBackColor = true;
        this.chkNewResTimeDependent.Click += new EventHandler(chkNewTimeDependent_Click);
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label9.Location = new System.Drawing.Point(142, 34);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(75, 16);
        this.label9.TabIndex = 58;
        this.label9.Text = "Rate (Rs.) :";
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResRate
        // 
        this.txtNewResRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtNewResRate.Location = new System.Drawing.Point(139, 52);
        this.txtNewResRate.Margin = new Padding(3, 4, 3, 4);
        this.txtNewResRate.Name = "txtNewResRate";
        this.txtNewResRate.Size = new System.Drawing.Size(112, 22);
        this.txtNewResRate.TabIndex = 59;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label8.Location = new System.Drawing.Point(24, 34);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(46, 16);
        this.label8.TabIndex = 64;
        this.label8.Text = "Code :";
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResName
        // 
        this.txtNewResName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtNewResName.Location = new System.Drawing.Point(21, 100);
        this.txtNewResName.Margin = new Padding(3, 4, 3, 4);
        this.txtNewResName.Name = "txtNewResName";
        this.txtNewResName.Size = new System.Drawing.Size(518, 22);
        this.txtNewResName.TabIndex = 55;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label12.Location = new System.Drawing.Point(24, 82);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(50, 16);
        this.label12.TabIndex = 54;
        this.label12.Text = "Name :";
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResDesc
        // 
        this.txtNewResDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtNewResDesc.Location = new System.Drawing.Point(21, 152);
        this.txtNewResDesc.Margin = new Padding(3, 4, 3, 4);
        this.txtNewResDesc.Multiline = true;
        this.txtNewResDesc.Name = "txtNewResDesc";
        this.txtNewResDesc.Size = new System.Drawing.Size(518, 157);
        this.txtNewResDesc.TabIndex = 57;
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label11.Location = new System.Drawing.Point(24, 134);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(81, 16);
        this.label11.TabIndex = 56;
        this.label11.Text = "Description :";
        this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tabUnit
        // 
        this.tabUnit.BorderStyle = BorderStyle.FixedSingle;
        this.tabUnit.Controls.Add(this.splitContainer11);
        this.tabUnit.Location = new System.Drawing.Point(4, 22);
        this.tabUnit.Name = "tabUnit";
        this.tabUnit.Padding = new Padding(5);
        this.tabUnit.Size = new System.Drawing.Size(1262, 635);
        this.tabUnit.TabIndex = 14;
        this.tabUnit.Text = "Unit";
        this.tabUnit.UseVisualStyleBackColor = true;
        // 
        // splitContainer11
        // 
        this.splitContainer11.BorderStyle = BorderStyle.FixedSingle;
        this.splitContainer11.Dock = DockStyle.Fill;
        this.splitContainer11.FixedPanel = FixedPanel.Panel1;
        this.splitContainer11.IsSplitterFixed = true;
        this.splitContainer11.Location = new System.Drawing.Point(5, 5);
        this.splitContainer11.Name = "splitContainer11";
        this.splitContainer11.Orientation = Orientation.Horizontal;
        // 
        // splitContainer11.Panel1
        // 
        this.splitContainer11.Panel1.Controls.Add(this.btnUnitAddGr);
        this.splitContainer11.Panel1.Controls.Add(this.btnUnitsWriteFile);
        this.splitContainer11.Panel1.Controls.Add(this.btnUnitAdd);
        this.splitContainer11.Panel1.Controls.Add(this.btnUnitDelete);
        this.splitContainer11.Panel1.Controls.Add(this.btnUnitExit);
        this.splitContainer11.Panel1.Controls.Add(this.btnUnitReadFile);
        this.splitContainer11.Panel1.Controls.Add(this.btnUnitUpdate);
        // 
        // splitContainer11.Panel2
        // 
        this.splitContainer11.Panel2.Controls.Add(this.SCUnits);
        this.splitContainer11.Size = new System.Drawing.Size(1250, 623);
        this.splitContainer11.SplitterDistance = 60;
        this.splitContainer11.TabIndex = 44;
        // 
        // btnUnitAddGr
        // 
        this.btnUnitAddGr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnUnitAddGr.Location = new System.Drawing.Point(8, 16);
        this.btnUnitAddGr.Name = "btnUnitAddGr";
        this.btnUnitAddGr.Size = new System.Drawing.Size(150, 27);
        this.btnUnitAddGr.TabIndex = 36;
        this.btnUnitAddGr.Text = "Add Gr";
        this.btnUnitAddGr.UseVisualStyleBackColor = true;
        this.btnUnitAddGr.Click += new EventHandler(btnUnitAddGr_Click);
        // 
        // btnUnitsWriteFile
        // 
        this.btnUnitsWriteFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnUnitsWriteFile.Location = new System.Drawing.Point(788, 16);
        this.btnUnitsWriteFile.Name = "btnUnitsWriteFile";
        this.btnUnitsWriteFile.Size = new System.Drawing.Size(150, 27);
        this.btnUnitsWriteFile.TabIndex = 16;
        this.btnUnitsWriteFile.Text = "Write File";
        this.btnUnitsWriteFile.UseVisualStyleBackColor = true;
        this.btnUnitsWriteFile.Click += new EventHandler(btnUnitsWriteFile_Click);
        // 
        // btnUnitAdd
        // 
        this.btnUnitAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnUnitAdd.Location = new System.Drawing.Point(164, 16);
        this.btnUnitAdd.Name = "btnUnitAdd";
        this.btnUnitAdd.Size = new System.Drawing.Size(150, 27);
        this.btnUnitAdd.TabIndex = 9;
        this.btnUnitAdd.Text = "Add";
        this.btnUnitAdd.UseVisualStyleBackColor = true;
        this.btnUnitAdd.Click += new EventHandler(btnUnitAdd_Click);
        // 
        // btnUnitDelete
        // 
        this.btnUnitDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnUnitDelete.Location = new System.Drawing.Point(476, 16);
        this.btnUnitDelete.Name = "btnUnitDelete";
        this.btnUnitDelete.Size = new System.Drawing.Size(150, 27);
        this.btnUnitDelete.TabIndex = 13;
        this.btnUnitDelete.Text = "Delete";
        this.btnUnitDelete.UseVisualStyleBackColor = true;
        this.btnUnitDelete.Click += new EventHandler(btnUnitDelete_Click);
        // 
        // btnUnitExit
        // 
        this.btnUnitExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnUnitExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnUnitExit.Location = new System.Drawing.Point(944, 16);
        this.btnUnitExit.Name = "btnUnitExit";
        this.btnUnitExit.Size = new System.Drawing.Size(150, 27);
        this.btnUnitExit.TabIndex = 14;
        this.btnUnitExit.Text = "Exit";
        this.btnUnitExit.UseVisualStyleBackColor = true;
        this.btnUnitExit.Click += new EventHandler(btnUnitExit_Click);
        // 
        // btnUnitReadFile
        // 
        this.btnUnitReadFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnUnitReadFile.Location = new System.Drawing.Point(632, 16);
        this.btnUnitReadFile.Name = "btnUnitReadFile";
        this.btnUnitReadFile.Size = new System.Drawing.Size(150, 27);
        this.btnUnitReadFile.TabIndex = 15;
        this.btnUnitReadFile.Text = "Read File";
        this.btnUnitReadFile.UseVisualStyleBackColor = true;
        this.btnUnitReadFile.Click += new EventHandler(btnUnitReadFile_Click);
        // 
        // btnUnitUpdate
        // 
        this.btnUnitUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnUnitUpdate.Location = new System.Drawing.Point(320, 16);
        this.btnUnitUpdate.Name = "btnUnitUpdate";
        this.btnUnitUpdate.Size = new System.Drawing.Size(150, 27);
        this.btnUnitUpdate.TabIndex = 10;
        this.btnUnitUpdate.Text = "Update";
        this.btnUnitUpdate.UseVisualStyleBackColor = true;
        this.btnUnitUpdate.Click += new EventHandler(btnUnitUpdate_Click);
        // 
        // SCUnits
        // 
        this.SCUnits.BorderStyle = BorderStyle.FixedSingle;
        this.SCUnits.Dock = DockStyle.Fill;
        this.SCUnits.Location = new System.Drawing.Point(0, 0);
        this.SCUnits.Name = "SCUnits";
        // 
        // SCUnits.Panel1
        // 
        this.SCUnits.Panel1.Controls.Add(this.TVUnit);
        this.SCUnits.Panel1.Controls.Add(this.label34);
        // 
        // SCUnits.Panel2
        // 
        this.SCUnits.Panel2.Controls.Add(this.txtUnitName);
        this.SCUnits.Panel2.Controls.Add(this.label26);
        this.SCUnits.Panel2.Controls.Add(this.txtUnitDesc);
        this.SCUnits.Panel2.Controls.Add(this.label24);
        this.SCUnits.Size = new System.Drawing.Size(1250, 559);
        this.SCUnits.SplitterDistance = 400;
        this.SCUnits.TabIndex = 43;
        // 
        // TVUnit
        // 
        this.TVUnit.Dock = DockStyle.Fill;
        this.TVUnit.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVUnit.FullRowSelect = true;
        this.TVUnit.HideSelection = false;
        this.TVUnit.Location = new System.Drawing.Point(0, 28);
        this.TVUnit.Margin = new Padding(3, 4, 3, 4);
        this.TVUnit.Name = "TVUnit";
        this.TVUnit.Size = new System.Drawing.Size(398, 529);
        this.TVUnit.TabIndex = 42;
        this.TVUnit.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVUnit.AfterSelect += new TreeViewEventHandler(this.TVUnits_AfterSelect);
        // 
        // label34
        // 
        this.label34.BackColor = System.Drawing.Color.Transparent;
        this.label34.BorderStyle = BorderStyle.FixedSingle;
        this.label34.Dock = DockStyle.Top;
        this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label34.Location = new System.Drawing.Point(0, 0);
        this.label34.Name = "label34";
        this.label34.Padding = new Padding(5);
        this.label34.Size = new System.Drawing.Size(398, 28);
        this.label34.TabIndex = 102;
        this.label34.Text = "Units";
        // 
        // txtUnitName
        // 
        this.txtUnitName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtUnitName.Location = new System.Drawing.Point(22, 34);
        this.txtUnitName.Name = "txtUnitName";
        this.txtUnitName.Size = new System.Drawing.Size(220, 22);
        this.txtUnitName.TabIndex = 36;
        // 
        // label26
        // 
        this.label26.AutoSize = true;
        this.label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label26.Location = new System.Drawing.Point(25, 67);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(73, 16);
        this.label26.TabIndex = 37;
        this.label26.Text = "Description";
        this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txtUnitDesc
        // 
        this.txtUnitDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtUnitDesc.Location = new System.Drawing.Point(22, 85);
        this.txtUnitDesc.Name = "txtUnitDesc";
        this.txtUnitDesc.Size = new System.Drawing.Size(220, 22);
        this.txtUnitDesc.TabIndex = 38;
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label24.Location = new System.Drawing.Point(25, 16);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(69, 16);
        this.label24.TabIndex = 35;
        this.label24.Text = "Unit Name";
        this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tabAltUnits
        // 
        this.tabAltUnits.BorderStyle = BorderStyle.FixedSingle;
        this.tabAltUnits.Controls.Add(this.SCAltUnit);
        this.tabAltUnits.Location = new System.Drawing.Point(4, 22);
        this.tabAltUnits.Name = "tabAltUnits";
        this.tabAltUnits.Padding = new Padding(5);
        this.tabAltUnits.Size = new System.Drawing.Size(1262, 635);
        this.tabAltUnits.TabIndex = 17;
        this.tabAltUnits.Text = "Alt Units";
        this.tabAltUnits.UseVisualStyleBackColor = true;
        // 
        // SCAltUnit
        // 
        this.SCAltUnit.BorderStyle = BorderStyle.FixedSingle;
        this.SCAltUnit.Dock = DockStyle.Fill;
        this.SCAltUnit.FixedPanel = FixedPanel.Panel1;
        this.SCAltUnit.IsSplitterFixed = true;
        this.SCAltUnit.Location = new System.Drawing.Point(5, 5);
        this.SCAltUnit.Name = "SCAltUnit";
        this.SCAltUnit.Orientation = Orientation.Horizontal;
        // 
        // SCAltUnit.Panel1
        // 
        this.SCAltUnit.Panel1.Controls.Add(this.btnAUExit);
        this.SCAltUnit.Panel1.Controls.Add(this.label16);
        this.SCAltUnit.Panel1.Controls.Add(this.txtAUMF);
        this.SCAltUnit.Panel1.Controls.Add(this.btnAUUpDate);
        this.SCAltUnit.Panel1.Controls.Add(this.btnAUAdd);
        this.SCAltUnit.Panel1.Controls.Add(this.btnAUDelete);
        // 
        // SCAltUnit.Panel2
        // 
        this.SCAltUnit.Panel2.Controls.Add(this.splitContainer42);
        this.SCAltUnit.Size = new System.Drawing.Size(1250, 623);
        this.SCAltUnit.SplitterDistance = 60;
        this.SCAltUnit.TabIndex = 112;
        // 
        // btnAUExit
        // 
        this.btnAUExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnAUExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnAUExit.Location = new System.Drawing.Point(674, 16);
        this.btnAUExit.Margin = new Padding(3, 4, 3, 4);
        this.btnAUExit.Name = "btnAUExit";
        this.btnAUExit.Size = new System.Drawing.Size(150, 27);
        this.btnAUExit.TabIndex = 48;
        this.btnAUExit.Text = "E&xit";
        this.btnAUExit.UseVisualStyleBackColor = true;
        this.btnAUExit.Click += new EventHandler(btnAUExit_Click);
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label16.Location = new System.Drawing.Point(10, 21);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(70, 16);
        this.label16.TabIndex = 41;
        this.label16.Text = "Mul Factor";
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtAUMF
        // 
        this.txtAUMF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtAUMF.Location = new System.Drawing.Point(82, 18);
        this.txtAUMF.Margin = new Padding(3, 4, 3, 4);
        this.txtAUMF.Name = "txtAUMF";
        this.txtAUMF.Size = new System.Drawing.Size(118, 22);
        this.txtAUMF.TabIndex = 42;
        // 
        // btnAUUpDate
        // 
        this.btnAUUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnAUUpDate.Location = new System.Drawing.Point(362, 16);
        this.btnAUUpDate.Margin = new Padding(3, 4, 3, 4);
        this.btnAUUpDate.Name = "btnAUUpDate";
        this.btnAUUpDate.Size = new System.Drawing.Size(150, 27);
        this.btnAUUpDate.TabIndex = 42;
        this.btnAUUpDate.Text = "Updat&e";
        this.btnAUUpDate.UseVisualStyleBackColor = true;
        this.btnAUUpDate.Click += new EventHandler(btnAUUpDate_Click);
        // 
        // btnAUAdd
        // 
        this.btnAUAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnAUAdd.Location = new System.Drawing.Point(206, 16);
        this.btnAUAdd.Margin = new Padding(3, 4, 3, 4);
        this.btnAUAdd.Name = "btnAUAdd";
        this.btnAUAdd.Size = new System.Drawing.Size(150, 27);
        this.btnAUAdd.TabIndex = 41;
        this.btnAUAdd.Text = "&Add";
        this.btnAUAdd.UseVisualStyleBackColor = true;
        this.btnAUAdd.Click += new EventHandler(btnAUAdd_Click);
        // 
        // btnAUDelete
        // 
        this.btnAUDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnAUDelete.Location = new System.Drawing.Point(518, 16);
        this.btnAUDelete.Margin = new Padding(3, 4, 3, 4);
        this.btnAUDelete.Name = "btnAUDelete";
        this.btnAUDelete.Size = new System.Drawing.Size(150, 27);
        this.btnAUDelete.TabIndex = 47;
        this.btnAUDelete.Text = "&Delete";
        this.btnAUDelete.UseVisualStyleBackColor = true;
        this.btnAUDelete.Click += new EventHandler(btnAUDelete_Click);
        // 
        // splitContainer42
        // 
        this.splitContainer42.BorderStyle = BorderStyle.FixedSingle;
        this.splitContainer42.Dock = DockStyle.Fill;
        this.splitContainer42.FixedPanel = FixedPanel.Panel1;
        this.splitContainer42.IsSplitterFixed = true;
        this.splitContainer42.Location = new System.Drawing.Point(0, 0);
        this.splitContainer42.Name = "splitContainer42";
        // 
        // splitContainer42.Panel1
        // 
        this.splitContainer42.Panel1.Controls.Add(this.TVResAU);
        this.splitContainer42.Panel1.Controls.Add(this.label3);
        // 
        // splitContainer42.Panel2
        // 
        this.splitContainer42.Panel2.Controls.Add(this.TVAltUnit);
        this.splitContainer42.Panel2.Controls.Add(this.label7);
        this.splitContainer42.Size = new System.Drawing.Size(1250, 559);
        this.splitContainer42.SplitterDistance = 400;
        this.splitContainer42.TabIndex = 113;
        // 
        // TVResAU
        // 
        this.TVResAU.Dock = DockStyle.Fill;
        this.TVResAU.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVResAU.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVResAU.FullRowSelect = true;
        this.TVResAU.HideSelection = false;
        this.TVResAU.Location = new System.Drawing.Point(0, 30);
        this.TVResAU.Margin = new Padding(3, 4, 3, 4);
        this.TVResAU.Name = "TVResAU";
        this.TVResAU.Size = new System.Drawing.Size(398, 527);
        this.TVResAU.TabIndex = 32;
        this.TVResAU.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVResAU.AfterSelect += new TreeViewEventHandler(this.TVResAU_AfterSelect);
        // 
        // label3
        // 
        this.label3.BorderStyle = BorderStyle.FixedSingle;
        this.label3.Dock = DockStyle.Top;
        this.label3.Location = new System.Drawing.Point(0, 0);
        this.label3.Name = "label3";
        this.label3.Padding = new Padding(5);
        this.label3.Size = new System.Drawing.Size(398, 30);
        this.label3.TabIndex = 88;
        this.label3.Text = "Resources";
        // 
        // TVAltUnit
        // 
        this.TVAltUnit.Dock = DockStyle.Fill;
        this.TVAltUnit.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVAltUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVAltUnit.FullRowSelect = true;
        this.TVAltUnit.HideSelection = false;
        this.TVAltUnit.Location = new System.Drawing.Point(0, 30);
        this.TVAltUnit.Name = "TVAltUnit";
        this.TVAltUnit.Size = new System.Drawing.Size(844, 527);
        this.TVAltUnit.TabIndex = 111;
        this.TVAltUnit.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        // 
        // label7
        // 
        this.label7.BorderStyle = BorderStyle.FixedSingle;
        this.label7.Dock = DockStyle.Top;
        this.label7.Location = new System.Drawing.Point(0, 0);
        this.label7.Name = "label7";
        this.label7.Padding = new Padding(5);
        this.label7.Size = new System.Drawing.Size(844, 30);
        this.label7.TabIndex = 112;
        this.label7.Text = "Units";
        // 
        // tabSS
        // 
        this.tabSS.BorderStyle = BorderStyle.FixedSingle;
        this.tabSS.Controls.Add(this.SCSS1);
        this.tabSS.Location = new System.Drawing.Point(4, 22);
        this.tabSS.Name = "tabSS";
        this.tabSS.Padding = new Padding(5);
        this.tabSS.Size = new System.Drawing.Size(1262, 635);
        this.tabSS.TabIndex = 11;
        this.tabSS.Text = "SubSets";
        this.tabSS.UseVisualStyleBackColor = true;
        // 
        // SCSS1
        // 
        this.SCSS1.BorderStyle = BorderStyle.FixedSingle;
        this.SCSS1.Dock = DockStyle.Fill;
        this.SCSS1.FixedPanel = FixedPanel.Panel1;
        this.SCSS1.IsSplitterFixed = true;
        this.SCSS1.Location = new System.Drawing.Point(5, 5);
        this.SCSS1.Name = "SCSS1";
        this.SCSS1.Orientation = Orientation.Horizontal;
        // 
        // SCSS1.Panel1
        // 
        this.SCSS1.Panel1.Controls.Add(this.txtSSName);
        this.SCSS1.Panel1.Controls.Add(this.label4);
        this.SCSS1.Panel1.Controls.Add(this.btnSSDeleteSS);
        this.SCSS1.Panel1.Controls.Add(this.btnSSAddSS);
        this.SCSS1.Panel1.Controls.Add(this.btnSSExit);
        // 
        // SCSS1.Panel2
        // 
        this.SCSS1.Panel2.Controls.Add(this.SCSS3);
        this.SCSS1.Size = new System.Drawing.Size(1250, 623);
        this.SCSS1.SplitterDistance = 60;
        this.SCSS1.TabIndex = 84;
        // 
        // txtSSName
        // 
        this.txtSSName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtSSName.Location = new System.Drawing.Point(101, 17);
        this.txtSSName.Name = "txtSSName";
        this.txtSSName.Size = new System.Drawing.Size(200, 22);
        this.txtSSName.TabIndex = 68;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label4.Location = new System.Drawing.Point(10, 21);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(87, 16);
        this.label4.TabIndex = 67;
        this.label4.Text = "Subset Name";
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnSSDeleteSS
        // 
        this.btnSSDeleteSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnSSDeleteSS.Location = new System.Drawing.Point(475, 16);
        this.btnSSDeleteSS.Name = "btnSSDeleteSS";
        this.btnSSDeleteSS.Size = new System.Drawing.Size(150, 27);
        this.btnSSDeleteSS.TabIndex = 70;
        this.btnSSDeleteSS.Text = "Delete";
        this.btnSSDeleteSS.UseVisualStyleBackColor = true;
        this.btnSSDeleteSS.Click += new EventHandler(btnSSDeleteSS_Click);
        // 
        // btnSSAddSS
        // 
        this.btnSSAddSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnSSAddSS.Location = new System.Drawing.Point(319, 16);
        this.btnSSAddSS.Name = "btnSSAddSS";
        this.btnSSAddSS.Size = new System.Drawing.Size(150, 27);
        this.btnSSAddSS.TabIndex = 69;
        this.btnSSAddSS.Text = "Add";
        this.btnSSAddSS.UseVisualStyleBackColor = true;
        this.btnSSAddSS.Click += new EventHandler(btnSSAddSS_Click);
        // 
        // btnSSExit
        // 
        this.btnSSExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnSSExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnSSExit.Location = new System.Drawing.Point(631, 16);
        this.btnSSExit.Name = "btnSSExit";
        this.btnSSExit.Size = new System.Drawing.Size(150, 27);
        this.btnSSExit.TabIndex = 78;
        this.btnSSExit.Text = "E&xit";
        this.btnSSExit.UseVisualStyleBackColor = true;
        this.btnSSExit.Click += new EventHandler(btnSSExit_Click);
        // 
        // SCSS3
        // 
        this.SCSS3.BorderStyle = BorderStyle.FixedSingle;
        this.SCSS3.Dock = DockStyle.Fill;
        this.SCSS3.FixedPanel = FixedPanel.Panel1;
        this.SCSS3.IsSplitterFixed = true;
        this.SCSS3.Location = new System.Drawing.Point(0, 0);
        this.SCSS3.Name = "SCSS3";
        // 
        // SCSS3.Panel1
        // 
        this.SCSS3.Panel1.Controls.Add(this.TVSSResources);
        this.SCSS3.Panel1.Controls.Add(this.label14);
        // 
        // SCSS3.Panel2
        // 
        this.SCSS3.Panel2.Controls.Add(this.SCSS4);
        this.SCSS3.Size = new System.Drawing.Size(1250, 559);
        this.SCSS3.SplitterDistance = 508;
        this.SCSS3.TabIndex = 0;
        // 
        // TVSSResources
        // 
        this.TVSSResources.CheckBoxes = true;
        this.TVSSResources.Dock = DockStyle.Fill;
        this.TVSSResources.DrawMode = TreeViewDrawMode.OwnerDrawText;
        this.TVSSResources.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVSSResources.HideSelection = false;
        this.TVSSResources.Location = new System.Drawing.Point(0, 28);
        this.TVSSResources.Name = "TVSSResources";
        this.TVSSResources.Size = new System.Drawing.Size(506, 529);
        this.TVSSResources.TabIndex = 72;
        this.TVSSResources.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        // 
        // label14
        // 
        this.label14.BorderStyle = BorderStyle.FixedSingle;
        this.label14.Dock = DockStyle.Top;
        this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label14.Location = new System.Drawing.Point(0, 0);
        this.label14.Name = "label14";
        this.label14.Padding = new Padding(5);
        this.label14.Size = new System.Drawing.Size(506, 28);
        this.label14.TabIndex = 66;
        this.label14.Text = "Resources";
        // 
        // SCSS4
        // 
        this.SCSS4.BorderStyle = BorderStyle.FixedSingle;
        this.SCSS4.Dock = DockStyle.Fill;
        this.SCSS4.FixedPanel = FixedPanel.Panel1;
        this.SCSS4.IsSplitterFixed = true;
        this.SCSS4.Location = new System.Drawing.Point(0, 0);
        this.SCSS4.Name = "SCSS4";
        // 
        // SCSS4.Panel1
        // 
        this.SCSS4.Panel1.Controls.Add(this.btnSSAdd);
        this.SCSS4.Panel1.Controls.Add(this.btnSSDel);
        this.SCSS4.Panel1.Controls.Add(this.btnSSMoveUp);
        this.SCSS4.Panel1.Controls.Add(this.btnSSAddAll);
        this.SCSS4.Panel1.Controls.Add(this.btnSSMoveDown);
        // 
        // SCSS4.Panel2
        // 
        this.SCSS4.Panel2.Controls.Add(this.TVSSSS);
        this.SCSS4.Panel2.Controls.Add(this.label15);
        this.SCSS4.Size = new System.Drawing.Size(738, 559);
        this.SCSS4.SplitterDistance = 160;
        this.SCSS4.TabIndex = 0;
        // 
        // btnSSAdd
        // 
        this.btnSSAdd.Font = new System.Drawing.Font("Arial", 13F);
        this.btnSSAdd.Location = new System.Drawing.Point(15, 28);
        this.btnSSAdd.Name = "btnSSAdd";
        this.btnSSAdd.Size = new System.Drawing.Size(77, 25);
        this.btnSSAdd.TabIndex = 74;
        this.btnSSAdd.Text = ">";
        this.btnSSAdd.UseVisualStyleBackColor = true;
        this.btnSSAdd.Click += new EventHandler(btnSSAdd_Click);
        // 
        // btnSSDel
        // 
        this.btnSSDel.Font = new System.Drawing.Font("Arial", 13F);
        this.btnSSDel.Location = new System.Drawing.Point(15, 59);
        this.btnSSDel.Name = "btnSSDel";
        this.btnSSDel.Size = new System.Drawing.Size(77, 25);
        this.btnSSDel.TabIndex = 77;
        this.btnSSDel.Text = "<";
        this.btnSSDel.UseVisualStyleBackColor = true;
        this.btnSSDel.Click += new EventHandler(btnSSDel_Click);
        // 
        // btnSSMoveUp
        // 
        this.btnSSMoveUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnSSMoveUp.ForeColor = System.Drawing.Color.Black;
        this.btnSSMoveUp.Location = new System.Drawing.Point(15, 90);
        this.btnSSMoveUp.Name = "btnSSMoveUp";
        this.btnSSMoveUp.Size = new System.Drawing.Size(77, 25);
        this.btnSSMoveUp.TabIndex = 75;
        this.btnSSMoveUp.Text = "/\\";
        this.btnSSMoveUp.UseVisualStyleBackColor = true;
        this.btnSSMoveUp.Click += new EventHandler(btnSSMoveUp_Click);
        // 
        // btnSSAddAll
        // 
        this.btnSSAddAll.Font = new System.Drawing.Font("Arial", 13F);
        this.btnSSAddAll.Location = new System.Drawing.Point(15, 168);
        this.btnSSAddAll.Name = "btnSSAddAll";
        this.btnSSAddAll.Size = new System.Drawing.Size(77, 25);
        this.btnSSAddAll.TabIndex = 80;
        this.btnSSAddAll.Text = ">>";
        this.btnSSAddAll.UseVisualStyleBackColor = true;
        this.btnSSAddAll.Click += new EventHandler(btnSSAddAll_Click);
        // 
        // btnSSMoveDown
        // 
        this.btnSSMoveDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnSSMoveDown.ForeColor = System.Drawing.Color.Black;
        this.btnSSMoveDown.Location = new System.Drawing.Point(15, 121);
        this.btnSSMoveDown.Name = "btnSSMoveDown";
        this.btnSSMoveDown.Size = new System.Drawing.Size(77, 25);
        this.btnSSMoveDown.TabIndex = 76;
        this.btnSSMoveDown.Text = "\\/";
        this.btnSSMoveDown.UseVisualStyleBackColor = true;
        this.btnSSMoveDown.Click += new EventHandler(btnSSMoveDown_Click);
    }
}
