/*
 * Provides a five-tab editor for structure data, with tabs for types, locations,
 * structure-to-workfront links, workfront items and item quantities. Each tab pairs a tree or list
 * with a spreadsheet grid or text boxes. Every database action opens its own SqlConnection from
 * GVar.ConnString.CQPrj and hands it to a static helper class such as STTypes, Structures, STWFs,
 * WFItems or StQuants. It then refills the tree or grid from that helper. State shared between
 * tabs lives in mStType and in the global gCur.WFID3, gCur.WFID9 and gCur.PhID2 values. The
 * selected tab index and the chosen alignment are saved to the user registry so they come back the
 * next time the form opens.
 */
#region

using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

#endregion

#nullable disable

namespace DaldaDex;

public class frmStructure : Form
{
    #region
    private readonly ToolTip mToolTip = new();
    /// <summary>
    /// Set by SPSHStrWF_KeyDown to true only when the last key pressed in the STR-WF grid was F2.
    /// SPSHStrWF_CellBeginEdit cancels cell editing while it is true, so any other key turns
    /// editing back on.
    /// </summary>
    private bool mKeyBoard; //ForDisableKeyEditingSTWF
    /// <summary>
    /// Key of the structure type last picked on the Type, Locations or STR-WF tab.
    /// TC_SelectedIndexChanged uses it to reselect the same node when the user switches between
    /// those tabs. If no node has this key, the string indexer returns null and the tree ends up
    /// with no selection.
    /// </summary>
    private string mStType = "999";
    #endregion Variables

    private IContainer components;
    private OpenFileDialog mOpenFile;
    /// <summary>
    /// The designer adds the pages in the order Type, Locations, STR-WF, WF-Item and Item
    /// Quantities, so SelectedIndex runs from 0 to 4 in that order. That index is what gets written
    /// to the registry.
    /// </summary>
    private TabControl TC;
    private TabPage tabLoc;
    private TreeView TVLoc;
    private Button btnLocExit;
    private TabPage tabItemQuan;
    private TreeView TVItemQty;
    private Button btnLocDeleteRow;
    private Button btnQtySave;
    private Button btnLocSaveRow;
    private Button btnCalcSTQuant;
    private TabPage tabWFItem;
    private Button btnWFItemDelAll;
    private Button btnWFItemDelByWF;
    private Label label14;
    private TextBox txtWFItemLayerLag;
    private Button btnWFItemsRead;
    private Button btnWFItemsWrite;
    private Button btnWFItemUpDate;
    private Label label12;
    private Label label13;
    private Button btnWFItemRemoveAll;
    private TextBox txtWFItemD;
    private TextBox txtWFItemB;
    private Label label18;
    private TreeView TVWFItemsSelItems;
    private Button btnWFItemAdd;
    private Button btnWFItemDown;
    private Button btnWFItemRemove;
    private Button btnWFItemUp;
    private TreeView TVWFItemItems;
    private TreeView TVWFItem;
    private Button btnWFItemAddGrp;
    private Label label24;
    private TextBox txtWFItemL;
    private Button btnLocWriteAll;
    private Button btnLocReadAll;
    private Button btnQtyReadH;
    private Button btnQtyWriteH;
    private Button btnQtyDelByWF;
    private TabPage tabStrWF;
    private TreeView TVStrWF;
    private Button btnStrWFDeleteSel;
    private TabPage tabType;
    private Button btnTypeWriteFile;
    private Button btnTypeReadFile;
    private Button btnTypeAdd;
    private Button btnTypeExit;
    private Button btnTypeMoveUp;
    private Button btnTypeUpdate;
    private Button btnTypeMoveDown;
    private Button btnTypeDelete;
    private TreeView TVType;
    private Label label8;
    private Label label10;
    private Label label30;
    private TextBox txtTypeDesc;
    private TextBox txtTypeName;
    private Button btnTypeDeleteAll;
    private Button btnLocDeleteByType;
    private Button btnStrWFSave;
    private SplitContainer SCStrLoc;
    private SplitContainer splitContainer4;
    private SpreadsheetControl SPSHSLoc;
    private SplitContainer SCStrWF;
    private SplitContainer splitContainer6;
    private SpreadsheetControl SPSCStrWF;
    private SplitContainer SCStQty;
    private SplitContainer splitContainer8;
    private SpreadsheetControl SPSHQty;
    private Button btnSTWFReadAll;
    private Button btnSTWFWriteAll;
    private Button btnQtyExit;
    private Button btnStWFDelAll;
    private Button btnStWFDelByType;
    private SplitContainer SCSTType;
    private SplitContainer SCWFItem1;
    private SplitContainer SCWFItem2;
    private Label label2;
    private SplitContainer SCWFItem3;
    private Label label3;
    private SplitContainer splitContainer2;
    private Label label7;
    private Label label16;
    private SplitContainer splitContainer5;
    private SplitContainer splitContainer9;
    private Label label17;
    private Label label19;
    private TextBox txtTypeCode;
    private Label label1;
    private ComboBox cmbAln;

    public frmStructure()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Opens on the given tab. frmStructure_Load later sets TC.SelectedIndex from the saved
    /// registry value, so this choice holds only until Load reaches that line.
    /// </summary>
    public frmStructure(int TabIndex)
    {
        InitializeComponent();
        TC.SelectedIndex = TabIndex;
    }

