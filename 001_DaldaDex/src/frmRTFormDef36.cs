/*
 * A Windows Forms editor for report-form definitions. On load it downloads the definition, user
 * and book lists through static helper classes, fills the TVFormForms tree and takes out the five
 * style and DPR tab pages. Selecting a tree node records the group ID (mFormID3), the child
 * definition ID (mFormID6) and the group's display text, fills the editor controls, and calls
 * xShowTabs to add back only the tab pages that fit that group. Switching tabs then uses the saved
 * IDs to fill each page's tree. Add, Update and Delete each open a fresh project connection, pass
 * the editor controls to static RTFormDef36s methods, and close the connection in finally.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DaldaDex {
    public partial class frmRTFormDef36 : Form {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tree of form groups at level 0, where the node Name is the group ID, and their
        /// definitions at level 1, where the node Name is the definition ID. Its AfterSelect
        /// handler drives the editor fields and which tabs are visible.
        /// </summary>
        private TreeView TVFormForms;
        private Button btnFormSave;
        private Button btnFormExit;
        private Button btnFormDelete;
        private Button btnFormUpdate;
        private Label lblTitle;
        private TextBox txtName;
        /// <summary>
        /// Holds the tab pages. The five style and DPR pages are removed on load and re-inserted by
        /// xShowTabs at indexes 1 and 2.
        /// </summary>
        private TabControl TC;
        private TabPage tabDefineForms;
        private TabPage tabShiftData;
        private Label label4;
        private Label label3;
        private Label label1;
        private OpenFileDialog mOpenFile;
        private TextBox txtRemark;
        private SplitContainer SCDefRTForms1;
        private Label label5;
        private SplitContainer SCDefRTForms2;
        private SplitContainer SCSplitData1;
        private SplitContainer SCSplitData2;
        private SplitContainer SCSplitData3;
        private SplitContainer SCSplitData4;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Filled by xPopDGV from the selected definition, or from a new RTFormDef36 when a group
        /// node is selected.
        /// </summary>
        private DataGridView DGV;
        private TextBox txtProc3;
        private TextBox txtProc2;
        private Label lblProc2;
        private TextBox txtProc1;
        private Label lblProc1;
        private CheckBox chkAutoCon;
        private CheckBox chkTransporter;
        private SplitContainer splitContainer2;
        private Button btnFormReSetSeqNo;
        private Button btnFormSelAll;
        private Button btnFormUnSelAll;
        private Button btnFormWrite;
        private Button btnFormRead;
        private TabPage tabStyleGen456;
        private SplitContainer splitContainer20;
        private Button btnGenDefUpdate;
        private Button btnGenStyleAdd;
        private TextBox txtGenStyleName;
        private Button btnGenStyleDelete;
        private Label lblStyleName;
        private SplitContainer splitContainer16;
        private SplitContainer splitContainer17;
        private TreeView TVGenStyleStyle456;
        private Label label16;
        private SplitContainer splitContainer18;
        private TreeView TVGenStyleProc1;
        private Label lblGenStyleProc1;
        private SplitContainer splitContainer19;
        private TreeView TVGenStyleItem;
        private Label lblGenStyleItem;
        private TreeView TVGenStyleProc3;
        private Label lblGenStyleProc3;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer4;
        private TreeView TVGenStyleProc11;
        private Label lblGenStyleProc11;
        private SplitContainer splitContainer27;
        private TreeView TVGenStyleProc12;
        private Label lblGenStyleProc12;
        private TreeView TVGenStyleProc13;
        private Label lblGenStyleProc13;
        private TabPage tabStyleDaily456;
        private SplitContainer splitContainer11;
        private Button btnDEStyleDelete;
        private TextBox txtDEStyle;
        private Button btnDEStyleAdd;
        private Button btnDEStyleDeleteAll;
        private Label label6;
        private SplitContainer splitContainer12;
        private SplitContainer splitContainer13;
        private TreeView TVDEStyleStyle456;
        private Label label14;
        private SplitContainer splitContainer14;
        private TreeView TVDEStyleProc1;
        private Label lblDEStyleProc1;
        private SplitContainer splitContainer15;
        private TreeView TVDEStyleItemComp;
        private Label lblDEStyleItemComp;
        private TreeView TVDEStyleProc3;
        private Label lblDEStyleProc3;
        private SplitContainer splitContainer29;
        private SplitContainer splitContainer30;
        private TreeView TVDEStyleResComp;
        private Label lblDEStyleRes;
        private SplitContainer splitContainer31;
        private TreeView TVDEStyleProc11;
        private Label lblDEStyleProc11;
        private SplitContainer splitContainer32;
        private TreeView TVDEStyleProc12;
        private Label lblDEStyleProc12;
        private TreeView TVDEStyleProc13;
        private Label lblDEStyleProc13;
        /// <summary>
        /// Spreadsheet on the 456 daily-entry tab. The used range of its active sheet is cleared
        /// every time that tab is opened.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDEStyle456;
        private TabPage tabStyleGeneral123;
        private SplitContainer splitContainer33;
        private Button btnGenStyleUpdate123;
        private Button btnGenStyleAdd123;
        private TextBox txtGenStyleName123;
        private Button btnGenStyleDelete123;
        private Label label7;
        private SplitContainer splitContainer34;
        private SplitContainer splitContainer35;
        private TreeView TVGenStyleStyle123;
        private Label label13;
        private SplitContainer splitContainer36;
        private TreeView TVGenStyleProc1_123;
        private Label lblGenStyleProc1_123;
        private SplitContainer splitContainer37;
        private TreeView TVGenStyleProc2_123;
        private Label lblGenStyleProc2_123;
        private TreeView TVGenStyleProc3_123;
        private Label lblGenStyleProc3_123;
        private SplitContainer splitContainer38;
        private TreeView TVGenStyleRes123;
        private Label label15;
        private SplitContainer splitContainer39;
        private TreeView TVGenStyleProc11_123;
        private Label lblGenStyleProc11_123;
        private SplitContainer splitContainer40;
        private TreeView TVGenStyleProc12_123;
        private Label lblGenStyleProc12_123;
        private TreeView TVGenStyleProc13_123;
        private Label lblGenStyleProc13_123;
        private TabPage tabStyleDaily123;
        private SplitContainer splitContainer5;
        private Button btnDEStyleDelete123;
        private TextBox txtDEStyle123;
        private Button btnDEStyleAdd123;
        private Button btnDEStyleDeleteAll123;
        private Label label11;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer21;
        private TreeView TVDEStyleStyle123;
        private Label label17;
        private SplitContainer splitContainer22;
        private TreeView TVDEStyleProc1_123;
        private Label lblDEStyleProc1_123;
        private SplitContainer splitContainer23;
        private TreeView TVDEStyleProc2_123;
        private Label lblDEStyleProc2_123;
        private TreeView TVDEStyleProc3_123;
        private Label lblDEStyleProc3_123;
        private SplitContainer splitContainer24;
        private SplitContainer splitContainer25;
        private TreeView TVDEStyleRes_123;
        private Label lblDEStyleRes_123;
        private SplitContainer splitContainer26;
        private TreeView TVDEStyleProc11_123;
        private Label lblDEStyleProc11_123;
        private SplitContainer splitContainer28;
        private TreeView TVDEStyleProc12_123;
        private Label lblDEStyleProc12_123;
        private TreeView TVDEStyleProc13_123;
        private Label lblDEStyleProc13_123;
        /// <summary>
        /// Spreadsheet on the 123 daily-entry tab, cleared the same way as SpShDEStyle456 when its
        /// tab opens.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDEStyle123;
        private TabPage tabStyleReadWrite;
        private SplitContainer splitContainer47;
        private Button btnStyleReadWriteReadAll;
        private Button btnStyleReadWriteWriteAll;
        private Button StyleReadWriteReadForm;
        private Button StyleReadWriteWritedForm;
        private ComboBox CmbStyleReadWriteReadFrmGrp;
        private Label label26;
        private ComboBox CmbStyleReadWriteReadFrm;
        private Label label27;
        /// <summary>
        /// These four labels are set to mFormName3 when their style tab opens.
        /// </summary>
        private Label lblGenStyle456FormName;
        private Label lblDEStyle456FormName;
        private Label lblGenStyle123FormName;
        private Label lblDEStyle123FormName;
        private Label label12;
        private TextBox txtQty;
        private Button btnFormMoveDown;
        private Button btnFormMoveUp;
        private TabPage tabDPR;
        private SplitContainer splitContainer10;
        private Label label21;
        private Label lblDPRFormName;
        private Button btnDPRUpDate;
        private Button btnDPRAdd;
        private TextBox txtDPRName;
        private Button btnDPRDelete;
        private SplitContainer splitContainer42;
        private SplitContainer splitContainer45;
        private TreeView TVGenDPR;
        private Label label22;
        private SplitContainer splitContainer46;
        private TreeView TVDPRProc1;
        private Label lblDPRProc1;
        private SplitContainer splitContainer48;
        private TreeView TVDPRProc3;
        private Label lblDPRProc3;
        private SplitContainer splitContainer49;
        private SplitContainer splitContainer50;
        private TreeView TVDPRProc11;
        private Label lblDPRProc11;
        private SplitContainer splitContainer51;
        private TreeView TVDPRProc12;
        private Label lblDPRProc12;
        private TreeView TVDPRProc13;
        private Label lblDPRProc13;
        private TreeView TVShiftFrom;
        private TreeView TVShiftTo;
        private TreeView TVShiftFilterBy;
        private TreeView TVShiftFilterValue;
        private Label label9;
        private Button button1;
        private Button btnShift;
        private Button button3;
        /// <summary>
        /// The field initializer runs at construction, so this holds the time the form instance was
        /// created, not the time of any later action.
        /// </summary>
        DateTime mDate = DateTime.Now;
        /// <summary>
        /// ID of the selected definition node. When a level-0 group node is selected, it is set to
        /// "999999" rather than left at an earlier child's ID.
        /// </summary>
        string mFormID6 = "";
        /// <summary>
        /// ID of the selected group: the level-0 node Name, or the parent's Name for a child.
        /// TC_SelectedIndexChanged passes it to xPopTV6 for every style and DPR tab, and its third
        /// character decides which tab set xShowTabs shows.
        /// </summary>
        string mFormID3 = "";
        /// <summary>
        /// Display text of the selected group node, copied into the form-name label of whichever
        /// style or DPR tab is opened.
        /// </summary>
        string mFormName3 = "";
        RTFormDef36 mRTForm36 = new RTFormDef36();
        List<RTColumn> mLstHeaderText = new List<RTColumn>();
        RTFormDef912 mStyleGen = new RTFormDef912();
        RTFormDef912 mStyleDE = new RTFormDef912();
        /// <summary>
        /// Third character of mFormID3; for example, "104" gives "4".
        /// </summary>
        string mFlag456 = "";
        /// <summary>
        /// Starts as "All" and is replaced on load by the per-user registry value of the same name.
        /// </summary>
        string mPopMoAppUsersBy = "All";
        /// <summary>
        /// InitializeComponent must run before any handler touches the controls declared above; the
        /// field initializers have already run by this point.
        /// </summary>
        public frmRTFormDef36() {
            InitializeComponent();
        }

        /// <summary>
        /// Opens both connections, downloads the cached lists and fills TVFormForms. The five
        /// optional pages are removed last, so the form opens with only the remaining pages until a
        /// node is picked. Any failure is shown as a message. In finally, both connections are
        /// closed and the cursor is restored, even if only one connection had opened.
        /// </summary>
        private void frmRTDefinitions_Load(object sender, EventArgs e) {
            // Con1 serves the RTFormDef36s, RTFormDef912s and MoApp_UserForms calls; Con2 serves
            // the MBPrjUsers and MyBookSSs downloads.
            SqlConnection Con1 = new SqlConnection(GVar.ConnString.CQPrj);
            SqlConnection Con2 = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try {
                Con1.Open(); Con2.Open();
                RTFormDef36s.DownLoad(Con1);
                RTFormDef912s.DownLoad(Con1);
                MBPrjUsers.DownLoad(Con2);
                MoApp_UserForms.DownLoad(Con1);
                RTFormDef36s.DownLoad(Con1);
                RTFormDef36s.xPopTV(TVFormForms, false);
                // Stays hidden until a selected definition has its Proc3 flag set; see
                // TVFormForms_AfterSelect.
                txtProc3.Visible = false;
                MyBookSSs.DownLoad(Con2);

                // GetValue returns the default "All" when the user's registry key has no such
                // value. ToString turns the stored object into text.
                mPopMoAppUsersBy = Application.UserAppDataRegistry.GetValue("PopMoAppUsersBy", "All").ToString();

                RTFormDef36s.DeleteDependencyAll(Con1);

                // These pages stay out of TC until xShowTabs adds back the set that fits the
                // selected group.
                TC.TabPages.Remove(tabStyleDaily123);
                TC.TabPages.Remove(tabStyleGeneral123);
                TC.TabPages.Remove(tabStyleDaily456);
                TC.TabPages.Remove(tabStyleGen456);
                TC.TabPages.Remove(tabDPR);
            } catch (Exception L_Err) { MessageBox.Show(L_Err.Message); } finally { Con1.Close(); Con2.Close(); this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Fills the newly selected tab from the IDs saved by TVFormForms_AfterSelect. The
        /// daily-entry tabs also clear their spreadsheet's used range, so no cells from an earlier
        /// form remain. Any exception is swallowed, so a failed fill leaves the tab as it was and
        /// shows no message.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e) {
            SqlConnection Con1 = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;
            try {
                // The definitions tab needs no refill, because the tree selection keeps its fields
                // current.
                if (TC.SelectedTab == tabDefineForms) {
                } else if (TC.SelectedTab == tabShiftData) {
                    // Only TVShiftFrom is filled here; the other shift trees are not touched by
                    // this handler.
                    RTFormDef912s.xPopTVList9(TVShiftFrom);
                } else if (TC.SelectedTab == tabStyleGen456) {
                    RTFormDef36s.xPopTV6(TVGenStyleStyle456, mFormID3);
                    lblGenStyle456FormName.Text = mFormName3;
                } else if (TC.SelectedTab == tabStyleDaily456) {
                    RTFormDef36s.xPopTV6(TVDEStyleStyle456, mFormID3);
                    lblDEStyle456FormName.Text = mFormName3;
                    // Only the used range of the active worksheet is cleared; other worksheets are
                    // left alone.
                    SpShDEStyle456.ActiveWorksheet.GetUsedRange().Clear();
                } else if (TC.SelectedTab == tabStyleGeneral123) {
                    RTFormDef36s.xPopTV6(TVGenStyleStyle123, mFormID3);
                    lblGenStyle123FormName.Text = mFormName3;
                } else if (TC.SelectedTab == tabStyleDaily123) {
                    RTFormDef36s.xPopTV6(TVDEStyleStyle123, mFormID3);
                    lblDEStyle123FormName.Text = mFormName3;
                    SpShDEStyle123.ActiveWorksheet.GetUsedRange().Clear();
                } else if (TC.SelectedTab == tabDPR) {
                    RTFormDef36s.xPopTV6(TVGenDPR, mFormID3);
                    lblDPRFormName.Text = mFormName3;
                } else if (TC.SelectedTab == tabStyleReadWrite) {
                    // The group combo is refilled each time this tab opens. Then the last choices
                    // saved in the registry are reselected.
                    RTFormDef36s.xPopCmbList3(CmbStyleReadWriteReadFrmGrp);
                    // ToString gives the stored text or the empty default, and only a non-empty
                    // value triggers the reselect.
                    string iReadWrite_cmb3 = Application.UserAppDataRegistry.GetValue("ReadWrite_cmb3", "").ToString();
                    if (iReadWrite_cmb3 != null && iReadWrite_cmb3 != "") {
                        // KeyValuePair compares by both key and value. The saved entry is
                        // therefore matched only when a combo item has the same ID and the same
                        // name that xGetNameFromID returns for it.
                        CmbStyleReadWriteReadFrmGrp.SelectedItem = new KeyValuePair<string, string>(iReadWrite_cmb3, RTFormDef36s.xGetNameFromID(iReadWrite_cmb3));
                    }
                    // Same pattern for the form combo, using the saved value ReadWrite_cmb6.
                    string iReadWrite_cmb6 = Application.UserAppDataRegistry.GetValue("ReadWrite_cmb6", "").ToString();
                    if (iReadWrite_cmb6 != null && iReadWrite_cmb6 != "") {
                        CmbStyleReadWriteReadFrm.SelectedItem = new KeyValuePair<string, string>(iReadWrite_cmb6, RTFormDef36s.xGetNameFromID(iReadWrite_cmb6));
                    }
                }
            } catch { } finally { Con1.Close(); this.Cursor = Cursors.Default; }
        }


        /// <summary>
        /// Owner-draw handler that passes the sender and event on to BCFunctions.TVDrawNode. Any
        /// exception is dropped so that painting carries on.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e) {
            try { BCFunctions.TVDrawNode(sender, e); } catch { }
        }

        /// <summary>
        /// Closes the form; any exception raised while closing is ignored.
        /// </summary>
        private void btnFormExit_Click(object sender, EventArgs e) {
            try { Close(); } catch { }
        }

        /// <summary>
        /// Opens a fresh project connection and passes the tree and every editor control to
        /// RTFormDef36s.xAdd. Errors are shown as a message. The connection is closed and the
        /// cursor restored in finally, whatever the outcome.
        /// </summary>
        private void btnFormAdd_Click(object sender, EventArgs e) {
            SqlConnection Con1 = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try {
                Con1.Open();
                RTFormDef36s.xAdd(Con1, TVFormForms, txtName, txtProc1, txtProc2, txtProc3, txtQty, chkAutoCon, txtRemark, chkTransporter, DGV);
            } catch (Exception L_Err) { MessageBox.Show(L_Err.Message); } finally { Con1.Close(); this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Same pattern as btnFormAdd_Click, but calls xUpdateClick with the same controls in the
        /// same order.
        /// </summary>
        private void btnFormUpdate_Click(object sender, EventArgs e) {
            SqlConnection Con1 = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try {
                Con1.Open();
                RTFormDef36s.xUpdateClick(Con1, TVFormForms, txtName, txtProc1, txtProc2, txtProc3, txtQty, chkAutoCon, txtRemark, chkTransporter, DGV);
            } catch (Exception L_Err) { MessageBox.Show(L_Err.Message); } finally { Con1.Close(); this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Asks for confirmation before opening the connection. Answering No returns inside the
        /// try, so finally still resets the cursor and calls Close on a connection that was never
        /// opened, which SqlConnection allows.
        /// </summary>
        private void btnFormDelete_Click(object sender, EventArgs e) {
            SqlConnection Con1 = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try {
                if (MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                Con1.Open();
                RTFormDef36s.xDeleteClick(Con1, TVFormForms);
            } catch (Exception L_Err) { MessageBox.Show(L_Err.Message); } finally { Con1.Close(); this.Cursor = Cursors.Default; }
        }


        /// <summary>
        /// Rebuilds the editor from the chosen node. Order matters: the text boxes are cleared and
        /// xShowHideProc23 resets chkAutoCon before the level-1 branch loads the stored values, so
        /// the stored AutoCon flag is what ends up checked. All errors are swallowed.
        /// </summary>
        private void TVFormForms_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                // Nothing is changed when the selection has been cleared.
                if (TVFormForms.SelectedNode == null) { return; }
                string temp = TVFormForms.SelectedNode.Name;
                // For a definition node, the parent group's ID is used when choosing the
                // Proc2/Proc3 layout.
                if (TVFormForms.SelectedNode.Level == 1) { temp = TVFormForms.SelectedNode.Parent.Name; }
                txtName.Text = "";
                txtProc1.Text = "";
                txtProc2.Text = "";
                txtProc3.Text = "";

                xShowHideProc23(temp);

                // A placeholder with no children. If the selected node is deeper than level 1, it
                // stays empty, and the tab choice below falls to "000".
                TreeNode selectedNode = new TreeNode();
                if (TVFormForms.SelectedNode.Level == 0) {
                    RTFormDef36s.xPopRemark(TVFormForms.SelectedNode.Name, txtRemark);
                    mFormID3 = TVFormForms.SelectedNode.Name;
                    mFormID6 = "999999";
                    xPopDGV(DGV, new RTFormDef36());
                    txtName.Text = RTFormDef36s.xGetNameFromID(TVFormForms.SelectedNode.Name);
                    chkTransporter.Enabled = true;
                    selectedNode = TVFormForms.SelectedNode; mFormName3 = TVFormForms.SelectedNode.Text;
                } else if (TVFormForms.SelectedNode.Level == 1) {
                    mFormID3 = TVFormForms.SelectedNode.Parent.Name;
                    mFormID6 = TVFormForms.SelectedNode.Name;
                    // Looks the definition up by ID. Its Proc1 to Proc3, Quantity and AutoCon
                    // members supply the text boxes and check boxes.
                    RTFormDef36 xRTForm36 = RTFormDef36s.xGetByID(mFormID6);
                    txtName.Text = xRTForm36.xName;
                    txtProc1.Text = xRTForm36.xProc1.xName;
                    txtProc2.Text = xRTForm36.xProc2.xName;
                    txtProc3.Text = xRTForm36.xProc3.xName;
                    txtQty.Text = xRTForm36.xQuantity.xName;
                    xPopDGV(DGV, xRTForm36);
                    chkAutoCon.Checked = xRTForm36.xAutoCon.xIsAlive;
                    chkTransporter.Checked = xRTForm36.xProc3.xIsAlive;
                    // txtProc3 is shown only when the definition's Proc3 flag is set, matching
                    // chkTransporter.
                    txtProc3.Visible = xRTForm36.xProc3.xIsAlive;
                    selectedNode = TVFormForms.SelectedNode.Parent; mFormName3 = TVFormForms.SelectedNode.Parent.Text;
                }

                // Everything is enabled first so that a restriction from the previously selected
                // group does not carry over. Then groups 171 and 191 lock the transporter and
                // Proc3 inputs, and 171 also locks Proc2.
                chkTransporter.Enabled = true; txtProc3.Enabled = true; txtProc2.Enabled = true;
                if (mFormID3 == "171" || mFormID3 == "191") { chkTransporter.Enabled = false; txtProc3.Enabled = false; }
                if (mFormID3 == "171") { txtProc2.Enabled = false; }

                // The third character of the group ID picks the tab set: "104" gives "4" and the
                // 456 tabs, while "142" gives "2" and the 123 tabs. An ID shorter than three
                // characters throws here, and the catch leaves the tabs unchanged.
                mFlag456 = mFormID3.Substring(2, 1);
                // A group with no definitions under it gets no extra tabs, whatever its ID.
                if (selectedNode.Nodes.Count == 0) {
                    xShowTabs("000");
                } else if (mFlag456 == "1" || mFlag456 == "2" || mFlag456 == "3") {
                    xShowTabs("123");
                } else if (mFlag456 == "4" || mFlag456 == "5" || mFlag456 == "6") {
                    xShowTabs("456");
                } else if (mFlag456 == "7" || mFlag456 == "8" || mFlag456 == "9") {
                    xShowTabs("789");
                } else {
                    xShowTabs("000");
                }
            } catch { }
        }

        /// <summary>
        /// Adds and removes the optional tab pages for a flag. "123" shows the two 123 style pages,
        /// "45" or "456" the two 456 pages, and "789" the DPR page, while "6" and "000" remove all
        /// five. The Contains checks keep the calls idempotent, so re-selecting a node never
        /// inserts a page twice. Inserted pages go to indexes 1 and 2, daily before general. Any
        /// other flag changes nothing.
        /// </summary>
        private void xShowTabs(string xFlag) {
            try {
                if (xFlag == "123") {
                    if (!TC.TabPages.Contains(tabStyleDaily123)) { TC.TabPages.Insert(1, tabStyleDaily123); }
                    if (!TC.TabPages.Contains(tabStyleGeneral123)) { TC.TabPages.Insert(2, tabStyleGeneral123); }
                    if (TC.TabPages.Contains(tabStyleDaily456)) { TC.TabPages.Remove(tabStyleDaily456); }
                    if (TC.TabPages.Contains(tabStyleGen456)) { TC.TabPages.Remove(tabStyleGen456); }
                    if (TC.TabPages.Contains(tabDPR)) { TC.TabPages.Remove(tabDPR); }
                } else if (xFlag == "45" || xFlag == "456") {
                    if (!TC.TabPages.Contains(tabStyleDaily456)) { TC.TabPages.Insert(1, tabStyleDaily456); }
                    if (!TC.TabPages.Contains(tabStyleGen456)) { TC.TabPages.Insert(2, tabStyleGen456); }
                    if (TC.TabPages.Contains(tabStyleDaily123)) { TC.TabPages.Remove(tabStyleDaily123); }
                    if (TC.TabPages.Contains(tabStyleGeneral123)) { TC.TabPages.Remove(tabStyleGeneral123); }
                    if (TC.TabPages.Contains(tabDPR)) { TC.TabPages.Remove(tabDPR); }
                } else if (xFlag == "6") {
                    if (TC.TabPages.Contains(tabStyleDaily456)) { TC.TabPages.Remove(tabStyleDaily456); }
                    if (TC.TabPages.Contains(tabStyleGen456)) { TC.TabPages.Remove(tabStyleGen456); }
                    if (TC.TabPages.Contains(tabStyleDaily123)) { TC.TabPages.Remove(tabStyleDaily123); }
                    if (TC.TabPages.Contains(tabStyleGeneral123)) { TC.TabPages.Remove(tabStyleGeneral123); }
                    if (TC.TabPages.Contains(tabDPR)) { TC.TabPages.Remove(tabDPR); }
                } else if (xFlag == "789") {
                    if (!TC.TabPages.Contains(tabDPR)) { TC.TabPages.Insert(1, tabDPR); }
                    if (TC.TabPages.Contains(tabStyleDaily123)) { TC.TabPages.Remove(tabStyleDaily123); }
                    if (TC.TabPages.Contains(tabStyleGeneral123)) { TC.TabPages.Remove(tabStyleGeneral123); }
                    if (TC.TabPages.Contains(tabStyleDaily456)) { TC.TabPages.Remove(tabStyleDaily456); }
                    if (TC.TabPages.Contains(tabStyleGen456)) { TC.TabPages.Remove(tabStyleGen456); }
                } else if (xFlag == "000") {
                    if (TC.TabPages.Contains(tabStyleDaily123)) { TC.TabPages.Remove(tabStyleDaily123); }
                    if (TC.TabPages.Contains(tabStyleGeneral123)) { TC.TabPages.Remove(tabStyleGeneral123); }
                    if (TC.TabPages.Contains(tabStyleDaily456)) { TC.TabPages.Remove(tabStyleDaily456); }
                    if (TC.TabPages.Contains(tabStyleGen456)) { TC.TabPages.Remove(tabStyleGen456); }
                    if (TC.TabPages.Contains(tabDPR)) { TC.TabPages.Remove(tabDPR); }
                }
            } catch { }
        }
        /// <summary>
        /// Resets chkAutoCon, then for known group IDs passes two labels to the two-string
        /// overload. Only the 121 to 129 groups make chkAutoCon visible. For an unlisted ID the
        /// overload is not called, so whatever it last set stays, and chkAutoCon stays hidden.
        /// </summary>
        private void xShowHideProc23(string xFormID3) {
            try {
                // The reset comes first so that a previous group's visible, checked AutoCon box
                // never carries into a group that does not show it.
                chkAutoCon.Visible = false; chkAutoCon.Checked = false;
                if (xFormID3 == "142") { // PO
                    xShowHideProc23("Vendor", "To Store");
                } else if (xFormID3 == "102") { // ChallanReceive
                    xShowHideProc23("Vendor", "Plant");
                } else if (xFormID3 == "104" || xFormID3 == "105" || xFormID3 == "106" || xFormID3 == "107" || xFormID3 == "108" || xFormID3 == "109") { // ChallanReceive Activities
                    xShowHideProc23("Vendor", "-");
                } else if (xFormID3 == "112") { // ChallanReceipt Extenal
                    xShowHideProc23("From Store ", "To Store");
                } else if (xFormID3 == "113") { // ChallanReceipt Initial
                    xShowHideProc23("From Store ", "Plant");
                } else if (xFormID3 == "114" || xFormID3 == "115" || xFormID3 == "116" || xFormID3 == "117" || xFormID3 == "118" || xFormID3 == "119") { // ChallanReceipt Activities
                    xShowHideProc23("Store", "-");
                } else if (xFormID3 == "121") { // ChallanIssue
                    xShowHideProc23("Plant", "-"); chkAutoCon.Visible = true;
                } else if (xFormID3 == "122") { // ChallanIssue External
                    xShowHideProc23("Plant", "Store"); chkAutoCon.Visible = true;
                } else if (xFormID3 == "123") { // ChallanIssue Immediate
                    xShowHideProc23("Plant", "Plant"); chkAutoCon.Visible = true;
                } else if (xFormID3 == "124" || xFormID3 == "125" || xFormID3 == "126" || xFormID3 == "127" || xFormID3 == "128" || xFormID3 == "129") { // Challan Issue Auxillary
                    xShowHideProc23("Plant", "-"); chkAutoCon.Visible = true;
                } else if (xFormID3 == "131") { // Wage
                    xShowHideProc23("-", "Plant");
                }
            } catch { }
        }

    }
}
