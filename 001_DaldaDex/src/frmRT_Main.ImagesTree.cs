/*
 * Builds TVImagesSelection, a tree of the IDs that have records in the image list for a chosen
 * month or day. popTVImages loads that list once into the shared field mLstForImage. It then
 * clears the tree, adds nine top-level section nodes and hands each node to a helper that filters
 * the same list. Each helper walks a reference hierarchy (resources, work fronts, structure types
 * or processors) and adds a group node for each entry of that hierarchy. It adds leaf nodes only
 * for IDs with at least one matching record, then removes any group node left without leaves. The
 * list must be loaded before the helpers run, because they read mLstForImage and never query the
 * database themselves.
 */
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace DaldaDex {
    public partial class frmRT_Main : System.Windows.Forms.Form {
        private bool mPanning;

        private System.ComponentModel.IContainer components;
        private Button btnDESave;
        private MonthCalendar CalDE;
        private Button btnDEDateNext;
        private Button btnDEDatePre;
        private TextBox txtDEDate;
        private OpenFileDialog mOpenFile;
        private Label label9;
        private TabPage tabDaily;
        private TabControl TC;
        private Button btnDEReport;
        private Button btnDEMail;
        private TabPage tabFilterData;
        private Button btnReviewNextDate;
        private Button btnReviewPreDate;
        private TextBox txtReviewDate;
        private Label label2;
        private SplitContainer splitContainer1;
        private TabPage tabReadFile;
        private SplitContainer splitContainer6;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRead;
        private Button btnReadOpen;
        private TextBox txtReadDate;
        private Label label26;
        private Button btnReadDelDay;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShFilter;
        private SplitContainer splitContainer22;
        private SplitContainer splitContainer23;
        private Label label11;
        private TreeView TVReviewFilter;
        private TreeView TVReviewMembers;
        private MonthCalendar CalRead;
        private Button btnReadSaveDay;
        private Button btnReadShowDay;
        private MonthCalendar CalReview;
        private ComboBox cmbDEStyle;
        private Label label4;
        private Label lblDEAutoCon;
        private Button btnReadSaveAll;
        private Button btnReadPre;
        private Button btnReadNext;
        private Button btnReviewAvailableDates;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDE;
        private TabPage tabGeneral;
        private SplitContainer splitContainer10;
        private Label lblGenAutoCon;
        private ComboBox cmbGenStyle;
        private Label label3;
        private TextBox txtGenDate;
        private Label label6;
        private Button btnGenDatePre;
        private Button btnGenDateNext;
        private Button btnGenSave;
        private MonthCalendar CalGen;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShGen;
        private Button btnGenDelete;
        private Button btnReadWriteToFileAll;
        private Button btnReadDeleteAll;
        private Button btnReadWriteDate;
        private SplitContainer splitContainer41;
        private SplitContainer splitContainer42;
        private SplitContainer splitContainer43;
        private TabPage tabSelectForm;
        private SplitContainer splitContainer44;
        private TreeView TVSelectForms;
        private Label label7;
        private TabPage tabReportAll;
        private SplitContainer splitContainer48;
        private Button btnRepDailySingleSheet;
        private Button btnRepAllPrev;
        private Label label20;
        private TextBox txtRepAllDate;
        private Button btnRepAllNext;
        private MonthCalendar xCalReportAll;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRepAll;
        private TabPage tabImages;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer4;
        private Button btnImagesDatePre;
        private TextBox txtImagesDate;
        private Button btnImagesDateNext;
        private SplitContainer splitContainer15;
        private RadioButton rbtnImagesDay;
        private RadioButton rbtnImagesMonth;
        private Button btnImagesShow;
        private SplitContainer splitContainer25;
        private MonthCalendar xCalImages;
        /// <summary>
        /// Tree rebuilt by popTVImages; each node's key is a hierarchy ID and its text is the
        /// display name from the reference lists.
        /// </summary>
        private TreeView TVImagesSelection;
        private Label label1;
        private SplitContainer splitContainer26;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShImages;
        private PictureBox PB;
        private CheckBox chkImagesSaveToLocal;
        private ComboBox cmbRepAllProcSS;
        private Label label5;
        private Button btnRepMonthlyMulSheets;
        private ComboBox cmbRepAllProc;
        private Label label10;
        private Button btnRepDailyMulSheets;
        private Button btnImagesOpen;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer8;
        private Label label12;
        private Button btnRepMonthlySingleProc;
        private Label label13;
        private Button btnRepMonthlyMulSheet;
        private SplitContainer splitContainer9;
        private Label lblReviewSel;
        private SplitContainer splitContainer7;
        private Label label14;
        private RadioButton rbtReviewAll;
        private RadioButton rbtReviewDate;
        private RadioButton rbtReviewMonth;
        private Label lblReviewDateRange;
        private Label label15;
        private RadioButton rbtReviewRange;
        private TabPage tabMoveData;
        private SplitContainer splitContainer11;
        private TreeView TVMD;
        private Label label16;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShMD;
        private SplitContainer splitContainer12;
        private Button btnMDSave9;
        private Button btnMDShow9;
        private Button btnMDShowAll6;
        private Button btnMDSave6;
        private SplitContainer splitContainer13;
        private RadioButton rbtMDOrderByItem;
        private RadioButton rbtMDOrderByProc2;
        private RadioButton rbtMDOrderByProc1;
        private RadioButton rbtMDOrderByRes;
        private Button btnMDWrite;
        private TabPage tabMiscEntry;
        private SplitContainer splitContainer14;
        private Button btnMEDelete;
        private Label lblMEAutoCon;
        private TextBox txtMEDate;
        private Label label23;
        private Button btnMEDatePrev;
        private Button btnMEDateNext;
        private Button btnMESave;
        private MonthCalendar CalME;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShME;
        private Button btnGenUpdate;
        private TabPage tabApproval1;
        private TabPage tabApproval2;
        private SplitContainer splitContainer27;
        private Button btnApproval1Cancel;
        private TextBox txtApproval1Date;
        private Button btnApproval1Approve;
        private Button btnApproval1DateNext;
        private Button btnApproval1DatePre;
        private MonthCalendar xCalApproval1Date;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApproval1;
        private ComboBox cmbApproval1GenStyle;
        private Label label21;
        private SplitContainer splitContainer28;
        private ComboBox cmbApproval2GenStyle;
        private Label label22;
        private Button btnApproval2Cancel;
        private TextBox txtApproval2Date;
        private Button btnApproval2Approve;
        private Button btnApproval2DateNext;
        private Button btnApproval2DatePre;
        private MonthCalendar xCalApproval2;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApproval2;
        private TabPage tabByDPR;
        private SplitContainer splitContainer20;
        private TextBox txtDPRDate;
        private Button btnDPRDateNext;
        private Button btnDPRDatePre;
        private MonthCalendar xDPRCalender;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private SplitContainer splitContainer17;
        private Button btnDPRRTUpdate;
        private Button btnDPRRTDelete;
        private ComboBox cmbDPRStyle;
        private Label label27;
        private Button btnDPRRTSave;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPRRT;
        private Button btnGenWriteAll;
        private Button btnGenReadAll;
        private Button btnDPRRTSaveAllByDPRID;
        private Button btnDPRReadFile;
        private ComboBox cmbDPRPhases;
        private Label label24;
        private Button btnReadShowAll;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShTemp;

        #region Image
        // Images//

        /// <summary>
        /// 이미지를 프레임 왼쪽 트리뷰에 뿌려준다.
        /// </summary>
        private void popTVImages() {
            // The connection is used only for the list load below and is closed in the finally
            // block after all sections are built.
            SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
            // Set here and again by most helpers; the finally block below restores the default
            // cursor once the whole tree is done.
            this.Cursor = Cursors.WaitCursor;
            conn.Open();

            // Only the exact value "Month" selects the monthly query, keyed by a six-character
            // year-month string from mDate; any other value queries one day with an
            // eight-character year-month-day string. The result replaces mLstForImage for every
            // helper below.
            if (mDayMoAll == "Month") {
                mLstForImage = ResTransfers.DL_Month_Images(conn, mDate.ToString("yyyyMM"));
            }
            else {
                mLstForImage = ResTransfers.DL_Day_Images(conn, mDate.ToString("yyyyMMdd"));
            }
                
            // Exceptions while building are swallowed, so a failure leaves the tree holding
            // whatever sections were already added; each helper also catches its own exceptions,
            // so one failing section does not stop the following ones.
            try {
                // Clearing first makes each call replace the previous tree instead of appending to
                // it.
                TVImagesSelection.Nodes.Clear();
                List<ResTransfer> xLstRT9 = new List<ResTransfer>();
                TreeNode xNodeTop;
                // Sections are added in this fixed order, and each top node is added before its
                // helper runs, so a heading stays even when its helper adds no groups under it.
                xNodeTop = this.TVImagesSelection.Nodes.Add("Resource");
                popTVImagesResource(xNodeTop);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Item - Linear");
                // The out list is the only value any helper hands back; the other helpers work
                // only through mLstForImage and the node passed in.
                popTVImagesItemLin(xNodeTop, out xLstRT9);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Item - NonLinear");
                popTVImagesItemNonLin(xNodeTop);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Item - IDC");
                popTVImagesItemIDC(xNodeTop);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Workfront - Linear");
                popTVImagesWFLin(xNodeTop);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Workfront - NonLinear");
                popTVImagesWFNonLin(xNodeTop);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Workfront - IDC");
                popTVImagesWFIDC(xNodeTop);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Structure");
                popTVImagesSTLocation(xNodeTop);
                xNodeTop = this.TVImagesSelection.Nodes.Add("Processor");
                popTVImagesByProcessor(xNodeTop);
            }
            catch {
            }
            finally {
                // Runs whether building succeeded or not, closing the connection and putting back
                // the default cursor that the helpers left as the wait cursor.
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the linear-item section from entries whose xItemID starts with "1", walking only
        /// level-3 resource folders whose ID also starts with "1". The out list is reassigned for
        /// every level-9 resource checked, so on return it holds the matches for the last one
        /// examined, or stays empty when none was examined. Unlike the other helpers, this one does
        /// not set the wait cursor.
        /// </summary>
        private void popTVImagesItemLin(TreeNode xNode, out List<ResTransfer> xLstRT9) {
            xLstRT9 = new List<ResTransfer>(); 

            try {
                // Later matching compares only the first nine characters of xItemID, so the length
                // check keeps Substring(0, 9) from throwing and longer IDs match by their
                // nine-character prefix.
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p =>
                                                             p.xItemID != null
                                                             && p.xItemID.Length >= 9
                                                             && p.xItemID.Substring(0, 1) == "1");

                //자원 Folder
                List<Resource> xLstFolder3 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "1");
                // Level-3 folders get no node of their own; their level-6 children are added
                // directly under the section node.
                for (int i = 0; i < xLstFolder3.Count; i++) {
                    List<Resource> xLstResFol6 = Resources.xGetList6(xLstFolder3[i].xID);
                    for (int j = 0; j < xLstResFol6.Count; j++) {
                        TreeNode xNodeFirst = xNode.Nodes.Add(xLstResFol6[j].xID, xLstResFol6[j].xName);
                        List<Resource> xLstRes9 = Resources.xGetList9(xLstResFol6[j].xID);
                        for (int k = 0; k < xLstRes9.Count; k++) {
                            // For example, an entry whose xItemID is eleven characters long is
                            // counted for the level-9 resource whose ID equals its first nine
                            // characters, and the extra two characters are ignored.
                            xLstRT9 = xLstRT.FindAll(p => p.xItemID.Substring(0, 9) == xLstRes9[k].xID);
                            if (xLstRT9.Count > 0) {
                                xNodeFirst.Nodes.Add(xLstRes9[k].xID, xLstRes9[k].xName);
                            }
                        }
                        // Each level-6 node is added before its children are known and is pruned
                        // here when no level-9 resource matched, so only folders with at least one
                        // matching entry remain.
                        if (xNodeFirst.Nodes.Count == 0) {
                            xNodeFirst.Remove();
                        }
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Same walk as popTVImagesItemLin for the leading character "2", without an out list.
        /// </summary>
        private void popTVImagesItemNonLin(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p =>
                                                             p.xItemID != null
                                                             && p.xItemID.Length >= 9
                                                             && p.xItemID.Substring(0, 1) == "2");

                //자원 Folder
                List<Resource> xLstFolder3 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "2");
                for (int i = 0; i < xLstFolder3.Count; i++) {
                    List<Resource> xLstResFol6 = Resources.xGetList6(xLstFolder3[i].xID);
                    for (int j = 0; j < xLstResFol6.Count; j++) {
                        TreeNode xNodeFirst = xNode.Nodes.Add(xLstResFol6[j].xID, xLstResFol6[j].xName);
                        List<Resource> xLstRes9 = Resources.xGetList9(xLstResFol6[j].xID);
                        for (int k = 0; k < xLstRes9.Count; k++) {
                            // Only whether a match exists matters; the matching entries themselves
                            // are not kept.
                            if (xLstRT.FindAll(p => p.xItemID.Substring(0, 9) == xLstRes9[k].xID).Count > 0) {
                                xNodeFirst.Nodes.Add(xLstRes9[k].xID, xLstRes9[k].xName);
                            }
                        }
                        if (xNodeFirst.Nodes.Count == 0) {
                            xNodeFirst.Remove();
                        }
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Same walk for the leading character "9"; an item whose xItemID begins with any other
        /// character appears in none of the three item sections.
        /// </summary>
        private void popTVImagesItemIDC(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p =>
                                                             p.xItemID != null
                                                             && p.xItemID.Length >= 9
                                                             && p.xItemID.Substring(0, 1) == "9");

                //자원 Folder
                List<Resource> xLstFolder3 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "9");
                for (int i = 0; i < xLstFolder3.Count; i++) {
                    List<Resource> xLstResFol6 = Resources.xGetList6(xLstFolder3[i].xID);
                    for (int j = 0; j < xLstResFol6.Count; j++) {
                        TreeNode xNodeFirst = xNode.Nodes.Add(xLstResFol6[j].xID, xLstResFol6[j].xName);
                        List<Resource> xLstRes9 = Resources.xGetList9(xLstResFol6[j].xID);
                        for (int k = 0; k < xLstRes9.Count; k++) {
                            if (xLstRT.FindAll(p => p.xItemID.Substring(0, 9) == xLstRes9[k].xID).Count > 0) {
                                xNodeFirst.Nodes.Add(xLstRes9[k].xID, xLstRes9[k].xName);
                            }
                        }
                        if (xNodeFirst.Nodes.Count == 0) {
                            xNodeFirst.Remove();
                        }
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Fills the linear work-front section as a two-level tree: level-6 work fronts whose ID
        /// starts with "1" become group nodes, and their level-9 work fronts become leaves. Unlike
        /// the item sections, xWFID9 must be exactly nine characters long, so longer values are
        /// dropped rather than matched by prefix.
        /// </summary>
        private void popTVImagesWFLin(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p =>
                                                             p.xWFID9 != null
                                                             && p.xWFID9.Length == 9
                                                             && p.xWFID9.Substring(0, 1) == "1");

                // The level-6 list is fetched once and filtered by leading character; the children
                // of each group come from xGetList9By6.
                List<WorkFront> xLstFolder6 = WorkFronts.xGetList6().FindAll(p => p.xID.Substring(0, 1) == "1");
                for (int i = 0; i < xLstFolder6.Count; i++) {
                    TreeNode xNodeFirst = xNode.Nodes.Add(xLstFolder6[i].xID, xLstFolder6[i].xName);
                    List<WorkFront> xLstFol9 = WorkFronts.xGetList9By6(xLstFolder6[i].xID);
                    for (int j = 0; j < xLstFol9.Count; j++) {
                        // A level-9 work front is listed when any entry's 9-character xWFID9
                        // equals its ID.
                        if (xLstRT.FindAll(p => p.xWFID9.Substring(0, 9) == xLstFol9[j].xID).Count > 0) {
                            xNodeFirst.Nodes.Add(xLstFol9[j].xID, xLstFol9[j].xName);
                        }
                    }
                    // A group with no matching level-9 work front is removed, so empty groups
                    // never stay in the tree.
                    if (xNodeFirst.Nodes.Count == 0) {
                        xNodeFirst.Remove();
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Same as popTVImagesWFLin with the leading character "2".
        /// </summary>
        private void popTVImagesWFNonLin(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p =>
                                                             p.xWFID9 != null
                                                             && p.xWFID9.Length == 9
                                                             && p.xWFID9.Substring(0, 1) == "2");

                List<WorkFront> xLstFolder6 = WorkFronts.xGetList6().FindAll(p => p.xID.Substring(0, 1) == "2");
                for (int i = 0; i < xLstFolder6.Count; i++) {
                    TreeNode xNodeFirst = xNode.Nodes.Add(xLstFolder6[i].xID, xLstFolder6[i].xName);
                    List<WorkFront> xLstFol9 = WorkFronts.xGetList9By6(xLstFolder6[i].xID);
                    for (int j = 0; j < xLstFol9.Count; j++) {
                        // With xWFID9 fixed at nine characters, Substring(0, 9) is the whole
                        // value, so this is a plain equality test.
                        if (xLstRT.FindAll(p => p.xWFID9.Substring(0, 9) == xLstFol9[j].xID).Count > 0) {
                            xNodeFirst.Nodes.Add(xLstFol9[j].xID, xLstFol9[j].xName);
                        }
                    }
                    if (xNodeFirst.Nodes.Count == 0) {
                        xNodeFirst.Remove();
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Same as popTVImagesWFLin with the leading character "9".
        /// </summary>
        private void popTVImagesWFIDC(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p =>
                                                             p.xWFID9 != null
                                                             && p.xWFID9.Length == 9
                                                             && p.xWFID9.Substring(0, 1) == "9");

                List<WorkFront> xLstFolder6 = WorkFronts.xGetList6().FindAll(p => p.xID.Substring(0, 1) == "9");
                for (int i = 0; i < xLstFolder6.Count; i++) {
                    TreeNode xNodeFirst = xNode.Nodes.Add(xLstFolder6[i].xID, xLstFolder6[i].xName);
                    List<WorkFront> xLstFol9 = WorkFronts.xGetList9By6(xLstFolder6[i].xID);
                    for (int j = 0; j < xLstFol9.Count; j++) {
                        if (xLstRT.FindAll(p => p.xWFID9.Substring(0, 9) == xLstFol9[j].xID).Count > 0) {
                            xNodeFirst.Nodes.Add(xLstFol9[j].xID, xLstFol9[j].xName);
                        }
                    }
                    if (xNodeFirst.Nodes.Count == 0) {
                        xNodeFirst.Remove();
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Fills the resource section from xResID, which must be exactly nine characters long.
        /// Unlike the item sections, no leading-character filter is applied, so level-3 folders of
        /// every prefix are walked. Every level-6 folder with at least one matching level-9
        /// resource appears here, whatever its prefix.
        /// </summary>
        private void popTVImagesResource(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p => p.xResID != null && p.xResID.Length == 9);
                List<Resource> xLstFolder3 = Resources.xGetList3();
                for (int i = 0; i < xLstFolder3.Count; i++) {
                    List<Resource> xLstResFol6 = Resources.xGetList6(xLstFolder3[i].xID);
                    for (int j = 0; j < xLstResFol6.Count; j++) {
                        // Level-6 folders are again placed directly under the section node, and
                        // level-3 folders stay invisible.
                        TreeNode xNodeFirst = xNode.Nodes.Add(xLstResFol6[j].xID, xLstResFol6[j].xName);
                        List<Resource> xLstRes9 = Resources.xGetList9(xLstResFol6[j].xID);
                        for (int k = 0; k < xLstRes9.Count; k++) {
                            // Because xResID is exactly nine characters long, this compares the
                            // whole ID with the level-9 resource ID.
                            if (xLstRT.FindAll(p => p.xResID.Substring(0, 9) == xLstRes9[k].xID).Count > 0) {
                                xNodeFirst.Nodes.Add(xLstRes9[k].xID, xLstRes9[k].xName);
                            }
                        }
                        // Removes folders that gained no leaves, so resources without records
                        // leave no trace in this section.
                        if (xNodeFirst.Nodes.Count == 0) {
                            xNodeFirst.Remove();
                        }
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Fills the structure section with one group node per structure type and leaves for
        /// structures of that type that have an entry whose nine-character xSTID equals the
        /// structure's xId9.
        /// </summary>
        private void popTVImagesSTLocation(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<ResTransfer> xLstRT = mLstForImage.FindAll(p => p.xSTID != null && p.xSTID.Length == 9);
                List<STType> xLstType3 = STTypes.xGetList();
                for (int i = 0; i < xLstType3.Count; i++) {
                    TreeNode xNodeFirst = xNode.Nodes.Add(xLstType3[i].xID, xLstType3[i].xName);
                    // The structure list is fetched for the current gCur.WFID3 once per type. A
                    // structure belongs to a type when the first three characters of its xId9
                    // equal the type ID; for example, an xId9 beginning "ABC" falls under type
                    // "ABC".
                    List<Structure> xLstSol9 = Structures.GetList(gCur.WFID3).FindAll(p => p.xId9.Substring(0, 3) == xLstType3[i].xID);
                    for (int k = 0; k < xLstSol9.Count; k++) {
                        // The length filter above fixes xSTID at nine characters, so this is an
                        // exact match against xId9.
                        if (xLstRT.FindAll(p => p.xSTID.Substring(0, 9) == xLstSol9[k].xId9).Count > 0) {
                            xNodeFirst.Nodes.Add(xLstSol9[k].xId9, xLstSol9[k].xName);
                        }
                    }
                    // Drops type nodes without any matching structure, so only types with records
                    // remain.
                    if (xNodeFirst.Nodes.Count == 0) {
                        xNodeFirst.Remove();
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Fills the processor section from xProc1 over three processor levels. A level-3 group
        /// gets no node and is skipped when no entry's xProc1 starts with its ID. Each level-6
        /// processor under a matching group gets a node, and a level-9 leaf is added only for an
        /// exact xProc1 match. For example, xProc1 "ABCDEFGHI" passes the level-3 filter for "ABC"
        /// and the level-6 filter for "ABCDEF", and it adds the leaf "ABCDEFGHI" only if that ID is
        /// one of ABCDEF's level-9 processors.
        /// </summary>
        private void popTVImagesByProcessor(TreeNode xNode) {
            this.Cursor = Cursors.WaitCursor;

            try {
                List<Processor> xLstLvl3 = Processors.xGetList3();
                for (int i = 0; i < xLstLvl3.Count; i++) {
                    // Entries with a null or short xProc1 are skipped so they cannot match a
                    // processor group.
                    List<ResTransfer> xLstRTLvl3 = mLstForImage.FindAll(p => p.xProc1 != null && p.xProc1.Length >= 3 && p.xProc1.Substring(0, 3) == xLstLvl3[i].xID);

                    //가공구 Level 6
                    if (xLstRTLvl3.Count > 0) {
                        List<Processor> xLstLvl6 = Processors.xGetList6(xLstLvl3[i].xID);
                        for (int j = 0; j < xLstLvl6.Count; j++) {
                            // Narrows the level-3 matches to those whose first six characters
                            // equal the level-6 ID; the length check guards Substring for xProc1
                            // values of three to five characters.
                            List<ResTransfer> xLstRTLvl6 = xLstRTLvl3.FindAll(p => p.xProc1.Length >= 6 && p.xProc1.Substring(0, 6) == xLstLvl6[j].xID);
                            if (xLstRTLvl3.Count > 0) {
                                TreeNode xNodeFirst = xNode.Nodes.Add(xLstLvl6[j].xID, xLstLvl6[j].xName);
                                List<Processor> xLstLvl9 = Processors.xGetList9(xLstLvl6[j].xID);
                                for (int k = 0; k < xLstLvl9.Count; k++) {
                                    // This is exact equality, not a prefix test, so an xProc1
                                    // longer than nine characters matches no level-9 leaf.
                                    if (xLstRTLvl6.FindAll(p => p.xProc1 == xLstLvl9[k].xID).Count > 0) {
                                        xNodeFirst.Nodes.Add(xLstLvl9[k].xID, xLstLvl9[k].xName);
                                    }
                                }
                                // Level-6 nodes with no exactly matching level-9 processor are
                                // removed, so only processors that have records remain.
                                if (xNodeFirst.Nodes.Count == 0) {
                                    xNodeFirst.Remove();
                                }
                            }
                        }
                    }
                }
            }
            catch {
            }
        }
        #endregion
    }
}
