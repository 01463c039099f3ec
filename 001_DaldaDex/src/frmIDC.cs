/*
 * Manages indirect-cost (IDC) data on two tabs: an item tree on the Items tab, and on the
 * WorkFront - Item tab the items assigned to each work-front type. Each database handler opens its
 * own SqlConnection to GVar.ConnString.CQPrj and passes it, with the form's tree views and edit
 * fields, to static helpers on Resources, WFItems and WorkFronts. The connection is closed in
 * finally. Changing tabs repopulates that tab's trees and saves the tab index in the user
 * registry, and Load restores it. Bulk reads and delete-all steps run only after the confirmation
 * dialog's value matches GVar.PTM.Sel.Confirmation. Most handlers discard exceptions silently.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Summary description for AcInDirectCost.
    /// </summary>
    public class frmIDC : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the Items and WorkFront - Item pages. Its selected index decides which trees
        /// TC_SelectedIndexChanged fills and is saved under the "InDirCost" registry value.
        /// </summary>
        private System.Windows.Forms.TabControl TC;
        /// <summary>
        /// Shared by both Read handlers. Each one sets InitialDirectory and Filter itself before
        /// showing the dialog, so one handler's CSV filter does not carry over to the other.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        string mPlanID = "";
        private System.Windows.Forms.TabPage tabWFItem;
        private System.Windows.Forms.SplitContainer SCWFItem1;
        private System.Windows.Forms.TreeView TVWFItem;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.SplitContainer SCWFItem2;
        private System.Windows.Forms.TreeView TVWFItemItems;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SplitContainer SCWFItem3;
        private System.Windows.Forms.Button btnWFItemDelAll;
        private System.Windows.Forms.Button btnWFItemAdd;
        private System.Windows.Forms.Button btnWFItemDelByWF;
        private System.Windows.Forms.Button btnWFItemsRead;
        private System.Windows.Forms.Button btnWFItemDown;
        private System.Windows.Forms.Button btnWFItemsWrite;
        private System.Windows.Forms.Button btnWFItemAddGrp;
        private System.Windows.Forms.Button btnWFItemRemove;
        private System.Windows.Forms.Button btnWFItemRemoveAll;
        private System.Windows.Forms.Button btnWFItemUp;
        private System.Windows.Forms.TreeView TVWFItemsSelItems;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabItems;
        private System.Windows.Forms.SplitContainer SCItemGrp;
        private System.Windows.Forms.TreeView TVItem;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.TreeView TVItemUnit;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.RadioButton rbtnPercent;
        private System.Windows.Forms.RadioButton rbtnMonthly;
        private System.Windows.Forms.Button btnItemWrite;
        private System.Windows.Forms.Button btnItemRead;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.TextBox txtItemShortName;
        private System.Windows.Forms.Button btnItemAdd;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnItemExit;
        private System.Windows.Forms.Button btnItemMoveUp;
        private System.Windows.Forms.Button btnItemMoveDown;
        private System.Windows.Forms.Button btnItemDelete;
        private System.Windows.Forms.Button btnItemAddGrp;
        private System.Windows.Forms.TextBox txtItemDescription;
        private System.Windows.Forms.Button btnItemUpdate;
        private System.Windows.Forms.Button btnItemDelAll;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private SplitContainer splitContainer14;
        private Label label22;

        public frmIDC()
        {
            InitializeComponent();
        }

        private void frmInDirectCostMaster_Load(object sender, System.EventArgs e)
        {
            // Load calls WorkFronts.DownLoadAllAln and then ItemRates.xCalcItemCompGenRates before
            // any tree is filled, so the tab population below runs after both.
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                CompConn.Open();
                WorkFronts.DownLoadAllAln(CompConn);
                ItemRates.xCalcItemCompGenRates();
                this.Text = "InDirect Costs - IDC ( " + GVar.PTM.Prj.Name + " )";
                // Reads the last saved tab index, defaulting to "0". A value that does not parse
                // as a short throws, and the empty catch then leaves every tree unpopulated.
                short RecTab = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("InDirCost", "0"));
                // TC starts at index 0, so assigning 0 would not raise SelectedIndexChanged. The
                // handler is called directly so the Items trees still get filled.
                if (RecTab == 0)
                {
                    TC_SelectedIndexChanged(sender, e);
                }
                else
                {
                    // Assigning a different index raises SelectedIndexChanged, which fills that
                    // tab. An index beyond the two pages throws and is swallowed, so no tree is
                    // filled.
                    TC.SelectedIndex = RecTab;
                }
            }
            catch
            {
            }
            finally
            {
                // Close runs even when Open failed. Closing a SqlConnection that never opened does
                // nothing, so this pattern is repeated in every handler.
                CompConn.Close();
            }
        }

        #region Clean Up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here. The controls are disposed by the
            // base Form through its Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIDC));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabItems = new System.Windows.Forms.TabPage();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.btnItemDelAll = new System.Windows.Forms.Button();
            this.btnItemAddGrp = new System.Windows.Forms.Button();
            this.btnItemWrite = new System.Windows.Forms.Button();
            this.btnItemAdd = new System.Windows.Forms.Button();
            this.btnItemRead = new System.Windows.Forms.Button();
            this.btnItemUpdate = new System.Windows.Forms.Button();
            this.btnItemDelete = new System.Windows.Forms.Button();
            this.btnItemExit = new System.Windows.Forms.Button();
            this.btnItemMoveUp = new System.Windows.Forms.Button();
            this.btnItemMoveDown = new System.Windows.Forms.Button();
            this.SCItemGrp = new System.Windows.Forms.SplitContainer();
            this.TVItem = new System.Windows.Forms.TreeView();
            this.label19 = new System.Windows.Forms.Label();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.TVItemUnit = new System.Windows.Forms.TreeView();
            this.label25 = new System.Windows.Forms.Label();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.label22 = new System.Windows.Forms.Label();
            this.rbtnPercent = new System.Windows.Forms.RadioButton();
            this.rbtnMonthly = new System.Windows.Forms.RadioButton();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.txtItemShortName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtItemDescription = new System.Windows.Forms.TextBox();
            this.tabWFItem = new System.Windows.Forms.TabPage();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.btnWFItemDelAll = new System.Windows.Forms.Button();
            this.btnWFItemsWrite = new System.Windows.Forms.Button();
            this.btnWFItemsRead = new System.Windows.Forms.Button();
            this.btnWFItemDelByWF = new System.Windows.Forms.Button();
            this.SCWFItem1 = new System.Windows.Forms.SplitContainer();
            this.TVWFItem = new System.Windows.Forms.TreeView();
            this.label18 = new System.Windows.Forms.Label();
            this.SCWFItem2 = new System.Windows.Forms.SplitContainer();
            this.TVWFItemItems = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.SCWFItem3 = new System.Windows.Forms.SplitContainer();
            this.btnWFItemAdd = new System.Windows.Forms.Button();
            this.btnWFItemDown = new System.Windows.Forms.Button();
            this.btnWFItemAddGrp = new System.Windows.Forms.Button();
            this.btnWFItemRemove = new System.Windows.Forms.Button();
            this.btnWFItemRemoveAll = new System.Windows.Forms.Button();
            this.btnWFItemUp = new System.Windows.Forms.Button();
            this.TVWFItemsSelItems = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC.SuspendLayout();
            this.tabItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCItemGrp)).BeginInit();
            this.SCItemGrp.Panel1.SuspendLayout();
            this.SCItemGrp.Panel2.SuspendLayout();
            this.SCItemGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.tabWFItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).BeginInit();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem1)).BeginInit();
            this.SCWFItem1.Panel1.SuspendLayout();
            this.SCWFItem1.Panel2.SuspendLayout();
            this.SCWFItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem2)).BeginInit();
            this.SCWFItem2.Panel1.SuspendLayout();
            this.SCWFItem2.Panel2.SuspendLayout();
            this.SCWFItem2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem3)).BeginInit();
            this.SCWFItem3.Panel1.SuspendLayout();
            this.SCWFItem3.Panel2.SuspendLayout();
            this.SCWFItem3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabItems);
            this.TC.Controls.Add(this.tabWFItem);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1365, 749);
            this.TC.TabIndex = 29;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabItems
            // 
            this.tabItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabItems.Controls.Add(this.splitContainer13);
            this.tabItems.Location = new System.Drawing.Point(4, 24);
            this.tabItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabItems.Name = "tabItems";
            this.tabItems.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabItems.Size = new System.Drawing.Size(1357, 721);
            this.tabItems.TabIndex = 9;
            this.tabItems.Text = "Items";
            this.tabItems.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Location = new System.Drawing.Point(6, 6);
            this.splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer13.Panel1
            // 
            this.splitContainer13.Panel1.Controls.Add(this.btnItemDelAll);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemAddGrp);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemWrite);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemAdd);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemRead);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemUpdate);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemDelete);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemExit);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemMoveUp);
            this.splitContainer13.Panel1.Controls.Add(this.btnItemMoveDown);
            // 
            // splitContainer13.Panel2
            // 
            this.splitContainer13.Panel2.Controls.Add(this.SCItemGrp);
            this.splitContainer13.Size = new System.Drawing.Size(1343, 707);
            this.splitContainer13.SplitterDistance = 58;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 273;
            // 
            // btnItemDelAll
            // 
            this.btnItemDelAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemDelAll.Location = new System.Drawing.Point(391, 15);
            this.btnItemDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemDelAll.Name = "btnItemDelAll";
            this.btnItemDelAll.Size = new System.Drawing.Size(117, 29);
            this.btnItemDelAll.TabIndex = 217;
            this.btnItemDelAll.Text = "Delete All";
            this.btnItemDelAll.UseVisualStyleBackColor = true;
            this.btnItemDelAll.Click += new System.EventHandler(this.btnIDCDelAll_Click);
            // 
            // btnItemAddGrp
            // 
            this.btnItemAddGrp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemAddGrp.Location = new System.Drawing.Point(20, 15);
            this.btnItemAddGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemAddGrp.Name = "btnItemAddGrp";
            this.btnItemAddGrp.Size = new System.Drawing.Size(117, 29);
            this.btnItemAddGrp.TabIndex = 34;
            this.btnItemAddGrp.Text = "&Add Group";
            this.btnItemAddGrp.UseVisualStyleBackColor = true;
            this.btnItemAddGrp.Click += new System.EventHandler(this.btnItemAddGrp_Click);
            // 
            // btnItemWrite
            // 
            this.btnItemWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemWrite.Location = new System.Drawing.Point(1016, 15);
            this.btnItemWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemWrite.Name = "btnItemWrite";
            this.btnItemWrite.Size = new System.Drawing.Size(117, 29);
            this.btnItemWrite.TabIndex = 214;
            this.btnItemWrite.Text = "Write";
            this.btnItemWrite.UseVisualStyleBackColor = true;
            this.btnItemWrite.Click += new System.EventHandler(this.btnItemWrite_Click);
            // 
            // btnItemAdd
            // 
            this.btnItemAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemAdd.Location = new System.Drawing.Point(144, 15);
            this.btnItemAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemAdd.Name = "btnItemAdd";
            this.btnItemAdd.Size = new System.Drawing.Size(117, 29);
            this.btnItemAdd.TabIndex = 46;
            this.btnItemAdd.Text = "&Add";
            this.btnItemAdd.UseVisualStyleBackColor = true;
            this.btnItemAdd.Click += new System.EventHandler(this.btnItemAdd_Click);
            // 
            // btnItemRead
            // 
            this.btnItemRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemRead.Location = new System.Drawing.Point(892, 15);
            this.btnItemRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemRead.Name = "btnItemRead";
            this.btnItemRead.Size = new System.Drawing.Size(117, 29);
            this.btnItemRead.TabIndex = 213;
            this.btnItemRead.Text = "Read";
            this.btnItemRead.UseVisualStyleBackColor = true;
            this.btnItemRead.Click += new System.EventHandler(this.btnItemRead_Click);
            // 
            // btnItemUpdate
            // 
            this.btnItemUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemUpdate.Location = new System.Drawing.Point(267, 15);
            this.btnItemUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemUpdate.Name = "btnItemUpdate";
            this.btnItemUpdate.Size = new System.Drawing.Size(117, 29);
            this.btnItemUpdate.TabIndex = 35;
            this.btnItemUpdate.Text = "Updat&e";
            this.btnItemUpdate.UseVisualStyleBackColor = true;
            this.btnItemUpdate.Click += new System.EventHandler(this.btnItemUpdate_Click);
            // 
            // btnItemDelete
            // 
            this.btnItemDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemDelete.Location = new System.Drawing.Point(514, 15);
            this.btnItemDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemDelete.Name = "btnItemDelete";
            this.btnItemDelete.Size = new System.Drawing.Size(117, 29);
            this.btnItemDelete.TabIndex = 36;
            this.btnItemDelete.Text = "&Delete";
            this.btnItemDelete.UseVisualStyleBackColor = true;
            this.btnItemDelete.Click += new System.EventHandler(this.btnItemDelete_Click);
            // 
            // btnItemExit
            // 
            this.btnItemExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemExit.Location = new System.Drawing.Point(1140, 15);
            this.btnItemExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemExit.Name = "btnItemExit";
            this.btnItemExit.Size = new System.Drawing.Size(33, 29);
            this.btnItemExit.TabIndex = 42;
            this.btnItemExit.Text = "X";
            this.btnItemExit.UseVisualStyleBackColor = true;
            this.btnItemExit.Click += new System.EventHandler(this.btnItemExit_Click);
            // 
            // btnItemMoveUp
            // 
            this.btnItemMoveUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemMoveUp.Location = new System.Drawing.Point(638, 15);
            this.btnItemMoveUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemMoveUp.Name = "btnItemMoveUp";
            this.btnItemMoveUp.Size = new System.Drawing.Size(58, 29);
            this.btnItemMoveUp.TabIndex = 45;
            this.btnItemMoveUp.Text = "/\\";
            this.btnItemMoveUp.UseVisualStyleBackColor = true;
            this.btnItemMoveUp.Click += new System.EventHandler(this.btnItemMoveUp_Click);
            // 
            // btnItemMoveDown
            // 
            this.btnItemMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnItemMoveDown.Location = new System.Drawing.Point(704, 15);
            this.btnItemMoveDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnItemMoveDown.Name = "btnItemMoveDown";
            this.btnItemMoveDown.Size = new System.Drawing.Size(58, 29);
            this.btnItemMoveDown.TabIndex = 46;
            this.btnItemMoveDown.Text = "\\/";
            this.btnItemMoveDown.UseVisualStyleBackColor = true;
            this.btnItemMoveDown.Click += new System.EventHandler(this.btnItemMoveDown_Click);
            // 
            // SCItemGrp
            // 
            this.SCItemGrp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCItemGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCItemGrp.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCItemGrp.IsSplitterFixed = true;
            this.SCItemGrp.Location = new System.Drawing.Point(0, 0);
            this.SCItemGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCItemGrp.Name = "SCItemGrp";
            // 
            // SCItemGrp.Panel1
            // 
            this.SCItemGrp.Panel1.Controls.Add(this.TVItem);
            this.SCItemGrp.Panel1.Controls.Add(this.label19);
            // 
            // SCItemGrp.Panel2
            // 
            this.SCItemGrp.Panel2.Controls.Add(this.splitContainer12);
            this.SCItemGrp.Size = new System.Drawing.Size(1343, 644);
            this.SCItemGrp.SplitterDistance = 350;
            this.SCItemGrp.SplitterWidth = 5;
            this.SCItemGrp.TabIndex = 272;
            // 
            // TVItem
            // 
            this.TVItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVItem.HideSelection = false;
            this.TVItem.Location = new System.Drawing.Point(0, 32);
            this.TVItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVItem.Name = "TVItem";
            this.TVItem.Size = new System.Drawing.Size(348, 610);
            this.TVItem.TabIndex = 43;
            this.TVItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVItem_MouseDoubleClick);
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label19.Size = new System.Drawing.Size(348, 32);
            this.label19.TabIndex = 38;
            this.label19.Text = "Item Groups";
            // 
            // splitContainer12
            // 
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.TVItemUnit);
            this.splitContainer12.Panel1.Controls.Add(this.label25);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.splitContainer11);
            this.splitContainer12.Size = new System.Drawing.Size(986, 642);
            this.splitContainer12.SplitterDistance = 233;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 272;
            // 
            // TVItemUnit
            // 
            this.TVItemUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVItemUnit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVItemUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVItemUnit.FullRowSelect = true;
            this.TVItemUnit.HideSelection = false;
            this.TVItemUnit.Location = new System.Drawing.Point(0, 32);
            this.TVItemUnit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVItemUnit.Name = "TVItemUnit";
            this.TVItemUnit.Size = new System.Drawing.Size(233, 610);
            this.TVItemUnit.TabIndex = 58;
            this.TVItemUnit.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Dock = System.Windows.Forms.DockStyle.Top;
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label25.Size = new System.Drawing.Size(233, 32);
            this.label25.TabIndex = 59;
            this.label25.Text = "Units";
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.label22);
            this.splitContainer11.Panel1.Controls.Add(this.rbtnPercent);
            this.splitContainer11.Panel1.Controls.Add(this.rbtnMonthly);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.txtItemCode);
            this.splitContainer11.Panel2.Controls.Add(this.txtItemShortName);
            this.splitContainer11.Panel2.Controls.Add(this.label20);
            this.splitContainer11.Panel2.Controls.Add(this.label21);
            this.splitContainer11.Panel2.Controls.Add(this.txtItemDescription);
            this.splitContainer11.Size = new System.Drawing.Size(748, 642);
            this.splitContainer11.SplitterDistance = 54;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 271;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.Location = new System.Drawing.Point(55, 15);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(102, 16);
            this.label22.TabIndex = 271;
            this.label22.Text = "For Activity Only";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtnPercent
            // 
            this.rbtnPercent.AutoSize = true;
            this.rbtnPercent.Location = new System.Drawing.Point(205, 15);
            this.rbtnPercent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnPercent.Name = "rbtnPercent";
            this.rbtnPercent.Size = new System.Drawing.Size(67, 19);
            this.rbtnPercent.TabIndex = 270;
            this.rbtnPercent.Text = "Percent";
            this.rbtnPercent.UseVisualStyleBackColor = true;
            // 
            // rbtnMonthly
            // 
            this.rbtnMonthly.AutoSize = true;
            this.rbtnMonthly.Checked = true;
            this.rbtnMonthly.Location = new System.Drawing.Point(303, 15);
            this.rbtnMonthly.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnMonthly.Name = "rbtnMonthly";
            this.rbtnMonthly.Size = new System.Drawing.Size(66, 19);
            this.rbtnMonthly.TabIndex = 269;
            this.rbtnMonthly.TabStop = true;
            this.rbtnMonthly.Text = "Monthly";
            this.rbtnMonthly.UseVisualStyleBackColor = true;
            // 
            // txtItemCode
            // 
            this.txtItemCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtItemCode.Location = new System.Drawing.Point(19, 54);
            this.txtItemCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtItemCode.MaxLength = 20;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(465, 22);
            this.txtItemCode.TabIndex = 29;
            // 
            // txtItemShortName
            // 
            this.txtItemShortName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtItemShortName.Location = new System.Drawing.Point(19, 120);
            this.txtItemShortName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtItemShortName.MaxLength = 500;
            this.txtItemShortName.Name = "txtItemShortName";
            this.txtItemShortName.Size = new System.Drawing.Size(465, 22);
            this.txtItemShortName.TabIndex = 30;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label20.Location = new System.Drawing.Point(22, 99);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(76, 16);
            this.label20.TabIndex = 40;
            this.label20.Text = "Short Name";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label21.Location = new System.Drawing.Point(22, 156);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 16);
            this.label21.TabIndex = 41;
            this.label21.Text = "Description";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemDescription
            // 
            this.txtItemDescription.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtItemDescription.Location = new System.Drawing.Point(19, 177);
            this.txtItemDescription.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtItemDescription.MaxLength = 700;
            this.txtItemDescription.Name = "txtItemDescription";
            this.txtItemDescription.Size = new System.Drawing.Size(465, 22);
            this.txtItemDescription.TabIndex = 31;
            // 
            // tabWFItem
            // 
            this.tabWFItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWFItem.Controls.Add(this.splitContainer14);
            this.tabWFItem.Location = new System.Drawing.Point(4, 24);
            this.tabWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWFItem.Name = "tabWFItem";
            this.tabWFItem.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabWFItem.Size = new System.Drawing.Size(1357, 758);
            this.tabWFItem.TabIndex = 8;
            this.tabWFItem.Text = "WorkFront - Item";
            this.tabWFItem.UseVisualStyleBackColor = true;
            // 
            // splitContainer14
            // 
            this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer14.IsSplitterFixed = true;
            this.splitContainer14.Location = new System.Drawing.Point(6, 6);
            this.splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer14.Name = "splitContainer14";
            this.splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer14.Panel1
            // 
            this.splitContainer14.Panel1.Controls.Add(this.btnWFItemDelAll);
            this.splitContainer14.Panel1.Controls.Add(this.btnWFItemsWrite);
            this.splitContainer14.Panel1.Controls.Add(this.btnWFItemsRead);
            this.splitContainer14.Panel1.Controls.Add(this.btnWFItemDelByWF);
            // 
            // splitContainer14.Panel2
            // 
            this.splitContainer14.Panel2.Controls.Add(this.SCWFItem1);
            this.splitContainer14.Size = new System.Drawing.Size(1343, 744);
            this.splitContainer14.SplitterDistance = 58;
            this.splitContainer14.SplitterWidth = 5;
            this.splitContainer14.TabIndex = 137;
            // 
            // btnWFItemDelAll
            // 
            this.btnWFItemDelAll.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemDelAll.Location = new System.Drawing.Point(391, 15);
            this.btnWFItemDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDelAll.Name = "btnWFItemDelAll";
            this.btnWFItemDelAll.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemDelAll.TabIndex = 127;
            this.btnWFItemDelAll.Text = "Del All";
            this.btnWFItemDelAll.UseVisualStyleBackColor = true;
            this.btnWFItemDelAll.Click += new System.EventHandler(this.btnWFItemDelAll_Click);
            // 
            // btnWFItemsWrite
            // 
            this.btnWFItemsWrite.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemsWrite.Location = new System.Drawing.Point(20, 15);
            this.btnWFItemsWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemsWrite.Name = "btnWFItemsWrite";
            this.btnWFItemsWrite.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemsWrite.TabIndex = 122;
            this.btnWFItemsWrite.Text = "Write";
            this.btnWFItemsWrite.UseVisualStyleBackColor = true;
            this.btnWFItemsWrite.Click += new System.EventHandler(this.btnWFItemsWrite_Click);
            // 
            // btnWFItemsRead
            // 
            this.btnWFItemsRead.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemsRead.Location = new System.Drawing.Point(144, 15);
            this.btnWFItemsRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemsRead.Name = "btnWFItemsRead";
            this.btnWFItemsRead.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemsRead.TabIndex = 123;
            this.btnWFItemsRead.Text = "Read";
            this.btnWFItemsRead.UseVisualStyleBackColor = true;
            this.btnWFItemsRead.Click += new System.EventHandler(this.btnWFItemsRead_Click);
            // 
            // btnWFItemDelByWF
            // 
            this.btnWFItemDelByWF.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemDelByWF.Location = new System.Drawing.Point(267, 15);
            this.btnWFItemDelByWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDelByWF.Name = "btnWFItemDelByWF";
            this.btnWFItemDelByWF.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemDelByWF.TabIndex = 126;
            this.btnWFItemDelByWF.Text = "Del By WF";
            this.btnWFItemDelByWF.UseVisualStyleBackColor = true;
            this.btnWFItemDelByWF.Click += new System.EventHandler(this.btnWFItemDelByWF_Click);
            // 
            // SCWFItem1
            // 
            this.SCWFItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem1.IsSplitterFixed = true;
            this.SCWFItem1.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem1.Name = "SCWFItem1";
            // 
            // SCWFItem1.Panel1
            // 
            this.SCWFItem1.Panel1.Controls.Add(this.TVWFItem);
            this.SCWFItem1.Panel1.Controls.Add(this.label18);
            // 
            // SCWFItem1.Panel2
            // 
            this.SCWFItem1.Panel2.Controls.Add(this.SCWFItem2);
            this.SCWFItem1.Size = new System.Drawing.Size(1343, 681);
            this.SCWFItem1.SplitterDistance = 350;
            this.SCWFItem1.SplitterWidth = 5;
            this.SCWFItem1.TabIndex = 136;
            // 
            // TVWFItem
            // 
            this.TVWFItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItem.HideSelection = false;
            this.TVWFItem.Location = new System.Drawing.Point(0, 32);
            this.TVWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItem.Name = "TVWFItem";
            this.TVWFItem.Size = new System.Drawing.Size(348, 647);
            this.TVWFItem.TabIndex = 106;
            this.TVWFItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItem_AfterSelect);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label18.Size = new System.Drawing.Size(348, 32);
            this.label18.TabIndex = 114;
            this.label18.Text = "Work Front Types";
            // 
            // SCWFItem2
            // 
            this.SCWFItem2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem2.IsSplitterFixed = true;
            this.SCWFItem2.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem2.Name = "SCWFItem2";
            // 
            // SCWFItem2.Panel1
            // 
            this.SCWFItem2.Panel1.Controls.Add(this.TVWFItemItems);
            this.SCWFItem2.Panel1.Controls.Add(this.label2);
            // 
            // SCWFItem2.Panel2
            // 
            this.SCWFItem2.Panel2.Controls.Add(this.SCWFItem3);
            this.SCWFItem2.Size = new System.Drawing.Size(988, 681);
            this.SCWFItem2.SplitterDistance = 350;
            this.SCWFItem2.SplitterWidth = 5;
            this.SCWFItem2.TabIndex = 0;
            // 
            // TVWFItemItems
            // 
            this.TVWFItemItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemItems.HideSelection = false;
            this.TVWFItemItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemItems.Name = "TVWFItemItems";
            this.TVWFItemItems.Size = new System.Drawing.Size(348, 647);
            this.TVWFItemItems.TabIndex = 107;
            this.TVWFItemItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label2.Size = new System.Drawing.Size(348, 32);
            this.label2.TabIndex = 115;
            this.label2.Text = "Items";
            // 
            // SCWFItem3
            // 
            this.SCWFItem3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem3.IsSplitterFixed = true;
            this.SCWFItem3.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem3.Name = "SCWFItem3";
            // 
            // SCWFItem3.Panel1
            // 
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAdd);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemDown);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAddGrp);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemove);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemoveAll);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemUp);
            // 
            // SCWFItem3.Panel2
            // 
            this.SCWFItem3.Panel2.Controls.Add(this.TVWFItemsSelItems);
            this.SCWFItem3.Panel2.Controls.Add(this.label8);
            this.SCWFItem3.Size = new System.Drawing.Size(633, 681);
            this.SCWFItem3.SplitterDistance = 117;
            this.SCWFItem3.SplitterWidth = 5;
            this.SCWFItem3.TabIndex = 0;
            // 
            // btnWFItemAdd
            // 
            this.btnWFItemAdd.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemAdd.Location = new System.Drawing.Point(18, 57);
            this.btnWFItemAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAdd.Name = "btnWFItemAdd";
            this.btnWFItemAdd.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemAdd.TabIndex = 108;
            this.btnWFItemAdd.Text = ">";
            this.btnWFItemAdd.UseVisualStyleBackColor = true;
            this.btnWFItemAdd.Click += new System.EventHandler(this.btnWFItemAdd_Click);
            // 
            // btnWFItemDown
            // 
            this.btnWFItemDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemDown.Location = new System.Drawing.Point(18, 197);
            this.btnWFItemDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDown.Name = "btnWFItemDown";
            this.btnWFItemDown.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemDown.TabIndex = 110;
            this.btnWFItemDown.Text = "\\/";
            this.btnWFItemDown.UseVisualStyleBackColor = true;
            this.btnWFItemDown.Click += new System.EventHandler(this.btnWFItemDown_Click);
            // 
            // btnWFItemAddGrp
            // 
            this.btnWFItemAddGrp.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemAddGrp.Location = new System.Drawing.Point(18, 92);
            this.btnWFItemAddGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAddGrp.Name = "btnWFItemAddGrp";
            this.btnWFItemAddGrp.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemAddGrp.TabIndex = 131;
            this.btnWFItemAddGrp.Text = ">>";
            this.btnWFItemAddGrp.UseVisualStyleBackColor = true;
            this.btnWFItemAddGrp.Click += new System.EventHandler(this.btnWFItemAddGrp_Click);
            // 
            // btnWFItemRemove
            // 
            this.btnWFItemRemove.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemRemove.Location = new System.Drawing.Point(18, 127);
            this.btnWFItemRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemRemove.Name = "btnWFItemRemove";
            this.btnWFItemRemove.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemRemove.TabIndex = 111;
            this.btnWFItemRemove.Text = "<";
            this.btnWFItemRemove.UseVisualStyleBackColor = true;
            this.btnWFItemRemove.Click += new System.EventHandler(this.btnWFItemRemove_Click);
            // 
            // btnWFItemRemoveAll
            // 
            this.btnWFItemRemoveAll.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemRemoveAll.Location = new System.Drawing.Point(18, 233);
            this.btnWFItemRemoveAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemRemoveAll.Name = "btnWFItemRemoveAll";
            this.btnWFItemRemoveAll.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemRemoveAll.TabIndex = 118;
            this.btnWFItemRemoveAll.Text = "<<";
            this.btnWFItemRemoveAll.UseVisualStyleBackColor = true;
            this.btnWFItemRemoveAll.Click += new System.EventHandler(this.btnWFItemRemoveAll_Click);
            // 
            // btnWFItemUp
            // 
            this.btnWFItemUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemUp.Location = new System.Drawing.Point(18, 164);
            this.btnWFItemUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemUp.Name = "btnWFItemUp";
            this.btnWFItemUp.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemUp.TabIndex = 109;
            this.btnWFItemUp.Text = "/\\";
            this.btnWFItemUp.UseVisualStyleBackColor = true;
            this.btnWFItemUp.Click += new System.EventHandler(this.btnWFItemUp_Click);
            // 
            // TVWFItemsSelItems
            // 
            this.TVWFItemsSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemsSelItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemsSelItems.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVWFItemsSelItems.HideSelection = false;
            this.TVWFItemsSelItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemsSelItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemsSelItems.Name = "TVWFItemsSelItems";
            this.TVWFItemsSelItems.Size = new System.Drawing.Size(509, 647);
            this.TVWFItemsSelItems.TabIndex = 113;
            this.TVWFItemsSelItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemsSelItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemsSelItems_AfterSelect);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label8.Size = new System.Drawing.Size(509, 32);
            this.label8.TabIndex = 116;
            this.label8.Text = "Selected Items";
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmIDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1365, 749);
            this.Controls.Add(this.TC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIDC";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indirect Cost ( IDC )";
            this.Load += new System.EventHandler(this.frmInDirectCostMaster_Load);
            this.TC.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            this.splitContainer13.ResumeLayout(false);
            this.SCItemGrp.Panel1.ResumeLayout(false);
            this.SCItemGrp.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCItemGrp)).EndInit();
            this.SCItemGrp.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel1.PerformLayout();
            this.splitContainer11.Panel2.ResumeLayout(false);
            this.splitContainer11.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.tabWFItem.ResumeLayout(false);
            this.splitContainer14.Panel1.ResumeLayout(false);
            this.splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).EndInit();
            this.splitContainer14.ResumeLayout(false);
            this.SCWFItem1.Panel1.ResumeLayout(false);
            this.SCWFItem1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem1)).EndInit();
            this.SCWFItem1.ResumeLayout(false);
            this.SCWFItem2.Panel1.ResumeLayout(false);
            this.SCWFItem2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem2)).EndInit();
            this.SCWFItem2.ResumeLayout(false);
            this.SCWFItem3.Panel1.ResumeLayout(false);
            this.SCWFItem3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem3)).EndInit();
            this.SCWFItem3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void TC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Only the selected tab's trees are rebuilt. The literal "9" is passed to each
                // populate call on both tabs and to most helper calls in this form.
                if (TC.SelectedTab == tabItems)
                {
                    Resources.Activity.xPopTV12(TVItem, "9", true);
                    Units.xPopTV(TVItemUnit);
                }
                else if (TC.SelectedTab == tabWFItem)
                {
                    WorkFronts.xPopTV69(TVWFItem, "9");
                    Resources.IPopTV(TVWFItemItems, "9", false);
                    // The selected-items list is cleared because the work-front tree was just
                    // rebuilt and no type node is selected yet.
                    TVWFItemsSelItems.Nodes.Clear();
                }
                // Saved after every tab change so the next Load reopens the same tab. It is
                // skipped when a populate call above throws.
                Application.UserAppDataRegistry.SetValue("InDirCost", TC.SelectedIndex.ToString());
            }
            catch { }
        }

        #region DrawTree
        private void TV_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            try
            {
                // All five tree views use OwnerDrawText and share this handler. A drawing
                // exception is discarded so that one bad node cannot break painting.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        #endregion

        #region  WorkFronts

        /// <summary>
        /// Adds the item chosen in TVWFItemItems to the work-front type selected in TVWFItem. The
        /// wait cursor is reset in finally, even when the helper throws.
        /// </summary>
        private void btnWFItemAdd_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                CompConn.Open();
                // New, unparented TextBox instances fill the text-field parameters this form has
                // no controls for. Whatever the helper writes into them is never shown.
                WFItems.xAddClick(CompConn, TVWFItem, TVWFItemItems, new TextBox(), new TextBox(), new TextBox(), TVWFItemsSelItems, new TextBox(), new TextBox());
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemRemove_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Both guard returns come before Open. The finally block still runs, and closing
                // the unopened connection is harmless.
                if (TVWFItemsSelItems.SelectedNode == null)
                {
                    return;
                }
                if (MessageBox.Show("Are you sure ? You Want To Remove.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                CompConn.Open();
                WFItems.xDeleteClick(CompConn, TVWFItem, TVWFItemsSelItems);
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemUp_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Moving an item needs a child node in TVWFItem (level 1 or deeper) and a selected
                // item. The work-front node's Name is the type code passed on.
                if (TVWFItem.SelectedNode == null || TVWFItem.SelectedNode.Level == 0 || TVWFItemsSelItems.SelectedNode == null)
                {
                    return;
                }
                string TypeCode = TVWFItem.SelectedNode.Name;
                CompConn.Open();
                // The last argument picks the direction: true here for up, and false in
                // btnWFItemDown_Click for down.
                WFItems.UpOrDown(CompConn, TVWFItemsSelItems, TypeCode, true);
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemDown_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFItem.SelectedNode == null || TVWFItem.SelectedNode.Level == 0 || TVWFItemsSelItems.SelectedNode == null)
                {
                    return;
                }
                string TypeCode = TVWFItem.SelectedNode.Name;
                CompConn.Open();
                WFItems.UpOrDown(CompConn, TVWFItemsSelItems, TypeCode, false);
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemRemoveAll_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // "No" returns before the connection opens. Closing the dialog by other means
                // returns DialogResult.None rather than No, so it proceeds.
                if (MessageBox.Show("Are You Sure You Want to Delete All Items For This WorkFront ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                CompConn.Open();
                // Receives both trees, so the helper decides from TVWFItem's current selection
                // which work front's items are removed.
                WFItems.RemoveAll(CompConn, TVWFItem, TVWFItemsSelItems);
            }
            catch { }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemsWrite_Click(object sender, System.EventArgs e)
        {
            try
            {
                // BackUpFiles is called with this prefix before WriteToFileIDC(true). If the
                // backup call throws, the write is skipped and nothing is reported.
                BCFunctions.BackUpFiles("309_WFItems_IDC_");
                WFItems.WriteToFileIDC(true);
            }
            catch { }
        }

        private void btnWFItemsRead_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Limits the dialog to CSV files in the data folder. The Items tab's Read sets its
                // own all-files filter on the same dialog.
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string CsvFile = mOpenFile.FileName;
                this.Cursor = Cursors.WaitCursor;
                // The file is checked for existence again after the dialog, so a missing file
                // shows its path and stops before any data is replaced.
                if (!System.IO.File.Exists(CsvFile))
                {
                    MessageBox.Show("File Not Found : " + CsvFile);
                    return;
                }
                CompConn.Open();
                string Message = "All IDC WF-Item Will Be Deleted , Do You Wish To Delete";
                string Confirmation = "DeleteAllIDCWFItem";
                // C# requires the constructor to assign an out argument, so the value set on the
                // line above is always replaced before the comparison below.
                DaldaDex.frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(Message, out Confirmation);
                f.ShowDialog();
                f.Dispose();
                // Any value other than GVar.PTM.Sel.Confirmation, read after the dialog closes,
                // cancels the import. The connection is already open at this point, and finally
                // closes it.
                if (Confirmation != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }

                WFItems.xReadFileIDC(CompConn, CsvFile);
                // TVWFItem_AfterSelect reads TVWFItem.SelectedNode rather than its event argument,
                // so a throwaway TreeNode is enough to make it clear the selected-items list.
                System.Windows.Forms.TreeViewEventArgs z = new TreeViewEventArgs(new TreeNode());
                TVWFItem_AfterSelect(sender, z);
                // The work-front tree is rebuilt after the import, and the selected list is
                // cleared again, so no work front stays selected.
                WorkFronts.xPopTV69(TVWFItem, "9");
                TVWFItemsSelItems.Nodes.Clear();
            }
            catch (Exception eR)
            {
                MessageBox.Show(eR.Message);
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemDelByWF_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Needs some node selected in TVWFItem, at any level, before asking for
                // confirmation.
                if (TVWFItem.SelectedNode == null)
                {
                    return;
                }

                if (MessageBox.Show("Do You Want To Delete All Items Of Selected Workfront ?, Are You Sure ? ", "", MessageBoxButtons.YesNo)
                         == DialogResult.No)
                {
                    return;
                }
                string WFTypeCode = TVWFItem.SelectedNode.Name + "000";
                CompConn.Open();
                // Calls the same helper as the "<<" button, then clears the selected list here
                // without rebuilding it.
                WFItems.RemoveAll(CompConn, TVWFItem, TVWFItemsSelItems);
                TVWFItemsSelItems.Nodes.Clear();
            }
            catch { }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFItemDelAll_Click(object sender, EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string Message = "All IDC WF-Item Will Be Deleted , Do You Wish To Delete";
                string Confirmation = "DeleteAllIDCWFItem";
                frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(Message, out Confirmation);
                f.ShowDialog();
                f.Dispose();
                if (Confirmation != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                CompConn.Open();
                // Deletes by the "9" type in one call. Only the selected list is cleared, and
                // TVWFItem keeps its current nodes.
                WFItems.xDeleteByType(CompConn, "9");
                TVWFItemsSelItems.Nodes.Clear();
            }
            catch { }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void TVWFItemsSelItems_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                // One throwaway TextBox is passed for all five text parameters, so each write
                // overwrites the previous one and none is displayed.
                TextBox z = new TextBox();
                WFItems.PopInRev(TVWFItem, TVWFItemsSelItems, TVWFItemItems, z, z, z, z, z);
            }
            catch
            {
            }
        }

        private void TVWFItem_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                TVWFItemsSelItems.Nodes.Clear();
                // Clearing comes first, so choosing a root node, or none, leaves an empty list.
                // Only level-1 and deeper nodes supply a type code.
                if (TVWFItem.SelectedNode == null || TVWFItem.SelectedNode.Level < 1) return;
                string WFTypeCode = TVWFItem.SelectedNode.Name;
                WFItems.xPopItemsTV(TVWFItemsSelItems, WFTypeCode);
            }
            catch
            {
            }
        }

        private void btnWFItemAddGrp_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                CompConn.Open();
                // Called with the same arguments as the single-item add. The return in try and in
                // catch both still run the finally block.
                WFItems.xAdd9By6(CompConn, TVWFItem, TVWFItemItems, new TextBox(), new TextBox(), new TextBox(), TVWFItemsSelItems, new TextBox(), new TextBox());
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region  Items
        /// <summary>
        /// Adds a top-level group from the three edit fields and marks the project dirty. The dirty
        /// flag is skipped when the helper throws.
        /// </summary>
        private void btnItemAddGrp_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                CompConn.Open();
                Resources.xIDCAdd3(CompConn, TVItem, txtItemCode, txtItemShortName, txtItemDescription);
                // GVar.Misc.IsDirty is set after each successful change on the Items tab, except
                // Update and the file Read/Write and Delete All.
                GVar.Misc.IsDirty = true;
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemAdd_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                CompConn.Open();
                #region age
                // The add target depends on the selected node, so with nothing selected the
                // handler returns after opening the connection, and finally closes it.
                if (TVItem.SelectedNode == null)
                {
                    return;
                }
                string Type = "";
                // Monthly is checked by default in the designer. The resulting string is passed
                // only to the level-1 and level-2 adders.
                if (rbtnMonthly.Checked == true)
                {
                    Type = "Monthly";
                }
                else
                {
                    Type = "Percent";
                }
                #endregion

                // The selected node's depth picks the adder. Level 0 calls xIDCAdd6, level 1 calls
                // xIDCAdd9, level 2 calls Activity.xIDCAdd12, and deeper nodes do nothing.
                if (TVItem.SelectedNode.Level == 0)
                {
                    Resources.xIDCAdd6(CompConn, TVItem, txtItemCode, txtItemShortName, txtItemDescription);
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode.Level == 1)
                {
                    Resources.xIDCAdd9(CompConn, TVItem, txtItemCode, txtItemShortName, txtItemDescription, TVItemUnit, Type);
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode.Level == 2)
                {
                    string NodeNo = Resources.Activity.xIDCAdd12(CompConn, TVItem, txtItemCode, txtItemShortName, txtItemDescription, TVItemUnit, Type);
                    Resources.Activity.xPopTV12(TVItem, "9", true);
                    // The tree is rebuilt before this check, so a "-9999" result still leaves a
                    // refreshed tree, with no node expanded or selected.
                    if (NodeNo == "-9999") { return; }
                    // Node keys are code prefixes. For NodeNo "001002003004", the code expands
                    // "001" > "001002" > "001002003" and selects "001002003004". A missing key
                    // yields null, and the exception is swallowed.
                    TVItem.Nodes[NodeNo.Substring(0, 3)].Nodes[NodeNo.Substring(0, 6)].Nodes[NodeNo.Substring(0, 9)].Expand();
                    TVItem.SelectedNode = TVItem.Nodes[NodeNo.Substring(0, 3)].Nodes[NodeNo.Substring(0, 6)].Nodes[NodeNo.Substring(0, 9)].Nodes[NodeNo];
                }
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemDelete_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Deletion runs without a confirmation prompt. The selected node's level picks the
                // helper, and IsDirty is set after whichever branch ran.
                if (TVItem.SelectedNode == null)
                {
                    return;
                }
                CompConn.Open();
                // Levels 0 to 2 use Resources.xDelete3/6/9, and level 3 uses Activity.Delete12.
                // All of them receive the "9" type.
                if (TVItem.SelectedNode.Level == 0)
                {
                    Resources.xDelete3(CompConn, TVItem, "9");
                }
                else if (TVItem.SelectedNode.Level == 1)
                {
                    Resources.xDelete6(CompConn, TVItem, "9");
                }
                else if (TVItem.SelectedNode.Level == 2)
                {
                    Resources.xDelete9(CompConn, TVItem, "9");
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode.Level == 3)
                {
                    Resources.Activity.Delete12(CompConn, TVItem, "9");
                }
                GVar.Misc.IsDirty = true;
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemUpdate_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                CompConn.Open();

                #region age
                if (TVItem.SelectedNode == null)
                {
                    return;
                }
                string Type = "";
                string NodeNo = TVItem.SelectedNode.Name;
                if (rbtnMonthly.Checked == true)
                {
                    Type = "Monthly";
                }
                else
                {
                    Type = "Percent";
                }
                #endregion

                // Every level goes through one update helper with the edit fields, the unit tree
                // and the Monthly/Percent string. Unlike the adders, it is not split by depth.
                Resources.xIDCUpdateClick(CompConn, TVItem, txtItemCode, txtItemShortName, txtItemDescription, TVItemUnit, Type);
            }
            catch (Exception eR)
            {
                // Update, the Read handlers and Delete All show an exception's message. The other
                // handlers swallow errors.
                MessageBox.Show(eR.Message);
                return;
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemMoveUp_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Level 0 uses UpOrDown3, and levels 1 to 3 use IUpOrDown6/9/12. The connection
                // opens only inside a matching branch, so no selection or a deeper node does
                // nothing.
                if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 0)
                {
                    CompConn.Open();
                    Resources.UpOrDown3(CompConn, TVItem, true, "9");
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 1)
                {
                    CompConn.Open();
                    Resources.IUpOrDown6(CompConn, TVItem, true, "9");
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 2)
                {
                    CompConn.Open();
                    Resources.IUpOrDown9(CompConn, TVItem, true, "9");
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 3)
                {
                    CompConn.Open();
                    Resources.IUpOrDown12(CompConn, TVItem, true, "9");
                    GVar.Misc.IsDirty = true;
                }
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemMoveDown_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 0)
                {
                    CompConn.Open();
                    // Mirrors the move-up handler with false as the direction at every level.
                    Resources.UpOrDown3(CompConn, TVItem, false, "9");
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 1)
                {
                    CompConn.Open();
                    Resources.IUpOrDown6(CompConn, TVItem, false, "9");
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 2)
                {
                    CompConn.Open();
                    Resources.IUpOrDown9(CompConn, TVItem, false, "9");
                    GVar.Misc.IsDirty = true;
                }
                else if (TVItem.SelectedNode != null && TVItem.SelectedNode.Level == 3)
                {
                    CompConn.Open();
                    Resources.IUpOrDown12(CompConn, TVItem, false, "9");
                    GVar.Misc.IsDirty = true;
                }
            }
            catch
            {
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemRead_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                // This dialog accepts any file type, while the work-front Read restricts it to
                // CSV.
                mOpenFile.Filter = "Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string CsvFile = mOpenFile.FileName;
                this.Cursor = Cursors.WaitCursor;
                if (!System.IO.File.Exists(CsvFile))
                {
                    MessageBox.Show("File Not Found : " + CsvFile);
                    return;
                }
                System.IO.Path.GetExtension(CsvFile);

                string Message = "All IDC Will Be Deleted , Do You Wish To Delete";
                string Confirmation = "DeleteAllIDC";
                DaldaDex.frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(Message, out Confirmation);
                f.ShowDialog();
                f.Dispose();
                if (Confirmation != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                CompConn.Open();
                // The import runs only after confirmation. The item tree is then rebuilt through
                // the same Activity.xPopTV12 call used when the tab opens.
                Resources.IReadFileIDC(CompConn, CsvFile);
                Resources.Activity.xPopTV12(TVItem, "9", true);
                return;
            }
            catch (Exception eR)
            {
                MessageBox.Show(eR.Message);
                return;
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemWrite_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                CompConn.Open();
                // IDownLoadIDC runs first, then the backup, then the write. A failure at any step
                // skips the later ones without a message.
                Resources.IDownLoadIDC(CompConn);
                BCFunctions.BackUpFiles("225_");
                Resources.IWriteFileIDC(true);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                CompConn.Close();
                this.Cursor = Cursors.Default;
            }

        }


        #endregion

        private void TVItem_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A double-click copies the selected node's data back into the code, name and
                // description boxes, the unit tree and the Monthly/Percent buttons, ready for
                // Update.
                Resources.xIDCPopInRev(TVItem, txtItemCode, txtItemShortName, txtItemDescription, TVItemUnit, rbtnMonthly, rbtnPercent);
            }
            catch { }
        }

        private void btnItemExit_Click(object sender, System.EventArgs e)
        {
            // Closing the form raises no save prompt here. GVar.Misc.IsDirty is left as set for
            // other code to act on.
            this.Close();
        }

        /// <summary>
        /// Wired to the Items tab's Delete All button. It needs the same typed confirmation as
        /// Read, and it does not change the cursor.
        /// </summary>
        private void btnIDCDelAll_Click(object sender, System.EventArgs e)
        {
            SqlConnection CompConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                string Message = "All IDC Will Be Deleted , Do You Wish To Delete";
                string Confirmation = "DeleteAllIDC";
                DaldaDex.frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(Message, out Confirmation);
                f.ShowDialog();
                f.Dispose();
                if (Confirmation != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                // Deletion runs in this order on one connection: IDC resources, then the tree
                // refresh, then PrjIDCs, then the monthly rows. An exception stops the remaining
                // steps, and its message is shown.
                CompConn.Open();
                Resources.IDBDeleteIDC(CompConn);
                Resources.IPopTV(TVItem, "9", false);
                PrjIDCs.xDelAll(CompConn);
                PrjIDCMonthlys.xDBDelAll(CompConn);
            }
            catch (Exception eR)
            {
                MessageBox.Show(eR.Message);
            }
            finally
            {
                CompConn.Close();
            }
        }

    }
}
