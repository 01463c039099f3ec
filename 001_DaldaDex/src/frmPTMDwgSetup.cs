/*
 * Windows Forms dialog for editing how a drawing is displayed: line properties for items,
 * resources, phases and work fronts, structure spacing and border, link and connector styles,
 * annotation content per phase, and grid views of the stored settings. Load fills the general text
 * boxes, the trees and the combo lists, then restores the last used tab; that tab's
 * SelectedIndexChanged handler fills the other tabs when they are selected. Each save or reorder
 * opens its own SQL connection, hands the controls to static helpers such as LineProps, DwgSetups
 * and AnnoContentSetups, and closes the connection in finally. The line property and settings
 * saves also set the global IsDirty flag. Colour choices pass through the shared mColor field and
 * one shared colour dialog, and the SITESTAFF role gets its editing panels disabled.
 */
#region USING
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#endregion USING

namespace DaldaDex
{
    public partial class frmPTMDwgSetup : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab strip whose selected index is written to the per-user application registry on each
        /// change and restored on load; its selection also decides which data is fetched.
        /// </summary>
        private TabControl TC;
        private TabPage tabDrawingSetup;
        private TabPage tabItem;
        private ComboBox cmbAnnoLineWeight;
        private Label label6;
        private ComboBox cmbAnnoLineType;
        private Label lblAnnoColor;
        private TextBox txtAnnoTextSize;
        private Label label5;
        private Label label4;
        private Button btnTaskSave;
        private Button btnTaskExit;
        private Label lblPrjPropertyValue;
        private TreeView TVItems;
        private Button btnDwgSetupSave;
        private Button btnDwgSetupExit;
        private TabPage tabTextSetup;
        private Button btnValueExit;
        private Button btnValueDown;
        private Button btnValueUp;
        private ListBox lstPhases;
        private Label label3;
        private Button btnDwgLoadDefault;
        private TabPage tabResource;
        private TabPage tabPhase;
        private TabPage tabWorkFront;
        private TreeView TVResAnnotation;
        private ComboBox cmbResLineWt;
        private Label label7;
        private ComboBox cmbResLineType;
        private Label lblResAnno;
        private TextBox txtResTxtSize;
        private Label label9;
        private Label label10;
        private Button btnResSave;
        private Button btnResExit;
        private Label label11;
        private TreeView TVPhaseAnno;
        private ComboBox cmbPhaseLineWt;
        private Label label8;
        private ComboBox cmbPhaseLineType;
        private Label lblPhaseAno;
        private TextBox txtPhaseTxtSize;
        private Label label13;
        private Label label14;
        private Button btnPhaseSave;
        private Button btnPhaseExit;
        private Label label15;
        private TreeView TVWFAnno;
        private ComboBox cmbWFLineWt;
        private Label label12;
        private ComboBox cmbWFLineType;
        private Label lblWFAnno;
        private TextBox txtWFTxtSize;
        private Label label17;
        private Label label18;
        private Button btnWFSave;
        private Button btnWFExit;
        private Label label19;
        private TabPage tabStructure;
        private Button btnStDataSave;
        private Button btnStExit;
        private Label label22;
        private TextBox txtTitleFontSz;
        private CheckBox chkShowBorder;
        private TextBox txtGenReportChartDetumBoxWidth;
        private TextBox txtGenReportChartTextSz;
        private TextBox txtGenKMLineColor;
        private TextBox txtGenCH100Color;
        private TextBox txtGenCH10Color;
        private TextBox txtGenMonthLineColor;
        private TextBox txtGenWeekLineColor;
        private TextBox txtGenDayLineColor;
        private TextBox txtGenHolidayColor;
        private TextBox txtGenTimeLineScale;
        private TextBox txtGenCHScale;
        private TextBox txtGenToolTipTxtSz;
        private Label label31;
        private Label label29;
        private Label label27;
        private Label label25;
        private Label label26;
        private Label label24;
        private Button btnItemDefaults;
        private Button btnResDefaults;
        private Button btnPhaseDefaults;
        private Button btnWFDefaults;
        private Button btnSTDefaults;
        private Button btnItemDelAll;
        private Button btnSTDelAll;
        private Button btnResDelAll;
        private Button btnPhaseDelAll;
        private Button btnWFDelAll;
        private Label label48;
        private Label label47;
        private TextBox txtDistBetItemsST;
        private Label label1;
        private ComboBox cmbSTBorderLineWeight;
        private TextBox txtDistBetST;
        private Label label20;
        private Label lblBorderColor;
        /// <summary>
        /// Drawing control; only its active document is used here, as the source of the line type
        /// names for every line type combo.
        /// </summary>
        private MiviTro.Professional.Control.MiviTroBaseControl VDFC;
        private CheckBox ChkMajor;
        private CheckBox ChkMinor;
        private CheckBox ChkKM;
        private CheckBox ChkMonth;
        private CheckBox ChkDay;
        private CheckBox ChkWeek;
        private TabPage tabMisc;
        private Label label33;
        private TextBox txtLinkColor;
        private ComboBox cmbLinkLineTypeLine;
        private Label label21;
        private Button btnLinkSave;
        private TextBox txtLinkRadius;
        private Label label35;
        private TextBox txtLTScale;
        private Label label37;
        private TextBox txtDistBetItemsRS;
        private Label label43;
        private CheckBox chkLinksShowLine;
        private CheckBox chkLinksShowCircle;
        private ComboBox cmbLinkLineTypeCircle;
        private Label label16;
        private RadioButton rbtCircle;
        private RadioButton rbtLine;
        private TextBox txtResConRadius;
        private Label label52;
        private ComboBox cmbResConLineTypes;
        private Label label50;
        private TextBox txtExtColor;
        private Label label53;
        private TextBox txtExtLinkRadius;
        private Label label54;
        private ComboBox cmbExtLinkTypeLine;
        private Label label55;
        private TabPage tabBreakCH;
        private Button btnHLLExit;
        private TreeView TVHLLoc;
        private Label label62;
        private Button btnHLUnSelAll;
        private Button btnHLSelAll;
        private Button btnHLSave;
        private Label lblHLColor;
        private Label label56;
        private ComboBox CmbHLLineWt;
        private ComboBox CmbHLLineType;
        private Label label57;
        private Label label59;
        private CheckBox ChkBCHShowSS;
        private TabPage tabDwgSetup;
        private Button btnDwgSetupReadExit;
        private Button btnDwgSetupWriteFile;
        private Button btnDwgSetupReadFile;
        private DataGridView DGVDwgSetUpRead;
        private TabPage tabLineProp;
        private Button btnLinePropExit;
        private Button btnLinePropWrite;
        private Button btnLinePropRead;
        private DataGridView DGVLineProp;
        private OpenFileDialog mOpenFile;
        /// <summary>
        /// One colour dialog shared by all colour labels, so it keeps whichever colour was last
        /// chosen in any tab.
        /// </summary>
        private ColorDialog mColorDialog;
        private SplitContainer SCtem;
        private Label label51;
        private SplitContainer SCStr;
        private SplitContainer SCRes;
        private Label label58;
        private SplitContainer SCPhase;
        private Label label60;
        private SplitContainer SCWF;
        private Label label61;
        private SplitContainer SCTextSetup1;
        private SplitContainer SCTextSetup2;
        private SplitContainer SCBreakCH;
        private SplitContainer SCDwgSetUp;
        private SplitContainer SCLineProp;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer7;
        private Label lblPointAddpoints;
        private Label label2;
        /// <summary>
        /// Parameter list for the phase selected in lstPhases; its check states and order are
        /// written back by the mouse-up and up/down handlers.
        /// </summary>
        private CheckedListBox lstParam;
        private Label label63;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        private Label label64;
        private Label label65;
        private SplitContainer splitContainer11;
        private SplitContainer splitContainer10;
        private Label label70;
        private Label label71;
        private Label label72;

