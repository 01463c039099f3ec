/*
 * A Windows Forms window for keeping dated rates for resources on two tabs: one stores a rate per
 * resource and day, the other a rate per resource, processor node and day. Load fills the three
 * trees, writes today into both date boxes and reopens the tab saved in the user registry. Both
 * tabs share mDate, so the arrow buttons and calendars on either tab move one date, but only the
 * box on the tab in use is rewritten. Add and delete open a new SQL connection per click, call
 * ResRates to write, then reload that tab's grid. Add errors are shown to the user; the other
 * handlers swallow exceptions.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DaldaDex
{
    public class frmResRates : Form
    {
        private IContainer components;

        private MonthCalendar xCal1;

        private DataGridView DGVRates1;

        private Button btnDateNext1;

        private Button btnDatePre1;

        private TextBox txtDate1;

        private Label label13;

        private Button btnRatesAdd1;

        private Button btnRatesDelete1;

        private Button btnRatesExit1;

        private TextBox txtRate1;

        private Label label12;

        private TreeView TVResRate1;

        private Label label8;

        private TabControl TC;

        private TabPage tabByDate;

        private TabPage tabByDateAndSupplier;

        private TreeView TVResRate2;

        private Label label1;

        private TreeView TVRatesRP;

        private MonthCalendar xCal2;

        private DataGridView DGVRates2;

        private Button btnDateNext2;

        private Button btnDatePre2;

        private TextBox txtRate2;

        private TextBox txtDate2;

        private Label label2;

        private Label label3;

        private Button btnRatesAdd2;

        private Button btnRatesDelete2;

        private Button btnRatesExit2;

        private SplitContainer splitContainer1;

        private SplitContainer splitContainer2;

        private SplitContainer splitContainer3;

        private SplitContainer splitContainer4;

        private Label label4;

        private SplitContainer splitContainer5;

        /// <summary>
        /// Shared by both tabs' arrows and calendars. It starts at construction time, including the
        /// time of day; AddDays keeps that time, and the dd.MM.yyyy format hides it.
        /// </summary>
        private DateTime mDate = DateTime.Now;

        public frmResRates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the pop-up calendar and takes the first picked day into mDate and txtDate1. The
        /// rate box and grid are not refreshed until another tree selection.
        /// </summary>
        private void xCal_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCal1.Visible = false;
                mDate = xCal1.SelectionStart;
                txtDate1.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        private void btnRatesAdd_Click(object sender, EventArgs e)
        {
            // The connection is created before the null check, so the finally block also runs
            // Close on a connection that was never opened.
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            base.Cursor = Cursors.WaitCursor;
            try
            {
                // With no node selected there is nothing to add.
                if (TVResRate1.SelectedNode == null) return;
                // Opened only after a node is known to be selected.
                oConn.Open();
                // The add reads the date from txtDate1's text, not from mDate, so a hand-typed
                // date is stored as typed. The grid is then reloaded for the selected node.
                ResRates.xAdd1(oConn, TVResRate1, txtRate1, txtDate1);
                string resID = TVResRate1.SelectedNode.Name;
                ResRates.xPopDGV1(DGVRates1, resID);
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, a failed add is reported to the user instead of
                // ignored.
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                oConn.Close();
                base.Cursor = Cursors.Default;
            }
        }

        private void TVRateRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Nodes at depth 0 and 1 are ignored; only deeper nodes are read as resources,
                // with the node's Name used as the resource id.
                if (TVResRate1.SelectedNode == null || TVResRate1.SelectedNode.Level == 0 || TVResRate1.SelectedNode.Level == 1)
                {
                    return;
                }
                string resID = TVResRate1.SelectedNode.Name;
                // The lookup key is mDate as eight digits, year then month then day, with no
                // separators. It ignores any date typed by hand into txtDate1.
                ResRate oReRate = ResRates.GetByResAndDate(resID, mDate.ToString("yyyyMMdd"));
                // With no rate for that day, txtRate1 is emptied and the grid still lists the
                // resource's other dated rates.
                if (oReRate == null)
                {
                    txtRate1.Text = "";
                    ResRates.xPopDGV1(DGVRates1, resID);
                    return;
                }
                txtRate1.Text = oReRate.xRate.ToString();
                ResRates.xPopDGV1(DGVRates1, resID);
            }
            catch
            {
            }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // All three trees use owner-drawn text and share this handler; drawing errors are
                // ignored.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        private void frmResRates_Load(object sender, EventArgs e)
        {
            try
            {
                Processors.xPopTV(TVRatesRP);
                // Both resource trees get the same filling, so the two tabs start with the same
                // resource list.
                Resources.RPopTV12(TVResRate1, true);
                Resources.RPopTV12(TVResRate2, true);
                txtDate1.Text = mDate.ToString("dd.MM.yyyy");
                txtDate2.Text = mDate.ToString("dd.MM.yyyy");
                // An empty default stands for "no tab saved yet".
                string tabkey = Application.UserAppDataRegistry.GetValue("ReRateTC", "").ToString();
                if (tabkey != "")
                {
                    // The saved value is a tab page Name, as written by TC_SelectedIndexChanged.
                    TC.SelectedTab = TC.TabPages[tabkey];
                }
            }
            catch
            {
            }
        }

        private void txtDate1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The calendar moves to the typed date only if it matches dd.MM.yyyy exactly. A
                // one-digit day or a slash separator fails, and the calendar then keeps its last
                // date.
                if (DateTime.TryParseExact(txtDate1.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var n))
                {
                    xCal1.SetDate(n);
                }
                xCal1.Visible = true;
            }
            catch
            {
            }
        }

        private void btnDatePre1_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the shared date back one day. The box on the other tab keeps its old text.
                mDate = mDate.AddDays(-1.0);
                txtDate1.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        private void btnDateNext1_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the shared date forward one day; txtDate2 is not rewritten.
                mDate = mDate.AddDays(1.0);
                txtDate1.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        private void txtDate2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtDate2.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var n))
                {
                    xCal2.SetDate(n);
                }
                xCal2.Visible = true;
            }
            catch
            {
            }
        }

        private void btnDatePre2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same shared date as tab one, so txtDate1 goes out of step with mDate after this.
                mDate = mDate.AddDays(-1.0);
                txtDate2.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        private void btnDateNext2_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1.0);
                txtDate2.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        private void xCal2_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCal2.Visible = false;
                mDate = xCal2.SelectionStart;
                txtDate2.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        private void TVResRate2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Even though this handles the resource tree, it requires a processor node below
                // the root. Picking a resource before any processor leaves the grid unchanged.
                if (TVRatesRP.SelectedNode == null || TVRatesRP.SelectedNode.Level == 0)
                {
                    return;
                }
                string processorID = TVRatesRP.SelectedNode.Name;
                // Node names serve as ids. If no resource is selected, this throws and the empty
                // catch ends the handler.
                string resID = TVResRate2.SelectedNode.Name;
                ResRates.xPopDGV2(DGVRates2, resID, processorID);
            }
            catch
            {
            }
        }

        private void btnRatesDelete1_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            base.Cursor = Cursors.WaitCursor;
            try
            {
                // Answering No returns before the connection is opened. The finally block still
                // resets the cursor.
                if (MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The grid shows a resource name, which is turned back into an id. With no current
                // row, the exception is swallowed and nothing is deleted.
                string ResID = Resources.xGetIDFromName(DGVRates1.CurrentRow.Cells["xResID"].Value.ToString());
                // The date is passed exactly as the grid cell renders it.
                string xDate = DGVRates1.CurrentRow.Cells["xDate"].Value.ToString();
                oConn.Open();
                ResRates.xDeleteByResDate(oConn, ResID, xDate);
                // Reloads using the id from the deleted row, not the tree selection.
                ResRates.xPopDGV1(DGVRates1, ResID);
            }
            catch
            {
            }
            finally
            {
                oConn.Close();
                base.Cursor = Cursors.Default;
            }
        }

        private void btnRatesDelete2_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            base.Cursor = Cursors.WaitCursor;
            try
            {
                if (MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                string ResID = Resources.xGetIDFromName(DGVRates2.CurrentRow.Cells["xResID"].Value.ToString());
                // The processor id is likewise recovered from its displayed name before the
                // delete.
                string RPID = Processors.xGetIDFromName(DGVRates2.CurrentRow.Cells["xRPID"].Value.ToString());
                string xDate = DGVRates2.CurrentRow.Cells["xDate"].Value.ToString();
                oConn.Open();
                ResRates.xDeleteByResRPDate(oConn, ResID, RPID, xDate);
                ResRates.xPopDGV2(DGVRates2, ResID, RPID);
            }
            catch
            {
            }
            finally
            {
                oConn.Close();
                base.Cursor = Cursors.Default;
            }
        }

        private void btnRatesAdd2_Click(object sender, EventArgs e)
        {
            SqlConnection oConn = new SqlConnection(GVar.ConnString.CQPrj);
            base.Cursor = Cursors.WaitCursor;
            try
            {
                // Both a resource and a processor must be selected, because the grid is keyed by
                // both.
                if (TVResRate2.SelectedNode == null || TVRatesRP.SelectedNode == null) return;
                oConn.Open();
                ResRates.xAdd2(oConn, TVResRate2, TVRatesRP, txtRate2, txtDate2);
                string resID = TVResRate2.SelectedNode.Name;
                string RPID = TVRatesRP.SelectedNode.Name;
                ResRates.xPopDGV2(DGVRates2, resID, RPID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                oConn.Close();
                base.Cursor = Cursors.Default;
            }
        }

        private void TVRatesRP_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVRatesRP.SelectedNode == null || TVRatesRP.SelectedNode.Level == 0)
                {
                    return;
                }
                string processorID = TVRatesRP.SelectedNode.Name;
                // If no resource is selected yet, this throws and the empty catch leaves the grid
                // unchanged.
                string resID = TVResRate2.SelectedNode.Name;
                ResRates.xPopDGV2(DGVRates2, resID, processorID);
            }
            catch
            {
            }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Saves the tab Name under the same key Load reads, so the window reopens on this
                // tab.
                Application.UserAppDataRegistry.SetValue("ReRateTC", TC.SelectedTab.Name);
            }
            catch
            {
            }
        }

        private void frmResRates_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components only on explicit disposal, then lets the base
            // class dispose the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs with the same pattern: a resource tree, then date and rate inputs beside
        /// a grid. The second tab adds a processor tree between them. The calendars start hidden
        /// and sit over the input panel until a date box is double-clicked. The Exit buttons have
        /// no click handler; their Cancel DialogResult closes the form when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaldaDex.frmResRates));
            xCal1 = new System.Windows.Forms.MonthCalendar();
            DGVRates1 = new System.Windows.Forms.DataGridView();
            btnDateNext1 = new System.Windows.Forms.Button();
            btnDatePre1 = new System.Windows.Forms.Button();
            txtDate1 = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            btnRatesAdd1 = new System.Windows.Forms.Button();
            btnRatesDelete1 = new System.Windows.Forms.Button();
            btnRatesExit1 = new System.Windows.Forms.Button();
            txtRate1 = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            TVResRate1 = new System.Windows.Forms.TreeView();
            label8 = new System.Windows.Forms.Label();
            TC = new System.Windows.Forms.TabControl();
            tabByDate = new System.Windows.Forms.TabPage();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            tabByDateAndSupplier = new System.Windows.Forms.TabPage();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            TVResRate2 = new System.Windows.Forms.TreeView();
            label1 = new System.Windows.Forms.Label();
            splitContainer4 = new System.Windows.Forms.SplitContainer();
            TVRatesRP = new System.Windows.Forms.TreeView();
            label4 = new System.Windows.Forms.Label();
            splitContainer5 = new System.Windows.Forms.SplitContainer();
            btnRatesAdd2 = new System.Windows.Forms.Button();
            btnRatesDelete2 = new System.Windows.Forms.Button();
            xCal2 = new System.Windows.Forms.MonthCalendar();
            txtDate2 = new System.Windows.Forms.TextBox();
            btnRatesExit2 = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnDateNext2 = new System.Windows.Forms.Button();
            txtRate2 = new System.Windows.Forms.TextBox();
            btnDatePre2 = new System.Windows.Forms.Button();
            DGVRates2 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)DGVRates1).BeginInit();
            TC.SuspendLayout();
            tabByDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            tabByDateAndSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGVRates2).BeginInit();
            SuspendLayout();
            xCal1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xCal1.Location = new System.Drawing.Point(18, 116);
            xCal1.Name = "xCal1";
            xCal1.TabIndex = 291;
            xCal1.Visible = false;
            xCal1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(xCal_DateSelected);
            DGVRates1.BackgroundColor = System.Drawing.Color.White;
            DGVRates1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVRates1.Dock = System.Windows.Forms.DockStyle.Fill;
            DGVRates1.Location = new System.Drawing.Point(0, 0);
            DGVRates1.Name = "DGVRates1";
            DGVRates1.Size = new System.Drawing.Size(643, 528);
            DGVRates1.TabIndex = 294;
            btnDateNext1.Location = new System.Drawing.Point(155, 5);
            btnDateNext1.Name = "btnDateNext1";
            btnDateNext1.Size = new System.Drawing.Size(35, 23);
            btnDateNext1.TabIndex = 290;
            btnDateNext1.Text = ">";
            btnDateNext1.UseVisualStyleBackColor = true;
            btnDateNext1.Click += new System.EventHandler(btnDateNext1_Click);
            btnDatePre1.Location = new System.Drawing.Point(117, 5);
            btnDatePre1.Name = "btnDatePre1";
            btnDatePre1.Size = new System.Drawing.Size(35, 23);
            btnDatePre1.TabIndex = 289;
            btnDatePre1.Text = "<";
            btnDatePre1.UseVisualStyleBackColor = true;
            btnDatePre1.Click += new System.EventHandler(btnDatePre1_Click);
            txtDate1.Location = new System.Drawing.Point(18, 28);
            txtDate1.Name = "txtDate1";
            txtDate1.Size = new System.Drawing.Size(172, 20);
            txtDate1.TabIndex = 288;
            txtDate1.DoubleClick += new System.EventHandler(txtDate1_DoubleClick);
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label13.Location = new System.Drawing.Point(21, 10);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(35, 16);
            label13.TabIndex = 287;
            label13.Text = "Date";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnRatesAdd1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRatesAdd1.Location = new System.Drawing.Point(18, 348);
            btnRatesAdd1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnRatesAdd1.Name = "btnRatesAdd1";
            btnRatesAdd1.Size = new System.Drawing.Size(133, 31);
            btnRatesAdd1.TabIndex = 41;
            btnRatesAdd1.Text = "&Add";
            btnRatesAdd1.UseVisualStyleBackColor = true;
            btnRatesAdd1.Click += new System.EventHandler(btnRatesAdd_Click);
            btnRatesDelete1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRatesDelete1.Location = new System.Drawing.Point(18, 387);
            btnRatesDelete1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnRatesDelete1.Name = "btnRatesDelete1";
            btnRatesDelete1.Size = new System.Drawing.Size(133, 31);
            btnRatesDelete1.TabIndex = 47;
            btnRatesDelete1.Text = "&Delete";
            btnRatesDelete1.UseVisualStyleBackColor = true;
            btnRatesDelete1.Click += new System.EventHandler(btnRatesDelete1_Click);
            btnRatesExit1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnRatesExit1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRatesExit1.Location = new System.Drawing.Point(18, 426);
            btnRatesExit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnRatesExit1.Name = "btnRatesExit1";
            btnRatesExit1.Size = new System.Drawing.Size(133, 31);
            btnRatesExit1.TabIndex = 48;
            btnRatesExit1.Text = "E&xit";
            btnRatesExit1.UseVisualStyleBackColor = true;
            txtRate1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRate1.Location = new System.Drawing.Point(18, 81);
            txtRate1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtRate1.Name = "txtRate1";
            txtRate1.Size = new System.Drawing.Size(172, 22);
            txtRate1.TabIndex = 285;
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label12.Location = new System.Drawing.Point(21, 63);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(75, 16);
            label12.TabIndex = 284;
            label12.Text = "Rate (Rs.) :";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            TVResRate1.Dock = System.Windows.Forms.DockStyle.Fill;
            TVResRate1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVResRate1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVResRate1.FullRowSelect = true;
            TVResRate1.HideSelection = false;
            TVResRate1.Location = new System.Drawing.Point(0, 28);
            TVResRate1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            TVResRate1.Name = "TVResRate1";
            TVResRate1.Size = new System.Drawing.Size(298, 500);
            TVResRate1.TabIndex = 283;
            TVResRate1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            TVResRate1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVRateRes_AfterSelect);
            label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label8.Dock = System.Windows.Forms.DockStyle.Top;
            label8.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(0, 0);
            label8.Name = "label8";
            label8.Padding = new System.Windows.Forms.Padding(5);
            label8.Size = new System.Drawing.Size(298, 28);
            label8.TabIndex = 282;
            label8.Text = "Resource List";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            TC.Controls.Add(tabByDate);
            TC.Controls.Add(tabByDateAndSupplier);
            TC.Dock = System.Windows.Forms.DockStyle.Fill;
            TC.Location = new System.Drawing.Point(0, 0);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new System.Drawing.Size(1245, 562);
            TC.TabIndex = 295;
            TC.SelectedIndexChanged += new System.EventHandler(TC_SelectedIndexChanged);
            tabByDate.Controls.Add(splitContainer1);
            tabByDate.Location = new System.Drawing.Point(4, 22);
            tabByDate.Name = "tabByDate";
            tabByDate.Padding = new System.Windows.Forms.Padding(3);
            tabByDate.Size = new System.Drawing.Size(1237, 536);
            tabByDate.TabIndex = 0;
            tabByDate.Text = "By Date";
            tabByDate.UseVisualStyleBackColor = true;
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(TVResRate1);
            splitContainer1.Panel1.Controls.Add(label8);
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new System.Drawing.Size(1231, 530);
            splitContainer1.SplitterDistance = 300;
            splitContainer1.TabIndex = 295;
            splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Panel1.Controls.Add(btnRatesAdd1);
            splitContainer2.Panel1.Controls.Add(btnRatesDelete1);
            splitContainer2.Panel1.Controls.Add(txtDate1);
            splitContainer2.Panel1.Controls.Add(btnRatesExit1);
            splitContainer2.Panel1.Controls.Add(xCal1);
            splitContainer2.Panel1.Controls.Add(label13);
            splitContainer2.Panel1.Controls.Add(txtRate1);
            splitContainer2.Panel1.Controls.Add(btnDatePre1);
            splitContainer2.Panel1.Controls.Add(label12);
            splitContainer2.Panel1.Controls.Add(btnDateNext1);
            splitContainer2.Panel2.Controls.Add(DGVRates1);
            splitContainer2.Size = new System.Drawing.Size(927, 530);
            splitContainer2.SplitterDistance = 278;
            splitContainer2.TabIndex = 0;
            tabByDateAndSupplier.Controls.Add(splitContainer3);
            tabByDateAndSupplier.Location = new System.Drawing.Point(4, 22);
            tabByDateAndSupplier.Name = "tabByDateAndSupplier";
            tabByDateAndSupplier.Padding = new System.Windows.Forms.Padding(3);
            tabByDateAndSupplier.Size = new System.Drawing.Size(1237, 536);
            tabByDateAndSupplier.TabIndex = 1;
            tabByDateAndSupplier.Text = "By Date - Supplier";
            tabByDateAndSupplier.UseVisualStyleBackColor = true;
            splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer3.Location = new System.Drawing.Point(3, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Panel1.Controls.Add(TVResRate2);
            splitContainer3.Panel1.Controls.Add(label1);
            splitContainer3.Panel2.Controls.Add(splitContainer4);
            splitContainer3.Size = new System.Drawing.Size(1231, 530);
            splitContainer3.SplitterDistance = 300;
            splitContainer3.TabIndex = 307;
            TVResRate2.Dock = System.Windows.Forms.DockStyle.Fill;
            TVResRate2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVResRate2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVResRate2.FullRowSelect = true;
            TVResRate2.HideSelection = false;
            TVResRate2.Location = new System.Drawing.Point(0, 28);
            TVResRate2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            TVResRate2.Name = "TVResRate2";
            TVResRate2.Size = new System.Drawing.Size(298, 500);
            TVResRate2.TabIndex = 297;
            TVResRate2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            TVResRate2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVResRate2_AfterSelect);
            label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Padding = new System.Windows.Forms.Padding(5);
            label1.Size = new System.Drawing.Size(298, 28);
            label1.TabIndex = 296;
            label1.Text = "Resource List";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer4.Location = new System.Drawing.Point(0, 0);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Panel1.Controls.Add(TVRatesRP);
            splitContainer4.Panel1.Controls.Add(label4);
            splitContainer4.Panel2.Controls.Add(splitContainer5);
            splitContainer4.Size = new System.Drawing.Size(927, 530);
            splitContainer4.SplitterDistance = 308;
            splitContainer4.TabIndex = 0;
            TVRatesRP.Dock = System.Windows.Forms.DockStyle.Fill;
            TVRatesRP.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVRatesRP.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVRatesRP.FullRowSelect = true;
            TVRatesRP.HideSelection = false;
            TVRatesRP.Location = new System.Drawing.Point(0, 28);
            TVRatesRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            TVRatesRP.Name = "TVRatesRP";
            TVRatesRP.Size = new System.Drawing.Size(306, 500);
            TVRatesRP.TabIndex = 295;
            TVRatesRP.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            TVRatesRP.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVRatesRP_AfterSelect);
            label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label4.Dock = System.Windows.Forms.DockStyle.Top;
            label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(0, 0);
            label4.Name = "label4";
            label4.Padding = new System.Windows.Forms.Padding(5);
            label4.Size = new System.Drawing.Size(306, 28);
            label4.TabIndex = 297;
            label4.Text = "Res-Pro";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer5.Location = new System.Drawing.Point(0, 0);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Panel1.Controls.Add(btnRatesAdd2);
            splitContainer5.Panel1.Controls.Add(btnRatesDelete2);
            splitContainer5.Panel1.Controls.Add(xCal2);
            splitContainer5.Panel1.Controls.Add(txtDate2);
            splitContainer5.Panel1.Controls.Add(btnRatesExit2);
            splitContainer5.Panel1.Controls.Add(label3);
            splitContainer5.Panel1.Controls.Add(label2);
            splitContainer5.Panel1.Controls.Add(btnDateNext2);
            splitContainer5.Panel1.Controls.Add(txtRate2);
            splitContainer5.Panel1.Controls.Add(btnDatePre2);
            splitContainer5.Panel2.Controls.Add(DGVRates2);
            splitContainer5.Size = new System.Drawing.Size(615, 530);
            splitContainer5.SplitterDistance = 253;
            splitContainer5.TabIndex = 0;
            btnRatesAdd2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRatesAdd2.Location = new System.Drawing.Point(22, 292);
            btnRatesAdd2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnRatesAdd2.Name = "btnRatesAdd2";
            btnRatesAdd2.Size = new System.Drawing.Size(133, 31);
            btnRatesAdd2.TabIndex = 41;
            btnRatesAdd2.Text = "&Add";
            btnRatesAdd2.UseVisualStyleBackColor = true;
            btnRatesAdd2.Click += new System.EventHandler(btnRatesAdd2_Click);
            btnRatesDelete2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRatesDelete2.Location = new System.Drawing.Point(22, 331);
            btnRatesDelete2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnRatesDelete2.Name = "btnRatesDelete2";
            btnRatesDelete2.Size = new System.Drawing.Size(133, 31);
            btnRatesDelete2.TabIndex = 47;
            btnRatesDelete2.Text = "&Delete";
            btnRatesDelete2.UseVisualStyleBackColor = true;
            btnRatesDelete2.Click += new System.EventHandler(btnRatesDelete2_Click);
            xCal2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xCal2.Location = new System.Drawing.Point(7, 116);
            xCal2.Name = "xCal2";
            xCal2.TabIndex = 304;
            xCal2.Visible = false;
            xCal2.DateSelected += new System.Windows.Forms.DateRangeEventHandler(xCal2_DateSelected);
            txtDate2.Location = new System.Drawing.Point(16, 28);
            txtDate2.Name = "txtDate2";
            txtDate2.Size = new System.Drawing.Size(172, 20);
            txtDate2.TabIndex = 301;
            txtDate2.DoubleClick += new System.EventHandler(txtDate2_DoubleClick);
            btnRatesExit2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnRatesExit2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRatesExit2.Location = new System.Drawing.Point(22, 370);
            btnRatesExit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnRatesExit2.Name = "btnRatesExit2";
            btnRatesExit2.Size = new System.Drawing.Size(133, 31);
            btnRatesExit2.TabIndex = 48;
            btnRatesExit2.Text = "E&xit";
            btnRatesExit2.UseVisualStyleBackColor = true;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(19, 10);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(35, 16);
            label3.TabIndex = 300;
            label3.Text = "Date";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(19, 63);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(75, 16);
            label2.TabIndex = 298;
            label2.Text = "Rate (Rs.) :";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnDateNext2.Location = new System.Drawing.Point(153, 5);
            btnDateNext2.Name = "btnDateNext2";
            btnDateNext2.Size = new System.Drawing.Size(35, 23);
            btnDateNext2.TabIndex = 303;
            btnDateNext2.Text = ">";
            btnDateNext2.UseVisualStyleBackColor = true;
            btnDateNext2.Click += new System.EventHandler(btnDateNext2_Click);
            txtRate2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRate2.Location = new System.Drawing.Point(16, 81);
            txtRate2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtRate2.Name = "txtRate2";
            txtRate2.Size = new System.Drawing.Size(172, 22);
            txtRate2.TabIndex = 299;
            btnDatePre2.Location = new System.Drawing.Point(115, 5);
            btnDatePre2.Name = "btnDatePre2";
            btnDatePre2.Size = new System.Drawing.Size(35, 23);
            btnDatePre2.TabIndex = 302;
            btnDatePre2.Text = "<";
            btnDatePre2.UseVisualStyleBackColor = true;
            btnDatePre2.Click += new System.EventHandler(btnDatePre2_Click);
            DGVRates2.BackgroundColor = System.Drawing.Color.White;
            DGVRates2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVRates2.Dock = System.Windows.Forms.DockStyle.Fill;
            DGVRates2.Location = new System.Drawing.Point(0, 0);
            DGVRates2.Name = "DGVRates2";
            DGVRates2.Size = new System.Drawing.Size(356, 528);
            DGVRates2.TabIndex = 305;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(1245, 562);
            base.Controls.Add(TC);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmResRates";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Resource Rates";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmResRates_FormClosing);
            base.Load += new System.EventHandler(frmResRates_Load);
            ((System.ComponentModel.ISupportInitialize)DGVRates1).EndInit();
            TC.ResumeLayout(false);
            tabByDate.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            tabByDateAndSupplier.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel1.PerformLayout();
            splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer5).EndInit();
            splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DGVRates2).EndInit();
            ResumeLayout(false);
        }
    }
}