    /// <summary>
    /// Fills every tree and the alignment combo first and only then restores the saved tab. That
    /// order matters because changing SelectedIndex fires TC_SelectedIndexChanged, which reselects
    /// nodes in those trees. Any exception ends the load quietly, leaving the later steps undone.
    /// </summary>
    private void frmStructure_Load(
      object sender,
      EventArgs e)
    {
        try
        {
            this.xSetControls();
            STTypes.xPopTV(this.TVType);
            Resources.IPopTV(this.TVWFItemItems, "2", true);
            STTypes.xPopTV(this.TVLoc);
            WorkFronts.xPopTV6(this.TVItemQty, "2");
            STTypes.xPopTV(this.TVStrWF);
            WorkFronts.PopCmbAln(this.cmbAln);
            // The combo compares this new KeyValuePair by value, so it selects the existing entry
            // whose key and name both match the current alignment.
            this.cmbAln.SelectedItem = new KeyValuePair<string, string>(gCur.WFID3, WorkFronts.xGetNameFromID(gCur.WFID3));
            // Reads "0" when no value has been stored yet, which opens the Type tab. The stored
            // text must parse as a short, or the catch ends the load at this point.
            short num = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("Structure", "0").ToString());
            this.TC.SelectedIndex = num;
            this.LoadBarManager();
            // Hidden on every load, so btnCalcSTQuant_Click runs only if the button is made
            // visible again.
            this.btnCalcSTQuant.Visible = false;
        }
        catch { }
    }

    /// <summary>
    /// Attaches a status bar for the quantity spreadsheet to the Item Quantities tab page. If
    /// creation fails, the exception is swallowed and the grid simply has no status bar.
    /// </summary>
    private void LoadBarManager()
    {
        try
        {
            var statusBarManager = this.SPSHQty.CreateStatusBarManager((SpreadsheetStatusBarItems)1023);
            statusBarManager.Form = this.tabItemQuan;
        }
        catch { }
    }

    /// <summary>
    /// Follows the pattern every database handler here uses: it shows a wait cursor, opens a fresh
    /// connection inside try, and closes it in finally. It restores the cursor the same way,
    /// whether the helper succeeds or throws.
    /// </summary>
    private void btnTypeAdd_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            sqlConnection.Open();
            STTypes.xAddClick(sqlConnection, this.TVType, this.txtTypeCode, this.txtTypeName, this.txtTypeDesc);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Sends the code, name and description boxes to STTypes. TVType_MouseDoubleClick is what fills
    /// those boxes from the selected type.
    /// </summary>
    private void btnTypeUpdate_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            sqlConnection.Open();
            STTypes.xUpdateClick(sqlConnection, this.TVType, this.txtTypeCode, this.txtTypeName, this.txtTypeDesc);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    private void btnTypeMoveUp_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // Stops the tree from redrawing while STTypes reorders its nodes. EndUpdate sits in
            // finally so redrawing resumes even if the move throws.
            this.TVType.BeginUpdate();
            sqlConnection.Open();
            STTypes.xMoveUpOrDown3(sqlConnection, this.TVType, true);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
            this.TVType.EndUpdate();
        }
    }

    /// <summary>
    /// Backs up the existing files under the given prefix before STTypes writes the types out.
    /// </summary>
    private void btnTypeWriteFile_Click(object sender, EventArgs e)
    {
        try
        {
            BCFunctions.BackUpFiles("251_");
            STTypes.WritetoFile(true);
        }
        catch { }
    }

    /// <summary>
    /// Reading a type file replaces all types. The steps are: pick a CSV file, check that it
    /// exists, get confirmation, load it into the database, and refill TVType.
    /// </summary>
    private void btnTypeReadFile_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        try
        {
            this.mOpenFile.InitialDirectory = GVar.Path.DataFile;
            this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
            if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            var fileName = this.mOpenFile.FileName;
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(fileName))
            {
                MessageBox.Show("File Not Found : " + fileName);
                return;
            }

            var question = "All Structure Type Will Be Deleted , Do You Wish To Delete";
            var returnValue = "DeleteAllSTType";
            // returnValue is an out argument, so whatever the confirmation form's constructor
            // stores replaces the initial text. The operation goes ahead only when that value
            // equals GVar.PTM.Sel.Confirmation.
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            sqlConnection.Open();
            STTypes.xReadFile(sqlConnection, fileName);
            STTypes.xPopTV(this.TVType);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Deletes the selected type and then reselects a neighbour at the same position in the
    /// refilled tree.
    /// </summary>
    private void btnTypeDelete_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // Saved before the delete because the tree is rebuilt afterwards. With no selection,
            // this property access throws and the catch ends the handler before any prompt
            // appears.
            var index = this.TVType.SelectedNode.Index;
            if (MessageBox.Show("Do You Want To Delete Selected Structure Type ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            sqlConnection.Open();
            STTypes.xDeleteClick(sqlConnection, this.TVType);
            STTypes.xPopTV(this.TVType);
            // Keeps the saved index inside the shorter list. For example, deleting the last of
            // five nodes (index 4) leaves four, and 4 <= 4 drops the index to 3. If the last
            // remaining type is deleted, index -1 throws and the catch ends the handler.
            if (this.TVType.Nodes.Count <= index)
            {
                --index;
            }

            this.TVType.SelectedNode = this.TVType.Nodes[index];
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    private void btnTypeExit_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch { }
    }

    /// <summary>
    /// Same as btnTypeMoveUp_Click, but passes false to move the selected type down one place.
    /// </summary>
    private void btnTypeMoveDown_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            sqlConnection.Open();
            STTypes.xMoveUpOrDown3(sqlConnection, this.TVType, false);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Asks for confirmation, then removes every structure type through STTypes and refills the
    /// tree.
    /// </summary>
    private void btnTypeDeleteAll_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            var question = "All Structure Type Will Be Deleted , Do You Wish To Delete";
            var returnValue = "DeleteAllSTType";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            sqlConnection.Open();
            STTypes.xDeleteAllClick(sqlConnection);
            STTypes.xPopTV(this.TVType);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Loads the double-clicked type into the three edit boxes. It also stores its key in mStType
    /// so the other type tabs can select the same type.
    /// </summary>
    private void TVType_MouseDoubleClick(
      object sender,
      MouseEventArgs e)
    {
        try
        {
            STTypes.xPopInRev(this.TVType, this.txtTypeCode, this.txtTypeName, this.txtTypeDesc);
            if (this.TVType.SelectedNode == null)
            {
                return;
            }

            this.mStType = this.TVType.SelectedNode.Name;
        }
        catch { }
    }

    /// <summary>
    /// Removes every location of the selected type for the current alignment (gCur.WFID3), then
    /// redraws the locations grid for that type.
    /// </summary>
    private void btnLocDeleteByType_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVLoc.SelectedNode == null)
            {
                return;
            }

            var question = "Structure Locations For Selected Type Will Be Deleted , Do You Wish To Delete";
            var returnValue = "";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            var name = this.TVLoc.SelectedNode.Name;
            sqlConnection.Open();
            Structures.xDeleteForSTTypeID3(sqlConnection, name);
            Structures.xPopWS(gCur.WFID3, this.SPSHSLoc.Document, this.TVLoc.SelectedNode.Name);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Adds a "Save File" entry to the locations grid's context menu, wired to SPSCLoc_Click.
    /// </summary>
    private void SPSCLoc_PopupMenuShowing(
      object sender,
      PopupMenuShowingEventArgs e)
    {
        try
        {
            SpreadsheetMenuItem spreadsheetMenuItem = new("Save File", new EventHandler(this.SPSCLoc_Click));
            e.Menu.Items.Add(spreadsheetMenuItem);
        }
        catch { }
    }

    /// <summary>
    /// Backs up earlier copies, saves the grid as an .xls file named after the selected type's text
    /// in GVar.Path.DataFile, and opens that file with its shell-associated program. With no
    /// selected node, or a name that cannot form a valid path, the exception is swallowed.
    /// </summary>
    public void SPSCLoc_Click(object sender, EventArgs e)
    {
        try
        {
            var text = this.TVLoc.SelectedNode.Text;
            BCFunctions.BackUpFiles("WFSSStr_" + text);
            var path = GVar.Path.DataFile + "WFSSStr_" + text + ".xls";
            this.SPSHSLoc.Document.SaveDocument(path);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch { }
    }

    /// <summary>
    /// Saves every data row of the locations grid for the selected type, then reloads the grid from
    /// the database. The reload shows the IDs that xLocSaveRow wrote back and drops any rows it
    /// skipped.
    /// </summary>
    private void btnLocSaveRow_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVLoc.SelectedNode == null)
            {
                return;
            }

            var xSTType = STTypes.xGetByID(this.TVLoc.SelectedNode.Name);
            this.SPSHSLoc.Document.BeginUpdate();
            Worksheet activeWorksheet = this.SPSHSLoc.Document.Worksheets.ActiveWorksheet;
            CellRange usedRange = activeWorksheet.GetUsedRange();
            sqlConnection.Open();
            // Starts one row below the top of the used range, because that first row is the grid's
            // header. xLocSaveRow catches its own errors, so one bad row does not stop the loop.
            for (var topRowIndex = usedRange.TopRowIndex + 1; topRowIndex <= usedRange.BottomRowIndex; ++topRowIndex)
            {
                this.xLocSaveRow(sqlConnection, gCur.WFID3, activeWorksheet.Rows[topRowIndex], xSTType);
            }

            this.SPSHSLoc.Document.EndUpdate();
            Structures.xPopWS(gCur.WFID3, this.SPSHSLoc.Document, this.TVLoc.SelectedNode.Name);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Deletes the single location on the active cell's row after a Yes/No prompt, then reloads the
    /// grid for the selected type.
    /// </summary>
    private void btnLocDeleteRow_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVLoc.SelectedNode == null)
            {
                return;
            }

            if (MessageBox.Show("Are You Sure You Want To Delete The Row of This Structure Type ? ", "Delete", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            var rowIndex = this.SPSHSLoc.ActiveCell.RowIndex;
            // Column 0 holds the location's ID, and that ID is what Structures.xDeleteById9
            // receives.
            var str = this.SPSHSLoc.ActiveWorksheet.Rows[rowIndex][0].Value.ToString();
            var name = this.TVLoc.SelectedNode.Name;
            sqlConnection.Open();
            Structures.xDeleteById9(sqlConnection, str);
            Structures.xPopWS(gCur.WFID3, this.SPSHSLoc.Document, name);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Backs up, then writes the locations of the current alignment to file.
    /// </summary>
    private void btnLocWriteAll_Click(object sender, EventArgs e)
    {
        try
        {
            BCFunctions.BackUpFiles("252_");
            Structures.WriteToFile(gCur.WFID3, true);
        }
        catch { }
    }

    /// <summary>
    /// Needs two confirmations before a CSV file replaces the locations of the current alignment: a
    /// Yes/No box first, then the confirmation form once a file has been chosen.
    /// </summary>
    private void btnLocReadAll_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        try
        {
            const string Text = "All Structure Chainages Will Be Delete For All STType" + "" + ", Are You Sure ?";
            if (MessageBox.Show(Text, "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            this.mOpenFile.InitialDirectory = GVar.Path.DataFile;
            this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
            if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            var fileName = this.mOpenFile.FileName;
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(fileName))
            {
                MessageBox.Show("File Not Found : " + fileName);
                return;
            }

            var question = "All Structure Location Will Be Deleted , Do You Wish To Delete";
            var returnValue = "DeleteAllSTLocations";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            sqlConnection.Open();
            Structures.xReadFile(sqlConnection, gCur.WFID3, fileName);
            // Re-runs the tree's selection handler so the grid shows the newly read locations for
            // the type that is still selected.
            this.TVLoc_AfterSelect(sender, new TreeViewEventArgs(this.TVLoc.SelectedNode));
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Loads the grid for the selected type and alignment, and remembers the type in mStType for
    /// the other tabs.
    /// </summary>
    private void TVLoc_AfterSelect(
      object sender,
      TreeViewEventArgs e)
    {
        try
        {
            if (this.TVLoc.SelectedNode == null)
            {
                return;
            }

            Structures.xPopWS(gCur.WFID3, this.SPSHSLoc.Document, this.TVLoc.SelectedNode.Name);
            this.mStType = this.TVLoc.SelectedNode.Name;
        }
        catch { }
    }

    /// <summary>
    /// Turns one grid row into a Structure and stores it. The columns are 0 = ID, 1 = chainage
    /// text, 2 = name, 3 = a second text that falls back to the name, 4 = from and 5 = to. The ID
    /// returned by Structures.xAdd is written back into column 0.
    /// </summary>
    private void xLocSaveRow(
      SqlConnection DBConn,
      string WFID3,
      DevExpress.Spreadsheet.Row xRow,
      STType xSTType)
    {
        try
        {
            var xStrID = "";
            // An empty ID cell marks the row as new. The code below treats new rows differently
            // when it checks names and assigns IDs.
            if (xRow[0].Value != null && xRow[0].Value.ToString() != "")
            {
                xStrID = xRow[0].Value.ToString();
            }

            // Rows without a chainage in column 1 are skipped, including blank trailing rows.
            if (xRow[1].Value == null || xRow[1].Value.ToString().Trim() == "")
            {
                return;
            }

            var str1 = xRow[1].Value.ToString();
            // An unknown chainage is first added to the alignment's list through
            // BaseCHS.AddKMStrIfReqD. If it still does not check out after that, the row is
            // skipped.
            if (!BaseCHS.CheckKMStr(WFID3, str1))
            {
                BaseCHS.AddKMStrIfReqD(DBConn, WFID3, str1);
                if (!BaseCHS.CheckKMStr(WFID3, str1))
                {
                    return;
                }
            }

            // A blank name is built from the type name and the chainage. For example, type
            // "Bridge" with chainage "10.5" gives "Bridge( 10.5 )".
            var str3 = xRow[2].Value != null && !(xRow[2].Value.ToString().Trim() == "") ? xRow[2].Value.ToString() : xSTType.xName + "( " + str1 + " )";
            // A new row whose name already exists on this alignment is skipped. Existing rows,
            // which have an ID, may keep their name.
            if (xStrID == "" && Structures.NameExists(WFID3, str3))
            {
                return;
            }

            // Only a null cell falls back to the name. An empty string in column 3 is kept as it
            // is.
            var str4 = xRow[3].Value != null ? xRow[3].Value.ToString() : str3;
            // From defaults to the chainage, and To defaults to From. KMs.xGetRD then converts
            // both texts into the rd values that are stored.
            var xFrom = xRow[4].Value == null || xRow[4].Value.ToString().Trim() == "" ? str1 : xRow[4].Value.ToString();
            var xTo = xRow[5].Value == null || xRow[5].Value.ToString().Trim() == "" ? xFrom : xRow[5].Value.ToString();
            var rd1 = KMs.xGetRD(WFID3, xFrom);
            var rd2 = KMs.xGetRD(WFID3, xTo);
            // For a new row, the structure type's ID is the ID value handed to the Structure
            // constructor.
            if (xStrID == "")
            {
                xStrID = xSTType.xID;
            }

            var structure = new Structure(WFID3, xStrID, str3, str1, str4, rd1, rd2);
            xRow[0].Value = Structures.xAdd(DBConn, structure).ToString();
        }
        catch { }
    }

    private void btnLocExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Adds the item selected in TVWFItemItems to the selected workfront, using the L, B, D and
    /// layer-lag boxes.
    /// </summary>
    private void btnWFItemAdd_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            sqlConnection.Open();
            // The last argument is a new TextBox that is never placed on the form, so anything
            // WFItems writes into it is not shown.
            WFItems.xAddClick(sqlConnection, this.TVWFItem, this.TVWFItemItems, this.txtWFItemL, this.txtWFItemB, this.txtWFItemD, this.TVWFItemsSelItems, this.txtWFItemLayerLag, new TextBox());
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Needs a selected item in the right-hand list and a Yes answer before WFItems removes it.
    /// </summary>
    private void btnWFItemRemove_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVWFItemsSelItems.SelectedNode == null)
            {
                return;
            }

            if (MessageBox.Show("Are you sure ? You Want To Remove.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            sqlConnection.Open();
            WFItems.xDeleteClick(sqlConnection, this.TVWFItem, this.TVWFItemsSelItems);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    private void btnWFItemUp_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // Reordering needs a workfront below the root level (Level 0 is skipped) and a
            // selected item to move.
            if (this.TVWFItem.SelectedNode == null || this.TVWFItemsSelItems.SelectedNode == null || this.TVWFItem.SelectedNode.Level == 0)
            {
                return;
            }

            var name = this.TVWFItem.SelectedNode.Name;
            sqlConnection.Open();
            WFItems.UpOrDown(sqlConnection, this.TVWFItemsSelItems, name, true);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    private void btnWFItemDown_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVWFItem.SelectedNode == null || this.TVWFItemsSelItems.SelectedNode == null || this.TVWFItem.SelectedNode.Level == 0)
            {
                return;
            }

            var name = this.TVWFItem.SelectedNode.Name;
            sqlConnection.Open();
            WFItems.UpOrDown(sqlConnection, this.TVWFItemsSelItems, name, false);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Clears every item of the selected non-root workfront after a Yes/No prompt.
    /// </summary>
    private void btnWFItemRemoveAll_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVWFItem.SelectedNode == null || this.TVWFItem.SelectedNode.Level == 0)
            {
                return;
            }

            if (MessageBox.Show("Are You Sure You Want to Delete All Items For This WorkFront ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            sqlConnection.Open();
            WFItems.RemoveAll(sqlConnection, this.TVWFItem, this.TVWFItemsSelItems);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Writes the edited L, B, D and layer-lag values back for the selected item.
    /// </summary>
    private void btnWFItemUpDate_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            sqlConnection.Open();
            WFItems.xUpDate(sqlConnection, this.TVWFItem, this.txtWFItemL, this.txtWFItemB, this.txtWFItemD, this.TVWFItemsSelItems, this.txtWFItemLayerLag, new TextBox());
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Backs up, then writes the non-linear workfront items to file.
    /// </summary>
    private void btnWFItemsWrite_Click(object sender, EventArgs e)
    {
        try
        {
            BCFunctions.BackUpFiles("254_WFItems_NonLin_");
            WFItems.WriteToFileNonLin(true);
        }
        catch { }
    }

    /// <summary>
    /// Loading a CSV file replaces all non-linear workfront items. Afterwards both the item list
    /// and the workfront tree are refreshed.
    /// </summary>
    private void btnWFItemsRead_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        try
        {
            // Cleared before the file dialog opens, so the list is empty even if the user cancels.
            this.TVWFItemsSelItems.Nodes.Clear();
            this.mOpenFile.InitialDirectory = GVar.Path.DataFile;
            this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
            if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            var fileName = this.mOpenFile.FileName;
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(fileName))
            {
                MessageBox.Show("File Not Found : " + fileName);
                return;
            }

            var question = "All NonLinear WF-Items Will Be Deleted , Do You Wish To Delete";
            var returnValue = "DeleteAllNonLinWFItem";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            sqlConnection.Open();
            WFItems.xReadFileNon(sqlConnection, fileName);
            // TVWFItem_AfterSelect reads TVWFItem.SelectedNode rather than the event argument, so
            // this empty node only serves to trigger a reload for the current workfront.
            var e1 = new TreeViewEventArgs(new TreeNode());
            this.TVWFItem_AfterSelect(sender, e1);
            // Rebuilds the workfront tree for workfront type "2" after the import.
            WorkFronts.xPopTV69(this.TVWFItem, "2");
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Deletes every item of the selected workfront from the database and empties the item list.
    /// </summary>
    private void btnWFItemDelByWF_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVWFItem.SelectedNode == null || this.TVWFItem.SelectedNode.Level == 0)
            {
                return;
            }

            if (MessageBox.Show("Do You Want To Delete All Items Of Selected Workfront ?, Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            var name = this.TVWFItem.SelectedNode.Name;
            sqlConnection.Open();
            WFItems.xDeleteAllForSelectedWF(sqlConnection, name);
            this.TVWFItemsSelItems.Nodes.Clear();
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Removes all workfront items of type "2" after confirmation, then empties the item list.
    /// </summary>
    private void btnWFItemDelAll_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            var question = "All NonLinear WF-Items Will Be Deleted , Do You Wish To Delete";
            var returnValue = "DeleteAllNonLinWFItem";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            sqlConnection.Open();
            WFItems.xDeleteByType(sqlConnection, "2");
            this.TVWFItemsSelItems.Nodes.Clear();
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Copies the selected assigned item's values into the edit boxes and the item tree through
    /// WFItems.PopInRev.
    /// </summary>
    private void TVWFItemsSelItems_AfterSelect(
      object sender,
      TreeViewEventArgs e)
    {
        try
        {
            WFItems.PopInRev(this.TVWFItem, this.TVWFItemsSelItems, this.TVWFItemItems, this.txtWFItemL, this.txtWFItemB, this.txtWFItemD, this.txtWFItemLayerLag, new TextBox());
        }
        catch { }
    }

    /// <summary>
    /// Prefills the size and layer-lag boxes from the resource behind the selected node. Root nodes
    /// (Level 0) are ignored.
    /// </summary>
    private void TVWFItemItems_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            if (this.TVWFItemItems.SelectedNode == null || this.TVWFItemItems.SelectedNode.Level == 0)
            {
                return;
            }

            var resource = Resources.xGetByID(this.TVWFItemItems.SelectedNode.Name);
            // As written, the D box receives the resource's xWidth and the B box receives its
            // xDepth.
            this.txtWFItemD.Text = resource.xWidth.ToString();
            this.txtWFItemB.Text = resource.xDepth.ToString();
            this.txtWFItemLayerLag.Text = resource.xLayerLag.ToString();
        }
        catch { }
    }

    /// <summary>
    /// Acts only on level-1 workfront nodes. It stores the node key in gCur.WFID9 and lists that
    /// workfront's items, and TC_SelectedIndexChanged uses gCur.WFID9 to restore this selection.
    /// </summary>
    private void TVWFItem_AfterSelect(
      object sender,
      TreeViewEventArgs e)
    {
        try
        {
            if (this.TVWFItem.SelectedNode == null || this.TVWFItem.SelectedNode.Level != 1)
            {
                return;
            }

            gCur.WFID9 = this.TVWFItem.SelectedNode.Name;
            WFItems.xPopTVLong(this.TVWFItemsSelItems, this.TVWFItem.SelectedNode.Name);
        }
        catch { }
    }

    /// <summary>
    /// Double-clicking an item does the same thing as pressing the "&gt;" add button.
    /// </summary>
    private void TVWFItemItems_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        try
        {
            this.btnWFItemAdd_Click(sender, new EventArgs());
        }
        catch { }
    }

    /// <summary>
    /// The "&gt;&gt;" button adds items in one call through WFItems.xAdd9By6, using the same inputs
    /// as the single add.
    /// </summary>
    private void btnWFItemAddGrp_Click(
      object sender,
      EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            sqlConnection.Open();
            WFItems.xAdd9By6(sqlConnection, this.TVWFItem, this.TVWFItemItems, this.txtWFItemL, this.txtWFItemB, this.txtWFItemD, this.TVWFItemsSelItems, this.txtWFItemLayerLag, new TextBox());
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Loads the structure-workfront grid for the selected type and alignment, and remembers the
    /// type in mStType.
    /// </summary>
    private void TVStrWF_AfterSelect(
      object sender,
      TreeViewEventArgs e)
    {
        try
        {
            if (this.TVStrWF.SelectedNode == null)
            {
                return;
            }

            Structures.xPopWSStrWFBySTTypeID3(this.SPSCStrWF.Document, this.TVStrWF.SelectedNode.Name, gCur.WFID3);
            this.mStType = this.TVStrWF.SelectedNode.Name;
        }
        catch { }
    }

    /// <summary>
    /// Empties every cell in the selected ranges of the STR-WF grid. Only the grid changes; nothing
    /// reaches the database until btnStrWFSave_Click runs. The selection is copied with ToList
    /// before the loop, and EndUpdate in finally always ends the batched update.
    /// </summary>
    private void btnStrWFDelete_Click(object sender, EventArgs e)
    {
        try
        {
            this.SPSCStrWF.BeginUpdate();
            foreach (CellRange range in this.SPSCStrWF.ActiveWorksheet.GetSelectedRanges().ToList())
            {
                foreach (Cell cell in range)
                {
                    cell.Value = "";
                }
            }
        }
        catch { }
        finally
        {
            this.SPSCStrWF.EndUpdate();
        }
    }

    /// <summary>
    /// Stores the STR-WF grid for the selected type through STWFs.xSave. The grid is reloaded only
    /// when that call returns true.
    /// </summary>
    private void btnStrWFSave_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVStrWF.SelectedNode == null)
            {
                return;
            }

            sqlConnection.Open();
            if (!STWFs.xSave(sqlConnection, this.SPSCStrWF.Document, this.TVStrWF.SelectedNode.Name))
            {
                return;
            }

            Structures.xPopWSStrWFBySTTypeID3(this.SPSCStrWF.Document, this.TVStrWF.SelectedNode.Name, gCur.WFID3);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Backs up, then writes all structure-workfront links to file.
    /// </summary>
    private void btnStrWFWriteAll_Click(object sender, EventArgs e)
    {
        try
        {
            BCFunctions.BackUpFiles("255_");
            STWFs.WritetoFileAll1(true);
        }
        catch { }
    }

    private void btnStrWFReadAll_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        try
        {
            this.mOpenFile.InitialDirectory = GVar.Path.DataFile;
            this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
            if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            var fileName = this.mOpenFile.FileName;
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(fileName))
            {
                MessageBox.Show("File Not Found : " + fileName);
                return;
            }
            // The connection is opened before the confirmation, so a refusal returns with it open,
            // and finally closes it.
            sqlConnection.Open();

            var question = "All Structure-Workfronts Will Be Deleted , Do You Wish To Delete";
            var returnValue = "";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            STWFs.xReadFileAll(sqlConnection, fileName);
            // Reloads the grid for the selected type. With no selection this throws after the
            // import, and the catch absorbs it.
            Structures.xPopWSStrWFBySTTypeID3(this.SPSCStrWF.Document, this.TVStrWF.SelectedNode.Name, gCur.WFID3);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// After confirmation, clears only the used range of the STR-WF grid's active sheet.
    /// </summary>
    private void btnStrWFDelAll_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            var question = "All Structure-Workfront Will Be Deleted , Do You Wish To Delete";
            var returnValue = "";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            sqlConnection.Open();
            this.SPSCStrWF.ActiveWorksheet.GetUsedRange().Clear();
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Deletes the selected type's structure-workfront links, clears the grid, and reruns
    /// TVStrWF_AfterSelect to refill it from the database.
    /// </summary>
    private void btnStWFDelByType_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVStrWF.SelectedNode == null)
            {
                return;
            }

            var name = this.TVStrWF.SelectedNode.Name;
            var question = "Structure-Workfront For Selected Type Will Be Deleted , Do You Wish To Delete";
            var returnValue = "";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            sqlConnection.Open();
            STWFs.xDelByType(sqlConnection, name);
            this.SPSCStrWF.ActiveWorksheet.GetUsedRange().Clear();
            this.TVStrWF_AfterSelect(sender, new TreeViewEventArgs(this.TVStrWF.SelectedNode));
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Adds a "Save File" entry to the STR-WF grid's context menu, wired to SPSHStrWF_Click.
    /// </summary>
    private void SPSHStrWF_PopupMenuShowing(
      object sender,
      PopupMenuShowingEventArgs e)
    {
        try
        {
            SpreadsheetMenuItem spreadsheetMenuItem = new("Save File", new EventHandler(this.SPSHStrWF_Click));
            e.Menu.Items.Add(spreadsheetMenuItem);
        }
        catch { }
    }

    /// <summary>
    /// Saves the STR-WF grid as STWF_&lt;type text&gt;.xls in the data folder after a backup, then
    /// opens the file with its shell-associated program.
    /// </summary>
    public void SPSHStrWF_Click(object sender, EventArgs e)
    {
        try
        {
            var text = this.TVStrWF.SelectedNode.Text;
            BCFunctions.BackUpFiles("STWF_" + text);
            var path = GVar.Path.DataFile + "STWF_" + text + ".xls";
            this.SPSCStrWF.Document.SaveDocument(path);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch { }
    }

    /// <summary>
    /// Blocks the in-place edit while mKeyBoard is set, meaning the last key pressed was F2.
    /// </summary>
    private void SPSHStrWF_CellBeginEdit(
      object sender,
      SpreadsheetCellCancelEventArgs e)
    {
        try
        {
            if (this.mKeyBoard)
            {
                e.Cancel = true;
            }
        }
        catch { }
    }

    /// <summary>
    /// Re-evaluated on every key press, so mKeyBoard stays true only until some other key is
    /// pressed.
    /// </summary>
    private void SPSHStrWF_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            this.mKeyBoard = e.KeyCode == Keys.F2;
        }
        catch { }
    }

    /// <summary>
    /// Clicking a cell in column 2 or beyond gives it a workfront drop-down through
    /// xPopComboForSTWF. Columns 0 and 1 are left as plain cells.
    /// </summary>
    private void SPSCStrWF_MouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            var cellFromPoint = this.SPSCStrWF.GetCellFromPoint(e.Location);
            if (cellFromPoint == null)
            {
                return;
            }

            var columnIndex = cellFromPoint.ColumnIndex;
            var rowIndex = cellFromPoint.RowIndex;
            if (columnIndex < 2)
            {
                return;
            }

            this.xPopComboForSTWF(this.SPSCStrWF.Document, rowIndex, columnIndex);
        }
        catch { }
    }

    /// <summary>
    /// Builds a list of type "2" workfront names on a helper sheet named "WF" and attaches it to
    /// the clicked cell as an in-place combo box editor. The helper sheet is cleared and rewritten
    /// on every click.
    /// </summary>
    public void xPopComboForSTWF(IWorkbook xWB, int xRowIndex, int xColIndex)
    {
        try
        {
            var str1 = xWB.Worksheets.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
            var activeWorksheet = xWB.Worksheets.ActiveWorksheet;
            // Adding a sheet may change the active sheet, so the original sheet is made active
            // again by name. Otherwise later ActiveWorksheet reads would hit "WF".
            if (!xWB.Worksheets.Contains("WF"))
            {
                var name = activeWorksheet.Name;
                xWB.Worksheets.Add("WF");
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[name];
            }

            var worksheet = xWB.Worksheets["WF"];
            worksheet.GetUsedRange().Clear();
            var range1 = activeWorksheet.Rows[xRowIndex][xColIndex];
            var wfList1 = WorkFronts.xGetList9ByType("2");
            // The source range is column A from row 0 to Count+2. With 4 workfronts that is rows 0
            // to 6: names fill rows 0 to 3 and the last three cells stay empty.
            var range2 = worksheet.Range.FromLTRB(0, 0, 0, wfList1.Count + 2);
            for (var index = 0; index < wfList1.Count; ++index)
            {
                range2[index].Value = wfList1[index].xName;
            }

            activeWorksheet.CustomCellInplaceEditors.Add(range1, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(range2), true);
        }
        catch { }
    }

    /// <summary>
    /// Saves the quantity grid for the selected level-1 workfront under the current phase
    /// gCur.PhID2. With no selection, the Level access throws and the catch ends the handler.
    /// </summary>
    private void btnQtySave_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (this.TVItemQty.SelectedNode.Level != 1)
            {
                return;
            }

            sqlConnection.Open();
            var name = this.TVItemQty.SelectedNode.Name;
            StQuants.xSaveGrid(sqlConnection, this.SPSHQty.Document, gCur.PhID2, name);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens the phase picker. If GVar.Misc.Cancel is not set afterwards, it marks the data dirty
    /// and reloads the quantity grid.
    /// </summary>
    private void lblQtyPhase_Click(object sender, EventArgs e)
    {
        try
        {
            var frmListTvtab = new frmListTVTab("Phase", "0");
            frmListTvtab.ShowDialog();
            frmListTvtab.Dispose();
            if (GVar.Misc.Cancel)
            {
                return;
            }

            GVar.Misc.IsDirty = true;
            this.PopQty();
        }
        catch { }
    }

    private void TVQtyWF_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            this.PopQty();
        }
        catch { }
    }

    /// <summary>
    /// Loads the quantity grid for the selected non-root workfront and records that workfront in
    /// gCur.WFID9.
    /// </summary>
    private void PopQty()
    {
        try
        {
            if (this.TVItemQty.SelectedNode == null || this.TVItemQty.SelectedNode.Level == 0)
            {
                return;
            }

            gCur.WFID9 = this.TVItemQty.SelectedNode.Name;
            StQuants.xPopWS(this.SPSHQty.Document, gCur.WFID9);
        }
        catch { }
    }

    private void btnQtyExit_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch { }
    }

    /// <summary>
    /// Replaces the selected workfront's structure quantities from a CSV file. The grid is refilled
    /// only when StQuants.xReadFromFileH reports success; otherwise an "Error" message is shown.
    /// </summary>
    private void btnQtyReadH_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        try
        {
            if (this.TVItemQty.SelectedNode == null)
            {
                return;
            }

            var name = this.TVItemQty.SelectedNode.Name;
            this.mOpenFile.InitialDirectory = GVar.Path.DataFile;
            this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
            if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            var fileName = this.mOpenFile.FileName;
            if (!File.Exists(fileName))
            {
                MessageBox.Show("InValid File Name.");
                return;
            }

            var question = "All Structure Quantities Will Be Deleted , Do You Wish To Delete";
            var returnValue = "";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            sqlConnection.Open();
            if (!StQuants.xReadFromFileH(sqlConnection, name, fileName))
            {
                MessageBox.Show("Error");
                return;
            }

            StQuants.xPopWS(this.SPSHQty.Document, name);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Looks up the selected workfront, backs up files under a prefix that includes its name, then
    /// writes its quantities to file.
    /// </summary>
    private void btnQtyWriteH_Click(object sender, EventArgs e)
    {
        try
        {
            if (this.TVItemQty.SelectedNode == null || this.TVItemQty.SelectedNode.Level == 0)
            {
                return;
            }

            var wfID9 = this.TVItemQty.SelectedNode.Name;
            var workFront = WorkFronts.xGetByID(wfID9);
            BCFunctions.BackUpFiles("261_" + workFront.xName + "-STQuant-");
            StQuants.xWriteToFileH(workFront, true);
        }
        catch { }
    }

    /// <summary>
    /// Deletes every quantity of the selected level-1 workfront after confirmation.
    /// </summary>
    private void btnQtyDelByWF_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        try
        {
            if (this.TVItemQty.SelectedNode == null || this.TVItemQty.SelectedNode.Level != 1)
            {
                return;
            }

            var question = "All Quantities for  Selected WorkFront Group Will Be Deleted , Do You Wish To Delete";
            var returnValue = "";
            var confirmation = new frmPTMSel_Confirmation(question, out returnValue);
            confirmation.ShowDialog();
            confirmation.Dispose();
            if (returnValue != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            var name = this.TVItemQty.SelectedNode.Name;
            this.Cursor = Cursors.WaitCursor;
            sqlConnection.Open();
            Phase xPhase = new Phase();
            // The grid is refilled after the delete runs.
            StQuants.xDelForWFID6(sqlConnection, name);
            this.PopQty();
        }
        catch { }
        sqlConnection.Close();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Adds a "Save File" entry to the quantity grid's context menu, wired to SPSHQty_Click.
    /// </summary>
    private void SPSHQty_PopupMenuShowing(
      object sender,
      PopupMenuShowingEventArgs e)
    {
        try
        {
            SpreadsheetMenuItem spreadsheetMenuItem = new("Save File", new EventHandler(this.SPSHQty_Click));
            e.Menu.Items.Add(spreadsheetMenuItem);
        }
        catch { }
    }

    /// <summary>
    /// Saves the quantity grid as STQTY_&lt;node text&gt;.xls in the data folder after a backup,
    /// then opens the file.
    /// </summary>
    public void SPSHQty_Click(object sender, EventArgs e)
    {
        try
        {
            var text = this.TVItemQty.SelectedNode.Text;
            BCFunctions.BackUpFiles("STQTY_" + text);
            var path = GVar.Path.DataFile + "STQTY_" + text + ".xls";
            this.SPSHQty.Document.SaveDocument(path);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch { }
    }

    /// <summary>
    /// frmStructure_Load hides this button, so this handler runs only if the button is made visible
    /// again.
    /// </summary>
    private void btnCalcSTQuant_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConnection = new(GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            CalcStCompQuantity.CalcQuantStType(sqlConnection, gCur.PhID2, this.TVItemQty.SelectedNode.Name);
        }
        catch { }
        finally
        {
            sqlConnection.Close();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// All five trees are owner-drawn and share this handler, which passes the drawing to
    /// BCFunctions.TVDrawNode.
    /// </summary>
    private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        try
        {
            BCFunctions.TVDrawNode(sender, e);
        }
        catch { }
    }

    /// <summary>
    /// Refreshes the newly shown tab and saves its index to the registry. Setting SelectedNode
    /// fires the tree's AfterSelect handler where one is wired (TVLoc, TVStrWF, TVWFItem,
    /// TVItemQty), and that handler reloads the matching grid or list.
    /// </summary>
    private void TC_SelectedIndexChanged(
      object sender,
      EventArgs e)
    {
        try
        {
            if (this.TC.SelectedTab == this.tabType)
            {
                STTypes.xPopTV(this.TVType);
                // TVType has no AfterSelect handler, so selecting here only highlights the node
                // and leaves the edit boxes as they were.
                this.TVType.SelectedNode = this.TVType.Nodes[this.mStType];
            }
            else if (this.TC.SelectedTab == this.tabLoc)
            {
                STTypes.xPopTV(this.TVLoc);
                this.TVLoc.SelectedNode = this.TVLoc.Nodes[this.mStType];
            }
            else if (this.TC.SelectedTab == this.tabStrWF)
            {
                STTypes.xPopTV(this.TVStrWF);
                this.TVStrWF.SelectedNode = this.TVStrWF.Nodes[this.mStType];
            }
            else if (this.TC.SelectedTab == this.tabWFItem)
            {
                WorkFronts.xPopTV69(this.TVWFItem, "2");
                this.TVWFItemsSelItems.Nodes.Clear();
                // A 9-character gCur.WFID9 is found under a parent whose key is its first 6
                // characters; for example "200100101" sits under "200100". If that parent is
                // missing, the indexer gives null, the catch ends the handler, and the registry
                // save is skipped.
                if (gCur.WFID9.Length == 9)
                {
                    this.TVWFItem.SelectedNode = this.TVWFItem.Nodes[gCur.WFID9.Substring(0, 6)].Nodes[gCur.WFID9];
                }

                Resources.IPopTV(this.TVWFItemItems, "2", true);
            }
            else if (this.TC.SelectedTab == this.tabItemQuan)
            {
                // The grid is emptied first, so it stays blank unless a workfront gets selected
                // and PopQty refills it.
                this.SPSHQty.ActiveWorksheet.GetUsedRange().Clear();
                WorkFronts.xPopTV69(this.TVItemQty, "2");
                if (gCur.WFID9.Length == 9)
                {
                    this.TVItemQty.SelectedNode = this.TVItemQty.Nodes[gCur.WFID9.Substring(0, 6)].Nodes[gCur.WFID9];
                }
            }
            // frmStructure_Load reads this value back to reopen the same tab.
            Application.UserAppDataRegistry.SetValue("Structure", this.TC.SelectedIndex.ToString());
        }
        catch { }
    }

    /// <summary>
    /// Returns one V1V2V3 per column of the first row of xRangeItem. A column is flagged true with
    /// its resource ID only when its header names a resource whose ID starts with "2"; every other
    /// column is flagged false. Any error returns an empty list.
    /// </summary>
    private List<V1V2V3> LoadLstItem(int xColRange, CellRange xRangeItem)
    {
        var lstItem = new List<V1V2V3>();
        try
        {
            for (var xjCol = 0; xjCol < xColRange; ++xjCol)
            {
                var xRes = new Resource();
                if (Resources.xGetByName(xRangeItem[0, xjCol].Value.ToString(), out xRes))
                {
                    if (xRes.xID.Substring(0, 1) == "2")
                    {
                        lstItem.Add(new V1V2V3(xRes.xID, xjCol, true));
                    }
                    else
                    {
                        lstItem.Add(new V1V2V3(xjCol, false));
                    }
                }
                else
                {
                    lstItem.Add(new V1V2V3(xjCol, false));
                }
            }
            return lstItem;
        }
        catch
        {
            return new List<V1V2V3>();
        }
    }

    /// <summary>
    /// Returns one V1V2V3 per row. A row is flagged true only when column 0 names a structure on
    /// the current alignment and column 1 names a workfront whose ID starts with "2". In that case
    /// it keeps the first three characters of that ID, so "200100101" gives "200". Any error
    /// returns an empty list.
    /// </summary>
    private List<V1V2V3> LoadLstCHWF(int xRowRange, CellRange xRangeCHWF)
    {
        var lstCHWF = new List<V1V2V3>();
        try
        {
            for (var xjRow = 0; xjRow < xRowRange; ++xjRow)
            {
                var str1 = xRangeCHWF[xjRow, 0].Value.ToString();
                var str2 = xRangeCHWF[xjRow, 1].Value.ToString();
                var xStr = new Structure();
                var xWF = new WorkFront();
                if (Structures.GetByName(gCur.WFID3, str1, out xStr))
                {
                    if (WorkFronts.xGetByName(str2, out xWF))
                    {
                        if (xWF.xID.Substring(0, 1) == "2")
                        {
                            lstCHWF.Add(new V1V2V3(xWF.xID.Substring(0, 3), str1, xjRow, true));
                        }
                        else
                        {
                            lstCHWF.Add(new V1V2V3(xjRow, false));
                        }
                    }
                    else
                    {
                        lstCHWF.Add(new V1V2V3(xjRow, false));
                    }
                }
                else
                {
                    lstCHWF.Add(new V1V2V3(xjRow, false));
                }
            }
            return lstCHWF;
        }
        catch
        {
            return new List<V1V2V3>();
        }
    }

    /// <summary>
    /// Styles each cell "RED" when its text is not a structure name on gCur.WFID3 and "NORMAL" when
    /// it is.
    /// </summary>
    private void ValidateCH(CellRange xRange, StyleCollection xStyles)
    {
        try
        {
            foreach (Cell cell in xRange)
            {
                var str = cell.Value.ToString();
                var xStr = new Structure();
                if (!Structures.GetByName(gCur.WFID3, str, out xStr))
                {
                    cell.Style = xStyles["RED"];
                }
                else
                {
                    // Writes the text back into the cell, so a matched value is stored as a
                    // string.
                    cell.Value = str;
                    cell.Style = xStyles["NORMAL"];
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Styles a cell "RED" when its text names no resource, "BLUE" when the resource ID starts with
    /// "1", and "NORMAL" otherwise.
    /// </summary>
    private void ValidateItem(CellRange xRange, StyleCollection xStyles)
    {
        try
        {
            foreach (Cell cell in xRange)
            {
                var xRes = new Resource();
                if (!Resources.xGetByName(cell.Value.ToString(), out xRes))
                {
                    cell.Style = xStyles["RED"];
                }
                else if (xRes.xID.Substring(0, 1) == "1")
                {
                    cell.Style = xStyles["BLUE"];
                }
                else
                {
                    cell.Style = xStyles["NORMAL"];
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Styles a cell "RED" when its text is not a workfront name and "NORMAL" when it is.
    /// </summary>
    private void ValidateWF(CellRange xRange, StyleCollection xStyles)
    {
        try
        {
            foreach (Cell cell in xRange)
            {
                if (!WorkFronts.NameExists(cell.Value.ToString()))
                {
                    cell.Style = xStyles["RED"];
                }
                else
                {
                    cell.Style = xStyles["NORMAL"];
                }
            }
        }
        catch { }
    }

    private void xSetControls()
    {
    }

    private void LoadToolTips()
    {
    }

    /// <summary>
    /// Makes the chosen alignment current, saves it under "WFID3" in the registry, and reloads the
    /// locations grid for the selected type. The registry write happens even when nothing is
    /// selected in the combo.
    /// </summary>
    private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (this.cmbAln.SelectedItem != null)
            {
                var info = (KeyValuePair<string, string>)this.cmbAln.SelectedItem;
                gCur.WFID3 = info.Key;
            }

            Application.UserAppDataRegistry.SetValue("WFID3", gCur.WFID3);
            if (this.TVLoc.SelectedNode == null)
            {
                return;
            }

            this.TVLoc_AfterSelect(sender, new TreeViewEventArgs(this.TVLoc.SelectedNode));
        }
        catch { }
    }

    /// <summary>
    /// Releases the designer components container and then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStructure));
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabType = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnTypeDeleteAll = new System.Windows.Forms.Button();
            this.btnTypeAdd = new System.Windows.Forms.Button();
            this.btnTypeUpdate = new System.Windows.Forms.Button();
            this.btnTypeMoveUp = new System.Windows.Forms.Button();
            this.btnTypeExit = new System.Windows.Forms.Button();
            this.btnTypeMoveDown = new System.Windows.Forms.Button();
            this.btnTypeWriteFile = new System.Windows.Forms.Button();
            this.btnTypeReadFile = new System.Windows.Forms.Button();
            this.btnTypeDelete = new System.Windows.Forms.Button();
            this.SCSTType = new System.Windows.Forms.SplitContainer();
            this.TVType = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTypeCode = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtTypeName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTypeDesc = new System.Windows.Forms.TextBox();
            this.tabLoc = new System.Windows.Forms.TabPage();
            this.SCStrLoc = new System.Windows.Forms.SplitContainer();
            this.cmbAln = new System.Windows.Forms.ComboBox();
            this.btnLocReadAll = new System.Windows.Forms.Button();
            this.btnLocDeleteByType = new System.Windows.Forms.Button();
            this.btnLocExit = new System.Windows.Forms.Button();
            this.btnLocWriteAll = new System.Windows.Forms.Button();
            this.btnLocSaveRow = new System.Windows.Forms.Button();
            this.btnLocDeleteRow = new System.Windows.Forms.Button();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVLoc = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.SPSHSLoc = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabStrWF = new System.Windows.Forms.TabPage();
            this.SCStrWF = new System.Windows.Forms.SplitContainer();
            this.btnStWFDelAll = new System.Windows.Forms.Button();
            this.btnStWFDelByType = new System.Windows.Forms.Button();
            this.btnSTWFReadAll = new System.Windows.Forms.Button();
            this.btnSTWFWriteAll = new System.Windows.Forms.Button();
            this.btnStrWFSave = new System.Windows.Forms.Button();
            this.btnStrWFDeleteSel = new System.Windows.Forms.Button();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.TVStrWF = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.SPSCStrWF = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabWFItem = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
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
            this.label17 = new System.Windows.Forms.Label();
            this.btnWFItemAdd = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.btnWFItemDown = new System.Windows.Forms.Button();
            this.btnWFItemAddGrp = new System.Windows.Forms.Button();
            this.btnWFItemUpDate = new System.Windows.Forms.Button();
            this.btnWFItemRemove = new System.Windows.Forms.Button();
            this.btnWFItemRemoveAll = new System.Windows.Forms.Button();
            this.txtWFItemL = new System.Windows.Forms.TextBox();
            this.btnWFItemUp = new System.Windows.Forms.Button();
            this.txtWFItemB = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWFItemLayerLag = new System.Windows.Forms.TextBox();
            this.txtWFItemD = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TVWFItemsSelItems = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.tabItemQuan = new System.Windows.Forms.TabPage();
            this.SCStQty = new System.Windows.Forms.SplitContainer();
            this.btnQtySave = new System.Windows.Forms.Button();
            this.btnQtyExit = new System.Windows.Forms.Button();
            this.btnQtyDelByWF = new System.Windows.Forms.Button();
            this.btnCalcSTQuant = new System.Windows.Forms.Button();
            this.btnQtyReadH = new System.Windows.Forms.Button();
            this.btnQtyWriteH = new System.Windows.Forms.Button();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVItemQty = new System.Windows.Forms.TreeView();
            this.label16 = new System.Windows.Forms.Label();
            this.SPSHQty = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TC.SuspendLayout();
            this.tabType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSTType)).BeginInit();
            this.SCSTType.Panel1.SuspendLayout();
            this.SCSTType.Panel2.SuspendLayout();
            this.SCSTType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabLoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCStrLoc)).BeginInit();
            this.SCStrLoc.Panel1.SuspendLayout();
            this.SCStrLoc.Panel2.SuspendLayout();
            this.SCStrLoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabStrWF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCStrWF)).BeginInit();
            this.SCStrWF.Panel1.SuspendLayout();
            this.SCStrWF.Panel2.SuspendLayout();
            this.SCStrWF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabWFItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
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
            this.tabItemQuan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCStQty)).BeginInit();
            this.SCStQty.Panel1.SuspendLayout();
            this.SCStQty.Panel2.SuspendLayout();
            this.SCStQty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabType);
            this.TC.Controls.Add(this.tabLoc);
            this.TC.Controls.Add(this.tabStrWF);
            this.TC.Controls.Add(this.tabWFItem);
            this.TC.Controls.Add(this.tabItemQuan);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Font = new System.Drawing.Font("Arial", 9F);
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1222, 695);
            this.TC.TabIndex = 19;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabType
            // 
            this.tabType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabType.Controls.Add(this.splitContainer2);
            this.tabType.Location = new System.Drawing.Point(4, 24);
            this.tabType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabType.Name = "tabType";
            this.tabType.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabType.Size = new System.Drawing.Size(1214, 667);
            this.tabType.TabIndex = 19;
            this.tabType.Text = "Type";
            this.tabType.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(4, 3);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeDeleteAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeAdd);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeUpdate);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeMoveUp);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeExit);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeMoveDown);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeWriteFile);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeReadFile);
            this.splitContainer2.Panel1.Controls.Add(this.btnTypeDelete);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.SCSTType);
            this.splitContainer2.Size = new System.Drawing.Size(1204, 659);
            this.splitContainer2.SplitterDistance = 69;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 118;
            // 
            // btnTypeDeleteAll
            // 
            this.btnTypeDeleteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeDeleteAll.Location = new System.Drawing.Point(883, 21);
            this.btnTypeDeleteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeDeleteAll.Name = "btnTypeDeleteAll";
            this.btnTypeDeleteAll.Size = new System.Drawing.Size(117, 29);
            this.btnTypeDeleteAll.TabIndex = 211;
            this.btnTypeDeleteAll.Text = "&Delete All";
            this.btnTypeDeleteAll.UseVisualStyleBackColor = true;
            this.btnTypeDeleteAll.Click += new System.EventHandler(this.btnTypeDeleteAll_Click);
            // 
            // btnTypeAdd
            // 
            this.btnTypeAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeAdd.Location = new System.Drawing.Point(18, 21);
            this.btnTypeAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeAdd.Name = "btnTypeAdd";
            this.btnTypeAdd.Size = new System.Drawing.Size(117, 29);
            this.btnTypeAdd.TabIndex = 101;
            this.btnTypeAdd.Text = "Add";
            this.btnTypeAdd.UseVisualStyleBackColor = true;
            this.btnTypeAdd.Click += new System.EventHandler(this.btnTypeAdd_Click);
            // 
            // btnTypeUpdate
            // 
            this.btnTypeUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeUpdate.Location = new System.Drawing.Point(141, 21);
            this.btnTypeUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeUpdate.Name = "btnTypeUpdate";
            this.btnTypeUpdate.Size = new System.Drawing.Size(117, 29);
            this.btnTypeUpdate.TabIndex = 80;
            this.btnTypeUpdate.Text = "&Update";
            this.btnTypeUpdate.UseVisualStyleBackColor = true;
            this.btnTypeUpdate.Click += new System.EventHandler(this.btnTypeUpdate_Click);
            // 
            // btnTypeMoveUp
            // 
            this.btnTypeMoveUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeMoveUp.Location = new System.Drawing.Point(265, 21);
            this.btnTypeMoveUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeMoveUp.Name = "btnTypeMoveUp";
            this.btnTypeMoveUp.Size = new System.Drawing.Size(117, 29);
            this.btnTypeMoveUp.TabIndex = 78;
            this.btnTypeMoveUp.Text = "Move U&p";
            this.btnTypeMoveUp.UseVisualStyleBackColor = true;
            this.btnTypeMoveUp.Click += new System.EventHandler(this.btnTypeMoveUp_Click);
            // 
            // btnTypeExit
            // 
            this.btnTypeExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnTypeExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeExit.Location = new System.Drawing.Point(1069, 21);
            this.btnTypeExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeExit.Name = "btnTypeExit";
            this.btnTypeExit.Size = new System.Drawing.Size(117, 29);
            this.btnTypeExit.TabIndex = 81;
            this.btnTypeExit.Text = "E&xit";
            this.btnTypeExit.UseVisualStyleBackColor = true;
            this.btnTypeExit.Click += new System.EventHandler(this.btnTypeExit_Click);
            // 
            // btnTypeMoveDown
            // 
            this.btnTypeMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeMoveDown.Location = new System.Drawing.Point(388, 21);
            this.btnTypeMoveDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeMoveDown.Name = "btnTypeMoveDown";
            this.btnTypeMoveDown.Size = new System.Drawing.Size(117, 29);
            this.btnTypeMoveDown.TabIndex = 79;
            this.btnTypeMoveDown.Text = "Move Do&wn";
            this.btnTypeMoveDown.UseVisualStyleBackColor = true;
            this.btnTypeMoveDown.Click += new System.EventHandler(this.btnTypeMoveDown_Click);
            // 
            // btnTypeWriteFile
            // 
            this.btnTypeWriteFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeWriteFile.Location = new System.Drawing.Point(512, 21);
            this.btnTypeWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeWriteFile.Name = "btnTypeWriteFile";
            this.btnTypeWriteFile.Size = new System.Drawing.Size(117, 29);
            this.btnTypeWriteFile.TabIndex = 85;
            this.btnTypeWriteFile.Text = "Write File";
            this.btnTypeWriteFile.UseVisualStyleBackColor = true;
            this.btnTypeWriteFile.Click += new System.EventHandler(this.btnTypeWriteFile_Click);
            // 
            // btnTypeReadFile
            // 
            this.btnTypeReadFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeReadFile.Location = new System.Drawing.Point(636, 21);
            this.btnTypeReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeReadFile.Name = "btnTypeReadFile";
            this.btnTypeReadFile.Size = new System.Drawing.Size(117, 29);
            this.btnTypeReadFile.TabIndex = 86;
            this.btnTypeReadFile.Text = "Read File";
            this.btnTypeReadFile.UseVisualStyleBackColor = true;
            this.btnTypeReadFile.Click += new System.EventHandler(this.btnTypeReadFile_Click);
            // 
            // btnTypeDelete
            // 
            this.btnTypeDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnTypeDelete.Location = new System.Drawing.Point(760, 21);
            this.btnTypeDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeDelete.Name = "btnTypeDelete";
            this.btnTypeDelete.Size = new System.Drawing.Size(117, 29);
            this.btnTypeDelete.TabIndex = 77;
            this.btnTypeDelete.Text = "&Delete";
            this.btnTypeDelete.UseVisualStyleBackColor = true;
            this.btnTypeDelete.Click += new System.EventHandler(this.btnTypeDelete_Click);
            // 
            // SCSTType
            // 
            this.SCSTType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSTType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSTType.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSTType.IsSplitterFixed = true;
            this.SCSTType.Location = new System.Drawing.Point(0, 0);
            this.SCSTType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCSTType.Name = "SCSTType";
            // 
            // SCSTType.Panel1
            // 
            this.SCSTType.Panel1.Controls.Add(this.TVType);
            this.SCSTType.Panel1.Controls.Add(this.label8);
            // 
            // SCSTType.Panel2
            // 
            this.SCSTType.Panel2.Controls.Add(this.splitContainer5);
            this.SCSTType.Size = new System.Drawing.Size(1204, 585);
            this.SCSTType.SplitterDistance = 408;
            this.SCSTType.SplitterWidth = 5;
            this.SCSTType.TabIndex = 117;
            // 
            // TVType
            // 
            this.TVType.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVType.FullRowSelect = true;
            this.TVType.HideSelection = false;
            this.TVType.Location = new System.Drawing.Point(0, 32);
            this.TVType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVType.Name = "TVType";
            this.TVType.Size = new System.Drawing.Size(406, 551);
            this.TVType.TabIndex = 113;
            this.TVType.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVType_MouseDoubleClick);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(6);
            this.label8.Size = new System.Drawing.Size(406, 32);
            this.label8.TabIndex = 110;
            this.label8.Text = "Structure Types";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.label19);
            this.splitContainer5.Panel1.Controls.Add(this.txtTypeCode);
            this.splitContainer5.Panel1.Controls.Add(this.label30);
            this.splitContainer5.Panel1.Controls.Add(this.txtTypeName);
            this.splitContainer5.Panel1.Controls.Add(this.label10);
            this.splitContainer5.Panel1.Controls.Add(this.txtTypeDesc);
            this.splitContainer5.Size = new System.Drawing.Size(791, 585);
            this.splitContainer5.SplitterDistance = 350;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 117;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.Location = new System.Drawing.Point(22, 14);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 16);
            this.label19.TabIndex = 117;
            this.label19.Text = "Code";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTypeCode
            // 
            this.txtTypeCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTypeCode.Location = new System.Drawing.Point(19, 35);
            this.txtTypeCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTypeCode.MaxLength = 20;
            this.txtTypeCode.Name = "txtTypeCode";
            this.txtTypeCode.Size = new System.Drawing.Size(303, 22);
            this.txtTypeCode.TabIndex = 118;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label30.Location = new System.Drawing.Point(22, 70);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 16);
            this.label30.TabIndex = 111;
            this.label30.Text = "Name";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTypeName
            // 
            this.txtTypeName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTypeName.Location = new System.Drawing.Point(19, 91);
            this.txtTypeName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTypeName.MaxLength = 500;
            this.txtTypeName.Name = "txtTypeName";
            this.txtTypeName.Size = new System.Drawing.Size(303, 22);
            this.txtTypeName.TabIndex = 115;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(22, 121);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 112;
            this.label10.Text = "Description";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTypeDesc
            // 
            this.txtTypeDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTypeDesc.Location = new System.Drawing.Point(19, 142);
            this.txtTypeDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTypeDesc.MaxLength = 500;
            this.txtTypeDesc.Multiline = true;
            this.txtTypeDesc.Name = "txtTypeDesc";
            this.txtTypeDesc.Size = new System.Drawing.Size(303, 108);
            this.txtTypeDesc.TabIndex = 116;
            // 
            // tabLoc
            // 
            this.tabLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabLoc.Controls.Add(this.SCStrLoc);
            this.tabLoc.Location = new System.Drawing.Point(4, 24);
            this.tabLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLoc.Name = "tabLoc";
            this.tabLoc.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLoc.Size = new System.Drawing.Size(1214, 667);
            this.tabLoc.TabIndex = 2;
            this.tabLoc.Text = "Locations";
            this.tabLoc.UseVisualStyleBackColor = true;
            // 
            // SCStrLoc
            // 
            this.SCStrLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCStrLoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCStrLoc.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCStrLoc.IsSplitterFixed = true;
            this.SCStrLoc.Location = new System.Drawing.Point(4, 3);
            this.SCStrLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCStrLoc.Name = "SCStrLoc";
            this.SCStrLoc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCStrLoc.Panel1
            // 
            this.SCStrLoc.Panel1.Controls.Add(this.cmbAln);
            this.SCStrLoc.Panel1.Controls.Add(this.btnLocReadAll);
            this.SCStrLoc.Panel1.Controls.Add(this.btnLocDeleteByType);
            this.SCStrLoc.Panel1.Controls.Add(this.btnLocExit);
            this.SCStrLoc.Panel1.Controls.Add(this.btnLocWriteAll);
            this.SCStrLoc.Panel1.Controls.Add(this.btnLocSaveRow);
            this.SCStrLoc.Panel1.Controls.Add(this.btnLocDeleteRow);
            // 
            // SCStrLoc.Panel2
            // 
            this.SCStrLoc.Panel2.Controls.Add(this.splitContainer4);
            this.SCStrLoc.Size = new System.Drawing.Size(1204, 659);
            this.SCStrLoc.SplitterDistance = 69;
            this.SCStrLoc.SplitterWidth = 5;
            this.SCStrLoc.TabIndex = 91;
            // 
            // cmbAln
            // 
            this.cmbAln.FormattingEnabled = true;
            this.cmbAln.Location = new System.Drawing.Point(27, 21);
            this.cmbAln.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbAln.Name = "cmbAln";
            this.cmbAln.Size = new System.Drawing.Size(216, 23);
            this.cmbAln.TabIndex = 234;
            this.cmbAln.SelectedIndexChanged += new System.EventHandler(this.cmbAln_SelectedIndexChanged);
            // 
            // btnLocReadAll
            // 
            this.btnLocReadAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLocReadAll.Location = new System.Drawing.Point(822, 21);
            this.btnLocReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLocReadAll.Name = "btnLocReadAll";
            this.btnLocReadAll.Size = new System.Drawing.Size(117, 29);
            this.btnLocReadAll.TabIndex = 52;
            this.btnLocReadAll.Text = "Read";
            this.btnLocReadAll.UseVisualStyleBackColor = true;
            this.btnLocReadAll.Click += new System.EventHandler(this.btnLocReadAll_Click);
            // 
            // btnLocDeleteByType
            // 
            this.btnLocDeleteByType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLocDeleteByType.Location = new System.Drawing.Point(660, 21);
            this.btnLocDeleteByType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLocDeleteByType.Name = "btnLocDeleteByType";
            this.btnLocDeleteByType.Size = new System.Drawing.Size(155, 29);
            this.btnLocDeleteByType.TabIndex = 90;
            this.btnLocDeleteByType.Text = "Delete By Type";
            this.btnLocDeleteByType.UseVisualStyleBackColor = true;
            this.btnLocDeleteByType.Click += new System.EventHandler(this.btnLocDeleteByType_Click);
            // 
            // btnLocExit
            // 
            this.btnLocExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLocExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLocExit.Location = new System.Drawing.Point(1072, 21);
            this.btnLocExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLocExit.Name = "btnLocExit";
            this.btnLocExit.Size = new System.Drawing.Size(117, 29);
            this.btnLocExit.TabIndex = 38;
            this.btnLocExit.Text = "E&xit";
            this.btnLocExit.UseVisualStyleBackColor = true;
            this.btnLocExit.Click += new System.EventHandler(this.btnLocExit_Click);
            // 
            // btnLocWriteAll
            // 
            this.btnLocWriteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLocWriteAll.Location = new System.Drawing.Point(946, 21);
            this.btnLocWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLocWriteAll.Name = "btnLocWriteAll";
            this.btnLocWriteAll.Size = new System.Drawing.Size(117, 29);
            this.btnLocWriteAll.TabIndex = 53;
            this.btnLocWriteAll.Text = "Write";
            this.btnLocWriteAll.UseVisualStyleBackColor = true;
            this.btnLocWriteAll.Click += new System.EventHandler(this.btnLocWriteAll_Click);
            // 
            // btnLocSaveRow
            // 
            this.btnLocSaveRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLocSaveRow.Location = new System.Drawing.Point(413, 21);
            this.btnLocSaveRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLocSaveRow.Name = "btnLocSaveRow";
            this.btnLocSaveRow.Size = new System.Drawing.Size(117, 29);
            this.btnLocSaveRow.TabIndex = 51;
            this.btnLocSaveRow.Text = "Save";
            this.btnLocSaveRow.UseVisualStyleBackColor = true;
            this.btnLocSaveRow.Click += new System.EventHandler(this.btnLocSaveRow_Click);
            // 
            // btnLocDeleteRow
            // 
            this.btnLocDeleteRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLocDeleteRow.Location = new System.Drawing.Point(537, 21);
            this.btnLocDeleteRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLocDeleteRow.Name = "btnLocDeleteRow";
            this.btnLocDeleteRow.Size = new System.Drawing.Size(117, 29);
            this.btnLocDeleteRow.TabIndex = 50;
            this.btnLocDeleteRow.Text = "Delete Row";
            this.btnLocDeleteRow.UseVisualStyleBackColor = true;
            this.btnLocDeleteRow.Click += new System.EventHandler(this.btnLocDeleteRow_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVLoc);
            this.splitContainer4.Panel1.Controls.Add(this.label7);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.SPSHSLoc);
            this.splitContainer4.Size = new System.Drawing.Size(1204, 585);
            this.splitContainer4.SplitterDistance = 408;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 0;
            // 
            // TVLoc
            // 
            this.TVLoc.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVLoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLoc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVLoc.FullRowSelect = true;
            this.TVLoc.HideSelection = false;
            this.TVLoc.Location = new System.Drawing.Point(0, 32);
            this.TVLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLoc.Name = "TVLoc";
            this.TVLoc.Size = new System.Drawing.Size(406, 551);
            this.TVLoc.TabIndex = 41;
            this.TVLoc.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLoc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLoc_AfterSelect);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(6);
            this.label7.Size = new System.Drawing.Size(406, 32);
            this.label7.TabIndex = 111;
            this.label7.Text = "Structure Types";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SPSHSLoc
            // 
            this.SPSHSLoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHSLoc.Location = new System.Drawing.Point(0, 0);
            this.SPSHSLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSHSLoc.Name = "SPSHSLoc";
            this.SPSHSLoc.Size = new System.Drawing.Size(789, 583);
            this.SPSHSLoc.TabIndex = 0;
            this.SPSHSLoc.Text = "spreadsheetControl1";
            this.SPSHSLoc.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCLoc_PopupMenuShowing);
            // 
            // tabStrWF
            // 
            this.tabStrWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStrWF.Controls.Add(this.SCStrWF);
            this.tabStrWF.Location = new System.Drawing.Point(4, 24);
            this.tabStrWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStrWF.Name = "tabStrWF";
            this.tabStrWF.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStrWF.Size = new System.Drawing.Size(1214, 667);
            this.tabStrWF.TabIndex = 18;
            this.tabStrWF.Text = "STR - WF";
            this.tabStrWF.UseVisualStyleBackColor = true;
            // 
            // SCStrWF
            // 
            this.SCStrWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCStrWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCStrWF.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCStrWF.IsSplitterFixed = true;
            this.SCStrWF.Location = new System.Drawing.Point(4, 3);
            this.SCStrWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCStrWF.Name = "SCStrWF";
            this.SCStrWF.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCStrWF.Panel1
            // 
            this.SCStrWF.Panel1.Controls.Add(this.btnStWFDelAll);
            this.SCStrWF.Panel1.Controls.Add(this.btnStWFDelByType);
            this.SCStrWF.Panel1.Controls.Add(this.btnSTWFReadAll);
            this.SCStrWF.Panel1.Controls.Add(this.btnSTWFWriteAll);
            this.SCStrWF.Panel1.Controls.Add(this.btnStrWFSave);
            this.SCStrWF.Panel1.Controls.Add(this.btnStrWFDeleteSel);
            // 
            // SCStrWF.Panel2
            // 
            this.SCStrWF.Panel2.Controls.Add(this.splitContainer6);
            this.SCStrWF.Size = new System.Drawing.Size(1204, 659);
            this.SCStrWF.SplitterDistance = 69;
            this.SCStrWF.SplitterWidth = 5;
            this.SCStrWF.TabIndex = 57;
            // 
            // btnStWFDelAll
            // 
            this.btnStWFDelAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnStWFDelAll.Location = new System.Drawing.Point(883, 21);
            this.btnStWFDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStWFDelAll.Name = "btnStWFDelAll";
            this.btnStWFDelAll.Size = new System.Drawing.Size(117, 29);
            this.btnStWFDelAll.TabIndex = 60;
            this.btnStWFDelAll.Text = "Del All";
            this.btnStWFDelAll.UseVisualStyleBackColor = true;
            this.btnStWFDelAll.Click += new System.EventHandler(this.btnStrWFDelAll_Click);
            // 
            // btnStWFDelByType
            // 
            this.btnStWFDelByType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnStWFDelByType.Location = new System.Drawing.Point(760, 21);
            this.btnStWFDelByType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStWFDelByType.Name = "btnStWFDelByType";
            this.btnStWFDelByType.Size = new System.Drawing.Size(117, 29);
            this.btnStWFDelByType.TabIndex = 59;
            this.btnStWFDelByType.Text = "Del Type";
            this.btnStWFDelByType.UseVisualStyleBackColor = true;
            this.btnStWFDelByType.Click += new System.EventHandler(this.btnStWFDelByType_Click);
            // 
            // btnSTWFReadAll
            // 
            this.btnSTWFReadAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSTWFReadAll.Location = new System.Drawing.Point(636, 21);
            this.btnSTWFReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSTWFReadAll.Name = "btnSTWFReadAll";
            this.btnSTWFReadAll.Size = new System.Drawing.Size(117, 29);
            this.btnSTWFReadAll.TabIndex = 58;
            this.btnSTWFReadAll.Text = " Read";
            this.btnSTWFReadAll.UseVisualStyleBackColor = true;
            this.btnSTWFReadAll.Click += new System.EventHandler(this.btnStrWFReadAll_Click);
            // 
            // btnSTWFWriteAll
            // 
            this.btnSTWFWriteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSTWFWriteAll.Location = new System.Drawing.Point(512, 21);
            this.btnSTWFWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSTWFWriteAll.Name = "btnSTWFWriteAll";
            this.btnSTWFWriteAll.Size = new System.Drawing.Size(117, 29);
            this.btnSTWFWriteAll.TabIndex = 57;
            this.btnSTWFWriteAll.Text = "Write";
            this.btnSTWFWriteAll.UseVisualStyleBackColor = true;
            this.btnSTWFWriteAll.Click += new System.EventHandler(this.btnStrWFWriteAll_Click);
            // 
            // btnStrWFSave
            // 
            this.btnStrWFSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnStrWFSave.Location = new System.Drawing.Point(18, 21);
            this.btnStrWFSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStrWFSave.Name = "btnStrWFSave";
            this.btnStrWFSave.Size = new System.Drawing.Size(117, 29);
            this.btnStrWFSave.TabIndex = 53;
            this.btnStrWFSave.Text = "&Save";
            this.btnStrWFSave.UseVisualStyleBackColor = true;
            this.btnStrWFSave.Click += new System.EventHandler(this.btnStrWFSave_Click);
            // 
            // btnStrWFDeleteSel
            // 
            this.btnStrWFDeleteSel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnStrWFDeleteSel.Location = new System.Drawing.Point(141, 21);
            this.btnStrWFDeleteSel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStrWFDeleteSel.Name = "btnStrWFDeleteSel";
            this.btnStrWFDeleteSel.Size = new System.Drawing.Size(117, 29);
            this.btnStrWFDeleteSel.TabIndex = 49;
            this.btnStrWFDeleteSel.Text = "&Clear Selected";
            this.btnStrWFDeleteSel.UseVisualStyleBackColor = true;
            this.btnStrWFDeleteSel.Click += new System.EventHandler(this.btnStrWFDelete_Click);
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.TVStrWF);
            this.splitContainer6.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.SPSCStrWF);
            this.splitContainer6.Size = new System.Drawing.Size(1204, 585);
            this.splitContainer6.SplitterDistance = 408;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 0;
            // 
            // TVStrWF
            // 
            this.TVStrWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVStrWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVStrWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVStrWF.FullRowSelect = true;
            this.TVStrWF.HideSelection = false;
            this.TVStrWF.Location = new System.Drawing.Point(0, 32);
            this.TVStrWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVStrWF.Name = "TVStrWF";
            this.TVStrWF.Size = new System.Drawing.Size(406, 551);
            this.TVStrWF.TabIndex = 47;
            this.TVStrWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVStrWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVStrWF_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(406, 32);
            this.label1.TabIndex = 115;
            this.label1.Text = "Types";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SPSCStrWF
            // 
            this.SPSCStrWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCStrWF.Location = new System.Drawing.Point(0, 0);
            this.SPSCStrWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCStrWF.Name = "SPSCStrWF";
            this.SPSCStrWF.Size = new System.Drawing.Size(789, 583);
            this.SPSCStrWF.TabIndex = 0;
            this.SPSCStrWF.Text = "spreadsheetControl1";
            this.SPSCStrWF.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSHStrWF_PopupMenuShowing);
            this.SPSCStrWF.CellBeginEdit += new DevExpress.XtraSpreadsheet.CellBeginEditEventHandler(this.SPSHStrWF_CellBeginEdit);
            this.SPSCStrWF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SPSHStrWF_KeyDown);
            this.SPSCStrWF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSCStrWF_MouseClick);
            // 
            // tabWFItem
            // 
            this.tabWFItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWFItem.Controls.Add(this.splitContainer9);
            this.tabWFItem.Location = new System.Drawing.Point(4, 24);
            this.tabWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWFItem.Name = "tabWFItem";
            this.tabWFItem.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWFItem.Size = new System.Drawing.Size(1214, 667);
            this.tabWFItem.TabIndex = 14;
            this.tabWFItem.Text = "WF - Item";
            this.tabWFItem.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(4, 3);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemDelAll);
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemsWrite);
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemsRead);
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemDelByWF);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.SCWFItem1);
            this.splitContainer9.Size = new System.Drawing.Size(1204, 659);
            this.splitContainer9.SplitterDistance = 69;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 136;
            // 
            // btnWFItemDelAll
            // 
            this.btnWFItemDelAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemDelAll.Location = new System.Drawing.Point(388, 21);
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
            this.btnWFItemsWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemsWrite.Location = new System.Drawing.Point(18, 21);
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
            this.btnWFItemsRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemsRead.Location = new System.Drawing.Point(141, 21);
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
            this.btnWFItemDelByWF.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemDelByWF.Location = new System.Drawing.Point(265, 21);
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
            this.SCWFItem1.Size = new System.Drawing.Size(1204, 585);
            this.SCWFItem1.SplitterDistance = 407;
            this.SCWFItem1.SplitterWidth = 5;
            this.SCWFItem1.TabIndex = 135;
            // 
            // TVWFItem
            // 
            this.TVWFItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVWFItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItem.HideSelection = false;
            this.TVWFItem.Location = new System.Drawing.Point(0, 32);
            this.TVWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItem.Name = "TVWFItem";
            this.TVWFItem.Size = new System.Drawing.Size(405, 551);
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
            this.label18.Padding = new System.Windows.Forms.Padding(6);
            this.label18.Size = new System.Drawing.Size(405, 32);
            this.label18.TabIndex = 114;
            this.label18.Text = "Work Front Types";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.SCWFItem2.Size = new System.Drawing.Size(792, 585);
            this.SCWFItem2.SplitterDistance = 418;
            this.SCWFItem2.SplitterWidth = 5;
            this.SCWFItem2.TabIndex = 0;
            // 
            // TVWFItemItems
            // 
            this.TVWFItemItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVWFItemItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemItems.HideSelection = false;
            this.TVWFItemItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemItems.Name = "TVWFItemItems";
            this.TVWFItemItems.Size = new System.Drawing.Size(416, 551);
            this.TVWFItemItems.TabIndex = 107;
            this.TVWFItemItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemItems_AfterSelect);
            this.TVWFItemItems.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVWFItemItems_NodeMouseDoubleClick);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(6);
            this.label2.Size = new System.Drawing.Size(416, 32);
            this.label2.TabIndex = 115;
            this.label2.Text = "Items";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.SCWFItem3.Panel1.Controls.Add(this.label17);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAdd);
            this.SCWFItem3.Panel1.Controls.Add(this.label24);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemDown);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAddGrp);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemUpDate);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemove);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemoveAll);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemL);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemUp);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemB);
            this.SCWFItem3.Panel1.Controls.Add(this.label12);
            this.SCWFItem3.Panel1.Controls.Add(this.label13);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemLayerLag);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemD);
            this.SCWFItem3.Panel1.Controls.Add(this.label14);
            // 
            // SCWFItem3.Panel2
            // 
            this.SCWFItem3.Panel2.Controls.Add(this.TVWFItemsSelItems);
            this.SCWFItem3.Panel2.Controls.Add(this.label3);
            this.SCWFItem3.Size = new System.Drawing.Size(369, 585);
            this.SCWFItem3.SplitterDistance = 125;
            this.SCWFItem3.SplitterWidth = 5;
            this.SCWFItem3.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label17.Location = new System.Drawing.Point(29, 270);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 16);
            this.label17.TabIndex = 134;
            this.label17.Text = "B";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWFItemAdd
            // 
            this.btnWFItemAdd.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemAdd.Location = new System.Drawing.Point(24, 43);
            this.btnWFItemAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAdd.Name = "btnWFItemAdd";
            this.btnWFItemAdd.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemAdd.TabIndex = 108;
            this.btnWFItemAdd.Text = ">";
            this.btnWFItemAdd.UseVisualStyleBackColor = true;
            this.btnWFItemAdd.Click += new System.EventHandler(this.btnWFItemAdd_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label24.Location = new System.Drawing.Point(28, 215);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(14, 16);
            this.label24.TabIndex = 133;
            this.label24.Text = "L";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWFItemDown
            // 
            this.btnWFItemDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemDown.Location = new System.Drawing.Point(24, 180);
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
            this.btnWFItemAddGrp.Location = new System.Drawing.Point(24, 75);
            this.btnWFItemAddGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAddGrp.Name = "btnWFItemAddGrp";
            this.btnWFItemAddGrp.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemAddGrp.TabIndex = 131;
            this.btnWFItemAddGrp.Text = ">>";
            this.btnWFItemAddGrp.UseVisualStyleBackColor = true;
            this.btnWFItemAddGrp.Click += new System.EventHandler(this.btnWFItemAddGrp_Click);
            // 
            // btnWFItemUpDate
            // 
            this.btnWFItemUpDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemUpDate.Location = new System.Drawing.Point(24, 490);
            this.btnWFItemUpDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemUpDate.Name = "btnWFItemUpDate";
            this.btnWFItemUpDate.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemUpDate.TabIndex = 121;
            this.btnWFItemUpDate.Text = "UpDate";
            this.btnWFItemUpDate.UseVisualStyleBackColor = true;
            this.btnWFItemUpDate.Click += new System.EventHandler(this.btnWFItemUpDate_Click);
            // 
            // btnWFItemRemove
            // 
            this.btnWFItemRemove.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemRemove.Location = new System.Drawing.Point(24, 110);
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
            this.btnWFItemRemoveAll.Location = new System.Drawing.Point(24, 455);
            this.btnWFItemRemoveAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemRemoveAll.Name = "btnWFItemRemoveAll";
            this.btnWFItemRemoveAll.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemRemoveAll.TabIndex = 118;
            this.btnWFItemRemoveAll.Text = "<<";
            this.btnWFItemRemoveAll.UseVisualStyleBackColor = true;
            this.btnWFItemRemoveAll.Click += new System.EventHandler(this.btnWFItemRemoveAll_Click);
            // 
            // txtWFItemL
            // 
            this.txtWFItemL.Location = new System.Drawing.Point(24, 235);
            this.txtWFItemL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemL.Name = "txtWFItemL";
            this.txtWFItemL.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemL.TabIndex = 132;
            this.txtWFItemL.Text = "0";
            // 
            // btnWFItemUp
            // 
            this.btnWFItemUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemUp.Location = new System.Drawing.Point(24, 147);
            this.btnWFItemUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemUp.Name = "btnWFItemUp";
            this.btnWFItemUp.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemUp.TabIndex = 109;
            this.btnWFItemUp.Text = "/\\";
            this.btnWFItemUp.UseVisualStyleBackColor = true;
            this.btnWFItemUp.Click += new System.EventHandler(this.btnWFItemUp_Click);
            // 
            // txtWFItemB
            // 
            this.txtWFItemB.Location = new System.Drawing.Point(24, 291);
            this.txtWFItemB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemB.Name = "txtWFItemB";
            this.txtWFItemB.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemB.TabIndex = 116;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.Location = new System.Drawing.Point(28, 318);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 120;
            this.label12.Text = "D";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label13.Location = new System.Drawing.Point(28, 233);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 16);
            this.label13.TabIndex = 119;
            this.label13.Text = "B";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWFItemLayerLag
            // 
            this.txtWFItemLayerLag.Location = new System.Drawing.Point(24, 392);
            this.txtWFItemLayerLag.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemLayerLag.Name = "txtWFItemLayerLag";
            this.txtWFItemLayerLag.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemLayerLag.TabIndex = 124;
            this.txtWFItemLayerLag.Text = "0";
            // 
            // txtWFItemD
            // 
            this.txtWFItemD.Location = new System.Drawing.Point(24, 339);
            this.txtWFItemD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemD.Name = "txtWFItemD";
            this.txtWFItemD.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemD.TabIndex = 117;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(28, 370);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 16);
            this.label14.TabIndex = 125;
            this.label14.Text = "Layer Lag";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TVWFItemsSelItems
            // 
            this.TVWFItemsSelItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVWFItemsSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemsSelItems.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVWFItemsSelItems.HideSelection = false;
            this.TVWFItemsSelItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemsSelItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemsSelItems.Name = "TVWFItemsSelItems";
            this.TVWFItemsSelItems.Size = new System.Drawing.Size(237, 551);
            this.TVWFItemsSelItems.TabIndex = 113;
            this.TVWFItemsSelItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemsSelItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemsSelItems_AfterSelect);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(6);
            this.label3.Size = new System.Drawing.Size(237, 32);
            this.label3.TabIndex = 116;
            this.label3.Text = "Selected Items";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItemQuan
            // 
            this.tabItemQuan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabItemQuan.Controls.Add(this.SCStQty);
            this.tabItemQuan.Location = new System.Drawing.Point(4, 24);
            this.tabItemQuan.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabItemQuan.Name = "tabItemQuan";
            this.tabItemQuan.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabItemQuan.Size = new System.Drawing.Size(1214, 667);
            this.tabItemQuan.TabIndex = 3;
            this.tabItemQuan.Text = "Item Quantities";
            this.tabItemQuan.UseVisualStyleBackColor = true;
            // 
            // SCStQty
            // 
            this.SCStQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCStQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCStQty.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCStQty.IsSplitterFixed = true;
            this.SCStQty.Location = new System.Drawing.Point(4, 3);
            this.SCStQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCStQty.Name = "SCStQty";
            this.SCStQty.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCStQty.Panel1
            // 
            this.SCStQty.Panel1.Controls.Add(this.btnQtySave);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyExit);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyDelByWF);
            this.SCStQty.Panel1.Controls.Add(this.btnCalcSTQuant);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyReadH);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyWriteH);
            // 
            // SCStQty.Panel2
            // 
            this.SCStQty.Panel2.Controls.Add(this.splitContainer8);
            this.SCStQty.Size = new System.Drawing.Size(1204, 659);
            this.SCStQty.SplitterDistance = 69;
            this.SCStQty.SplitterWidth = 5;
            this.SCStQty.TabIndex = 105;
            // 
            // btnQtySave
            // 
            this.btnQtySave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnQtySave.Location = new System.Drawing.Point(388, 21);
            this.btnQtySave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtySave.Name = "btnQtySave";
            this.btnQtySave.Size = new System.Drawing.Size(117, 29);
            this.btnQtySave.TabIndex = 90;
            this.btnQtySave.Text = "&Save";
            this.btnQtySave.UseVisualStyleBackColor = true;
            this.btnQtySave.Click += new System.EventHandler(this.btnQtySave_Click);
            // 
            // btnQtyExit
            // 
            this.btnQtyExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnQtyExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnQtyExit.Location = new System.Drawing.Point(1382, 21);
            this.btnQtyExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyExit.Name = "btnQtyExit";
            this.btnQtyExit.Size = new System.Drawing.Size(40, 29);
            this.btnQtyExit.TabIndex = 85;
            this.btnQtyExit.Text = "X";
            this.btnQtyExit.UseVisualStyleBackColor = true;
            this.btnQtyExit.Click += new System.EventHandler(this.btnQtyExit_Click);
            // 
            // btnQtyDelByWF
            // 
            this.btnQtyDelByWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnQtyDelByWF.Location = new System.Drawing.Point(512, 21);
            this.btnQtyDelByWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyDelByWF.Name = "btnQtyDelByWF";
            this.btnQtyDelByWF.Size = new System.Drawing.Size(117, 29);
            this.btnQtyDelByWF.TabIndex = 102;
            this.btnQtyDelByWF.Text = "Delete By WF";
            this.btnQtyDelByWF.UseVisualStyleBackColor = true;
            this.btnQtyDelByWF.Click += new System.EventHandler(this.btnQtyDelByWF_Click);
            // 
            // btnCalcSTQuant
            // 
            this.btnCalcSTQuant.BackColor = System.Drawing.Color.Transparent;
            this.btnCalcSTQuant.Location = new System.Drawing.Point(1066, 21);
            this.btnCalcSTQuant.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCalcSTQuant.Name = "btnCalcSTQuant";
            this.btnCalcSTQuant.Size = new System.Drawing.Size(122, 29);
            this.btnCalcSTQuant.TabIndex = 97;
            this.btnCalcSTQuant.Text = "By ST Template";
            this.btnCalcSTQuant.UseVisualStyleBackColor = false;
            this.btnCalcSTQuant.Click += new System.EventHandler(this.btnCalcSTQuant_Click);
            // 
            // btnQtyReadH
            // 
            this.btnQtyReadH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnQtyReadH.Location = new System.Drawing.Point(636, 21);
            this.btnQtyReadH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyReadH.Name = "btnQtyReadH";
            this.btnQtyReadH.Size = new System.Drawing.Size(117, 29);
            this.btnQtyReadH.TabIndex = 100;
            this.btnQtyReadH.Text = "Read";
            this.btnQtyReadH.UseVisualStyleBackColor = true;
            this.btnQtyReadH.Click += new System.EventHandler(this.btnQtyReadH_Click);
            // 
            // btnQtyWriteH
            // 
            this.btnQtyWriteH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnQtyWriteH.Location = new System.Drawing.Point(760, 21);
            this.btnQtyWriteH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyWriteH.Name = "btnQtyWriteH";
            this.btnQtyWriteH.Size = new System.Drawing.Size(117, 29);
            this.btnQtyWriteH.TabIndex = 101;
            this.btnQtyWriteH.Text = "Write";
            this.btnQtyWriteH.UseVisualStyleBackColor = true;
            this.btnQtyWriteH.Click += new System.EventHandler(this.btnQtyWriteH_Click);
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.TVItemQty);
            this.splitContainer8.Panel1.Controls.Add(this.label16);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.SPSHQty);
            this.splitContainer8.Size = new System.Drawing.Size(1204, 585);
            this.splitContainer8.SplitterDistance = 408;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 0;
            // 
            // TVItemQty
            // 
            this.TVItemQty.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.TVItemQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVItemQty.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVItemQty.FullRowSelect = true;
            this.TVItemQty.HideSelection = false;
            this.TVItemQty.Location = new System.Drawing.Point(0, 32);
            this.TVItemQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVItemQty.Name = "TVItemQty";
            this.TVItemQty.Size = new System.Drawing.Size(406, 551);
            this.TVItemQty.TabIndex = 81;
            this.TVItemQty.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVItemQty.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVQtyWF_AfterSelect);
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Padding = new System.Windows.Forms.Padding(6);
            this.label16.Size = new System.Drawing.Size(406, 32);
            this.label16.TabIndex = 115;
            this.label16.Text = "Workfronts";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SPSHQty
            // 
            this.SPSHQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHQty.Location = new System.Drawing.Point(0, 0);
            this.SPSHQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSHQty.Name = "SPSHQty";
            this.SPSHQty.Size = new System.Drawing.Size(789, 583);
            this.SPSHQty.TabIndex = 0;
            this.SPSHQty.Text = "spreadsheetControl1";
            this.SPSHQty.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSHQty_PopupMenuShowing);
            // 
            // frmStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1222, 695);
            this.Controls.Add(this.TC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStructure";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Non Linear";
            this.Load += new System.EventHandler(this.frmStructure_Load);
            this.TC.ResumeLayout(false);
            this.tabType.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.SCSTType.Panel1.ResumeLayout(false);
            this.SCSTType.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCSTType)).EndInit();
            this.SCSTType.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabLoc.ResumeLayout(false);
            this.SCStrLoc.Panel1.ResumeLayout(false);
            this.SCStrLoc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCStrLoc)).EndInit();
            this.SCStrLoc.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.tabStrWF.ResumeLayout(false);
            this.SCStrWF.Panel1.ResumeLayout(false);
            this.SCStrWF.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCStrWF)).EndInit();
            this.SCStrWF.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabWFItem.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.SCWFItem1.Panel1.ResumeLayout(false);
            this.SCWFItem1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem1)).EndInit();
            this.SCWFItem1.ResumeLayout(false);
            this.SCWFItem2.Panel1.ResumeLayout(false);
            this.SCWFItem2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem2)).EndInit();
            this.SCWFItem2.ResumeLayout(false);
            this.SCWFItem3.Panel1.ResumeLayout(false);
            this.SCWFItem3.Panel1.PerformLayout();
            this.SCWFItem3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem3)).EndInit();
            this.SCWFItem3.ResumeLayout(false);
            this.tabItemQuan.ResumeLayout(false);
            this.SCStQty.Panel1.ResumeLayout(false);
            this.SCStQty.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCStQty)).EndInit();
            this.SCStQty.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion
}
