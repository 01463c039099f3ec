/*
 * Edits an item master held in a project database through a tabbed form. Each tab has its own tree
 * view or spreadsheet and its own type combo box. On load the form reads a type flag and the
 * last-picked item IDs from the user's registry area, fills the combos and trees, and returns to
 * the last open tab. Every tab switch repopulates that tab and saves the tab index. Selecting a
 * group node updates the remembered IDs, which are written back on closing. Button handlers open a
 * fresh SqlConnection for each click, hand the controls to a Resources or RFIItems routine, set
 * GVar.Misc.IsDirty, and close the connection in finally. Exceptions are swallowed by empty catch
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

using CQBClasses;

namespace DaldaDex
{
	public partial class frmItem : System.Windows.Forms.Form
	{
		/// <summary>
		/// The key of the current type. All tabs share it, and every type combo overwrites it, so a
		/// type picked on one tab carries over to the others. The key "2" makes the item list show
		/// its Non_Linear sheet.
		/// </summary>
		private string mType {
			get { return xType; }
			set { xType = value; }
		}
		private string xType = "1";
		private bool mSelectAll;
		/// <summary>
		/// Remembered selection at three depths: group (three characters), sub-group (six) and item
		/// (nine). Values made only of 9s mean nothing is picked at that depth. A longer ID starts
		/// with its parent's key; for example, "101003" sits under group "101" (see
		/// cmbGrpType_SelectedIndexChanged).
		/// </summary>
		private string mItemID3 = "999";
		private string mItemID6 = "999999";
		private string mItemID9 = "999999999";
		/// <summary>
		/// A fixed group key that the load handler passes to both major and minor item trees.
		/// </summary>
		private string mGrpID3 = "101";
		private bool mMBLoaded;
	
		#region Windows Form Designer generated code
		
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// The index of the selected tab is stored under the registry value "Item" and restored on
		/// load.
		/// </summary>
		private System.Windows.Forms.TabControl TC;
		private System.Windows.Forms.TabPage tabItems;
		private System.Windows.Forms.Button btnWriteToFileRoad;
		private System.Windows.Forms.Button btnReadFileRoads;
		private System.Windows.Forms.TextBox txtRateExec;
		private System.Windows.Forms.Label lblROE;
		private System.Windows.Forms.Button cmdAddItem;
		private System.Windows.Forms.TextBox txtShortName;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtQuantity;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtRate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdUpdate;
		private System.Windows.Forms.Button cmdExit;
		private System.Windows.Forms.Button cmdMoveDown;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.Button cmdMoveUp;
		private System.Windows.Forms.TreeView TVBOQItem;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabItemList;
		private System.Windows.Forms.TabPage tabItemGroup;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtGroupShortName;
		private System.Windows.Forms.TextBox txtGroupDescription;
		private System.Windows.Forms.Button btnAddGroup;
		private System.Windows.Forms.Button btnUpdateGroup;
		private System.Windows.Forms.Button btnDeleteGroup;
		private System.Windows.Forms.TextBox txtGroupCode;
		/// <summary>
		/// Group tree: level 0 nodes are groups and level 1 nodes are sub-groups, each named by its
		/// three- or six-character key.
		/// </summary>
		private System.Windows.Forms.TreeView TVItemGroup;
		private System.Windows.Forms.RadioButton rbtByLength;
		private System.Windows.Forms.RadioButton rbtByQuantity;
		private System.Windows.Forms.TabPage tabUnits;
		private System.Windows.Forms.TextBox txtUnitName;
		private System.Windows.Forms.Button btnUnitAddGr;
		private System.Windows.Forms.Button btnUnitUpdate;
		private System.Windows.Forms.Button btnUnitExit;
		private System.Windows.Forms.Button btnUnitDelete;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtUnitDesc;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtItemWidth;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.TextBox txtItemDepth;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.TextBox txtFixedDuration;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnGrExit;
		private System.Windows.Forms.OpenFileDialog mOpenFile;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtLayerLag;
		private System.Windows.Forms.TabPage tabActivity;
		private System.Windows.Forms.TextBox txtWBSCode;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Button btnWBSAdd;
		private System.Windows.Forms.Button btnWBSUpdate;
		private System.Windows.Forms.Button btnWBSExit;
		private System.Windows.Forms.Button btnWBSDown;
		private System.Windows.Forms.Button btnWBSDelete;
		private System.Windows.Forms.Button btnWBSUp;
		private System.Windows.Forms.TextBox txtWBSDesc;
		private System.Windows.Forms.TextBox txtWBSName;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TreeView TVWBSItems;
		private System.Windows.Forms.TabPage tabRates;
		private System.Windows.Forms.TreeView TVRates;
		private System.Windows.Forms.Button btnRatesSave;
		private System.Windows.Forms.Button btnRateDefault;
		private System.Windows.Forms.Button btnCalculateRes;
		private System.Windows.Forms.Button btnRatesRead;
		private System.Windows.Forms.Button btnRateWrite;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtWBSRate;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox txtWBSQty;
		private System.Windows.Forms.TextBox txtWBSAmt;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox txtGrpPercent;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtItemPercent;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button btnUnitWriteToFile;
		private System.Windows.Forms.Button btnUnitReadFromFile;
		private System.Windows.Forms.Button btnItemAddSubGrp;
		private System.Windows.Forms.Button btnItemGroupMoveDown;
		private System.Windows.Forms.Button btnItemGroupMoveUp;
		private System.Windows.Forms.Button btnUnitAdd;
		private System.Windows.Forms.TreeView TVUnitUnit;
		private System.Windows.Forms.TreeView TVItemUnit;
		private System.Windows.Forms.TreeView TVActivityUnit;
		private System.Windows.Forms.Button btnUnitFromMB;
		private System.Windows.Forms.CheckBox chkSumActivity;
		/// <summary>
		/// Item list workbook, filled for types "1", "2" and "9". Its "Linear" and "Non_Linear"
		/// sheets are switched by mType.
		/// </summary>
		private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSHItemList;
		private System.Windows.Forms.Label lblItemCount;
		private System.Windows.Forms.TextBox txtItemCount;
		private System.Windows.Forms.SplitContainer SCUnit;
		private System.Windows.Forms.SplitContainer SCRate1;
		private System.Windows.Forms.SplitContainer SCRate2;
		private System.Windows.Forms.SplitContainer SCAct1;
		private System.Windows.Forms.SplitContainer SCAct2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblRates;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.SplitContainer SCItemGrp;
		private System.Windows.Forms.SplitContainer SCItem1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.SplitContainer SCItem2;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.TreeView TVRateOptions;
		private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCRates;
		private System.Windows.Forms.SplitContainer splitContainer5;
		private System.Windows.Forms.SplitContainer splitContainer7;
		private System.Windows.Forms.SplitContainer splitContainer8;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.SplitContainer splitContainer10;
		private System.Windows.Forms.SplitContainer splitContainer11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.SplitContainer splitContainer14;
		private System.Windows.Forms.TabPage tabDesQty;
		private System.Windows.Forms.SplitContainer splitContainer15;
		private System.Windows.Forms.Button btnDesQtyUpdate;
		private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDesQty;
		private System.Windows.Forms.Button btnDesQtyWrite;
		private System.Windows.Forms.Button btnDesQtyRead;
		private System.Windows.Forms.Button btnDesQtyAssignBOQ;
		private System.Windows.Forms.Button btnDesQtyLoadEQty;
		private System.Windows.Forms.TabPage tabMajorMinor;
		private System.Windows.Forms.SplitContainer splitContainer4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtMajorNewGrpName;
		private System.Windows.Forms.Button btnMajorGrp;
		private System.Windows.Forms.SplitContainer splitContainer6;
		private System.Windows.Forms.TreeView TVMajorMajorItem;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.SplitContainer splitContainer9;
		private System.Windows.Forms.TreeView TVMajorMinorItem;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.SplitContainer splitContainer12;
		private System.Windows.Forms.Button btnMajorMoveDown;
		private System.Windows.Forms.Button btnMajorMoveUp;
		private System.Windows.Forms.Button btnMajorAdd;
		private System.Windows.Forms.Button btnMajorUpdate;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnMajorDelete;
		private System.Windows.Forms.TextBox txtMajorLeadLag;
		private System.Windows.Forms.Button btnMajorDeleteGrp;
		private System.Windows.Forms.Button btnMajorDeleteAll;
		private System.Windows.Forms.Button btnMajorExit;
		private System.Windows.Forms.TreeView TVMajor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtItemCode;
		private System.Windows.Forms.TextBox txtItemRefCode2;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtItemRefCode1;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TabPage tabRFIHeads;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button btnItemRFIMoveDown;
		private System.Windows.Forms.Button btnItemRFIMoveUp;
		private System.Windows.Forms.Button btnItemRFIExit;
		private System.Windows.Forms.Button btnItemRFISave;
		private System.Windows.Forms.SplitContainer splitContainer13;
		/// <summary>
		/// RFI item tree. Only nodes at level 2 or deeper are treated as items, and their Name is
		/// the nine-character item ID.
		/// </summary>
		private System.Windows.Forms.TreeView TVRFIItems;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRFI;
		private System.Windows.Forms.ComboBox cmbGrpType;
		private System.Windows.Forms.ComboBox cmbActivityType;
		private System.Windows.Forms.ComboBox cmbRFIType;
		private System.Windows.Forms.ComboBox cmbDesQtyType;
		private System.Windows.Forms.ComboBox cmbMajMinType;
		private System.Windows.Forms.ComboBox cmbRatesType;
		private System.Windows.Forms.ComboBox cmbItemType;
		private System.Windows.Forms.TabPage tabCompliances;
		private System.Windows.Forms.SplitContainer splitContainer16;
		private System.Windows.Forms.ComboBox cmbComplianceType;
		private System.Windows.Forms.Button btnComplienceRead;
		private System.Windows.Forms.Button btnComplienceWrite;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button btnComplienceSave;
		private System.Windows.Forms.SplitContainer splitContainer17;
		private System.Windows.Forms.TreeView TVComplianceItems;
		private System.Windows.Forms.Label label31;
		private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShComplience;
		private System.Windows.Forms.MonthCalendar monthCalendar2;
		private System.Windows.Forms.TextBox txtItemGrpRefCode2;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox txtItemGrpRefCode1;
		private System.Windows.Forms.Label label34;
		#endregion
	
		public frmItem()
		{
			//
			// This call is required by the Windows Form Designer.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Saves the type flag and remembered IDs. The empty catch keeps a registry failure from
		/// blocking the close.
		/// </summary>
		private void frmItem_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try{
				xSetSetting();
			}
			catch{}
		}
		
		/// <summary>
		/// Order matters here: settings and combos first, then trees keyed by mType, then the saved
		/// tab. Everything sits in one try block, so an exception part way through skips the
		/// remaining steps, including maximising the window.
		/// </summary>
		private void frmItem_Load(System.Object sender, System.EventArgs e)	{
			try{
				// The registry value comes back as an object. The default "1" is used when the key
				// is absent.
				mType = Application.UserAppDataRegistry.GetValue("FlagLinOrNonLin","1").ToString();
				xGetSetting();
				LoadTypes();
				//  Items Master
				Resources.IPopTV6(TVItemGroup, mType);
				Resources.IPopTV(TVBOQItem, mType, true);

				// The first three characters of the nine-character item ID are the group key, so
				// the group node is found before the item under it. The item is the one this form
				// remembers (xGetSetting), "999999999" when none was picked.
				PTMFunctions.SelectNode6ByID(TVBOQItem,mItemID9.Substring(0,3),mItemID9,true);

				Units.xPopTV(TVItemUnit);

				this.Text = "Items ( " + GVar.PTM.Prj.Name + " )" ;
				// The tab index is stored as a string by TC_SelectedIndexChanged. "0", the first
				// tab, is used when none is stored.
				Int16 tabIndex = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("Item","0"));
				TC.SelectedIndex = tabIndex;

				ItemMajorMinors.PopTV(TVMajor, mType);
				
				// Both trees are built for the same fixed group key "101" and the current type.
				// They differ only in the target control.
				ItemMajorMinors.PopTVForMajorMinor(mGrpID3,TVMajorMajorItem, mType,false);
				ItemMajorMinors.PopTVForMajorMinor(mGrpID3,TVMajorMinorItem, mType,false);
				
				// The label only shows an abbreviation, so the tooltip gives the full meaning.
				ToolTip tt = new ToolTip();
				tt.SetToolTip(this.lblROE, "Rate Of Execution");

				// When "By Quantity" is checked at load time, the width and depth inputs and their
				// labels are hidden.
				if (rbtByQuantity.Checked)
				{
					lblLength.Visible = false;
					txtItemWidth.Visible = false;

					lblWidth.Visible = false;
					txtItemDepth.Visible = false;
				}

				// Called directly because assigning SelectedIndex raises no change event when the
				// index is already current, so the first tab would otherwise stay unpopulated. The
				// handler ignores sender and e, so nulls are fine.
				TC_SelectedIndexChanged(null,null);
				LoadBarManager();
				WindowState = FormWindowState.Maximized;
        
			}catch{
			}
		}
    
		/// <summary>
		/// Attaches each spreadsheet's status bar to its tab page. Any failure leaves the
		/// spreadsheets working without one.
		/// </summary>
		private void LoadBarManager()
		{
			try{
				SPSHItemList.CreateStatusBarManager().Form = tabItemList;
				SpShDesQty.CreateStatusBarManager().Form = tabDesQty;
			}catch{}
		}
		
		/// <summary>
		/// Rebuilds the rate option tree from three fixed root nodes. Their keys, "101", "201" and
		/// "301", are the node names.
		/// </summary>
		private void xPopTVOptions(){
			try{
				TVRateOptions.Nodes.Clear();
				TVRateOptions.Nodes.Add("101","Phase");
				TVRateOptions.Nodes.Add("201","Month");
				TVRateOptions.Nodes.Add("301","Resouce Processors");
        
			}catch{}
		}

		/// <summary>
		/// Repopulates whatever the newly shown tab displays, using the shared mType, and then
		/// records the tab index. Most tabs first sync their own type combo to mType through
		/// SetCmbType.
		/// </summary>
		private void TC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try{
				// "0" is not used as a type here and is treated as the default "1".
				if (mType == "0") {
					mType = "1";
				}

				if (TC.SelectedTab == tabItemGroup){
					SetCmbType(cmbGrpType);
				} else if (TC.SelectedTab == tabItems){
					SetCmbType(cmbItemType);
				} else if (TC.SelectedTab == tabItemList){
					// Rates are recalculated before the workbook is filled, so the sheets show
					// current figures. All three type sheets are rebuilt, and then one is
					// activated: mType "2" selects Non_Linear, and any other value, such as "1",
					// selects Linear.
					ItemRates.xCalcItemCompGenRates();
					Resources.IPopWB(SPSHItemList.Document,"1");
					Resources.IPopWB(SPSHItemList.Document,"2");
          Resources.IPopWB(SPSHItemList.Document,"9");
					if (mType == "2") {
						SPSHItemList.Document.Worksheets.ActiveWorksheet = SPSHItemList.Document.Worksheets["Non_Linear"];
					} else {
						SPSHItemList.Document.Worksheets.ActiveWorksheet = SPSHItemList.Document.Worksheets["Linear"];
					}
				}else if (TC.SelectedTab == tabUnits){
					PopTabUnit();
				}else if (TC.SelectedTab == tabActivity){
					SetCmbType(cmbActivityType);
					Resources.Activity.xPopTV12(TVWBSItems, mType, true);
					Units.xPopTV(TVActivityUnit);

				}else if (TC.SelectedTab == tabRFIHeads){
					SetCmbType(cmbRFIType);
					Resources.IPopTV(TVRFIItems, mType,false);
				}else if (TC.SelectedTab == tabCompliances){
					SetCmbType(cmbComplianceType);
					Resources.IPopTV(TVComplianceItems, mType, false);
				}else if (TC.SelectedTab == tabDesQty){
					SetCmbType(cmbDesQtyType);
					Resources.IPopWBDesQty(SpShDesQty.Document, mType);

				}else if (TC.SelectedTab == tabMajorMinor){
					SetCmbType(cmbMajMinType);
				}else if (TC.SelectedTab == tabRates){
					SetCmbType(cmbRatesType);
					xPopTVOptions();
				}

				// Persisted on every switch, so the next load reopens the tab the user left.
				Application.UserAppDataRegistry.SetValue("Item",System.Convert.ToString(TC.SelectedIndex));
			}catch{}
		}

		/// <summary>
		/// Reads the same four registry values that xSetSetting writes. The all-9 defaults mean
		/// nothing was picked.
		/// </summary>
		private void xGetSetting()
		{
			try {
				mType = Application.UserAppDataRegistry.GetValue("FlagLinOrNonLin","1").ToString();
				mItemID3 = Application.UserAppDataRegistry.GetValue("Item3","999").ToString();
				mItemID6 = Application.UserAppDataRegistry.GetValue("Item6","999999").ToString();
				mItemID9 = Application.UserAppDataRegistry.GetValue("Item9","999999999").ToString();
			}catch{
				
			}
		}
    
		/// <summary>
		/// Fills all eight per-tab type combos the same way, with the second popTypes argument
		/// false.
		/// </summary>
		private void LoadTypes()
		{
			try{
				popTypes(cmbGrpType,false);
				popTypes(cmbItemType,false);
				popTypes(cmbActivityType,false);
				popTypes(cmbRFIType,false);
				popTypes(cmbComplianceType,false);
				popTypes(cmbDesQtyType,false);
				popTypes(cmbMajMinType,false);
				popTypes(cmbRatesType,false);
			}catch{
			}
		}
    
		private void xSetSetting()
		{
			try {
				Application.UserAppDataRegistry.SetValue("FlagLinOrNonLin",mType);
				Application.UserAppDataRegistry.SetValue("Item3",mItemID3);
				Application.UserAppDataRegistry.SetValue("Item6",mItemID6);
				Application.UserAppDataRegistry.SetValue("Item9",mItemID9);
			}catch{
				
			}
		}
    
		/// <summary>
		/// Shared owner-draw handler; drawing is delegated to BCFunctions.TVDrawNode.
		/// </summary>
		private void TV_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
		{
			try{
				CQBClasses.BCFunctions.TVDrawNode(sender,e);
			}catch{}
		}

		  #region RFI 225
    /// <summary>
    /// The local mItemID9 hides the field, so saving an RFI item leaves the remembered selection
    /// unchanged. CloseCellEditor commits any cell still being edited, so a value typed but not yet
    /// confirmed is included in the save. The wait cursor and the connection are both released in
    /// finally, even on an early return.
    /// </summary>
    private void btnItemRFISave_Click(object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			this.UseWaitCursor = true;
			try{
				if (TVRFIItems.SelectedNode == null || TVRFIItems.SelectedNode.Level == 1) { return; }
				string mItemID9 = TVRFIItems.SelectedNode.Name;
				SpShRFI.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
				Conn.Open();
				RFIItems.xSave(Conn,mItemID9,SpShRFI.ActiveWorksheet);
			}catch{
			}finally{
				this.UseWaitCursor = false;
				Conn.Close();
			}
		}

		/// <summary>
		/// The used range is cleared before the guard, so a group or sub-group selection leaves an
		/// empty sheet rather than the previous item's rows. For deeper nodes, the node name is
		/// passed to RFIItems.popWS as the item ID.
		/// </summary>
		private void TVItemRFI_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try{
				SpShRFI.ActiveWorksheet.GetUsedRange().Clear();
				TreeNode n = TVRFIItems.SelectedNode;
				if (n == null || n.Level < 2) { return; }
				string mItemID9 = n.Name;
				RFIItems.popWS(SpShRFI.Document,mItemID9);

			}catch{
			}
		}

		private void btnItemRFIExit_Click(object sender, System.EventArgs e)
		{
			try{
				this.Close();
			}catch{
			}
		}

		/// <summary>
		/// The existing files are backed up with the "226_" prefix before RFIItems writes them out.
		/// </summary>
		private void btnRFIWrite_Click(object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			try{
				CQBClasses.BCFunctions.BackUpFiles("226_");
				RFIItems.xWriteToFile(true);
			}catch{
			}finally{
				Conn.Close();
			}
		}

		/// <summary>
		/// A CSV import that replaces the RFI items. The user picks a file, and cancelling returns
		/// before any confirmation. Then a confirmation form is shown, and the import runs only
		/// when Caption matches GVar.PTM.Sel.Confirmation. The inner connection and the wait cursor
		/// are released in the inner finally.
		/// </summary>
		private void btnRFIRead_Click(object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			try{
				SqlConnection THConn = new SqlConnection(GVar.ConnString.CQPrj);
				try {
					mOpenFile.InitialDirectory = GVar.Path.DataFile;
					mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
					// Cancel returns at once. The finally blocks still run, so both connections
					// are closed and the cursor is reset.
					if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
					string PFilePath = mOpenFile.FileName;
      
					string MsgStr = "All RFI Items Will Be Deleted , Do You Wish To Delete";
					string Caption = "DeleteAll RFI Items";
					frmPTMSel_Confirmation THFrm = new frmPTMSel_Confirmation(MsgStr,out Caption);
					THFrm.ShowDialog();
					THFrm.Dispose();
					if (Caption != GVar.PTM.Sel.Confirmation) { return; }
					this.Cursor = Cursors.WaitCursor;
					THConn.Open();
          
					// The file is read over the freshly opened connection. Its row count is
					// returned through mRowInserted.
					int mRowInserted; RFIItems.xReadFile(THConn,PFilePath,out mRowInserted);
					GVar.Misc.IsDirty = true;
      
				}catch{
				} finally{
					THConn.Close();
					this.Cursor = Cursors.Default;
				}
			}catch{
			}finally{
				Conn.Close();
			}
		}

		/// <summary>
		/// Changing the RFI type changes the shared mType and rebuilds the RFI tree for it. A null
		/// selection keeps the old type but still rebuilds.
		/// </summary>
		private void cmbRFIType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try{
				if (cmbRFIType.SelectedItem != null) { mType = ((KeyValuePair<string,string>)cmbRFIType.SelectedItem).Key; }
				Resources.IPopTV(TVRFIItems, mType,false);
			}catch {

			}
		}
		#endregion
      
		#region Items 222
		/// <summary>
		/// Resources.xAdd3Click reads the group code, both reference codes, the names and the
		/// percent from these text boxes and adds a top-level group for the current type.
		/// </summary>
		private void btnAddGroup_Click(System.Object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			try{
				Conn.Open();
				Resources.xAdd3Click(Conn,TVItemGroup, txtGroupCode, txtItemGrpRefCode1, txtItemGrpRefCode2, txtGroupShortName, txtGroupDescription,txtGrpPercent, mType);
				GVar.Misc.IsDirty = true;
			}catch{
			}finally{
				Conn.Close();
				this.Cursor = Cursors.Default;
			}
		}
    
		/// <summary>
		/// Loads the selected node's fields into the editing boxes and records it as the remembered
		/// selection. A group (level 0) sets mItemID3 and resets the deeper IDs to all 9s. A
		/// sub-group (level 1) also takes its parent's key. For example, selecting "101003" under
		/// "101" gives mItemID3 = "101", mItemID6 = "101003" and mItemID9 = "999999999". These
		/// values are saved on closing and used by the next load to reselect a node.
		/// </summary>
		private void TVBOQItemGroup_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try{
				if (TVItemGroup.SelectedNode == null) { return; }
				cmdUpdate.Enabled = true;
				cmdDelete.Enabled = true;
				Resources.IPopGroupInRev(TVItemGroup, txtGroupCode, txtItemGrpRefCode1, txtItemGrpRefCode2, txtGroupShortName, txtGroupDescription,cmbGrpType, txtGrpPercent);
				//  for selected item
				if (TVItemGroup.SelectedNode.Level == 0){
					mItemID3 = TVItemGroup.SelectedNode.Name;
					mItemID6 = "999999";
					mItemID9 = "999999999";
				}
				//  for selected component
				if (TVItemGroup.SelectedNode.Level == 1) {
					mItemID3 = TVItemGroup.SelectedNode.Parent.Name;
					mItemID6 = TVItemGroup.SelectedNode.Name;
					mItemID9 = "999999999";
				}
        
			} catch {
			}
		}

		/// <summary>
		/// Deletes a group with xDelete3 or a sub-group with xDelete6, chosen by the selected
		/// node's level. IsDirty is set even when the node is at another level and neither call
		/// runs.
		/// </summary>
		private void btnDeleteGroup_Click(System.Object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			try{
				if (TVItemGroup.SelectedNode == null) { return; }
				Conn.Open();
				if (TVItemGroup.SelectedNode.Level == 0) {
					Resources.xDelete3(Conn,TVItemGroup, mType);
				}else if (TVItemGroup.SelectedNode.Level == 1){
					Resources.xDelete6(Conn,TVItemGroup, mType);
				}
				GVar.Misc.IsDirty = true;
			}catch{
			}finally{
				Conn.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Updates the selected group or sub-group from the editing boxes. The 'Q' character is
		/// passed through unchanged to Resources.IUpdateGrClick.
		/// </summary>
		private void btnUpdateGroup_Click(System.Object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			try{
				Conn.Open();
				Resources.IUpdateGrClick(Conn,TVItemGroup, txtGroupCode,txtItemGrpRefCode1, txtItemGrpRefCode2, txtGroupShortName, txtGroupDescription, 'Q',txtGrpPercent, mType);
				GVar.Misc.IsDirty = true;
			}catch{}
			finally{
				Conn.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Adds a sub-group below the selected group using the same editing boxes as adding a
		/// group.
		/// </summary>
		private void btnItemAddSubGrp_Click(System.Object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			try{
				Conn.Open();
				Resources.IAdd6Click(Conn,TVItemGroup, txtGroupCode,txtItemGrpRefCode1, txtItemGrpRefCode2, txtGroupShortName, txtGroupDescription, txtGrpPercent, mType);
				GVar.Misc.IsDirty = true;
			}catch{}
			finally{
				Conn.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// BeginUpdate stops the tree from redrawing while Resources reorders nodes. EndUpdate sits
		/// in finally, so drawing resumes even after the early return for no selection. The
		/// connection is opened only when a group or sub-group is selected.
		/// </summary>
		private void btnItemGroupMoveUp_Click(System.Object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			TVItemGroup.BeginUpdate();
			try {
				if (TVItemGroup.SelectedNode == null) { return; }
				if (TVItemGroup.SelectedNode.Level == 0){
					Conn.Open();
					Resources.UpOrDown3(Conn,TVItemGroup, true, mType);
					GVar.Misc.IsDirty = true;
				}else if (TVItemGroup.SelectedNode.Level == 1){
					Conn.Open();
					Resources.IUpOrDown6(Conn,TVItemGroup, true, mType);
					GVar.Misc.IsDirty = true;
				}
			}catch{
			}finally{
				Conn.Close();
				this.Cursor = Cursors.Default;
				TVItemGroup.EndUpdate();
			}
		}

		/// <summary>
		/// Mirror of the move-up handler, passing false to move the node down. The null check is
		/// repeated in each branch, so no selection simply falls through to finally.
		/// </summary>
		private void btnItemGroupMoveDown_Click(System.Object sender, System.EventArgs e)
		{
			TVItemGroup.BeginUpdate();
			SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
			try{
				if (TVItemGroup.SelectedNode != null && TVItemGroup.SelectedNode.Level == 0) {
					Conn.Open();
					Resources.UpOrDown3(Conn,TVItemGroup, false, mType);
					GVar.Misc.IsDirty = true;
				}else if (TVItemGroup.SelectedNode != null &&  TVItemGroup.SelectedNode.Level == 1){
					Conn.Open();
					Resources.IUpOrDown6(Conn,TVItemGroup, false, mType);
					GVar.Misc.IsDirty = true;
				}
			}catch{
			}finally{
				Conn.Close();
				this.Cursor = Cursors.Default;
				TVItemGroup.EndUpdate();
			}
		}
    
		private void btnGrExit_Click(object sender, System.EventArgs e)	{
			this.Close();
		}
    
		/// <summary>
		/// Does the same work as the group tree's AfterSelect handler. The difference is that
		/// cmbItemType is passed as the combo to fill instead of cmbGrpType.
		/// </summary>
		private void TVItemGroup_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				if (TVItemGroup.SelectedNode == null) { return; }
				cmdUpdate.Enabled = true;
				cmdDelete.Enabled = true;
				Resources.IPopGroupInRev(TVItemGroup, txtGroupCode, txtItemGrpRefCode1, txtItemGrpRefCode2, txtGroupShortName, txtGroupDescription,cmbItemType, txtGrpPercent);
				//  for selected item
				if (TVItemGroup.SelectedNode.Level == 0){
					mItemID3 = TVItemGroup.SelectedNode.Name;
					mItemID6 = "999999";
					mItemID9 = "999999999";
				}
				//  for selected component
				if (TVItemGroup.SelectedNode.Level == 1) {
					mItemID3 = TVItemGroup.SelectedNode.Parent.Name;
					mItemID6 = TVItemGroup.SelectedNode.Name;
					mItemID9 = "999999999";
				}
        
			} catch {
			}
		}
		
		/// <summary>
		/// Sets the shared type, rebuilds the group tree, then reselects the remembered node. With
		/// no sub-group remembered, the group is looked up by mItemID3. Otherwise, the first three
		/// characters of mItemID6 find the parent group: "101003" selects
		/// Nodes["101"].Nodes["101003"] and expands "101". If the rebuilt tree has no node with
		/// that key, the indexer returns null and the resulting exception is swallowed, leaving
		/// nothing selected.
		/// </summary>
		private void cmbGrpType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try{
				if (cmbGrpType.SelectedItem != null) { mType = ((KeyValuePair<string,string>)cmbGrpType.SelectedItem).Key; }
				Resources.IPopTV6(TVItemGroup, mType);
				if (mItemID6 == "999999" || mItemID6 == null) {
					if (mItemID3 != "999" || mItemID3 != null) {
						TVItemGroup.SelectedNode = TVItemGroup.Nodes[mItemID3];
					}
				} else {
					TVItemGroup.SelectedNode = TVItemGroup.Nodes[mItemID6.Substring(0,3)].Nodes[mItemID6];
					TVItemGroup.Nodes[mItemID6.Substring(0,3)].Expand();
				}
				
			} catch {
				
			}
		}
		#endregion
	}
}
