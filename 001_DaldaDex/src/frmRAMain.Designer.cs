using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    partial class frmRAMain
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip Menu1;
        private TabControl TC;
        private TreeView TVUnit, TVResUnit, TVRes, TVCompP, TVCompC, TVProd, TVProdRes, TVCompPRes;
        private TextBox txtUnitName, txtUnitDesc, txtResCode, txtResName, txtResDesc, txtResRate, txtCompQty, txtBatchName, txtProdQty;
        private ListView LVComp, LVCalc;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRate, SpShProd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private static TreeView NewTV(string xName, int x, int y, int w, int h, TabPage P)
        {
            TreeView TV = new TreeView { Name = xName, Location = new Point(x, y), Size = new Size(w, h), HideSelection = false };
            P.Controls.Add(TV);
            return TV;
        }

        private static TextBox NewTxt(string xLabel, int x, int y, TabPage P)
        {
            P.Controls.Add(new Label { Text = xLabel, Location = new Point(x, y + 3), AutoSize = true });
            TextBox T = new TextBox { Name = "txt" + xLabel.Replace(" ", ""), Location = new Point(x + 90, y), Width = 180 };
            P.Controls.Add(T);
            return T;
        }

        private static void NewBtn(string xText, int x, int y, System.EventHandler xClick, TabPage P)
        {
            Button B = new Button { Text = xText, Location = new Point(x, y), Size = new Size(130, 26) };
            B.Click += xClick;
            P.Controls.Add(B);
        }

        private static ListView NewLV(int x, int y, int w, int h, TabPage P, params string[] xCols)
        {
            ListView LV = new ListView { View = View.Details, Location = new Point(x, y), Size = new Size(w, h), FullRowSelect = true };
            foreach (string c in xCols) LV.Columns.Add(c, w / xCols.Length - 4);
            P.Controls.Add(LV);
            return LV;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Menu1 = new MenuStrip();
            ToolStripMenuItem mnuFile = new ToolStripMenuItem("File");
            mnuFile.DropDownItems.Add("Load Demo Data", null, mnuDemo_Click);
            mnuFile.DropDownItems.Add("Back Up", null, mnuBackUp_Click);
            mnuFile.DropDownItems.Add("Exit", null, mnuExit_Click);
            ToolStripMenuItem mnuModules = new ToolStripMenuItem("Modules");
            mnuModules.DropDownItems.Add("Log In ...", null, mnuLogIn_Click);
            this.Menu1.Items.AddRange(new ToolStripItem[] { mnuFile, mnuModules });

            this.TC = new TabControl { Dock = DockStyle.Fill };
            TabPage tabUnits = new TabPage("Units"), tabRes = new TabPage("Resources"), tabComp = new TabPage("Compositions"), tabProd = new TabPage("Production");
            this.TC.TabPages.AddRange(new[] { tabUnits, tabRes, tabComp, tabProd });

            // Units
            this.TVUnit = NewTV("TVUnit", 8, 8, 300, 480, tabUnits);
            this.TVUnit.AfterSelect += TVUnit_AfterSelect;
            this.txtUnitName = NewTxt("Name", 320, 8, tabUnits);
            this.txtUnitDesc = NewTxt("Description", 320, 38, tabUnits);
            NewBtn("Add Group", 320, 72, btnUnitAddGrp_Click, tabUnits);
            NewBtn("Add Unit", 460, 72, btnUnitAdd_Click, tabUnits);
            NewBtn("Update", 320, 104, btnUnitUpdate_Click, tabUnits);
            NewBtn("Delete", 460, 104, btnUnitDelete_Click, tabUnits);

            // Resources
            this.TVRes = NewTV("TVRes", 8, 8, 300, 480, tabRes);
            this.TVRes.AfterSelect += TVRes_AfterSelect;
            this.txtResCode = NewTxt("Code", 320, 8, tabRes);
            this.txtResName = NewTxt("Name", 320, 38, tabRes);
            this.txtResDesc = NewTxt("Description", 320, 68, tabRes);
            this.txtResRate = NewTxt("Rate", 320, 98, tabRes);
            tabRes.Controls.Add(new Label { Text = "Unit", Location = new Point(320, 131), AutoSize = true });
            this.TVResUnit = NewTV("TVResUnit", 410, 128, 180, 150, tabRes);
            NewBtn("Add Sub Group", 600, 8, btnResAddGrp_Click, tabRes);
            NewBtn("Add Resource", 600, 40, btnResAdd_Click, tabRes);
            NewBtn("Update", 600, 72, btnResUpdate_Click, tabRes);
            NewBtn("Delete", 600, 104, btnResDelete_Click, tabRes);
            this.SpShRate = new DevExpress.XtraSpreadsheet.SpreadsheetControl { Name = "SpShRate", Location = new Point(320, 290), Size = new Size(620, 200) };
            tabRes.Controls.Add(this.SpShRate);

            // Compositions
            tabComp.Controls.Add(new Label { Text = "Parent resource", Location = new Point(8, 4), AutoSize = true });
            this.TVCompP = NewTV("TVCompP", 8, 22, 280, 460, tabComp);
            this.TVCompP.AfterSelect += TVCompP_AfterSelect;
            tabComp.Controls.Add(new Label { Text = "Child resource", Location = new Point(296, 4), AutoSize = true });
            this.TVCompC = NewTV("TVCompC", 296, 22, 280, 460, tabComp);
            this.txtCompQty = NewTxt("Quantity", 590, 22, tabComp);
            NewBtn("Add", 590, 54, btnCompAdd_Click, tabComp);
            this.LVComp = NewLV(590, 90, 350, 180, tabComp, "Child resource", "Quantity");
            tabComp.Controls.Add(new Label { Text = "Composite resources", Location = new Point(590, 276), AutoSize = true });
            this.TVCompPRes = NewTV("TVCompPRes", 590, 294, 350, 188, tabComp);

            // Production
            this.TVProd = NewTV("TVProd", 8, 8, 200, 250, tabProd);
            this.TVProd.AfterSelect += TVProd_AfterSelect;
            this.txtBatchName = NewTxt("Batch", 8, 266, tabProd);
            NewBtn("Add Batch", 8, 296, btnProdAddBatch_Click, tabProd);
            this.TVProdRes = NewTV("TVProdRes", 216, 8, 220, 250, tabProd);
            this.txtProdQty = NewTxt("Quantity", 290, 266, tabProd);
            NewBtn("Add Resource", 290, 296, btnProdAddRes_Click, tabProd);
            NewBtn("Update Qty", 444, 8, btnProdUpdateQty_Click, tabProd);
            NewBtn("Move Up", 444, 40, btnProdUp_Click, tabProd);
            NewBtn("Move Down", 444, 72, btnProdDown_Click, tabProd);
            NewBtn("Calculate", 444, 104, btnCalculate_Click, tabProd);
            this.SpShProd = new DevExpress.XtraSpreadsheet.SpreadsheetControl { Name = "SpShProd", Location = new Point(580, 8), Size = new Size(360, 250) };
            tabProd.Controls.Add(this.SpShProd);
            this.LVCalc = NewLV(8, 330, 932, 160, tabProd, "Resource", "Quantity");

            this.ClientSize = new Size(960, 560);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.Menu1);
            this.MainMenuStrip = this.Menu1;
            this.Name = "frmRAMain";
            this.Text = "Rate Analysis";
        }
    }
}