        /// <summary>
        /// Form-wide colour shared by several handlers: load resets it, xShowStructureData sets it
        /// to the border colour, each colour label click sets it to the picked colour, and the
        /// AfterSelect handlers pass it to LineProps.xPopInRev1. Its value at any moment depends on
        /// which of these ran last.
        /// </summary>
        private Color mColor = Color.Red;
        private Color mTempColor = Color.Gray;
        private Color mWorkDayColor = Color.Gray;
        private Color mHoliDayColor = Color.Gray;
        private Color mWeeklyOffColor = Color.Gray;
        private Color mTaskLinkColor = Color.Gray;
        /// <summary>
        /// Tab index to show; load replaces it with the value stored in the registry under
        /// frmDwgSetUpTab before selecting that tab.
        /// </summary>
        private int mTabIndex = -1;

        /// <summary>
        /// Builds the controls and keeps the given tab index in mTabIndex.
        /// </summary>
        public frmPTMDwgSetup(
            int xTabIndex)
        {
            InitializeComponent();
            mTabIndex = xTabIndex;
        }

        /// <summary>
        /// Builds the controls and leaves mTabIndex at its initial -1.
        /// </summary>
        public frmPTMDwgSetup()
        {
            InitializeComponent();
        }

        #region FORM EXIT ROUTINE

