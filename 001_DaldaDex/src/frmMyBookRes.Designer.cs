using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmMyBookRes : Form
    {
        private void InitializeComponentPart2()
        {
            label6.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(18, 3);
            label6.Name = "label6";
            label6.Size = new Size(133, 16);
            label6.TabIndex = 99;
            label6.Text = "Parent Composition";
            label6.TextAlign = ContentAlignment.MiddleRight;

            btnCompDelPComp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompDelPComp.Location = new Point(290, 22);
            btnCompDelPComp.Name = "btnCompDelPComp";
            btnCompDelPComp.Size = new Size(129, 25);
            btnCompDelPComp.TabIndex = 87;
            btnCompDelPComp.Text = "Delete";
            btnCompDelPComp.UseVisualStyleBackColor = true;
            btnCompDelPComp.Click += btnCompDelPComp_Click;

            btnCompNewPComp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompNewPComp.Location = new Point(21, 22);
            btnCompNewPComp.Name = "btnCompNewPComp";
            btnCompNewPComp.Size = new Size(129, 25);
            btnCompNewPComp.TabIndex = 86;
            btnCompNewPComp.Text = "New";
            btnCompNewPComp.UseVisualStyleBackColor = true;
            btnCompNewPComp.Click += btnCompNewPComp_Click;

            btnCompCopyNewPComp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompCopyNewPComp.Location = new Point(155, 22);
            btnCompCopyNewPComp.Name = "btnCompCopyNewPComp";
            btnCompCopyNewPComp.Size = new Size(129, 25);
            btnCompCopyNewPComp.TabIndex = 97;
            btnCompCopyNewPComp.Text = "Copy New";
            btnCompCopyNewPComp.UseVisualStyleBackColor = true;
            btnCompCopyNewPComp.Click += btnCompCopyNewPComp_Click;

            txtCompRemark.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCompRemark.Location = new Point(19, 105);
            txtCompRemark.Multiline = true;
            txtCompRemark.Name = "txtCompRemark";
            txtCompRemark.Size = new Size(399, 40);
            txtCompRemark.TabIndex = 101;

            label27.AutoSize = true;
            label27.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label27.Location = new Point(22, 87);
            label27.Name = "label27";
            label27.Size = new Size(53, 16);
            label27.TabIndex = 100;
            label27.Text = "Remark";
            label27.TextAlign = ContentAlignment.MiddleRight;

            btnCompUpDateCComp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompUpDateCComp.Location = new Point(290, 151);
            btnCompUpDateCComp.Name = "btnCompUpDateCComp";
            btnCompUpDateCComp.Size = new Size(129, 25);
            btnCompUpDateCComp.TabIndex = 99;
            btnCompUpDateCComp.Text = "&Update CComp";
            btnCompUpDateCComp.UseVisualStyleBackColor = true;
            btnCompUpDateCComp.Click += btnCompUpDateCComp_Click;

            label2.AutoSize = true;
            label2.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(22, 7);
            label2.Name = "label2";
            label2.Size = new Size(124, 16);
            label2.TabIndex = 93;
            label2.Text = "Child Composition";
            label2.TextAlign = ContentAlignment.MiddleRight;

            btnCompUpdateResRate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompUpdateResRate.Location = new Point(157, 182);
            btnCompUpdateResRate.Name = "btnCompUpdateResRate";
            btnCompUpdateResRate.Size = new Size(129, 25);
            btnCompUpdateResRate.TabIndex = 83;
            btnCompUpdateResRate.Text = "Update Rate";
            btnCompUpdateResRate.UseVisualStyleBackColor = true;
            btnCompUpdateResRate.Click += btnCompUpdateResRate_Click;

            txtCompResRate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCompResRate.Location = new Point(294, 182);
            txtCompResRate.Name = "txtCompResRate";
            txtCompResRate.Size = new Size(127, 22);
            txtCompResRate.TabIndex = 84;

            btnCompCopy.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompCopy.Location = new Point(22, 182);
            btnCompCopy.Name = "btnCompCopy";
            btnCompCopy.Size = new Size(129, 25);
            btnCompCopy.TabIndex = 98;
            btnCompCopy.Text = "Copy";
            btnCompCopy.UseVisualStyleBackColor = true;
            btnCompCopy.Click += btnCompCopy_Click;

            txtCompQty.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCompQty.Location = new Point(19, 55);
            txtCompQty.Name = "txtCompQty";
            txtCompQty.Size = new Size(77, 22);
            txtCompQty.TabIndex = 83;

            btnCompAdd.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompAdd.Location = new Point(21, 151);
            btnCompAdd.Name = "btnCompAdd";
            btnCompAdd.Size = new Size(129, 25);
            btnCompAdd.TabIndex = 7;
            btnCompAdd.Text = "&Add";
            btnCompAdd.UseVisualStyleBackColor = true;
            btnCompAdd.Click += btnCompAdd_Click;

            btnCompMoveDown.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompMoveDown.Location = new Point(359, 213);
            btnCompMoveDown.Name = "btnCompMoveDown";
            btnCompMoveDown.Size = new Size(60, 25);
            btnCompMoveDown.TabIndex = 11;
            btnCompMoveDown.Text = @"\/";
            btnCompMoveDown.UseVisualStyleBackColor = true;
            btnCompMoveDown.Click += btnCompMoveDown_Click;

            label21.AutoSize = true;
            label21.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label21.Location = new Point(188, 36);
            label21.Name = "label21";
            label21.Size = new Size(79, 16);
            label21.TabIndex = 91;
            label21.Text = "Wastage (0)";
            label21.TextAlign = ContentAlignment.MiddleRight;

            btnCompReadFileVer.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompReadFileVer.Location = new Point(22, 244);
            btnCompReadFileVer.Name = "btnCompReadFileVer";
            btnCompReadFileVer.Size = new Size(129, 25);
            btnCompReadFileVer.TabIndex = 12;
            btnCompReadFileVer.Text = "Read File";
            btnCompReadFileVer.UseVisualStyleBackColor = true;
            btnCompReadFileVer.Click += btnCompReadFile_Click;

            rbtCompByLen.AutoSize = true;
            rbtCompByLen.Location = new Point(353, 7);
            rbtCompByLen.Name = "rbtCompByLen";
            rbtCompByLen.Size = new Size(73, 17);
            rbtCompByLen.TabIndex = 44;
            rbtCompByLen.Text = "By Length";
            rbtCompByLen.UseVisualStyleBackColor = true;
            rbtCompByLen.CheckedChanged += rbtCompByLen_CheckedChanged;

            btnCompDelAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompDelAll.Location = new Point(157, 213);
            btnCompDelAll.Name = "btnCompDelAll";
            btnCompDelAll.Size = new Size(129, 25);
            btnCompDelAll.TabIndex = 16;
            btnCompDelAll.Text = "Del All";
            btnCompDelAll.UseVisualStyleBackColor = true;
            btnCompDelAll.Click += btnCompDelAll_Click;

            lblCompD.AutoSize = true;
            lblCompD.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCompD.Location = new Point(354, 37);
            lblCompD.Name = "lblCompD";
            lblCompD.Size = new Size(42, 16);
            lblCompD.TabIndex = 86;
            lblCompD.Text = "Depth";
            lblCompD.TextAlign = ContentAlignment.MiddleLeft;
            lblCompD.Visible = false;

            rbtCompByPercent.AutoSize = true;
            rbtCompByPercent.Location = new Point(270, 7);
            rbtCompByPercent.Name = "rbtCompByPercent";
            rbtCompByPercent.Size = new Size(77, 17);
            rbtCompByPercent.TabIndex = 43;
            rbtCompByPercent.Text = "By Percent";
            rbtCompByPercent.UseVisualStyleBackColor = true;

            btnCompSingleReorder.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompSingleReorder.Location = new Point(157, 275);
            btnCompSingleReorder.Name = "btnCompSingleReorder";
            btnCompSingleReorder.Size = new Size(129, 25);
            btnCompSingleReorder.TabIndex = 51;
            btnCompSingleReorder.Text = "ReOrder SeqNo";
            btnCompSingleReorder.UseVisualStyleBackColor = true;
            btnCompSingleReorder.Click += btnCompSingleReorder_Click;

            btnCompWriteFileVer.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompWriteFileVer.Location = new Point(157, 244);
            btnCompWriteFileVer.Name = "btnCompWriteFileVer";
            btnCompWriteFileVer.Size = new Size(129, 25);
            btnCompWriteFileVer.TabIndex = 13;
            btnCompWriteFileVer.Text = "Write File";
            btnCompWriteFileVer.UseVisualStyleBackColor = true;
            btnCompWriteFileVer.Click += btnCompWriteFile_Click;

            txtCompCoeff.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCompCoeff.Location = new Point(102, 55);
            txtCompCoeff.Name = "txtCompCoeff";
            txtCompCoeff.Size = new Size(77, 22);
            txtCompCoeff.TabIndex = 90;
            txtCompCoeff.Text = "1";

            btnCompUpDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompUpDate.Location = new Point(155, 151);
            btnCompUpDate.Name = "btnCompUpDate";
            btnCompUpDate.Size = new Size(129, 25);
            btnCompUpDate.TabIndex = 52;
            btnCompUpDate.Text = "&Update";
            btnCompUpDate.UseVisualStyleBackColor = true;
            btnCompUpDate.Click += btnCompUpDate_Click;

            txtCompWastage.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCompWastage.Location = new Point(185, 55);
            txtCompWastage.Name = "txtCompWastage";
            txtCompWastage.Size = new Size(77, 22);
            txtCompWastage.TabIndex = 92;
            txtCompWastage.Text = "0";

            btnCompMoveUp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompMoveUp.Location = new Point(292, 213);
            btnCompMoveUp.Name = "btnCompMoveUp";
            btnCompMoveUp.Size = new Size(63, 25);
            btnCompMoveUp.TabIndex = 10;
            btnCompMoveUp.Text = @"/\";
            btnCompMoveUp.UseVisualStyleBackColor = true;
            btnCompMoveUp.Click += btnCompMoveUp_Click;

            rbtCompByQuantity.AutoSize = true;
            rbtCompByQuantity.Checked = true;
            rbtCompByQuantity.Location = new Point(185, 7);
            rbtCompByQuantity.Name = "rbtCompByQuantity";
            rbtCompByQuantity.Size = new Size(79, 17);
            rbtCompByQuantity.TabIndex = 42;
            rbtCompByQuantity.TabStop = true;
            rbtCompByQuantity.Text = "By Quantity";
            rbtCompByQuantity.UseVisualStyleBackColor = true;

            txtCompD.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCompD.Location = new Point(351, 55);
            txtCompD.Name = "txtCompD";
            txtCompD.Size = new Size(77, 22);
            txtCompD.TabIndex = 87;
            txtCompD.Visible = false;

            btnCompClearGarbage.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompClearGarbage.Location = new Point(22, 275);
            btnCompClearGarbage.Name = "btnCompClearGarbage";
            btnCompClearGarbage.Size = new Size(129, 25);
            btnCompClearGarbage.TabIndex = 54;
            btnCompClearGarbage.Text = "Clear Garbage";
            btnCompClearGarbage.UseVisualStyleBackColor = true;
            btnCompClearGarbage.Click += btnCompClearGarbage_Click;

            btnCompDelete.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCompDelete.Location = new Point(22, 213);
            btnCompDelete.Name = "btnCompDelete";
            btnCompDelete.Size = new Size(129, 25);
            btnCompDelete.TabIndex = 9;
            btnCompDelete.Text = "&Delete";
            btnCompDelete.UseVisualStyleBackColor = true;
            btnCompDelete.Click += btnCompDelete_Click;

            label22.AutoSize = true;
            label22.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label22.Location = new Point(105, 36);
            label22.Name = "label22";
            label22.Size = new Size(56, 16);
            label22.TabIndex = 89;
            label22.Text = "Coeff (1)";
            label22.TextAlign = ContentAlignment.MiddleRight;

            txtCompW.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCompW.Location = new Point(268, 55);
            txtCompW.Name = "txtCompW";
            txtCompW.Size = new Size(77, 22);
            txtCompW.TabIndex = 85;
            txtCompW.Visible = false;

            lblCompQOrL.AutoSize = true;
            lblCompQOrL.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCompQOrL.Location = new Point(22, 37);
            lblCompQOrL.Name = "lblCompQOrL";
            lblCompQOrL.Size = new Size(57, 16);
            lblCompQOrL.TabIndex = 82;
            lblCompQOrL.Text = "Quantity";
            lblCompQOrL.TextAlign = ContentAlignment.MiddleRight;

            lblCompW.AutoSize = true;
            lblCompW.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCompW.Location = new Point(271, 37);
            lblCompW.Name = "lblCompW";
            lblCompW.Size = new Size(42, 16);
            lblCompW.TabIndex = 84;
            lblCompW.Text = "Width";
            lblCompW.TextAlign = ContentAlignment.MiddleLeft;
            lblCompW.Visible = false;

            SpScComp.Dock = DockStyle.Fill;
            SpScComp.Location = new Point(0, 0);
            SpScComp.Name = "SpScComp";
            SpScComp.Size = new Size(1248, 242);
            SpScComp.TabIndex = 1;
            SpScComp.Text = "spreadsheetControl1";
            SpScComp.MouseClick += SpScComp_MouseClick;

            tabCompAna.BorderStyle = BorderStyle.FixedSingle;
            tabCompAna.Controls.Add(splitContainer3);
            tabCompAna.Location = new Point(4, 22);
            tabCompAna.Name = "tabCompAna";
            tabCompAna.Padding = new Padding(5);
            tabCompAna.Size = new Size(1262, 635);
            tabCompAna.TabIndex = 25;
            tabCompAna.Text = "Composition Analysis";
            tabCompAna.UseVisualStyleBackColor = true;

            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new Point(5, 5);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Panel1.Controls.Add(TVCompAnaRes);
            splitContainer3.Panel1.Controls.Add(label37);
            splitContainer3.Panel2.Controls.Add(TLCompAna);
            splitContainer3.Size = new Size(1250, 623);
            splitContainer3.SplitterDistance = 400;
            splitContainer3.TabIndex = 1;

            TVCompAnaRes.Dock = DockStyle.Fill;
            TVCompAnaRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVCompAnaRes.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVCompAnaRes.FullRowSelect = true;
            TVCompAnaRes.HideSelection = false;
            TVCompAnaRes.Location = new Point(0, 28);
            TVCompAnaRes.Margin = new Padding(3, 4, 3, 4);
            TVCompAnaRes.Name = "TVCompAnaRes";
            TVCompAnaRes.Size = new Size(398, 593);
            TVCompAnaRes.TabIndex = 32;
            TVCompAnaRes.DrawNode += TV_DrawNode;
            TVCompAnaRes.AfterSelect += TVCompAnaRes_AfterSelect;

            label37.BorderStyle = BorderStyle.FixedSingle;
            label37.Dock = DockStyle.Top;
            label37.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label37.Location = new Point(0, 0);
            label37.Name = "label37";
            label37.Padding = new Padding(5);
            label37.Size = new Size(398, 28);
            label37.TabIndex = 31;
            label37.Text = "Resources";

            TLCompAna.ActiveFilterEnabled = false;
            TLCompAna.Appearance.Row.Font = new Font("Tahoma", 10F);
            TLCompAna.Appearance.Row.Options.UseFont = true;
            TLCompAna.Dock = DockStyle.Fill;
            TLCompAna.Location = new Point(0, 0);
            TLCompAna.Name = "TLCompAna";
            TLCompAna.Size = new Size(844, 621);
            TLCompAna.TabIndex = 106;

            tabCompRates.BorderStyle = BorderStyle.FixedSingle;
            tabCompRates.Controls.Add(splitContainer33);
            tabCompRates.Location = new Point(4, 22);
            tabCompRates.Name = "tabCompRates";
            tabCompRates.Padding = new Padding(5);
            tabCompRates.Size = new Size(1262, 635);
            tabCompRates.TabIndex = 22;
            tabCompRates.Text = "Composition Rates";
            tabCompRates.UseVisualStyleBackColor = true;

            splitContainer33.BorderStyle = BorderStyle.FixedSingle;
            splitContainer33.Dock = DockStyle.Fill;
            splitContainer33.FixedPanel = FixedPanel.Panel1;
            splitContainer33.IsSplitterFixed = true;
            splitContainer33.Location = new Point(5, 5);
            splitContainer33.Name = "splitContainer33";
            splitContainer33.Panel1.Controls.Add(TVCompRatesResGrp);
            splitContainer33.Panel1.Controls.Add(label41);
            splitContainer33.Panel2.Controls.Add(SpScCompRates);
            splitContainer33.Size = new Size(1250, 623);
            splitContainer33.SplitterDistance = 400;
            splitContainer33.TabIndex = 54;

            TVCompRatesResGrp.Dock = DockStyle.Fill;
            TVCompRatesResGrp.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVCompRatesResGrp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVCompRatesResGrp.FullRowSelect = true;
            TVCompRatesResGrp.HideSelection = false;
            TVCompRatesResGrp.Location = new Point(0, 28);
            TVCompRatesResGrp.Margin = new Padding(3, 4, 3, 4);
            TVCompRatesResGrp.Name = "TVCompRatesResGrp";
            TVCompRatesResGrp.Size = new Size(398, 593);
            TVCompRatesResGrp.TabIndex = 100;
            TVCompRatesResGrp.DrawNode += TV_DrawNode;
            TVCompRatesResGrp.AfterSelect += TVCompRatesResGrp_AfterSelect;

            label41.BackColor = Color.Transparent;
            label41.BorderStyle = BorderStyle.FixedSingle;
            label41.Dock = DockStyle.Top;
            label41.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label41.Location = new Point(0, 0);
            label41.Name = "label41";
            label41.Padding = new Padding(5);
            label41.Size = new Size(398, 28);
            label41.TabIndex = 101;
            label41.Text = "Resource Groups";

            SpScCompRates.Dock = DockStyle.Fill;
            SpScCompRates.Location = new Point(0, 0);
            SpScCompRates.Name = "SpScCompRates";
            SpScCompRates.Size = new Size(844, 621);
            SpScCompRates.TabIndex = 1;
            SpScCompRates.Text = "spreadsheetControl1";
            SpScCompRates.PopupMenuShowing += SpScCompRates_PopupMenuShowing;

            tabCompFactors.BorderStyle = BorderStyle.FixedSingle;
            tabCompFactors.Controls.Add(SCCompFactor2);
            tabCompFactors.Location = new Point(4, 22);
            tabCompFactors.Name = "tabCompFactors";
            tabCompFactors.Padding = new Padding(5);
            tabCompFactors.Size = new Size(1262, 635);
            tabCompFactors.TabIndex = 26;
            tabCompFactors.Text = "Composition Factors";
            tabCompFactors.UseVisualStyleBackColor = true;

            SCCompFactor2.BorderStyle = BorderStyle.FixedSingle;
            SCCompFactor2.Dock = DockStyle.Fill;
            SCCompFactor2.FixedPanel = FixedPanel.Panel1;
            SCCompFactor2.IsSplitterFixed = true;
            SCCompFactor2.Location = new Point(5, 5);
            SCCompFactor2.Name = "SCCompFactor2";
            SCCompFactor2.Orientation = Orientation.Horizontal;
            SCCompFactor2.Panel1.Controls.Add(btnResFactorWriteFileAll);
            SCCompFactor2.Panel1.Controls.Add(btnResFactorReadFileAll);
            SCCompFactor2.Panel1.Controls.Add(btnResFactorWriteFile);
            SCCompFactor2.Panel1.Controls.Add(btnResFactorSave);
            SCCompFactor2.Panel1.Controls.Add(btnResFactorReadFile);
            SCCompFactor2.Panel2.Controls.Add(SCCompFactor1);
            SCCompFactor2.Size = new Size(1250, 623);
            SCCompFactor2.SplitterDistance = 60;
            SCCompFactor2.TabIndex = 0;

            btnResFactorWriteFileAll.Location = new Point(608, 16);
            btnResFactorWriteFileAll.Name = "btnResFactorWriteFileAll";
            btnResFactorWriteFileAll.Size = new Size(144, 29);
            btnResFactorWriteFileAll.TabIndex = 21;
            btnResFactorWriteFileAll.Text = "Write File All";
            btnResFactorWriteFileAll.UseVisualStyleBackColor = true;
            btnResFactorWriteFileAll.Click += btnResFactorWriteFileAll_Click;

            btnResFactorReadFileAll.Location = new Point(458, 16);
            btnResFactorReadFileAll.Name = "btnResFactorReadFileAll";
            btnResFactorReadFileAll.Size = new Size(144, 29);
            btnResFactorReadFileAll.TabIndex = 20;
            btnResFactorReadFileAll.Text = "Read File All";
            btnResFactorReadFileAll.UseVisualStyleBackColor = true;
            btnResFactorReadFileAll.Click += btnResFactorReadFileAll_Click;

            btnResFactorWriteFile.Location = new Point(308, 16);
            btnResFactorWriteFile.Name = "btnResFactorWriteFile";
            btnResFactorWriteFile.Size = new Size(144, 29);
            btnResFactorWriteFile.TabIndex = 18;
            btnResFactorWriteFile.Text = "Write File";
            btnResFactorWriteFile.UseVisualStyleBackColor = true;
            btnResFactorWriteFile.Click += btnResFactorWriteFile_Click;

            btnResFactorSave.Location = new Point(8, 16);
            btnResFactorSave.Name = "btnResFactorSave";
            btnResFactorSave.Size = new Size(144, 29);
            btnResFactorSave.TabIndex = 15;
            btnResFactorSave.Text = "Save";
            btnResFactorSave.UseVisualStyleBackColor = true;
            btnResFactorSave.Click += btnResFactorSave_Click;

            btnResFactorReadFile.Location = new Point(158, 16);
            btnResFactorReadFile.Name = "btnResFactorReadFile";
            btnResFactorReadFile.Size = new Size(144, 29);
            btnResFactorReadFile.TabIndex = 16;
            btnResFactorReadFile.Text = "Read File";
            btnResFactorReadFile.UseVisualStyleBackColor = true;
            btnResFactorReadFile.Click += btnResFactorReadFile_Click;

            SCCompFactor1.BorderStyle = BorderStyle.FixedSingle;
            SCCompFactor1.Dock = DockStyle.Fill;
            SCCompFactor1.FixedPanel = FixedPanel.Panel1;
            SCCompFactor1.IsSplitterFixed = true;
            SCCompFactor1.Location = new Point(0, 0);
            SCCompFactor1.Name = "SCCompFactor1";
            SCCompFactor1.Panel1.Controls.Add(TVResFactorsRes);
            SCCompFactor1.Panel1.Controls.Add(label25);
            SCCompFactor1.Panel2.Controls.Add(SpScResCompFactors);
            SCCompFactor1.Size = new Size(1250, 559);
            SCCompFactor1.SplitterDistance = 400;
            SCCompFactor1.TabIndex = 19;

            TVResFactorsRes.Dock = DockStyle.Fill;
            TVResFactorsRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVResFactorsRes.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVResFactorsRes.HideSelection = false;
            TVResFactorsRes.Location = new Point(0, 28);
            TVResFactorsRes.Name = "TVResFactorsRes";
            TVResFactorsRes.Size = new Size(398, 529);
            TVResFactorsRes.TabIndex = 14;
            TVResFactorsRes.DrawNode += TV_DrawNode;
            TVResFactorsRes.AfterSelect += TVResFactorsRes_AfterSelect;

            label25.BorderStyle = BorderStyle.FixedSingle;
            label25.Dock = DockStyle.Top;
            label25.Location = new Point(0, 0);
            label25.Name = "label25";
            label25.Padding = new Padding(5);
            label25.Size = new Size(398, 28);
            label25.TabIndex = 11;
            label25.Text = "Child Resources";

            SpScResCompFactors.Dock = DockStyle.Fill;
            SpScResCompFactors.Location = new Point(0, 0);
            SpScResCompFactors.Name = "SpScResCompFactors";
            SpScResCompFactors.Size = new Size(844, 557);
            SpScResCompFactors.TabIndex = 1;
            SpScResCompFactors.Text = "spreadsheetControl1";
            SpScResCompFactors.PopupMenuShowing += SpScResCompFactors_PopupMenuShowing;

            tabResCapacity.BorderStyle = BorderStyle.FixedSingle;
            tabResCapacity.Controls.Add(SCResCapacity);
            tabResCapacity.Location = new Point(4, 22);
            tabResCapacity.Name = "tabResCapacity";
            tabResCapacity.Padding = new Padding(5);
            tabResCapacity.Size = new Size(1262, 635);
            tabResCapacity.TabIndex = 19;
            tabResCapacity.Text = "Res Capacity";
            tabResCapacity.UseVisualStyleBackColor = true;

            SCResCapacity.BorderStyle = BorderStyle.FixedSingle;
            SCResCapacity.Dock = DockStyle.Fill;
            SCResCapacity.FixedPanel = FixedPanel.Panel1;
            SCResCapacity.IsSplitterFixed = true;
            SCResCapacity.Location = new Point(5, 5);
            SCResCapacity.Name = "SCResCapacity";
            SCResCapacity.Orientation = Orientation.Horizontal;
            SCResCapacity.Panel1.Controls.Add(btnResCapacityWriteFile);
            SCResCapacity.Panel1.Controls.Add(btnResCapacitySave);
            SCResCapacity.Panel1.Controls.Add(btnResCapacityReadFile);
            SCResCapacity.Panel2.Controls.Add(splitContainer18);
            SCResCapacity.Size = new Size(1250, 623);
            SCResCapacity.SplitterDistance = 60;
            SCResCapacity.TabIndex = 60;

            btnResCapacityWriteFile.Location = new Point(320, 16);
            btnResCapacityWriteFile.Name = "btnResCapacityWriteFile";
            btnResCapacityWriteFile.Size = new Size(150, 27);
            btnResCapacityWriteFile.TabIndex = 59;
            btnResCapacityWriteFile.Text = "Write File";
            btnResCapacityWriteFile.UseVisualStyleBackColor = true;
            btnResCapacityWriteFile.Click += btnResCapacityWriteFile_Click;

            btnResCapacitySave.Location = new Point(8, 16);
            btnResCapacitySave.Name = "btnResCapacitySave";
            btnResCapacitySave.Size = new Size(150, 27);
            btnResCapacitySave.TabIndex = 57;
            btnResCapacitySave.Text = "Save";
            btnResCapacitySave.UseVisualStyleBackColor = true;
            btnResCapacitySave.Click += btnResCapacitySave_Click;

            btnResCapacityReadFile.Location = new Point(164, 16);
            btnResCapacityReadFile.Name = "btnResCapacityReadFile";
            btnResCapacityReadFile.Size = new Size(150, 27);
            btnResCapacityReadFile.TabIndex = 58;
            btnResCapacityReadFile.Text = "Read File";
            btnResCapacityReadFile.UseVisualStyleBackColor = true;
            btnResCapacityReadFile.Click += btnResCapacityReadFile_Click;

            splitContainer18.BorderStyle = BorderStyle.FixedSingle;
            splitContainer18.Dock = DockStyle.Fill;
            splitContainer18.FixedPanel = FixedPanel.Panel1;
            splitContainer18.IsSplitterFixed = true;
            splitContainer18.Location = new Point(0, 0);
            splitContainer18.Name = "splitContainer18";
            splitContainer18.Panel1.Controls.Add(TVResCapacity);
            splitContainer18.Panel1.Controls.Add(label35);
            splitContainer18.Panel2.Controls.Add(SpScResCapacity);
            splitContainer18.Size = new Size(1250, 559);
            splitContainer18.SplitterDistance = 400;
            splitContainer18.TabIndex = 0;

            TVResCapacity.Dock = DockStyle.Fill;
            TVResCapacity.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVResCapacity.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVResCapacity.FullRowSelect = true;
            TVResCapacity.HideSelection = false;
            TVResCapacity.Location = new Point(0, 28);
            TVResCapacity.Margin = new Padding(3, 4, 3, 4);
            TVResCapacity.Name = "TVResCapacity";
            TVResCapacity.Size = new Size(398, 529);
            TVResCapacity.TabIndex = 55;
            TVResCapacity.DrawNode += TV_DrawNode;
            TVResCapacity.AfterSelect += TVResCapacity_AfterSelect;

            label35.BackColor = Color.Transparent;
            label35.BorderStyle = BorderStyle.FixedSingle;
            label35.Dock = DockStyle.Top;
            label35.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label35.Location = new Point(0, 0);
            label35.Name = "label35";
            label35.Padding = new Padding(5);
            label35.Size = new Size(398, 28);
            label35.TabIndex = 102;
            label35.Text = "Resources";

            SpScResCapacity.Dock = DockStyle.Fill;
            SpScResCapacity.Location = new Point(0, 0);
            SpScResCapacity.Name = "SpScResCapacity";
            SpScResCapacity.Size = new Size(844, 557);
            SpScResCapacity.TabIndex = 0;
            SpScResCapacity.Text = "spreadsheetControl1";
            SpScResCapacity.PopupMenuShowing += SpScResCapacity_PopupMenuShowing;

            tabNew.BorderStyle = BorderStyle.FixedSingle;
            tabNew.Controls.Add(splitContainer12);
            tabNew.Location = new Point(4, 22);
            tabNew.Name = "tabNew";
            tabNew.Padding = new Padding(5);
            tabNew.Size = new Size(1262, 635);
            tabNew.TabIndex = 13;
            tabNew.Text = "New Resource";
            tabNew.UseVisualStyleBackColor = true;

            splitContainer12.BorderStyle = BorderStyle.FixedSingle;
            splitContainer12.Dock = DockStyle.Fill;
            splitContainer12.FixedPanel = FixedPanel.Panel1;
            splitContainer12.IsSplitterFixed = true;
            splitContainer12.Location = new Point(5, 5);
            splitContainer12.Name = "splitContainer12";
            splitContainer12.Orientation = Orientation.Horizontal;
            splitContainer12.Panel1.Controls.Add(btnNewResWriteFileAll);
            splitContainer12.Panel1.Controls.Add(btnNewAddResBrand);
            splitContainer12.Panel1.Controls.Add(btnNewResAddGrp);
            splitContainer12.Panel1.Controls.Add(btnNewResAddRes);
            splitContainer12.Panel1.Controls.Add(btnNewResUpdate);
            splitContainer12.Panel1.Controls.Add(btnNewResMoveDown);
            splitContainer12.Panel1.Controls.Add(btnNewResMoveUp);
            splitContainer12.Panel1.Controls.Add(btnNewResDelete);
            splitContainer12.Panel1.Controls.Add(btnNewResExit);
            splitContainer12.Panel2.Controls.Add(SCAddNew1);
            splitContainer12.Size = new Size(1250, 623);
            splitContainer12.SplitterDistance = 60;
            splitContainer12.TabIndex = 72;

            btnNewResWriteFileAll.Font = new Font("Arial", 9.75F);
            btnNewResWriteFileAll.Location = new Point(797, 16);
            btnNewResWriteFileAll.Name = "btnNewResWriteFileAll";
            btnNewResWriteFileAll.Size = new Size(150, 27);
            btnNewResWriteFileAll.TabIndex = 51;
            btnNewResWriteFileAll.Text = "Write File All";
            btnNewResWriteFileAll.UseVisualStyleBackColor = true;
            btnNewResWriteFileAll.Click += btnNewResWriteFileAll_Click;

            btnNewAddResBrand.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNewAddResBrand.Location = new Point(324, 16);
            btnNewAddResBrand.Margin = new Padding(4, 5, 4, 5);
            btnNewAddResBrand.Name = "btnNewAddResBrand";
            btnNewAddResBrand.Size = new Size(150, 27);
            btnNewAddResBrand.TabIndex = 72;
            btnNewAddResBrand.Text = "&Add Res Brand";
            btnNewAddResBrand.UseVisualStyleBackColor = true;
            btnNewAddResBrand.Click += btnNewAddResBrand_Click;

            btnNewResAddGrp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNewResAddGrp.Location = new Point(8, 16);
            btnNewResAddGrp.Margin = new Padding(4, 5, 4, 5);
            btnNewResAddGrp.Name = "btnNewResAddGrp";
            btnNewResAddGrp.Size = new Size(150, 27);
            btnNewResAddGrp.TabIndex = 41;
            btnNewResAddGrp.Text = "&Add SubGroup";
            btnNewResAddGrp.UseVisualStyleBackColor = true;
            btnNewResAddGrp.Click += btnNewResAddGrp_Click;

            btnNewResAddRes.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNewResAddRes.Location = new Point(166, 16);
            btnNewResAddRes.Margin = new Padding(4, 5, 4, 5);
            btnNewResAddRes.Name = "btnNewResAddRes";
            btnNewResAddRes.Size = new Size(150, 27);
            btnNewResAddRes.TabIndex = 71;
            btnNewResAddRes.Text = "&Add Resource";
            btnNewResAddRes.UseVisualStyleBackColor = true;
            btnNewResAddRes.Click += btnNewResAddRes_Click;

            btnNewResUpdate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNewResUpdate.Location = new Point(482, 16);
            btnNewResUpdate.Margin = new Padding(4, 5, 4, 5);
            btnNewResUpdate.Name = "btnNewResUpdate";
            btnNewResUpdate.Size = new Size(150, 27);
            btnNewResUpdate.TabIndex = 42;
            btnNewResUpdate.Text = "Updat&e";
            btnNewResUpdate.UseVisualStyleBackColor = true;
            btnNewResUpdate.Click += btnNewResUpdate_Click;

            btnNewResMoveDown.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNewResMoveDown.Location = new Point(1007, 16);
            btnNewResMoveDown.Margin = new Padding(4, 5, 4, 5);
            btnNewResMoveDown.Name = "btnNewResMoveDown";
            btnNewResMoveDown.Size = new Size(45, 27);
            btnNewResMoveDown.TabIndex = 44;
            btnNewResMoveDown.Text = @"\/";
            btnNewResMoveDown.UseVisualStyleBackColor = true;
            btnNewResMoveDown.Click += btnNewResMoveDown_Click;

            btnNewResMoveUp.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNewResMoveUp.Location = new Point(954, 16);
            btnNewResMoveUp.Margin = new Padding(4, 5, 4, 5);
            btnNewResMoveUp.Name = "btnNewResMoveUp";
            btnNewResMoveUp.Size = new Size(45, 27);
            btnNewResMoveUp.TabIndex = 43;
            btnNewResMoveUp.Text = "/\\";
            btnNewResMoveUp.UseVisualStyleBackColor = true;
        }
    }
}
