/*
 * Shows a topmost form listing the command names that match what the user has typed in a command
 * line's text box, optionally with icons. Initialize links it to a vdCommandLine and must run
 * before the icon, fill and show methods, which return early while that link is null; Unitialize
 * releases it. ShowPopupForm loads icons if needed, filters commands through FillCommands, sizes
 * and positions the form against the text box, then gives focus back to the text box. Arrow keys
 * forwarded to Keypressed move the selection, selecting an item copies its name into the text box,
 * and a double click submits it. HidePopupNow hides at once, while HidePopup hides after one tick
 * of a timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Generics;
using MiviTro.Serialize;
using MiviTro.WinMessages;
using GlobalizedDictionary = MiviTro.Serialize.GlobalizedDictionary;

namespace MiviTro.Professional.vdCommandLine
{
    internal class PopUp : Form
    {
        public PopUp()
        {
            this.isShown = false;
            this.disableHideFormOnLostFocus = false;

            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        /// <summary>
        /// Windows key-down message code, posted to the text box on a double click to simulate
        /// pressing Enter.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        private vdCommandLine mCommandLine = null;
        /// <summary>
        /// Number of names added by the last FillCommands, so it equals list.Items.Count
        /// afterwards; FixFormSize sizes the form from it.
        /// </summary>
        private int mCommandCount = 0;
        internal string mUserString = "";
        /// <summary>
        /// Index of the highlighted item, or -1 when nothing is selected; FillCommands resets it to
        /// -1.
        /// </summary>
        private int mSelected = -1;
        /// <summary>
        /// Vertical padding in pixels above and below each item, used by both list_MeasureItem and
        /// list_DrawItem.
        /// </summary>
        private int mMargin = 2;
        /// <summary>
        /// Icons keyed by each command's MainCommand, so list_DrawItem can find one from the item
        /// text; null when there are no commands or after Unitialize.
        /// </summary>
        private ImageList mIcons;

        internal bool mShowPopupFormPerigram = true;
        internal bool mPopupFormShowIcons = true;
        internal SolidBrush mPopupBackColor = new SolidBrush(Color.White);
        internal SolidBrush mPopuphighlightColor = new SolidBrush(SystemColors.Highlight);
        internal int mMaxNumberOfCommandsShown = 10;
        internal int mPopupFormWidth = 250;
        internal Font mPopupFormFont = new Font("Microsoft Sans Serif", 12);
        /// <summary>
        /// Icons are scaled to this square size, and items are never shorter than it.
        /// </summary>
        internal int mIconSize = 24;
        internal bool mCenterText = false;
        /// <summary>
        /// Compared with PopupFormShowBelow.Below; any other value places the form above the text
        /// box.
        /// </summary>
        internal int mPopupFormShowBelow = 0;

        Dictionary<String, String> ListCommandsDict = new Dictionary<String, String>();

        //timer support
        private Timer mShowTimer = new Timer();
        private Timer mHideTimer = new Timer();
        /// <summary>
        /// Delay of the hide timer started by HidePopup.
        /// </summary>
        private int mInterval = 50; //milliseconds

        /// <summary>
        /// Set when ShowPopupForm makes the form visible and cleared by both hide paths;
        /// isFormVisible also requires base.Visible.
        /// </summary>
        private bool isShown;
        /// <summary>
        /// Raised only for the duration of each Focus call that moves focus back to the text box.
        /// </summary>
        internal bool disableHideFormOnLostFocus;
        internal System.Windows.Forms.ListBox list;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal void Initialize(vdCommandLine command)
        {
            this.mCommandLine = command;

            // Unitialize removes this same handler, so the two calls should stay paired.
            this.mHideTimer.Tick += mHideTimer_Tick;
            this.list.Font = this.mPopupFormFont;

            // LoadImages returns at once if EnablePopupForm is off, leaving mIcons as it was.
            this.LoadImages(this.mCommandLine.mcommands);


            this.Text = GlobalizedDictionary.Dictionary["Commands"];

            if(this.mShowPopupFormPerigram == true) 
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
            else
                this.FormBorderStyle = FormBorderStyle.None;

        }

        internal void Unitialize()
        {
            this.mCommandLine = null;
            this.mHideTimer.Tick -= mHideTimer_Tick;
            if (mIcons != null)
            {
                this.mIcons.Images.Clear();
            }
            this.mIcons = null;
        }

        /// <summary>
        /// Wraps around: with 3 items, Up from 0 goes to -1 and then to 2, and Down from 2 goes to
        /// 0; Down from the unselected -1 goes to 0. Other key codes are ignored.
        /// </summary>
        internal void Keypressed(int Keycode)
        {
            switch (Keycode)
            {
                case (int)Keys.Up:
                    {
                        mSelected--;
                        if (mSelected < 0)
                            mSelected = list.Items.Count - 1;
                        list.SelectedIndex = mSelected;
                        list.Refresh();
                        break;
                    }
                case (int)Keys.Down:
                    {
                        mSelected++;
                        if (mSelected > list.Items.Count - 1)
                            mSelected = 0;

                        list.SelectedIndex = mSelected;
                        list.Refresh();
                        break;
                    }
            }

        }

        internal void LoadImages(vdArray<vdCommandLine.Command> commands)
        {
            if (mCommandLine == null) return;
            if (mCommandLine.EnablePopupForm == false) return;

            // An empty command set drops any existing icons instead of keeping stale ones.
            if (commands == null || commands.Count == 0)
            {
                if (this.mIcons != null)
                {
                    this.mIcons.Images.Clear();
                }
                this.mIcons = null;
                return;
            }

            if (this.mIcons == null)
                this.mIcons = new ImageList();

            // The list is rebuilt from scratch each time, so an icon keyed by a command that is
            // gone does not remain.
            this.mIcons.Images.Clear();
            this.mIcons.ImageSize = new Size(this.mIconSize, this.mIconSize);

            foreach (vdCommandLine.Command command in commands)
            {
                // Commands without an icon get no entry, and list_DrawItem then draws their text
                // alone.
                if (command.Icon != null)
                {
                    this.mIcons.Images.Add(command.MainCommand, command.Icon);
                }
            }
        }

        /// <summary>
        /// Reloads icons from the linked command line's own command list, skipping the work when
        /// that list is null or empty.
        /// </summary>
        internal void LoadImages()
        {
            if (mCommandLine == null) return;
            if (mCommandLine.EnablePopupForm == false) return;
            if (mCommandLine.mcommands == null) return;
            if (mCommandLine.mcommands.Count == 0) return;

            this.LoadImages(mCommandLine.mcommands);

        }

        /// <summary>
        /// Measures every MainCommand in the popup font and adds 30 pixels of slack; a widest name
        /// of 120.4 gives 150.4, truncated to 150.
        /// </summary>
        private int CalculateWidth()
        {
            float maxWidth = 0;
            Graphics grfx = this.list.CreateGraphics();
            foreach (vdCommandLine.Command command in mCommandLine.mcommands)
            {
                float Width = grfx.MeasureString(command.MainCommand, this.mPopupFormFont).Width;
                maxWidth = Math.Max(maxWidth, Width);
            }
            maxWidth = maxWidth + 30;
            return (int)maxWidth;
        }

        private int CalculateHeaderHeight()
        {
            // The difference between the outer and client heights is the title bar and border,
            // plus 4 pixels; a 200-pixel form with a 174-pixel client area gives 30.
            return this.Height - this.ClientRectangle.Height + 4;
        }

        private void FixFormSize()
        {
            // With no items there is no item 0 to measure, so the size is left as it was.
            if (list.Items.Count == 0) return;

            // Without a frame, 4 pixels are added; with one, the header height replaces that
            // value.
            int constHeight = 4;
            if (this.mShowPopupFormPerigram == true)
                constHeight = CalculateHeaderHeight();

            int itemHeight = list.GetItemRectangle(0).Height;
            // Caps the visible rows: with 28-pixel items and a 4-pixel constant, 3 matches give
            // 3*28+4 = 88, while 25 matches are capped at 10*28+4 = 284 and the list scrolls.
            int maxListHeight = this.mMaxNumberOfCommandsShown * itemHeight + constHeight;
            this.Height = Math.Min(this.mCommandCount * itemHeight + constHeight, maxListHeight);

            int w = this.mPopupFormWidth;
            // A width below 1 means size to the widest command name.
            if (this.mPopupFormWidth < 1)
                w = CalculateWidth();
            this.Width = w;

            // Placement above the text box depends on the new height, so it is recomputed after
            // resizing.
            CalculateFormInsertionPoint();
        }

        private void AddCommandToList(vdCommandLine.Command command)
        {
            // Duplicates are skipped by name, so a command stays at the position of the earliest
            // pass that added it.
            if (this.list.Items.Contains(command.MainCommand)) return;
            this.list.Items.Add(command.MainCommand);
            this.mCommandCount++;
        }

        /// <summary>
        /// Lists matches in three passes of decreasing strength: a shortcut equal to the typed
        /// text, then a shortcut or main name starting with it, then a main name or shortcut
        /// containing it. Typing "li" would list a command with shortcut "li" first, one named
        /// "line" next, and one named "polyline" last. An empty typed text matches every name in
        /// the second pass.
        /// </summary>
        internal void FillCommands()
        {
            if (mCommandLine == null) return;
            if (mCommandLine.mcommands == null) return;

            list.Items.Clear();
            mSelected = -1;
            mCommandCount = 0;

            // Stored lowered so the later Contains tests can use it as is.
            this.mUserString = this.mUserString.ToLower();

            // add full match commands at top of the list
            foreach (vdCommandLine.Command command in this.mCommandLine.mcommands)
            {
                foreach (string str in command.ShortCuts)
                {
                    if (str.ToLower().Equals(mUserString.ToLower()))
                    {
                        this.AddCommandToList(command);
                        // One equal shortcut is enough to add the command, so the remaining
                        // shortcuts are not checked.
                        break;
                    }
                }
            }

            // add normal match commands
            foreach (vdCommandLine.Command command in this.mCommandLine.mcommands)
            {
                foreach (string str in command.ShortCuts)
                {
                    if (str.ToLower().StartsWith(mUserString.ToLower()))
                    {
                        // Even when a shortcut matches, the MainCommand is what is listed.
                        this.AddCommandToList(command);
                    }
                }
                if (command.MainCommand.ToLower().StartsWith(mUserString.ToLower()))
                {
                    this.AddCommandToList(command);
                }
            }

            // add not perfect match commands 
            foreach (vdCommandLine.Command command in this.mCommandLine.mcommands)
            {
                if (command.MainCommand.ToLower().Contains(mUserString))
                {
                    this.AddCommandToList(command);
                    // Once the main name has added the command, its shortcuts need not be checked.
                    continue;
                }

                foreach (string str in command.ShortCuts)
                {
                    if (str.ToLower().Contains(mUserString))
                    {
                        this.AddCommandToList(command);
                    }
                }
            }
            
            // Runs before the empty test below; FixFormSize itself returns early when nothing
            // matched.
            FixFormSize();

            if (this.list.Items.Count == 0)
            {
                mShowTimer.Enabled = false;
                this.HidePopupNow();
                return;
            }
        }

        internal bool isFormVisible()
        {
            return this.isShown && base.Visible;
        }

        internal void ShowPopupForm()
        {
            if (mCommandLine == null) return;
            if (mCommandLine.EnablePopupForm == false) return;
            if (mCommandLine.mcommands == null) return;
            if (mCommandLine.mcommands.Count == 0) return;

            // mIcons can be null here, either because LoadImages returned early or because
            // Unitialize cleared it, and a null list is treated like an empty one.
            if (mCommandLine.PopupFormShowIcons == true && (mIcons == null || mIcons.Images.Count == 0))
            {
                //load images
                LoadImages();
            }

            // An already visible form is left as it is and not refilled here.
            if (base.Visible == true)
            {
                mShowTimer.Enabled = false;
                return;
            }


            // Refilling also resizes the form, so it happens before the position is computed.
            FillCommands();

            if (this.list.Items.Count == 0)
            {
                mShowTimer.Enabled = false;
                this.HidePopupNow();
                return;
            }

            CalculateFormInsertionPoint();

            // The form is made topmost and visible before focus is moved back, so typing continues
            // in the text box while the list stays in view.
            base.TopMost = true;
            base.BringToFront();
            base.Visible = true;

            this.isShown = true;

            this.disableHideFormOnLostFocus = true;
            mCommandLine.UserText.Focus();
            this.disableHideFormOnLostFocus = false;
            // The caret goes to the end of the text with nothing selected.
            mCommandLine.UserText.SelectionStart = mCommandLine.UserText.Text.Length;
            mCommandLine.UserText.SelectionLength = 0;
        }

        private void CalculateFormInsertionPoint()
        {
            Point controlLocation = new Point();

            if (mCommandLine == null) return;

            // Below places the top edge 5 pixels under the text box; otherwise the form's own
            // height plus 5 pixels is subtracted so its bottom edge sits 5 pixels above the box.
            // Both points are converted to screen coordinates.
            if (mPopupFormShowBelow == (int)PopupFormShowBelow.Below)
                controlLocation = this.mCommandLine.UserText.PointToScreen(new Point(0, this.mCommandLine.UserText.Height + 5));
            else
                controlLocation = this.mCommandLine.UserText.PointToScreen(new Point(0, -this.Height - 5));
            base.Location = controlLocation;
        }

        //timer handling
        private void mHideTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each HidePopup hide only once.
            this.mHideTimer.Enabled = false;
            this.Hide();
            this.isShown = false;
        }

        internal void HidePopup()
        {
            if (this.isFormVisible() == true)
            {
                // Hiding is delayed by one interval rather than done at once, and nothing happens
                // when the form is not shown.
                this.mHideTimer.Interval = this.mInterval;
                this.mHideTimer.Enabled = true;
            }
        }

        internal void HidePopupNow()
        {
            // Stops any pending delayed hide so it cannot fire after this call.
            this.mHideTimer.Enabled = false;
            this.Hide();
            this.isShown = false;
        }

        private void list_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string line = list.SelectedItem as string;
            // Blank or non-string items leave the text box unchanged.
            if (line == null) return;
            line = line.Trim();

            if (line == "") return;

            this.mSelected = list.SelectedIndex;

            // The flag is cleared while the text box text is replaced and set again once the caret
            // has been placed.
            this.mCommandLine.mUseTextChanged = false;

            this.mCommandLine.UserText.Text = line.ToString();

            this.disableHideFormOnLostFocus = true;
            this.mCommandLine.UserText.Focus();
            this.disableHideFormOnLostFocus = false;

            this.mCommandLine.UserText.SelectionStart = this.mCommandLine.UserText.Text.Length;
            this.mCommandLine.UserText.SelectionLength = 0;

            this.mCommandLine.mUseTextChanged = true;

        }

        private void list_DoubleClick(object sender, System.EventArgs e)
        {
            // The hide is only scheduled, so the form is still up when the command is submitted
            // below.
            this.HidePopup();
            this.mCommandLine.UserText.Focus();

            // Off Windows the selected name is passed straight to PostExecuteCommand; on Windows
            // an Enter key-down is queued to the text box instead, which submits whatever text it
            // holds.
            if (!Kernel32.IsWindowsPlatform)
            {
                if (this.list.SelectedItem == null) return;

                this.mCommandLine.PostExecuteCommand(this.list.SelectedItem.ToString());
                return;
            }

            MessageManager.PostMessage(this.mCommandLine.UserText.Handle, WM_KEYDOWN, new IntPtr((int)Keys.Enter), IntPtr.Zero);
        }

        private void list_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;

            Rectangle r;
            // With icons, the text area starts after the icon plus 4 pixels; for a 250-pixel item
            // and 24-pixel icons it begins at 28.
            if (mPopupFormShowIcons == true)
            {
                r = new Rectangle(e.Bounds.Left + mIconSize + 4, e.Bounds.Top + mMargin, e.Bounds.Width - mIconSize, e.Bounds.Height - 2 * mMargin);
            }
            else
            {
                r = new Rectangle(e.Bounds.Left, e.Bounds.Top + mMargin, e.Bounds.Width, e.Bounds.Height - 2 * mMargin);
            }

            bool IsSelected = (e.Index == list.SelectedIndex);

            Brush brush = Brushes.Black;
            // The whole item bounds are filled first so the previous highlight is painted over
            // when the selection moves.
            if (IsSelected)
            {
                e.Graphics.FillRectangle(mPopuphighlightColor, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
                brush = System.Drawing.Brushes.White;
            }
            else
            {
                e.Graphics.FillRectangle(this.mPopupBackColor, new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
                brush = System.Drawing.Brushes.Black;
            }

            string text = list.Items[e.Index] as string;
            if (mPopupFormShowIcons == true)
            {
                if (this.mIcons != null && this.mIcons.Images.Count != 0)
                {
                    // Icons are looked up by the item text, which is the MainCommand used as the
                    // key in LoadImages.
                    int iArrayIndex = mIcons.Images.IndexOfKey(text);
                    if (iArrayIndex != -1)
                    {
                        e.Graphics.DrawImage(mIcons.Images[iArrayIndex], new Point(e.Bounds.Location.X + 2, e.Bounds.Location.Y + this.mMargin + 1));
                    }
                }
            }

            SizeF size = e.Graphics.MeasureString(text, this.mPopupFormFont);
            float subRectLeft = r.Left;
            if (mCenterText == true)
            {
                // Centers within the text area: a 226-wide area starting at 28 with 80-pixel text
                // starts at 28+113-40 = 101.
                subRectLeft = subRectLeft + r.Width / 2 - size.Width / 2;
            }

            // Text is centered vertically in the full item bounds, not in the margin-reduced
            // rectangle.
            float subRectTop = e.Bounds.Top + (e.Bounds.Height / 2 - size.Height / 2);

            e.Graphics.DrawString(text, this.mPopupFormFont, brush, subRectLeft, subRectTop);

        }

        private void list_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Items are as tall as the larger of the font height and the icon size, plus both
            // margins; a 19-pixel font with 24-pixel icons gives 28.
            int height = Math.Max(this.mPopupFormFont.Height, this.mIconSize);
            e.ItemHeight = height + mMargin * 2;
            return;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the brushes, font, timers and icon
            // list are not released by this method.
            if (disposing && (components != null))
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
            this.list = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.list.FormattingEnabled = true;
            this.list.Location = new System.Drawing.Point(0, 0);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(246, 174);
            this.list.TabIndex = 0;
            this.list.TabStop = false;
            this.list.UseTabStops = false;
            this.list.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            this.list.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.list_MeasureItem);
            this.list.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            this.list.DoubleClick += new System.EventHandler(this.list_DoubleClick);
            // 
            // PopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 174);
            this.ControlBox = false;
            this.Controls.Add(this.list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopUp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Commands";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