        private void btnDwgSetupExit_Click(
            object sender,
            EventArgs e)
        {
            // Closes the form; any exception is swallowed so the click never shows an error. The
            // other exit buttons work the same way.
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        #endregion FORM EXIT ROUTINE

        #region FORM LOAD ROUTINES

        /// <summary>
        /// Load runs in a fixed order: role-based locking, the general setting boxes, TVHLLoc, the
        /// structure values, the item tree and the combo lists, and only then the tab restore and
        /// xGetSettings. Any exception skips the remaining steps and its message is shown in a
        /// message box.
        /// </summary>
        private void frmDwgSetup_Load(
            object sender,
            EventArgs e)
        {
            try
            {
                xSetControls();

                // Both lists come from the same helpers the save button uses, so load and save
                // handle the same boxes: six value boxes and seven colour boxes.
                List<TextBox> lDwgSetUps = xGetListTextBox();
                List<TextBox> lLineProps = xGetListTextBox1();

                DwgSetups.xPopTextBoxes(lDwgSetUps);
                LineProps.xPopTextBoxes(lLineProps);

                Structures.xPopTVSTTypeAndLoc(TVHLLoc);

                // The structure values are shown here and again each time the structure tab is
                // selected; this call also sets mColor to the border colour.
                xShowStructureData();

                // Item tree for the task annotation tab; its AfterSelect handler loads the
                // selected node's line properties into the controls beside it.
                Resources.Activity.xPopTV12(TVItems, true);

                // All line type combos are filled from the MiviTro document's line types, so
                // they offer the same set.
                LineProps.xPopAnnoLineType(VDFC.ActiveDocument, cmbAnnoLineType, cmbResLineType, cmbPhaseLineType, cmbWFLineType, cmbLinkLineTypeLine, cmbLinkLineTypeCircle, cmbResConLineTypes, cmbExtLinkTypeLine, CmbHLLineType);

                // Each line weight combo is filled by its own call with the same list, so all six
                // offer the same weights.
                CQBClasses.BaseFunctions.Pop.LineWeights(cmbAnnoLineWeight);
                CQBClasses.BaseFunctions.Pop.LineWeights(cmbResLineWt);
                CQBClasses.BaseFunctions.Pop.LineWeights(cmbPhaseLineWt);
                CQBClasses.BaseFunctions.Pop.LineWeights(cmbWFLineWt);
                CQBClasses.BaseFunctions.Pop.LineWeights(cmbSTBorderLineWeight);
                CQBClasses.BaseFunctions.Pop.LineWeights(CmbHLLineWt);

                // Resets the shared colour to red after xShowStructureData has set it to the
                // border colour, so the AfterSelect handlers start from red.
                mColor = Color.Red;

                // The caption joins the project caption, the application version and the project
                // name with colons.
                this.Text = CQBClasses.GVar.PTM.Prj.Caption + ":" + CQBClasses.GVar.Version + ":" + CQBClasses.GVar.PTM.Prj.Name;
                // The registry holds the tab index as text and returns "0" on first use;
                // Convert.ToInt16 throws on non-numeric text, which skips the rest of load.
                mTabIndex = Convert.ToInt16(Application.UserAppDataRegistry.
                                                GetValue("frmDwgSetUpTab", "0"));

                // Assigning a different index raises SelectedIndexChanged, which fills the chosen
                // tab and writes the index straight back to the registry.
                TC.SelectedIndex = mTabIndex;

                xGetSettings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For the SITESTAFF role, disables one panel of each listed split container plus the link
        /// save button; other roles keep the controls as built. The role check is an exact,
        /// case-sensitive string match.
        /// </summary>
        private void xSetControls()
        {
            try
            {
                if (CQBClasses.GVar.ConnString.UserRole == "SITESTAFF")
                {
                    // Chained assignment: every target receives the same false value.
                    SCtem      .Panel2.Enabled =
                    SCStr      .Panel2.Enabled =
                    SCRes      .Panel2.Enabled =
                    SCPhase    .Panel2.Enabled =
                    SCWF       .Panel2.Enabled =
                    SCTextSetup1.Panel2.Enabled =
                    btnLinkSave       .Enabled =
                    SCBreakCH  .Panel2.Enabled =
                    SCDwgSetUp .Panel1.Enabled =
                    SCLineProp .Panel1.Enabled =
                                      false;
                }
            }
            catch { }
        }
        #endregion FORM LOAD ROUTINES

        //"STDist","150"
        //"STItemWST","10"
        //"STItemWRS","0.1"
        //"ShowBorder","0"

        private void xShowStructureData()
        {
            try
            { 
                // Each numeric setting falls back to its default when the key is missing and is
                // shown through ToString, so the decimal separator follows the current culture.
                txtDistBetST .Text = DwgSetups.
                                xGetNumericValue("STDist",150).ToString();
                txtDistBetItemsST   .Text = DwgSetups.
                                xGetNumericValue("STItemWST",10).ToString();
                txtDistBetItemsRS.Text = DwgSetups
                                    .xGetNumericValue("STItemWRS", 0.1).ToString();

                // Only the exact text "1" checks the border box; a missing key reads as "0", and
                // any other value leaves the box unchecked.
                if (DwgSetups.xGetValue("ShowBorder","0") == "1") 
                {
                    chkShowBorder.Checked = true;
                }
                else
                {
                    chkShowBorder.Checked = false;
                }

                // Title font size, border line weight and border colour all come from one line
                // property record looked up by the misc ID "100500".
                CQBClasses.LineProp lReturnLP = LineProps.
                                xGetByMiscID("100500", -1);

                txtTitleFontSz.Text = lReturnLP.xTextSize.ToString();
                cmbSTBorderLineWeight.Text = lReturnLP.xLineWeight.ToString();
                // The stored colour is a packed ARGB integer, for example -65536 for opaque red.
                // Color.FromArgb turns it back into a colour, which also replaces the shared
                // mColor.
                mColor = Color.FromArgb(lReturnLP.xColor);
                lblBorderColor.BackColor = mColor;
            }
            catch { }
        }

        /// <summary>
        /// Fills the misc tab from the drawing settings, reading each as text with a default.
        /// Colours are ARGB integers kept as text: the text box shows the number and its back
        /// colour shows the colour itself. The steps run in order, so a stored value that cannot be
        /// converted skips every later control, which keeps its previous content. That happens for
        /// a non-integer colour, or for a flag other than True or False in any case.
        /// </summary>
        private void xShowMisc()
        {
            try
            {
                cmbLinkLineTypeLine.Text = DwgSetups.xGetValue("LinkLineType", "SOLID");
                cmbLinkLineTypeCircle.Text = DwgSetups.xGetValue("LinkCircleType", "SOLID");
                // The default link colour is the integer that PTMFunctions.xGetARGBColor returns
                // for 8, stored as text.
                txtLinkColor.Text = DwgSetups.xGetValue("LinkColor", PTMFunctions.xGetARGBColor(8).ToString());
                txtLinkColor.BackColor = Color.FromArgb(Convert.ToInt32(txtLinkColor.Text)); ;
                txtLinkRadius.Text = DwgSetups.xGetValue("LinkRadius", "1");
                // Convert.ToBoolean accepts only "True" or "False", ignoring case; a missing key
                // defaults to showing the line.
                chkLinksShowLine.Checked = Convert.ToBoolean(DwgSetups.xGetValue("LinkShowLine", "True"));
                chkLinksShowCircle.Checked = Convert.ToBoolean(DwgSetups.xGetValue("LinkShowCircle", "True"));
                cmbResConLineTypes.Text = DwgSetups.xGetValue("ResConLineType", "SOLID");
                txtResConRadius.Text = DwgSetups.xGetValue("ResConRadius", "1");
                cmbExtLinkTypeLine.Text = DwgSetups.xGetValue("ExtLinkType", "SOLID");
                txtExtLinkRadius.Text = DwgSetups.xGetValue("ExtLinkRadius", "1");
                txtExtColor.Text = DwgSetups.xGetValue("ExtLinkColor", PTMFunctions.xGetARGBColor(8).ToString());
                txtExtColor.BackColor = Color.FromArgb(Convert.ToInt32(txtExtColor.Text));
                
            }
            catch { }
        }

        /// <summary>
        /// Seeding the dialog with the label's colour means that closing it without a choice writes
        /// the same colour back. The label text then shows the colour as a signed ARGB integer; for
        /// example, opaque red 0xFFFF0000 gives -65536.
        /// </summary>
        private void lblAnnoColor_Click(object sender, EventArgs e)
        {
            try
            {
                mColorDialog.Color = lblAnnoColor.BackColor;
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                lblAnnoColor.BackColor = mColor;
                lblAnnoColor.Text = mColor.ToArgb().ToString();
            }
            catch
            {
            }
        }
        #region TASK ANNOTATION ONLY

        /// <summary>
        /// Saves the selected item's line properties with code 101 over a connection opened for
        /// this click only. The finally block closes the connection and restores the cursor whether
        /// or not the save throws.
        /// </summary>
        private void btnTaskSave_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                myConnection.Open();

                // The colour saved is the one shown on the item colour label, which holds either
                // the node's stored colour or the colour picked for it.
                LineProps.xSave(myConnection, TVItems, txtAnnoTextSize,
                                lblAnnoColor.BackColor.ToArgb(), cmbAnnoLineType, cmbAnnoLineWeight, 101);

                // The dirty flag is raised only after the save returns without an exception; a
                // failed save leaves it as it was.
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            { }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Owner-draw handler that delegates to BCFunctions.TVDrawNode; a drawing error on one node
        /// is ignored, so painting carries on with the next.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch
            { }
        }

        #endregion TASK ANNOTATION ONLY

        #region SETTINGS
        /// <summary>
        /// Writes both groups of general settings in a fixed order. The value boxes are saved, the
        /// global settings are rebuilt and the boxes are refilled from them; the colour boxes then
        /// go through the same three steps. Refilling after the rebuild makes the boxes show what
        /// was stored rather than what was typed.
        /// </summary>
        private void btnDwgSetupSave_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                myConnection.Open();
                List<TextBox> lDwgSetUps = xGetListTextBox();

                DwgSetups.xSave(myConnection,lDwgSetUps);
                DwgSetups.xInitialiseGlobalVariable();
                DwgSetups.xPopTextBoxes(lDwgSetUps);

                List<TextBox> lLineProps = xGetListTextBox1();

                LineProps.xSaveColor(myConnection,lLineProps);
                LineProps.xInitialiseGlobalVariable();
                LineProps.xPopTextBoxes(lLineProps);

                CQBClasses.GVar.Misc.IsDirty = true;

            }
            catch
            {
            }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The six value boxes handled by DwgSetups; load and save both take their list from here,
        /// so adding a box here covers both.
        /// </summary>
        private List<TextBox> xGetListTextBox()
        {
            try
            {
                List<TextBox> lBoxes = new List<TextBox>();
                lBoxes.Add(txtGenToolTipTxtSz);
                lBoxes.Add(txtGenCHScale);
                lBoxes.Add(txtGenTimeLineScale);
                lBoxes.Add(txtGenReportChartTextSz);
                lBoxes.Add(txtGenReportChartDetumBoxWidth);
                lBoxes.Add(txtLTScale);

                return lBoxes;

            }
            catch
            {
                return new List<TextBox>();
            }
        }

        /// <summary>
        /// The seven colour boxes handled by LineProps; their text is the colour's ARGB integer.
        /// </summary>
        private List<TextBox> xGetListTextBox1()
        {
            try
            {
                List<TextBox> lBoxes = new List<TextBox>();
                lBoxes.Add(txtGenHolidayColor);
                lBoxes.Add(txtGenDayLineColor);
                lBoxes.Add(txtGenWeekLineColor);
                lBoxes.Add(txtGenMonthLineColor);
                lBoxes.Add(txtGenCH10Color);
                lBoxes.Add(txtGenCH100Color);
                lBoxes.Add(txtGenKMLineColor);

                return lBoxes;

            }
            catch
            {
                return new List<TextBox>();
            }
        }


        #endregion SETTINGS


        private void btnTaskExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the selected item node's text size, colour, line type and weight into the item
        /// controls. It passes the shared mColor as the colour argument and "Item" as the kind.
        /// </summary>
        private void TVAnnotation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                LineProps.xPopInRev1(TVItems, txtAnnoTextSize,
                                    lblAnnoColor, mColor.ToArgb(),
                                    cmbAnnoLineType, cmbAnnoLineWeight, "Item");
            }
            catch
            { }
        }

        #region DISPLAY VALUE ONLY
        private void btnValueExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        private void lstParam_MouseUp(object sender, MouseEventArgs e)
        {
            
            // Writes the phase's parameter selection on every mouse release over the list, not
            // only when a check changes, each time over a new connection.
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                myConnection.Open();
                AnnoContentSetups.xUpdate(myConnection, lstPhases, lstParam);
            }
            catch
            { }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnValueUp_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                myConnection.Open();
                // Passing true moves the selected parameter one place up and stores the new order;
                // the down button passes false.
                AnnoContentSetups.UpOrDown(myConnection, lstPhases, lstParam, true);
            }
            catch
            { }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnValueDown_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                myConnection.Open();
                AnnoContentSetups.UpOrDown(myConnection, lstPhases, lstParam, false);
            }
            catch
            { }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void lstPhases_Click(object sender, EventArgs e)
        {
            try
            {
                // There is nothing to show while no phase is selected.
                if (lstPhases.SelectedIndex == -1) return;

                // The list holds phase names, so the ID is looked up from the displayed text
                // before the parameter list is refilled.
                string xPhaseID = Phases.xGetIDFromName(lstPhases.Text);
                AnnoContentSetups.xPopParamList(lstParam, xPhaseID);
            }
            catch
            {
            }
        }
        #endregion DISPLAY VALUE ONLY

        /// <summary>
        /// Resets five value boxes and eight colour texts to fixed defaults, then calls the save
        /// handler directly, so the defaults are stored and read back at once. Each colour is the
        /// integer that PTMFunctions.xGetARGBColor returns for the given number.
        /// </summary>
        private void btnDwgLoadDefault_Click(object sender, EventArgs e)
        {
            try
            {
                txtLinkColor.Text = PTMFunctions.xGetARGBColor(52).ToString();
                txtGenHolidayColor.Text = PTMFunctions.xGetARGBColor( 5).ToString();
                txtGenDayLineColor.Text = PTMFunctions.xGetARGBColor( 3).ToString();
                txtGenWeekLineColor.Text = PTMFunctions.xGetARGBColor(253).ToString();
                txtGenMonthLineColor.Text = PTMFunctions.xGetARGBColor(253).ToString();
                txtGenCH10Color.Text = PTMFunctions.xGetARGBColor(3).ToString();
                txtGenCH100Color.Text = PTMFunctions.xGetARGBColor(253).ToString();
                txtGenKMLineColor.Text = PTMFunctions.xGetARGBColor(253).ToString();
                txtGenToolTipTxtSz.Text = 9.ToString();
                // 0.1.ToString() follows the current culture, so the text may use a comma as the
                // decimal separator.
                txtGenCHScale.Text = 0.1.ToString();
                txtGenTimeLineScale.Text = 1.ToString();
                txtGenReportChartTextSz.Text = 15.ToString();
                txtGenReportChartDetumBoxWidth.Text = 50.ToString();

                btnDwgSetupSave_Click(sender,e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills each tab when it is selected and reads again from the settings classes on every
        /// selection. Tabs with no branch, or an empty one, keep whatever they already hold.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabDwgSetup)
                {
                    DwgSetups.PopDGVViewer(DGVDwgSetUpRead);
                }
                else if (TC.SelectedTab == tabItem)
                {
                    
                }
                else if (TC.SelectedTab == tabStructure)
                {
                    xShowStructureData();
                }
                else if (TC.SelectedTab == tabResource)
                {
                    Resources.RPopTV(TVResAnnotation,false);
                }
                else if (TC.SelectedTab == tabPhase)
                {
                    Phases.xPopTV(TVPhaseAnno,"");
                }
                else if (TC.SelectedTab == tabWorkFront)
                {
                    WorkFronts.xPopTV69_1_2(TVWFAnno);
                }
                else if (TC.SelectedTab == tabTextSetup)
                {
                    
                }
                else if ( TC.SelectedTab == tabMisc)
                {
                    xShowMisc();
                }
                else if (TC.SelectedTab == tabBreakCH)
                {
                    PopInRevBrCh();
                }
                else if (TC.SelectedTab == tabDwgSetup)
                {
                }
                else if (TC.SelectedTab == tabLineProp)
                {
                    LineProps.PopDGVViewer(DGVLineProp);
                }

            }
            catch
            {
            }
            // This runs outside the try, so the selected tab is remembered even when filling it
            // failed.
            Application.UserAppDataRegistry.
                        SetValue("frmDwgSetUpTab", TC.SelectedIndex.ToString());
        }

        #region RESOURCE ANNOTATION ONLY

        /// <summary>
        /// Saves the resource line properties with code 102, then the connector style, which is one
        /// setting shared by all resources.
        /// </summary>
        private void btnResSave_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                myConnection.Open();

                // The colour saved is the one shown on the resource colour label.
                LineProps.xSave(myConnection, TVResAnnotation, txtResTxtSize,
                                lblResAnno.BackColor.ToArgb(), cmbResLineType, cmbResLineWt, 102);

                string xConnRT = "Circle";
                // Any state other than the line button being checked stores "Circle".
                if (rbtLine.Checked == true) xConnRT = "Line";

                // The flag is set in DwgSetups first, and UpLoad then sends the settings over the
                // same open connection. The dirty flag is raised between the two, so it stays set
                // even if the upload throws.
                DwgSetups.xSetValue("ResConShowFlag", xConnRT);

                CQBClasses.GVar.Misc.IsDirty = true;
                DwgSetups.UpLoad(myConnection);
            }
            catch
            {
            }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Picks a colour for the resource label and also makes it the shared mColor. The dialog
        /// starts from the last colour used anywhere on the form.
        /// </summary>
        private void lblResAnno_Click(object sender, EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                lblResAnno.BackColor = mColor;
            }
            catch
            {
            }
        }

        #endregion RESOURCE ANNOTATION ONLY
        #region PHASE ANNOTATION ONLY

        /// <summary>
        /// Same as the resource colour pick, for the phase label.
        /// </summary>
        private void lblPhaseAno_Click(object sender, EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                lblPhaseAno.BackColor = mColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as the item and resource saves, using code 103 and the phase tree's
        /// controls.
        /// </summary>
        private void btnPhaseSave_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                myConnection.Open();

                LineProps.xSave(myConnection, TVPhaseAnno, txtPhaseTxtSize,
                                lblPhaseAno.BackColor.ToArgb(), cmbPhaseLineType, cmbPhaseLineWt, 103);

                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            { }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion PHASE ANNOTATION ONLY
        #region WORKFRONT ANNOTATION ONLY

        /// <summary>
        /// Same pattern as the other annotation saves, using code 104 and the work front tree's
        /// controls.
        /// </summary>
        private void btnWFSave_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection myConnection = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                myConnection.Open();

                LineProps.xSave(myConnection, TVWFAnno, txtWFTxtSize,
                                lblWFAnno.BackColor.ToArgb(), cmbWFLineType, cmbWFLineWt, 104);

                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            { }
            finally
            {
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion WORKFRONT ANNOTATION ONLY

        /// <summary>
        /// Same as the resource colour pick, for the work front label.
        /// </summary>
        private void lblWFAnno_Click(object sender, EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                lblWFAnno.BackColor = mColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Besides the line properties, restores the connector radio buttons from ResConShowFlag.
        /// Only the exact text "Line" selects the line button; anything else, including a missing
        /// key, selects circle. Because the flag is one setting for all resources, every node shows
        /// the same choice.
        /// </summary>
        private void TVResAnnotation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                LineProps.xPopInRev1(TVResAnnotation, txtResTxtSize,
                                    lblResAnno, mColor.ToArgb(),
                                    cmbResLineType, cmbResLineWt, "Res");

                if (DwgSetups.xGetValue("ResConShowFlag", "Circle") == "Line") rbtLine.Checked = true;
                else rbtCircle.Checked = true;

            }
            catch
            { }
        }

        /// <summary>
        /// Loads the selected phase node's line properties into the phase controls, with the shared
        /// mColor as the colour argument and "Phase" as the kind.
        /// </summary>
        private void TVPhaseAnno_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                LineProps.xPopInRev1(TVPhaseAnno, txtPhaseTxtSize,
                                    lblPhaseAno, mColor.ToArgb(),
                                    cmbPhaseLineType, cmbPhaseLineWt, "Phase");
            }
            catch
            { }
        }
    }
}
