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
        ((Control)btnNewResMoveUp).Click += new EventHandler(btnNewResMoveUp_Click);

        // 
        // btnNewResDelete
        // 
        ((Control)btnNewResDelete).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)btnNewResDelete).Location = new System.Drawing.Point(640, 16);
        ((Control)btnNewResDelete).Margin = new Padding(4, 5, 4, 5);
        ((Control)btnNewResDelete).Name = "btnNewResDelete";
        ((Control)btnNewResDelete).Size = new System.Drawing.Size(150, 27);
        ((Control)btnNewResDelete).TabIndex = 47;
        ((Control)btnNewResDelete).Text = "&Delete";
        ((ButtonBase)btnNewResDelete).UseVisualStyleBackColor = true;
        ((Control)btnNewResDelete).Click += new EventHandler(btnNewResDelete_Click);
        // 
        // btnNewResExit
        // 
        this.btnNewResExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ((Control)btnNewResExit).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)btnNewResExit).Location = new System.Drawing.Point(1060, 16);
        ((Control)btnNewResExit).Margin = new Padding(4, 5, 4, 5);
        ((Control)btnNewResExit).Name = "btnNewResExit";
        ((Control)btnNewResExit).Size = new System.Drawing.Size(45, 27);
        ((Control)btnNewResExit).TabIndex = 48;
        ((Control)btnNewResExit).Text = "X";
        ((ButtonBase)btnNewResExit).UseVisualStyleBackColor = true;
        ((Control)btnNewResExit).Click += new EventHandler(btnNewResExit_Click);
        // 
        // SCAddNew1
        // 
        this.SCAddNew1.BorderStyle = BorderStyle.FixedSingle;
        this.SCAddNew1.Dock = DockStyle.Fill;
        this.SCAddNew1.FixedPanel = FixedPanel.Panel1;
        this.SCAddNew1.IsSplitterFixed = true;
        ((Control)this.SCAddNew1).Location = new System.Drawing.Point(0, 0);
        ((Control)this.SCAddNew1).Name = "SCAddNew1";
        // 
        // SCAddNew1.Panel1
        // 
        ((Control)this.SCAddNew1.Panel1).Controls.Add((Control)this.TVNewRes);
        ((Control)this.SCAddNew1.Panel1).Controls.Add((Control)this.label13);
        // 
        // SCAddNew1.Panel2
        // 
        ((Control)this.SCAddNew1.Panel2).Controls.Add((Control)this.SCAddNew2);
        ((Control)this.SCAddNew1).Size = new System.Drawing.Size(1250, 559);
        this.SCAddNew1.SplitterDistance = 400;
        ((Control)this.SCAddNew1).TabIndex = 71;
        // 
        // TVNewRes
        // 
        ((Control)this.TVNewRes).Dock = DockStyle.Fill;
        this.TVNewRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
        ((Control)this.TVNewRes).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVNewRes.FullRowSelect = true;
        this.TVNewRes.HideSelection = false;
        ((Control)this.TVNewRes).Location = new System.Drawing.Point(0, 28);
        ((Control)this.TVNewRes).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.TVNewRes).Name = "TVNewRes";
        ((Control)this.TVNewRes).Size = new System.Drawing.Size(398, 529);
        ((Control)this.TVNewRes).TabIndex = 53;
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
        ((Control)this.SCAddNew2).Location = new System.Drawing.Point(0, 0);
        ((Control)this.SCAddNew2).Name = "SCAddNew2";
        // 
        // SCAddNew2.Panel1
        // 
        ((Control)this.SCAddNew2.Panel1).Controls.Add((Control)this.TVNewUnits);
        ((Control)this.SCAddNew2.Panel1).Controls.Add((Control)this.label10);
        // 
        // SCAddNew2.Panel2
        // 
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.label20);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.txtNewResCode);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.txtAddNewResAdvNotice);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.label5);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.GrBox);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.chkNewResTimeDependent);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.label9);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.txtNewResRate);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.label8);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.txtNewResName);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.label12);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.txtNewResDesc);
        ((Control)this.SCAddNew2.Panel2).Controls.Add((Control)this.label11);
        ((Control)this.SCAddNew2).Size = new System.Drawing.Size(846, 559);
        this.SCAddNew2.SplitterDistance = 279;
        ((Control)this.SCAddNew2).TabIndex = 0;
        // 
        // TVNewUnits
        // 
        ((Control)this.TVNewUnits).Dock = DockStyle.Fill;
        this.TVNewUnits.DrawMode = TreeViewDrawMode.OwnerDrawText;
        ((Control)this.TVNewUnits).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVNewUnits.FullRowSelect = true;
        this.TVNewUnits.HideSelection = false;
        ((Control)this.TVNewUnits).Location = new System.Drawing.Point(0, 28);
        ((Control)this.TVNewUnits).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.TVNewUnits).Name = "TVNewUnits";
        ((Control)this.TVNewUnits).Size = new System.Drawing.Size(277, 529);
        ((Control)this.TVNewUnits).TabIndex = 67;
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
        ((Control)this.label20).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label20).Location = new System.Drawing.Point(283, 10);
        ((Control)this.label20).Name = "label20";
        ((Control)this.label20).Size = new System.Drawing.Size(256, 82);
        ((Control)this.label20).TabIndex = 68;
        ((Control)this.label20).Text = "Note : \r\nLevel 1 = Resource Verticle , Fixed\r\nLevel 2 = Group , Can Be added or deleted\r\nLevel 3 = Resource \r\nLevel 4 = Resource Brand\r\n";
        this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResCode
        // 
        ((Control)this.txtNewResCode).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtNewResCode).Location = new System.Drawing.Point(21, 52);
        ((Control)this.txtNewResCode).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.txtNewResCode).Name = "txtNewResCode";
        ((Control)this.txtNewResCode).Size = new System.Drawing.Size(112, 22);
        ((Control)this.txtNewResCode).TabIndex = 65;
        // 
        // txtAddNewResAdvNotice
        // 
        ((Control)this.txtAddNewResAdvNotice).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtAddNewResAdvNotice).Location = new System.Drawing.Point(21, 331);
        ((Control)this.txtAddNewResAdvNotice).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.txtAddNewResAdvNotice).Name = "txtAddNewResAdvNotice";
        ((Control)this.txtAddNewResAdvNotice).Size = new System.Drawing.Size(112, 22);
        ((Control)this.txtAddNewResAdvNotice).TabIndex = 70;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        ((Control)this.label5).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label5).Location = new System.Drawing.Point(24, 313);
        ((Control)this.label5).Name = "label5";
        ((Control)this.label5).Size = new System.Drawing.Size(107, 16);
        ((Control)this.label5).TabIndex = 69;
        ((Control)this.label5).Text = "Adv. Notice Days";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // GrBox
        // 
        ((Control)this.GrBox).Controls.Add((Control)this.chkMTAcrossItems);
        ((Control)this.GrBox).Controls.Add((Control)this.txtNewResClubDist);
        ((Control)this.GrBox).Controls.Add((Control)this.lblClubDist);
        ((Control)this.GrBox).Controls.Add((Control)this.txtNewResCapacity);
        ((Control)this.GrBox).Controls.Add((Control)this.lblCapacity);
        ((Control)this.GrBox).Location = new System.Drawing.Point(22, 392);
        ((Control)this.GrBox).Name = "GrBox";
        ((Control)this.GrBox).Size = new System.Drawing.Size(292, 87);
        ((Control)this.GrBox).TabIndex = 63;
        this.GrBox.TabStop = false;
        ((Control)this.GrBox).Visible = false;
        // 
        // chkMTAcrossItems
        // 
        this.chkMTAcrossItems.AutoSize = true;
        ((Control)this.chkMTAcrossItems).Font = new System.Drawing.Font("Arial", 9.75F);
        ((Control)this.chkMTAcrossItems).Location = new System.Drawing.Point(15, 63);
        ((Control)this.chkMTAcrossItems).Name = "chkMTAcrossItems";
        ((Control)this.chkMTAcrossItems).Size = new System.Drawing.Size(179, 20);
        ((Control)this.chkMTAcrossItems).TabIndex = 41;
        ((Control)this.chkMTAcrossItems).Text = "MultiTasking Across Items";
        ((ButtonBase)this.chkMTAcrossItems).UseVisualStyleBackColor = true;
        // 
        // txtNewResClubDist
        // 
        ((Control)this.txtNewResClubDist).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtNewResClubDist).Location = new System.Drawing.Point(134, 33);
        ((Control)this.txtNewResClubDist).Margin = new Padding(4, 5, 4, 5);
        ((Control)this.txtNewResClubDist).Name = "txtNewResClubDist";
        ((Control)this.txtNewResClubDist).Size = new System.Drawing.Size(113, 22);
        ((Control)this.txtNewResClubDist).TabIndex = 19;
        // 
        // lblClubDist
        // 
        this.lblClubDist.AutoSize = true;
        ((Control)this.lblClubDist).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.lblClubDist).Location = new System.Drawing.Point(137, 15);
        ((Control)this.lblClubDist).Margin = new Padding(4, 0, 4, 0);
        ((Control)this.lblClubDist).Name = "lblClubDist";
        ((Control)this.lblClubDist).Size = new System.Drawing.Size(111, 16);
        ((Control)this.lblClubDist).TabIndex = 18;
        ((Control)this.lblClubDist).Text = "MultiTasking Dist.";
        this.lblClubDist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResCapacity
        // 
        ((Control)this.txtNewResCapacity).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtNewResCapacity).Location = new System.Drawing.Point(15, 33);
        ((Control)this.txtNewResCapacity).Margin = new Padding(4, 5, 4, 5);
        ((Control)this.txtNewResCapacity).Name = "txtNewResCapacity";
        ((Control)this.txtNewResCapacity).Size = new System.Drawing.Size(113, 22);
        ((Control)this.txtNewResCapacity).TabIndex = 15;
        // 
        // lblCapacity
        // 
        this.lblCapacity.AutoSize = true;
        ((Control)this.lblCapacity).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.lblCapacity).Location = new System.Drawing.Point(18, 15);
        ((Control)this.lblCapacity).Margin = new Padding(4, 0, 4, 0);
        ((Control)this.lblCapacity).Name = "lblCapacity";
        ((Control)this.lblCapacity).Size = new System.Drawing.Size(59, 16);
        ((Control)this.lblCapacity).TabIndex = 14;
        ((Control)this.lblCapacity).Text = "Capacity";
        this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // chkNewResTimeDependent
        // 
        this.chkNewResTimeDependent.AutoSize = true;
        ((Control)this.chkNewResTimeDependent).Location = new System.Drawing.Point(22, 369);
        ((Control)this.chkNewResTimeDependent).Name = "chkNewResTimeDependent";
        ((Control)this.chkNewResTimeDependent).Size = new System.Drawing.Size(73, 17);
        ((Control)this.chkNewResTimeDependent).TabIndex = 62;
        ((Control)this.chkNewResTimeDependent).Text = "Round off";
        ((ButtonBase)this.chkNewResTimeDependent).UseVisualStyleBackColor = true;
        ((Control)this.chkNewResTimeDependent).Click += new EventHandler(chkNewTimeDependent_Click);
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        ((Control)this.label9).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label9).Location = new System.Drawing.Point(142, 34);
        ((Control)this.label9).Name = "label9";
        ((Control)this.label9).Size = new System.Drawing.Size(75, 16);
        ((Control)this.label9).TabIndex = 58;
        ((Control)this.label9).Text = "Rate (Rs.) :";
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResRate
        // 
        ((Control)this.txtNewResRate).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtNewResRate).Location = new System.Drawing.Point(139, 52);
        ((Control)this.txtNewResRate).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.txtNewResRate).Name = "txtNewResRate";
        ((Control)this.txtNewResRate).Size = new System.Drawing.Size(112, 22);
        ((Control)this.txtNewResRate).TabIndex = 59;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        ((Control)this.label8).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label8).Location = new System.Drawing.Point(24, 34);
        ((Control)this.label8).Name = "label8";
        ((Control)this.label8).Size = new System.Drawing.Size(46, 16);
        ((Control)this.label8).TabIndex = 64;
        ((Control)this.label8).Text = "Code :";
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResName
        // 
        ((Control)this.txtNewResName).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtNewResName).Location = new System.Drawing.Point(21, 100);
        ((Control)this.txtNewResName).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.txtNewResName).Name = "txtNewResName";
        ((Control)this.txtNewResName).Size = new System.Drawing.Size(518, 22);
        ((Control)this.txtNewResName).TabIndex = 55;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        ((Control)this.label12).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label12).Location = new System.Drawing.Point(24, 82);
        ((Control)this.label12).Name = "label12";
        ((Control)this.label12).Size = new System.Drawing.Size(50, 16);
        ((Control)this.label12).TabIndex = 54;
        ((Control)this.label12).Text = "Name :";
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNewResDesc
        // 
        ((Control)this.txtNewResDesc).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtNewResDesc).Location = new System.Drawing.Point(21, 152);
        ((Control)this.txtNewResDesc).Margin = new Padding(3, 4, 3, 4);
        ((TextBoxBase)this.txtNewResDesc).Multiline = true;
        ((Control)this.txtNewResDesc).Name = "txtNewResDesc";
        ((Control)this.txtNewResDesc).Size = new System.Drawing.Size(518, 157);
        ((Control)this.txtNewResDesc).TabIndex = 57;
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        ((Control)this.label11).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label11).Location = new System.Drawing.Point(24, 134);
        ((Control)this.label11).Name = "label11";
        ((Control)this.label11).Size = new System.Drawing.Size(81, 16);
        ((Control)this.label11).TabIndex = 56;
        ((Control)this.label11).Text = "Description :";
        this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tabUnit
        // 
        ((Panel)this.tabUnit).BorderStyle = BorderStyle.FixedSingle;
        ((Control)this.tabUnit).Controls.Add((Control)this.splitContainer11);
        this.tabUnit.Location = new System.Drawing.Point(4, 22);
        ((Control)this.tabUnit).Name = "tabUnit";
        ((Control)this.tabUnit).Padding = new Padding(5);
        ((Control)this.tabUnit).Size = new System.Drawing.Size(1262, 635);
        this.tabUnit.TabIndex = 14;
        ((Control)this.tabUnit).Text = "Unit";
        this.tabUnit.UseVisualStyleBackColor = true;
        // 
        // splitContainer11
        // 
        this.splitContainer11.BorderStyle = BorderStyle.FixedSingle;
        this.splitContainer11.Dock = DockStyle.Fill;
        this.splitContainer11.FixedPanel = FixedPanel.Panel1;
        this.splitContainer11.IsSplitterFixed = true;
        ((Control)this.splitContainer11).Location = new System.Drawing.Point(5, 5);
        ((Control)this.splitContainer11).Name = "splitContainer11";
        this.splitContainer11.Orientation = Orientation.Horizontal;
        // 
        // splitContainer11.Panel1
        // 
        ((Control)this.splitContainer11.Panel1).Controls.Add((Control)this.btnUnitAddGr);
        ((Control)this.splitContainer11.Panel1).Controls.Add((Control)this.btnUnitsWriteFile);
        ((Control)this.splitContainer11.Panel1).Controls.Add((Control)this.btnUnitAdd);
        ((Control)this.splitContainer11.Panel1).Controls.Add((Control)this.btnUnitDelete);
        ((Control)this.splitContainer11.Panel1).Controls.Add((Control)this.btnUnitExit);
        ((Control)this.splitContainer11.Panel1).Controls.Add((Control)this.btnUnitReadFile);
        ((Control)this.splitContainer11.Panel1).Controls.Add((Control)this.btnUnitUpdate);
        // 
        // splitContainer11.Panel2
        // 
        ((Control)this.splitContainer11.Panel2).Controls.Add((Control)this.SCUnits);
        ((Control)this.splitContainer11).Size = new System.Drawing.Size(1250, 623);
        this.splitContainer11.SplitterDistance = 60;
        ((Control)this.splitContainer11).TabIndex = 44;
        // 
        // btnUnitAddGr
        // 
        ((Control)this.btnUnitAddGr).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnUnitAddGr).Location = new System.Drawing.Point(8, 16);
        ((Control)this.btnUnitAddGr).Name = "btnUnitAddGr";
        ((Control)this.btnUnitAddGr).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnUnitAddGr).TabIndex = 36;
        ((Control)this.btnUnitAddGr).Text = "Add Gr";
        ((ButtonBase)this.btnUnitAddGr).UseVisualStyleBackColor = true;
        ((Control)this.btnUnitAddGr).Click += new EventHandler(btnUnitAddGr_Click);
        // 
        // btnUnitsWriteFile
        // 
        ((Control)this.btnUnitsWriteFile).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnUnitsWriteFile).Location = new System.Drawing.Point(788, 16);
        ((Control)this.btnUnitsWriteFile).Name = "btnUnitsWriteFile";
        ((Control)this.btnUnitsWriteFile).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnUnitsWriteFile).TabIndex = 16;
        ((Control)this.btnUnitsWriteFile).Text = "Write File";
        ((ButtonBase)this.btnUnitsWriteFile).UseVisualStyleBackColor = true;
        ((Control)this.btnUnitsWriteFile).Click += new EventHandler(btnUnitsWriteFile_Click);
        // 
        // btnUnitAdd
        // 
        ((Control)this.btnUnitAdd).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnUnitAdd).Location = new System.Drawing.Point(164, 16);
        ((Control)this.btnUnitAdd).Name = "btnUnitAdd";
        ((Control)this.btnUnitAdd).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnUnitAdd).TabIndex = 9;
        ((Control)this.btnUnitAdd).Text = "Add";
        ((ButtonBase)this.btnUnitAdd).UseVisualStyleBackColor = true;
        ((Control)this.btnUnitAdd).Click += new EventHandler(btnUnitAdd_Click);
        // 
        // btnUnitDelete
        // 
        ((Control)this.btnUnitDelete).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnUnitDelete).Location = new System.Drawing.Point(476, 16);
        ((Control)this.btnUnitDelete).Name = "btnUnitDelete";
        ((Control)this.btnUnitDelete).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnUnitDelete).TabIndex = 13;
        ((Control)this.btnUnitDelete).Text = "Delete";
        ((ButtonBase)this.btnUnitDelete).UseVisualStyleBackColor = true;
        ((Control)this.btnUnitDelete).Click += new EventHandler(btnUnitDelete_Click);
        // 
        // btnUnitExit
        // 
        this.btnUnitExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ((Control)this.btnUnitExit).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnUnitExit).Location = new System.Drawing.Point(944, 16);
        ((Control)this.btnUnitExit).Name = "btnUnitExit";
        ((Control)this.btnUnitExit).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnUnitExit).TabIndex = 14;
        ((Control)this.btnUnitExit).Text = "Exit";
        ((ButtonBase)this.btnUnitExit).UseVisualStyleBackColor = true;
        ((Control)this.btnUnitExit).Click += new EventHandler(btnUnitExit_Click);
        // 
        // btnUnitReadFile
        // 
        ((Control)this.btnUnitReadFile).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnUnitReadFile).Location = new System.Drawing.Point(632, 16);
        ((Control)this.btnUnitReadFile).Name = "btnUnitReadFile";
        ((Control)this.btnUnitReadFile).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnUnitReadFile).TabIndex = 15;
        ((Control)this.btnUnitReadFile).Text = "Read File";
        ((ButtonBase)this.btnUnitReadFile).UseVisualStyleBackColor = true;
        ((Control)this.btnUnitReadFile).Click += new EventHandler(btnUnitReadFile_Click);
        // 
        // btnUnitUpdate
        // 
        ((Control)this.btnUnitUpdate).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnUnitUpdate).Location = new System.Drawing.Point(320, 16);
        ((Control)this.btnUnitUpdate).Name = "btnUnitUpdate";
        ((Control)this.btnUnitUpdate).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnUnitUpdate).TabIndex = 10;
        ((Control)this.btnUnitUpdate).Text = "Update";
        ((ButtonBase)this.btnUnitUpdate).UseVisualStyleBackColor = true;
        ((Control)this.btnUnitUpdate).Click += new EventHandler(btnUnitUpdate_Click);
        // 
        // SCUnits
        // 
        this.SCUnits.BorderStyle = BorderStyle.FixedSingle;
        this.SCUnits.Dock = DockStyle.Fill;
        ((Control)this.SCUnits).Location = new System.Drawing.Point(0, 0);
        ((Control)this.SCUnits).Name = "SCUnits";
        // 
        // SCUnits.Panel1
        // 
        ((Control)this.SCUnits.Panel1).Controls.Add((Control)this.TVUnit);
        ((Control)this.SCUnits.Panel1).Controls.Add((Control)this.label34);
        // 
        // SCUnits.Panel2
        // 
        ((Control)this.SCUnits.Panel2).Controls.Add((Control)this.txtUnitName);
        ((Control)this.SCUnits.Panel2).Controls.Add((Control)this.label26);
        ((Control)this.SCUnits.Panel2).Controls.Add((Control)this.txtUnitDesc);
        ((Control)this.SCUnits.Panel2).Controls.Add((Control)this.label24);
        ((Control)this.SCUnits).Size = new System.Drawing.Size(1250, 559);
        this.SCUnits.SplitterDistance = 400;
        ((Control)this.SCUnits).TabIndex = 43;
        // 
        // TVUnit
        // 
        ((Control)this.TVUnit).Dock = DockStyle.Fill;
        this.TVUnit.DrawMode = TreeViewDrawMode.OwnerDrawText;
        ((Control)this.TVUnit).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVUnit.FullRowSelect = true;
        this.TVUnit.HideSelection = false;
        ((Control)this.TVUnit).Location = new System.Drawing.Point(0, 28);
        ((Control)this.TVUnit).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.TVUnit).Name = "TVUnit";
        ((Control)this.TVUnit).Size = new System.Drawing.Size(398, 529);
        ((Control)this.TVUnit).TabIndex = 42;
        this.TVUnit.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVUnit.AfterSelect += new TreeViewEventHandler(this.TVUnits_AfterSelect);
        // 
        // label34
        // 
        ((Control)this.label34).BackColor = System.Drawing.Color.Transparent;
        this.label34.BorderStyle = BorderStyle.FixedSingle;
        this.label34.Dock = DockStyle.Top;
        ((Control)this.label34).Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label34).Location = new System.Drawing.Point(0, 0);
        ((Control)this.label34).Name = "label34";
        ((Control)this.label34).Padding = new Padding(5);
        ((Control)this.label34).Size = new System.Drawing.Size(398, 28);
        ((Control)this.label34).TabIndex = 102;
        ((Control)this.label34).Text = "Units";
        // 
        // txtUnitName
        // 
        ((Control)this.txtUnitName).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtUnitName).Location = new System.Drawing.Point(22, 34);
        ((Control)this.txtUnitName).Name = "txtUnitName";
        ((Control)this.txtUnitName).Size = new System.Drawing.Size(220, 22);
        ((Control)this.txtUnitName).TabIndex = 36;
        // 
        // label26
        // 
        this.label26.AutoSize = true;
        ((Control)this.label26).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label26).Location = new System.Drawing.Point(25, 67);
        ((Control)this.label26).Name = "label26";
        ((Control)this.label26).Size = new System.Drawing.Size(73, 16);
        ((Control)this.label26).TabIndex = 37;
        ((Control)this.label26).Text = "Description";
        this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txtUnitDesc
        // 
        ((Control)this.txtUnitDesc).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtUnitDesc).Location = new System.Drawing.Point(22, 85);
        ((Control)this.txtUnitDesc).Name = "txtUnitDesc";
        ((Control)this.txtUnitDesc).Size = new System.Drawing.Size(220, 22);
        ((Control)this.txtUnitDesc).TabIndex = 38;
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        ((Control)this.label24).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label24).Location = new System.Drawing.Point(25, 16);
        ((Control)this.label24).Name = "label24";
        ((Control)this.label24).Size = new System.Drawing.Size(69, 16);
        ((Control)this.label24).TabIndex = 35;
        ((Control)this.label24).Text = "Unit Name";
        this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tabAltUnits
        // 
        ((Panel)this.tabAltUnits).BorderStyle = BorderStyle.FixedSingle;
        ((Control)this.tabAltUnits).Controls.Add((Control)this.SCAltUnit);
        this.tabAltUnits.Location = new System.Drawing.Point(4, 22);
        ((Control)this.tabAltUnits).Name = "tabAltUnits";
        ((Control)this.tabAltUnits).Padding = new Padding(5);
        ((Control)this.tabAltUnits).Size = new System.Drawing.Size(1262, 635);
        this.tabAltUnits.TabIndex = 17;
        ((Control)this.tabAltUnits).Text = "Alt Units";
        this.tabAltUnits.UseVisualStyleBackColor = true;
        // 
        // SCAltUnit
        // 
        this.SCAltUnit.BorderStyle = BorderStyle.FixedSingle;
        this.SCAltUnit.Dock = DockStyle.Fill;
        this.SCAltUnit.FixedPanel = FixedPanel.Panel1;
        this.SCAltUnit.IsSplitterFixed = true;
        ((Control)this.SCAltUnit).Location = new System.Drawing.Point(5, 5);
        ((Control)this.SCAltUnit).Name = "SCAltUnit";
        this.SCAltUnit.Orientation = Orientation.Horizontal;
        // 
        // SCAltUnit.Panel1
        // 
        ((Control)this.SCAltUnit.Panel1).Controls.Add((Control)this.btnAUExit);
        ((Control)this.SCAltUnit.Panel1).Controls.Add((Control)this.label16);
        ((Control)this.SCAltUnit.Panel1).Controls.Add((Control)this.txtAUMF);
        ((Control)this.SCAltUnit.Panel1).Controls.Add((Control)this.btnAUUpDate);
        ((Control)this.SCAltUnit.Panel1).Controls.Add((Control)this.btnAUAdd);
        ((Control)this.SCAltUnit.Panel1).Controls.Add((Control)this.btnAUDelete);
        // 
        // SCAltUnit.Panel2
        // 
        ((Control)this.SCAltUnit.Panel2).Controls.Add((Control)this.splitContainer42);
        ((Control)this.SCAltUnit).Size = new System.Drawing.Size(1250, 623);
        this.SCAltUnit.SplitterDistance = 60;
        ((Control)this.SCAltUnit).TabIndex = 112;
        // 
        // btnAUExit
        // 
        this.btnAUExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ((Control)this.btnAUExit).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnAUExit).Location = new System.Drawing.Point(674, 16);
        ((Control)this.btnAUExit).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.btnAUExit).Name = "btnAUExit";
        ((Control)this.btnAUExit).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnAUExit).TabIndex = 48;
        ((Control)this.btnAUExit).Text = "E&xit";
        ((ButtonBase)this.btnAUExit).UseVisualStyleBackColor = true;
        ((Control)this.btnAUExit).Click += new EventHandler(btnAUExit_Click);
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        ((Control)this.label16).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label16).Location = new System.Drawing.Point(10, 21);
        ((Control)this.label16).Name = "label16";
        ((Control)this.label16).Size = new System.Drawing.Size(70, 16);
        ((Control)this.label16).TabIndex = 41;
        ((Control)this.label16).Text = "Mul Factor";
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtAUMF
        // 
        ((Control)this.txtAUMF).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtAUMF).Location = new System.Drawing.Point(82, 18);
        ((Control)this.txtAUMF).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.txtAUMF).Name = "txtAUMF";
        ((Control)this.txtAUMF).Size = new System.Drawing.Size(118, 22);
        ((Control)this.txtAUMF).TabIndex = 42;
        // 
        // btnAUUpDate
        // 
        ((Control)this.btnAUUpDate).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnAUUpDate).Location = new System.Drawing.Point(362, 16);
        ((Control)this.btnAUUpDate).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.btnAUUpDate).Name = "btnAUUpDate";
        ((Control)this.btnAUUpDate).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnAUUpDate).TabIndex = 42;
        ((Control)this.btnAUUpDate).Text = "Updat&e";
        ((ButtonBase)this.btnAUUpDate).UseVisualStyleBackColor = true;
        ((Control)this.btnAUUpDate).Click += new EventHandler(btnAUUpDate_Click);
        // 
        // btnAUAdd
        // 
        ((Control)this.btnAUAdd).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnAUAdd).Location = new System.Drawing.Point(206, 16);
        ((Control)this.btnAUAdd).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.btnAUAdd).Name = "btnAUAdd";
        ((Control)this.btnAUAdd).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnAUAdd).TabIndex = 41;
        ((Control)this.btnAUAdd).Text = "&Add";
        ((ButtonBase)this.btnAUAdd).UseVisualStyleBackColor = true;
        ((Control)this.btnAUAdd).Click += new EventHandler(btnAUAdd_Click);
        // 
        // btnAUDelete
        // 
        ((Control)this.btnAUDelete).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnAUDelete).Location = new System.Drawing.Point(518, 16);
        ((Control)this.btnAUDelete).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.btnAUDelete).Name = "btnAUDelete";
        ((Control)this.btnAUDelete).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnAUDelete).TabIndex = 47;
        ((Control)this.btnAUDelete).Text = "&Delete";
        ((ButtonBase)this.btnAUDelete).UseVisualStyleBackColor = true;
        ((Control)this.btnAUDelete).Click += new EventHandler(btnAUDelete_Click);
        // 
        // splitContainer42
        // 
        this.splitContainer42.BorderStyle = BorderStyle.FixedSingle;
        this.splitContainer42.Dock = DockStyle.Fill;
        this.splitContainer42.FixedPanel = FixedPanel.Panel1;
        this.splitContainer42.IsSplitterFixed = true;
        ((Control)this.splitContainer42).Location = new System.Drawing.Point(0, 0);
        ((Control)this.splitContainer42).Name = "splitContainer42";
        // 
        // splitContainer42.Panel1
        // 
        ((Control)this.splitContainer42.Panel1).Controls.Add((Control)this.TVResAU);
        ((Control)this.splitContainer42.Panel1).Controls.Add((Control)this.label3);
        // 
        // splitContainer42.Panel2
        // 
        ((Control)this.splitContainer42.Panel2).Controls.Add((Control)this.TVAltUnit);
        ((Control)this.splitContainer42.Panel2).Controls.Add((Control)this.label7);
        ((Control)this.splitContainer42).Size = new System.Drawing.Size(1250, 559);
        this.splitContainer42.SplitterDistance = 400;
        ((Control)this.splitContainer42).TabIndex = 113;
        // 
        // TVResAU
        // 
        ((Control)this.TVResAU).Dock = DockStyle.Fill;
        this.TVResAU.DrawMode = TreeViewDrawMode.OwnerDrawText;
        ((Control)this.TVResAU).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVResAU.FullRowSelect = true;
        this.TVResAU.HideSelection = false;
        ((Control)this.TVResAU).Location = new System.Drawing.Point(0, 30);
        ((Control)this.TVResAU).Margin = new Padding(3, 4, 3, 4);
        ((Control)this.TVResAU).Name = "TVResAU";
        ((Control)this.TVResAU).Size = new System.Drawing.Size(398, 527);
        ((Control)this.TVResAU).TabIndex = 32;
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
        ((Control)this.TVAltUnit).Dock = DockStyle.Fill;
        this.TVAltUnit.DrawMode = TreeViewDrawMode.OwnerDrawText;
        ((Control)this.TVAltUnit).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVAltUnit.FullRowSelect = true;
        this.TVAltUnit.HideSelection = false;
        ((Control)this.TVAltUnit).Location = new System.Drawing.Point(0, 30);
        ((Control)this.TVAltUnit).Name = "TVAltUnit";
        ((Control)this.TVAltUnit).Size = new System.Drawing.Size(844, 527);
        ((Control)this.TVAltUnit).TabIndex = 111;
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
        ((Panel)this.tabSS).BorderStyle = BorderStyle.FixedSingle;
        ((Control)this.tabSS).Controls.Add((Control)this.SCSS1);
        this.tabSS.Location = new System.Drawing.Point(4, 22);
        ((Control)this.tabSS).Name = "tabSS";
        ((Control)this.tabSS).Padding = new Padding(5);
        ((Control)this.tabSS).Size = new System.Drawing.Size(1262, 635);
        this.tabSS.TabIndex = 11;
        ((Control)this.tabSS).Text = "SubSets";
        this.tabSS.UseVisualStyleBackColor = true;
        // 
        // SCSS1
        // 
        this.SCSS1.BorderStyle = BorderStyle.FixedSingle;
        this.SCSS1.Dock = DockStyle.Fill;
        this.SCSS1.FixedPanel = FixedPanel.Panel1;
        this.SCSS1.IsSplitterFixed = true;
        ((Control)this.SCSS1).Location = new System.Drawing.Point(5, 5);
        ((Control)this.SCSS1).Name = "SCSS1";
        this.SCSS1.Orientation = Orientation.Horizontal;
        // 
        // SCSS1.Panel1
        // 
        ((Control)this.SCSS1.Panel1).Controls.Add((Control)this.txtSSName);
        ((Control)this.SCSS1.Panel1).Controls.Add((Control)this.label4);
        ((Control)this.SCSS1.Panel1).Controls.Add((Control)this.btnSSDeleteSS);
        ((Control)this.SCSS1.Panel1).Controls.Add((Control)this.btnSSAddSS);
        ((Control)this.SCSS1.Panel1).Controls.Add((Control)this.btnSSExit);
        // 
        // SCSS1.Panel2
        // 
        ((Control)this.SCSS1.Panel2).Controls.Add((Control)this.SCSS3);
        ((Control)this.SCSS1).Size = new System.Drawing.Size(1250, 623);
        this.SCSS1.SplitterDistance = 60;
        ((Control)this.SCSS1).TabIndex = 84;
        // 
        // txtSSName
        // 
        ((Control)this.txtSSName).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.txtSSName).Location = new System.Drawing.Point(101, 17);
        ((Control)this.txtSSName).Name = "txtSSName";
        ((Control)this.txtSSName).Size = new System.Drawing.Size(200, 22);
        ((Control)this.txtSSName).TabIndex = 68;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        ((Control)this.label4).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.label4).Location = new System.Drawing.Point(10, 21);
        ((Control)this.label4).Name = "label4";
        ((Control)this.label4).Size = new System.Drawing.Size(87, 16);
        ((Control)this.label4).TabIndex = 67;
        ((Control)this.label4).Text = "Subset Name";
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnSSDeleteSS
        // 
        ((Control)this.btnSSDeleteSS).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnSSDeleteSS).Location = new System.Drawing.Point(475, 16);
        ((Control)this.btnSSDeleteSS).Name = "btnSSDeleteSS";
        ((Control)this.btnSSDeleteSS).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnSSDeleteSS).TabIndex = 70;
        ((Control)this.btnSSDeleteSS).Text = "Delete";
        ((ButtonBase)this.btnSSDeleteSS).UseVisualStyleBackColor = true;
        ((Control)this.btnSSDeleteSS).Click += new EventHandler(btnSSDeleteSS_Click);
        // 
        // btnSSAddSS
        // 
        ((Control)this.btnSSAddSS).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnSSAddSS).Location = new System.Drawing.Point(319, 16);
        ((Control)this.btnSSAddSS).Name = "btnSSAddSS";
        ((Control)this.btnSSAddSS).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnSSAddSS).TabIndex = 69;
        ((Control)this.btnSSAddSS).Text = "Add";
        ((ButtonBase)this.btnSSAddSS).UseVisualStyleBackColor = true;
        ((Control)this.btnSSAddSS).Click += new EventHandler(btnSSAddSS_Click);
        // 
        // btnSSExit
        // 
        this.btnSSExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ((Control)this.btnSSExit).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnSSExit).Location = new System.Drawing.Point(631, 16);
        ((Control)this.btnSSExit).Name = "btnSSExit";
        ((Control)this.btnSSExit).Size = new System.Drawing.Size(150, 27);
        ((Control)this.btnSSExit).TabIndex = 78;
        ((Control)this.btnSSExit).Text = "E&xit";
        ((ButtonBase)this.btnSSExit).UseVisualStyleBackColor = true;
        ((Control)this.btnSSExit).Click += new EventHandler(btnSSExit_Click);
        // 
        // SCSS3
        // 
        this.SCSS3.BorderStyle = BorderStyle.FixedSingle;
        this.SCSS3.Dock = DockStyle.Fill;
        this.SCSS3.FixedPanel = FixedPanel.Panel1;
        this.SCSS3.IsSplitterFixed = true;
        ((Control)this.SCSS3).Location = new System.Drawing.Point(0, 0);
        ((Control)this.SCSS3).Name = "SCSS3";
        // 
        // SCSS3.Panel1
        // 
        ((Control)this.SCSS3.Panel1).Controls.Add((Control)this.TVSSResources);
        ((Control)this.SCSS3.Panel1).Controls.Add((Control)this.label14);
        // 
        // SCSS3.Panel2
        // 
        ((Control)this.SCSS3.Panel2).Controls.Add((Control)this.SCSS4);
        ((Control)this.SCSS3).Size = new System.Drawing.Size(1250, 559);
        this.SCSS3.SplitterDistance = 508;
        ((Control)this.SCSS3).TabIndex = 0;
        // 
        // TVSSResources
        // 
        this.TVSSResources.CheckBoxes = true;
        ((Control)this.TVSSResources).Dock = DockStyle.Fill;
        this.TVSSResources.DrawMode = TreeViewDrawMode.OwnerDrawText;
        ((Control)this.TVSSResources).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TVSSResources.HideSelection = false;
        ((Control)this.TVSSResources).Location = new System.Drawing.Point(0, 28);
        ((Control)this.TVSSResources).Name = "TVSSResources";
        ((Control)this.TVSSResources).Size = new System.Drawing.Size(506, 529);
        ((Control)this.TVSSResources).TabIndex = 72;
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
        ((Control)this.SCSS4).Location = new System.Drawing.Point(0, 0);
        ((Control)this.SCSS4).Name = "SCSS4";
        // 
        // SCSS4.Panel1
        // 
        ((Control)this.SCSS4.Panel1).Controls.Add((Control)this.btnSSAdd);
        ((Control)this.SCSS4.Panel1).Controls.Add((Control)this.btnSSDel);
        ((Control)this.SCSS4.Panel1).Controls.Add((Control)this.btnSSMoveUp);
        ((Control)this.SCSS4.Panel1).Controls.Add((Control)this.btnSSAddAll);
        ((Control)this.SCSS4.Panel1).Controls.Add((Control)this.btnSSMoveDown);
        // 
        // SCSS4.Panel2
        // 
        ((Control)this.SCSS4.Panel2).Controls.Add((Control)this.TVSSSS);
        ((Control)this.SCSS4.Panel2).Controls.Add((Control)this.label15);
        ((Control)this.SCSS4).Size = new System.Drawing.Size(738, 559);
        this.SCSS4.SplitterDistance = 160;
        ((Control)this.SCSS4).TabIndex = 0;
        // 
        // btnSSAdd
        // 
        ((Control)this.btnSSAdd).Font = new System.Drawing.Font("Arial", 13F);
        ((Control)this.btnSSAdd).Location = new System.Drawing.Point(15, 28);
        ((Control)this.btnSSAdd).Name = "btnSSAdd";
        ((Control)this.btnSSAdd).Size = new System.Drawing.Size(77, 25);
        ((Control)this.btnSSAdd).TabIndex = 74;
        ((Control)this.btnSSAdd).Text = ">";
        ((ButtonBase)this.btnSSAdd).UseVisualStyleBackColor = true;
        ((Control)this.btnSSAdd).Click += new EventHandler(btnSSAdd_Click);
        // 
        // btnSSDel
        // 
        ((Control)this.btnSSDel).Font = new System.Drawing.Font("Arial", 13F);
        ((Control)this.btnSSDel).Location = new System.Drawing.Point(15, 59);
        ((Control)this.btnSSDel).Name = "btnSSDel";
        ((Control)this.btnSSDel).Size = new System.Drawing.Size(77, 25);
        ((Control)this.btnSSDel).TabIndex = 77;
        ((Control)this.btnSSDel).Text = "<";
        ((ButtonBase)this.btnSSDel).UseVisualStyleBackColor = true;
        ((Control)this.btnSSDel).Click += new EventHandler(btnSSDel_Click);
        // 
        // btnSSMoveUp
        // 
        ((Control)this.btnSSMoveUp).Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnSSMoveUp).ForeColor = System.Drawing.Color.Black;
        ((Control)this.btnSSMoveUp).Location = new System.Drawing.Point(15, 90);
        ((Control)this.btnSSMoveUp).Name = "btnSSMoveUp";
        ((Control)this.btnSSMoveUp).Size = new System.Drawing.Size(77, 25);
        ((Control)this.btnSSMoveUp).TabIndex = 75;
        ((Control)this.btnSSMoveUp).Text = "/\\";
        ((ButtonBase)this.btnSSMoveUp).UseVisualStyleBackColor = true;
        ((Control)this.btnSSMoveUp).Click += new EventHandler(btnSSMoveUp_Click);
        // 
        // btnSSAddAll
        // 
        ((Control)this.btnSSAddAll).Font = new System.Drawing.Font("Arial", 13F);
        ((Control)this.btnSSAddAll).Location = new System.Drawing.Point(15, 168);
        ((Control)this.btnSSAddAll).Name = "btnSSAddAll";
        ((Control)this.btnSSAddAll).Size = new System.Drawing.Size(77, 25);
        ((Control)this.btnSSAddAll).TabIndex = 80;
        ((Control)this.btnSSAddAll).Text = ">>";
        ((ButtonBase)this.btnSSAddAll).UseVisualStyleBackColor = true;
        ((Control)this.btnSSAddAll).Click += new EventHandler(btnSSAddAll_Click);
        // 
        // btnSSMoveDown
        // 
        ((Control)this.btnSSMoveDown).Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((Control)this.btnSSMoveDown).ForeColor = System.Drawing.Color.Black;
        ((Control)this.btnSSMoveDown).Location = new System.Drawing.Point(15, 121);
        ((Control)this.btnSSMoveDown).Name = "btnSSMoveDown";
        ((Control)this.btnSSMoveDown).Size = new System.Drawing.Size(77, 25);
        ((Control)this.btnSSMoveDown).TabIndex = 76;
        ((Control)this.btnSSMoveDown).Text = "\\/";
        ((ButtonBase)this.btnSSMoveDown).UseVisualStyleBackColor = true;
        ((Control)this.btnSSMoveDown).Click += new EventHandler(btnSSMoveDown_Click);
    }
}
