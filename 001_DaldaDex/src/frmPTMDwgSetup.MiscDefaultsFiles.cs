/*
 * Event handlers for a drawing-setup form that edit display defaults. Named settings go through
 * DwgSetups, line styles through LineProps, and node visibility in the TVHLLoc tree through
 * BreakCHs. Most handlers that touch the database follow one shape: build a connection from
 * CQBClasses.GVar.ConnString.CQPrj, show the wait cursor, open the connection, do the work, and
 * mark CQBClasses.GVar.Misc.IsDirty. The connection is closed and the cursor restored in finally,
 * and exceptions are discarded without a message. Colour pickers share mColorDialog and the mColor
 * field, and the chosen colour reaches the tree-selection fills and the save handlers. Settings
 * and line properties can also be written to and read back from CSV files under
 * CQBClasses.GVar.Path.DataFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DaldaDex
{
    public partial class frmPTMDwgSetup : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit Dispose call, not
            // from a finalizer. Form's own Dispose then releases the window handle and the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void TVWFAnno_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try 
            {
                // xPopInRev1 receives the tree, the text-size box, the colour label, both style
                // combos and the group name "WorkFront", and fills those controls for the selected
                // node. A failure here is discarded, so the controls may be partly filled and no
                // message appears.
                LineProps.xPopInRev1(TVWFAnno , txtWFTxtSize , lblWFAnno, mColor.ToArgb(), cmbWFLineType , cmbWFLineWt, "WorkFront");
            }
            catch
            {

            }
        }
        private void btnStDataSave_Click(object sender, System.EventArgs e)
        {
            // The connection is created before try so that finally can reach it. Calling Close on
            // a connection whose Open failed does nothing, so the finally block is harmless on
            // that path.
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                double xVal = 0.1;
                // When parsing fails, TryParse sets xVal to 0, so the default has to be assigned
                // again inside the if. For example, "abc" gives 0, the default replaces it with
                // 0.1, and 0.1 is stored.
                if (!double.TryParse (txtDistBetItemsRS.Text , out xVal)) { xVal = 0.1; }
                // Writing the parsed value back makes the box show exactly what is stored. For
                // example, " 10 " (surrounding spaces are accepted by the parse) becomes "10", and
                // an empty box becomes "0.1".
                txtDistBetItemsRS.Text = xVal.ToString();
                DwgSetups.xSetValue("STItemWRS",xVal.ToString ());
                xVal = 10;
                if (!double.TryParse (txtDistBetItemsST.Text , out xVal)) { xVal = 10; }
                txtDistBetItemsST.Text = xVal.ToString();
                // STItemWST, STDist and the title font size below use the same parse-or-default
                // steps, with fallbacks of 10, 100 and 1. These match the values btnSTDefaults
                // writes.
                DwgSetups.xSetValue("STItemWST",xVal.ToString ());
                xVal = 100;
                if (!double.TryParse (txtDistBetST.Text ,out xVal)) { xVal = 100; }
                txtDistBetST.Text = xVal.ToString();
                DwgSetups.xSetValue("STDist",xVal.ToString ());
                string xShow = "0";
                // ShowBorder is stored as "1" or "0". The checkbox keys such as "Days" are stored
                // as "True" or "False", so readers of this key must expect digits.
                if (chkShowBorder.Checked ) { xShow = "1";}
                DwgSetups.xSetValue("ShowBorder",xShow);
                string xLineWt = "LW_50";
                // The weight comes from the combo only when an item is actually selected. Text
                // typed into the combo with no selection falls back to "LW_50".
                if (cmbSTBorderLineWeight.SelectedIndex > -1) { xLineWt = cmbSTBorderLineWeight.Text; }
                xVal = 1;
                if (!double.TryParse (txtTitleFontSz.Text, out xVal)) { xVal = 1; }
                txtTitleFontSz.Text = xVal.ToString();
                // The border style is saved to LineProps group 105 under the key "100500" with a
                // SOLID line type. The title font size is passed as the numeric argument, and the
                // colour comes from lblBorderColor as an ARGB integer.
                LineProps.xSave6(xCon, 105, "100500", "SOLID", xLineWt, xVal, lblBorderColor.BackColor.ToArgb());
                // UpLoad is the last DwgSetups call and the only one that receives the connection,
                // so it follows every xSetValue above. xShowStructureData then runs once all
                // values are set and uploaded.
                DwgSetups.UpLoad(xCon);
                xShowStructureData();
                // IsDirty is set only when every step above finished without an exception. Any
                // earlier failure jumps to the empty catch and leaves the flag untouched.
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close ();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// All colour pickers share mColor. The last colour picked anywhere on the form is the one
        /// passed when a tree node is selected; the saves use the colour their own label shows.
        /// </summary>
        private void txtGenTaskLinkColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog's result is ignored. On Cancel the dialog's Color keeps its last
                // value, so mColor and this box are reset to that colour rather than left
                // unchanged.
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                // The box holds the colour as its signed ARGB integer. For example, opaque red is
                // -65536, and btnLinkSave later parses this text back as the LinkColor value.
                txtLinkColor.Text = mColor.ToArgb().ToString();
                txtLinkColor.BackColor = mColor;
            }
            catch
            { }


        }
        private void txtGenHolidayColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                // Each of the General pickers below repeats the link picker's steps for its own
                // box: shared dialog, shared mColor, ARGB integer as text and matching background.
                txtGenHolidayColor.Text = mColor.ToArgb().ToString();
                txtGenHolidayColor.BackColor = mColor;
            }
            catch
            { }
        }
        private void txtGenDayLineColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                txtGenDayLineColor.Text = mColor.ToArgb().ToString();
                txtGenDayLineColor.BackColor = mColor;
            }
            catch
            { }
        }
        private void txtGenWeekLineColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                txtGenWeekLineColor.Text = mColor.ToArgb().ToString();
                txtGenWeekLineColor.BackColor = mColor;
            }
            catch
            { }
        }
        private void txtGenMonthLineColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                txtGenMonthLineColor.Text = mColor.ToArgb().ToString();
                txtGenMonthLineColor.BackColor = mColor;
            }
            catch
            { }
        }
        private void txtGenCH10Color_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                txtGenCH10Color.Text = mColor.ToArgb().ToString();
                txtGenCH10Color.BackColor = mColor;
            }
            catch
            { }
        }
        private void txtGenCH100Color_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                txtGenCH100Color.Text = mColor.ToArgb().ToString();
                txtGenCH100Color.BackColor = mColor;
            }
            catch
            { }
        }
        private void txtGenKMLineColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                txtGenKMLineColor.Text = mColor.ToArgb().ToString();
                txtGenKMLineColor.BackColor = mColor;
            }
            catch
            { }
        }
        private void btnItemDefaults_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Adds default line properties for existing items on the open connection. IsDirty
                // is set only if the call returns normally.
                LineProps.xAddDefaultForExisitingItem (xCon);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnResDefaults_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Same as the item defaults, but for resources through xAddDefaultForRes.
                LineProps.xAddDefaultForRes (xCon);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            
        }
        private void btnPhaseDefaults_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Same as the item defaults, but for phases through xAddDefaultForPhase.
                LineProps.xAddDefaultForPhase (xCon);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnWFDefaults_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Same as the item defaults, but for work fronts through xAddDefaultForWorkFront.
                LineProps.xAddDefaultForWorkFront(xCon);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }
        private void btnSTDefaults_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Writes the same constants that btnStDataSave uses as fallbacks: 100, 10 and 0.1.
                // None of the form's text boxes are read here.
                double xVal =0;
                xVal = 100;
                DwgSetups.xSetValue("STDist",xVal.ToString ());
                xVal = 10;
                DwgSetups.xSetValue("STItemWST",xVal.ToString ());
                xVal = 0.1;
                DwgSetups.xSetValue("STItemWRS",xVal.ToString ());
                string xShow = "0";
                // The border is switched off in the stored settings only. chkShowBorder is not
                // changed by this handler.
                DwgSetups.xSetValue("ShowBorder",xShow);
                string xLineWt = "LW_50";
                xVal = 1;
                // This is the same group 105, key "100500" record that btnStDataSave writes. Here
                // the numeric argument is Convert.ToInt16(1), which is 1, and the colour argument
                // is the literal 6 instead of lblBorderColor's colour.
                LineProps.xSave6(xCon, 105, "100500", "SOLID", xLineWt, System.Convert.ToInt16(xVal), 6);
                DwgSetups.UpLoad(xCon);
                xShowStructureData();
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnItemDelAll_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Deletes LineProps group 101, the group this form associates with items. Unlike
                // the defaults handlers, the delete handlers do not set IsDirty.
                LineProps.xDeleteAll(xCon, 101);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnSTDelAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the form's controls are cleared; nothing is written to the database. On the
                // next save, the emptied boxes fail to parse and fall back to 100, 0.1 and 1.
                cmbSTBorderLineWeight.Text = "";
                txtDistBetST.Text = "";
                txtDistBetItemsRS.Text = "";
                txtTitleFontSz.Text = "";
                if (chkShowBorder.Checked) { chkShowBorder.Checked = false; }      
            }
            catch
            {

            }
        }
        private void btnResDelAll_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Deletes LineProps group 102, used by the resource handlers.
                LineProps.xDeleteAll(xCon, 102);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnPhaseDelAll_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Deletes LineProps group 103, used by the phase handlers.
                LineProps.xDeleteAll(xCon, 103);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnWFDelAll_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Deletes LineProps group 104, used by the work-front handlers.
                LineProps.xDeleteAll(xCon, 104);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void lblBorderColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                // Only the label changes here. btnStDataSave later reads lblBorderColor.BackColor
                // when it saves the border style.
                lblBorderColor.BackColor = mColor;
            }
            catch
            { }
        }
        private void xGetSettings()
        {
            try
            {
                // Each key falls back to the text "False", except Months and KM, which fall back
                // to "True". Convert.ToBoolean accepts the "True"/"False" text written by the
                // checkbox handlers. A stored value that is not a boolean throws, and every box
                // after the failing one keeps its current state.
                ChkDay.Checked = System.Convert.ToBoolean(DwgSetups.xGetValue("Days", Convert.ToString(false)));
                ChkWeek.Checked = System.Convert.ToBoolean(DwgSetups.xGetValue("Weeks", Convert.ToString(false)));
                ChkMonth.Checked = System.Convert.ToBoolean(DwgSetups.xGetValue("Months", Convert.ToString(true)));
                ChkMinor.Checked = System.Convert.ToBoolean(DwgSetups.xGetValue("CH10", Convert.ToString(false)));
                ChkMajor.Checked = System.Convert.ToBoolean(DwgSetups.xGetValue("CH100",Convert.ToString(false)));
                ChkKM.Checked = System.Convert.ToBoolean(DwgSetups.xGetValue("KM",Convert.ToString(true)));
            }
            catch
            { }
        }
        private void btnLinkSave_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                double xVal=0;
                // A link colour that does not parse ends the handler before anything is stored or
                // uploaded, and finally still closes the connection. A picked colour always
                // parses, because the box holds an integer.
                if (!double.TryParse(txtLinkColor.Text,out xVal) ) { return; }
                DwgSetups.xSetValue("LinkColor",xVal.ToString ());
                if (cmbLinkLineTypeLine.SelectedIndex != -1)
                {
                    DwgSetups.xSetValue("LinkLineType",cmbLinkLineTypeLine.Text);
                    // LinkCircleType is written only when the line-type combo has a selection. The
                    // circle combo's own selection is not checked.
                    DwgSetups.xSetValue("LinkCircleType", cmbLinkLineTypeCircle.Text);
                }
                xVal = 1;
                // TryParse overwrites xVal, so the 1 assigned above never reaches the store. If
                // the text does not parse, LinkRadius is simply not written.
                if (double.TryParse(txtLinkRadius.Text,out xVal))
                {
                    DwgSetups.xSetValue("LinkRadius", xVal.ToString());
                }
                string xLShowLine = "false";
                // LinkShowLine and LinkShowCircle are stored as lowercase "true" or "false".
                if (chkLinksShowLine.Checked) { xLShowLine = "true"; }
                DwgSetups.xSetValue("LinkShowLine", xLShowLine);

                string xLShowCircle = "false";
                if (chkLinksShowCircle.Checked) { xLShowCircle = "true"; }
                DwgSetups.xSetValue("LinkShowCircle",xLShowCircle);

                // The extended-link colour is optional. Unlike LinkColor, text that does not parse
                // here skips only this key.
                if (double.TryParse(txtExtColor.Text,out xVal))
                {
                    DwgSetups.xSetValue("ExtLinkColor", xVal.ToString());
                }
                if (cmbExtLinkTypeLine.SelectedIndex != -1)
                {
                    DwgSetups.xSetValue("ExtLinkType", cmbExtLinkTypeLine.Text);
                }
                xVal = 1;
                if (double.TryParse(txtExtLinkRadius.Text,out xVal))
                {
                    DwgSetups.xSetValue("ExtLinkRadius", xVal.ToString());
                }
                if (cmbResConLineTypes.SelectedIndex != -1)
                {
                    DwgSetups.xSetValue("ResConLineType", cmbResConLineTypes.Text);
                }
                if (double.TryParse(txtResConRadius.Text, out xVal))
                {
                    DwgSetups.xSetValue("ResConRadius", xVal.ToString());
                }
                
                // Every value set above reaches UpLoad in one call, after all the conditional
                // writes have been decided.
                DwgSetups.UpLoad(xCon);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void ChkDay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Convert.ToString of a bool gives "True" or "False", the form xGetSettings reads
                // back. The handler is attached to MouseClick, so a change made without the mouse
                // is not saved by it.
                DwgSetups.xSetValue("Days",Convert.ToString(ChkDay.Checked));
                // IsDirty is set before UpLoad, so the flag is already raised even if the upload
                // throws.
                CQBClasses.GVar.Misc.IsDirty = true;
                DwgSetups.UpLoad(xCon);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void ChkWeek_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Same as the Days box, for the "Weeks" key.
                DwgSetups.xSetValue("Weeks",Convert.ToString(ChkWeek.Checked));
                CQBClasses.GVar.Misc.IsDirty = true;
                DwgSetups.UpLoad(xCon);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void ChkMonth_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Same as the Days box, for the "Months" key.
                DwgSetups.xSetValue("Months",Convert.ToString(ChkMonth.Checked));
                CQBClasses.GVar.Misc.IsDirty = true;
                DwgSetups.UpLoad(xCon);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void ChkMinor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // ChkMinor is saved under the key "CH10".
                DwgSetups.xSetValue("CH10",Convert.ToString(ChkMinor.Checked));
                CQBClasses.GVar.Misc.IsDirty = true;
                DwgSetups.UpLoad(xCon);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void ChkMajor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // ChkMajor is saved under the key "CH100".
                DwgSetups.xSetValue("CH100",Convert.ToString(ChkMajor.Checked));
                CQBClasses.GVar.Misc.IsDirty = true;
                DwgSetups.UpLoad(xCon);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void ChkKM_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Same as the Days box, for the "KM" key.
                DwgSetups.xSetValue("KM" ,Convert.ToString(ChkKM.Checked));
                CQBClasses.GVar.Misc.IsDirty = true;
                DwgSetups.UpLoad(xCon);
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void txtExtColor_Click(object sender, System.EventArgs e)
        {
            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                // This box's integer text is what btnLinkSave parses for ExtLinkColor.
                txtExtColor.Text = mColor.ToArgb().ToString();
                txtExtColor.BackColor = mColor;
            }
            catch
            { }
        }
        private void btnHLLExit_Click(object sender, System.EventArgs e)
        {
            // Close is followed by disposal of the form through Dispose above, which holds for the
            // other exit buttons too.
            try { this.Close(); }
            catch { }
        }
        private void TVHLLoc_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                // Returns early when no node is selected, so xPopInRev1 is never given an empty
                // selection.
                if (TVHLLoc.SelectedNode == null) { return; }
                // A new TextBox that is never added to the form stands in the text-size slot.
                // Whatever xPopInRev1 writes to it is not shown, and "Misc" is passed as the group
                // name.
                LineProps.xPopInRev1(TVHLLoc, new TextBox (), lblHLColor, mColor.ToArgb(), CmbHLLineType, CmbHLLineWt, "Misc");
            }
            catch { }
        }
        private void btnHLSelAll_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                // Applies xShowAll to the nodes of TVHLLoc for the current gCur.WFID3, using the
                // open connection. xHideAll below is the counterpart.
                BreakCHs.xShowAll(xCon, gCur.WFID3, TVHLLoc);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnHLUnSelAll_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                BreakCHs.xHideAll(xCon, gCur.WFID3, TVHLLoc);
                CQBClasses.GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnHLSave_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {

                xCon.Open();
                // With ChkBCHShowSS checked, the tree is saved by its SS grouping, and the node
                // checks are then restored with xChkSelNodeForSSDwgSetUp. Otherwise xSave stores
                // the tree as it stands.
                if (ChkBCHShowSS.Checked)
                {
                    BreakCHs.xSaveBySS(xCon, gCur.WFID3, TVHLLoc);
                    BreakCHs.xChkSelNodeForSSDwgSetUp(gCur.WFID3, TVHLLoc);
                }
                else
                {
                    BreakCHs.xSave(xCon, gCur.WFID3, TVHLLoc);
                }
                // This loop reads the check state and Name of the nodes now in the tree. It must
                // therefore run before PopInRevBrCh refills TVHLLoc.
                foreach (TreeNode xNode in TVHLLoc.Nodes)
                {
                    foreach (TreeNode xNode1 in xNode.Nodes)
                    {
                        if (xNode1.Checked || xNode.Checked)
                        {
                            // A child node is saved when it or its parent is checked, so checking
                            // a parent applies the style to all its direct children. Deeper nodes
                            // and the top-level nodes themselves are never saved by this loop.
                            // Each saved node goes to group 105 under its Name, with a value of 1
                            // and the colour shown on lblHLColor.
                            LineProps.xSave6(xCon, Convert.ToInt16(105), xNode1.Name, CmbHLLineType.Text, CmbHLLineWt.Text, 1, lblHLColor.BackColor.ToArgb());
                        }
                    }
                }

                CQBClasses.GVar.Misc.IsDirty = true;
                // The tree is refilled with xPopTVForDwgSetUp, the call used for the unchecked
                // ChkBCHShowSS view, whichever branch ran above. If an exception occurs first, the
                // catch returns and this refill is skipped.
                PopInRevBrCh();
            }
            catch
            { return; }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void PopInRevBrCh()
        {
            // Any failure is discarded, so the tree may be left as it was or partly filled.
            try { BreakCHs.xPopTVForDwgSetUp(gCur.WFID3, TVHLLoc); }
            catch { }
        }
        private void lblHLColor_Click(object sender, System.EventArgs e)
        {

            try
            {
                mColorDialog.ShowDialog();
                mColor = mColorDialog.Color;
                // The line styles saved by btnHLSave take their colour from this label.
                lblHLColor.BackColor = mColor;
            }
            catch
            {
            }
        }
        private void ChkBCHShowSS_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (ChkBCHShowSS.Checked)
                {
                    // The tree is filled with SS members of type "BreakCH" first.
                    // xChkSelNodeForSSDwgSetUp can then mark the stored selections on the new
                    // nodes, so the two calls must stay in this order.
                    SSs.xPopTV_SS_Members(TVHLLoc, "BreakCH", "0", false);
                    BreakCHs.xChkSelNodeForSSDwgSetUp(gCur.WFID3, TVHLLoc);
                }
                else
                {
                    BreakCHs.xPopTVForDwgSetUp(gCur.WFID3, TVHLLoc);
                }
            }
            catch (Exception ex)
            {
                // This is the only handler in the file that shows an exception's message to the
                // user.
                MessageBox.Show(ex.Message);
            }
        }
        private void btnDwgSetupReadExit_Click(object sender, System.EventArgs e)
        {
            try { this.Close(); }
            catch { }
        }
        private void btnDwgSetupWriteFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // DataFile is joined to the name by plain concatenation, so it must end with a
                // path separator.
                string xFile = CQBClasses.GVar.Path.DataFile + "DwgSetUp.csv";
                DwgSetups.xWriteToFile(xFile);
                // UseShellExecute opens the CSV with whatever program the system associates with
                // the extension.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch
            { }
        }
        private void btnLinePropWrite_Click(object sender, System.EventArgs e)
        {
            try
            {
                // CQBClasses.BCFunctions.BackUpFiles runs with the prefix "911_" before LineProps
                // writes its file. If the backup throws, the write does not happen.
                CQBClasses.BCFunctions.BackUpFiles("911_");
                LineProps.xWriteToFile(true);
            }
            catch
            { }
        }
        private void btnDwgSetupReadFile_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                // The connection is opened before the file dialog, so it stays open while the user
                // chooses. On Cancel, the return still passes through finally, which closes it.
                xCon.Open();
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                string xSFile = mOpenFile.FileName;
                // The chosen CSV is handed to DwgSetups.xReadFile on the open connection. IsDirty
                // is not set by this handler.
                DwgSetups.xReadFile(xCon, xSFile);
            }
            catch
            { }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnLinePropRead_Click(object sender, System.EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection xCon = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                xCon.Open();
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                string xSFile = mOpenFile.FileName;
                // The same dialog settings and flow as the drawing-setup read, but the file goes
                // to LineProps.xReadFile.
                LineProps.xReadFile(xCon, xSFile);
            }
            catch
            { }
            finally
            {
                xCon.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnLinePropExit_Click(object sender, System.EventArgs e)
        {
            // Closes the form from the line-properties page; it does the same as the other exit
            // buttons.
            try { this.Close(); }
            catch
            {

            }
        }
    }
}
