using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DaldaDex;


namespace DaldaDex
{
    public partial class frmMyBookRes : Form

    {
        /// <summary>
        /// Ends each control's init and resumes layout, so all control setup must precede it.
        /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMyBookRes));
            TVSSSS.Dock = System.Windows.Forms.DockStyle.Fill;
            TVSSSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVSSSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVSSSS.HideSelection = false;
            TVSSSS.Location = new System.Drawing.Point(0, 28);
            TVSSSS.Name = "TVSSSS";
            TVSSSS.Size = new System.Drawing.Size(572, 529);
            TVSSSS.TabIndex = 79;
            TVSSSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label15
            // 
            label15.BorderStyle = BorderStyle.FixedSingle;
            label15.Dock = System.Windows.Forms.DockStyle.Top;
            label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label15.Location = new System.Drawing.Point(0, 0);
            label15.Name = "label15";
            label15.Padding = new System.Windows.Forms.Padding(5);
            label15.Size = new System.Drawing.Size(572, 28);
            label15.TabIndex = 67;
            label15.Text = "Selected Resources";             
            // 
            // tabBUMB
            // 
            tabBUMB.BorderStyle = BorderStyle.FixedSingle;
            tabBUMB.Controls.Add(SCBU);
            tabBUMB.Cursor = System.Windows.Forms.Cursors.Default;
            tabBUMB.Location = new System.Drawing.Point(4, 22);
            tabBUMB.Name = "tabBUMB";
            tabBUMB.Padding = new System.Windows.Forms.Padding(5);
            tabBUMB.Size = new System.Drawing.Size(1262, 635);
            tabBUMB.TabIndex = 20;
            tabBUMB.Text = "BackUp / Restore";
            tabBUMB.UseVisualStyleBackColor = true;
            // 
            // SCBU
            // 
            SCBU.BorderStyle = BorderStyle.FixedSingle;
            SCBU.Dock = System.Windows.Forms.DockStyle.Fill;
            SCBU.FixedPanel = FixedPanel.Panel1;
            SCBU.IsSplitterFixed = true;
            SCBU.Location = new System.Drawing.Point(5, 5);
            SCBU.Name = "SCBU";
            SCBU.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCBU.Panel1
            // 
            SCBU.Panel1.Controls.Add(btnRestoreMBData);
            SCBU.Panel1.Controls.Add(btnBUMB);
            // 
            // SCBU.Panel2
            // 
            SCBU.Panel2.Controls.Add(splitContainer40);
            SCBU.Size = new System.Drawing.Size(1250, 623);
            SCBU.SplitterDistance = 54;
            SCBU.TabIndex = 53;
            // 
            // btnRestoreMBData
            // 
            btnRestoreMBData.Location = new System.Drawing.Point(583, 16);
            btnRestoreMBData.Name = "btnRestoreMBData";
            btnRestoreMBData.Size = new System.Drawing.Size(161, 25);
            btnRestoreMBData.TabIndex = 51;
            btnRestoreMBData.Text = "Restore MyBook Data";
            btnRestoreMBData.UseVisualStyleBackColor = true;
            btnRestoreMBData.Click += new System.EventHandler(btnRestoreMBData_Click);
            // 
            // btnBUMB
            // 
            btnBUMB.Location = new System.Drawing.Point(8, 16);
            btnBUMB.Name = "btnBUMB";
            btnBUMB.Size = new System.Drawing.Size(161, 25);
            btnBUMB.TabIndex = 49;
            btnBUMB.Text = "BackUp My Book Data";
            btnBUMB.UseVisualStyleBackColor = true;
            btnBUMB.Click += new System.EventHandler(btnBUMB_Click);
            // 
            // splitContainer40
            // 
            splitContainer40.BorderStyle = BorderStyle.FixedSingle;
            splitContainer40.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer40.FixedPanel = FixedPanel.Panel1;
            splitContainer40.IsSplitterFixed = true;
            splitContainer40.Location = new System.Drawing.Point(0, 0);
            splitContainer40.Name = "splitContainer40";
            // 
            // splitContainer40.Panel1
            // 
            splitContainer40.Panel1.Controls.Add(TVTablesMB);
            // 
            // splitContainer40.Panel2
            // 
            splitContainer40.Panel2.Controls.Add(TVPrjSettingsFileMB);
            splitContainer40.Size = new System.Drawing.Size(1250, 565);
            splitContainer40.SplitterDistance = 400;
            splitContainer40.TabIndex = 54;
            // 
            // TVTablesMB
            // 
            TVTablesMB.BorderStyle = BorderStyle.FixedSingle;
            TVTablesMB.Dock = System.Windows.Forms.DockStyle.Fill;
            TVTablesMB.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVTablesMB.HideSelection = false;
            TVTablesMB.Location = new System.Drawing.Point(0, 0);
            TVTablesMB.Name = "TVTablesMB";
            TVTablesMB.Size = new System.Drawing.Size(398, 563);
            TVTablesMB.TabIndex = 50;
            TVTablesMB.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            TVTablesMB.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVTablesMB_AfterSelect);
            // 
            // TVPrjSettingsFileMB
            // 
            TVPrjSettingsFileMB.BorderStyle = BorderStyle.FixedSingle;
            TVPrjSettingsFileMB.Dock = System.Windows.Forms.DockStyle.Fill;
            TVPrjSettingsFileMB.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVPrjSettingsFileMB.HideSelection = false;
            TVPrjSettingsFileMB.Location = new System.Drawing.Point(0, 0);
            TVPrjSettingsFileMB.Name = "TVPrjSettingsFileMB";
            TVPrjSettingsFileMB.Size = new System.Drawing.Size(844, 563);
            TVPrjSettingsFileMB.TabIndex = 52;
            TVPrjSettingsFileMB.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // tabDataViewer
            // 
            tabDataViewer.BorderStyle = BorderStyle.FixedSingle;
            tabDataViewer.Controls.Add(splitContainer35);
            tabDataViewer.Location = new System.Drawing.Point(4, 22);
            tabDataViewer.Name = "tabDataViewer";
            tabDataViewer.Padding = new System.Windows.Forms.Padding(5);
            tabDataViewer.Size = new System.Drawing.Size(1262, 635);
            tabDataViewer.TabIndex = 23;
            tabDataViewer.Text = "Data Viewer";
            tabDataViewer.UseVisualStyleBackColor = true;
            // 
            // splitContainer35
            // 
            splitContainer35.BorderStyle = BorderStyle.FixedSingle;
            splitContainer35.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer35.Location = new System.Drawing.Point(5, 5);
            splitContainer35.Name = "splitContainer35";
            splitContainer35.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer35.Panel1
            // 
            splitContainer35.Panel1.Controls.Add(btnDelDataDelete);
            splitContainer35.Panel1.Controls.Add(rbtnDelView);  
            splitContainer35.Panel1.Controls.Add(rbtnView); 
            splitContainer35.Panel1.Controls.Add(btnDataViewerView);
            // 
            // splitContainer35.Panel2
            // 
            splitContainer35.Panel2.Controls.Add(splitContainer36);
            splitContainer35.Size = new System.Drawing.Size(1250, 623);
            splitContainer35.SplitterDistance = 54;
            splitContainer35.TabIndex = 55;
            // 
            // btnDelDataDelete
            // 
            btnDelDataDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDelDataDelete.Location = new System.Drawing.Point(510, 20);
            btnDelDataDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDelDataDelete.Name = "btnDelDataDelete";
            btnDelDataDelete.Size = new System.Drawing.Size(100, 25);
            btnDelDataDelete.TabIndex = 55;
            btnDelDataDelete.Text = "Delete";
            btnDelDataDelete.UseVisualStyleBackColor = true;
            btnDelDataDelete.Click += new System.EventHandler(btnDelDataDelete_Click);
            // 
            // rbtnDelView
            // 
            rbtnDelView.AutoSize = true;
            rbtnDelView.Location = new System.Drawing.Point(121, 20);
            rbtnDelView.Name = "rbtnDelView";
            rbtnDelView.Size = new System.Drawing.Size(117, 17);
            rbtnDelView.TabIndex = 54;
            rbtnDelView.Text = "Delete Data Viewer";
            rbtnDelView.UseVisualStyleBackColor = true;
            rbtnDelView.CheckedChanged += new System.EventHandler(rbtnDelView_CheckedChanged);
            // 
            // rbtnView
            // 
            rbtnView.AutoSize = true;
            rbtnView.Checked = true;
            rbtnView.Location = new System.Drawing.Point(7, 20);
            rbtnView.Name = "rbtnView";
            rbtnView.Size = new System.Drawing.Size(83, 17);
            rbtnView.TabIndex = 53;
            rbtnView.TabStop = true;
            rbtnView.Text = "Data Viewer";
            rbtnView.UseVisualStyleBackColor = true;
            rbtnView.CheckedChanged += new System.EventHandler(rbtnView_CheckedChanged);
            // 
            // btnDataViewerView
            // 
            btnDataViewerView.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDataViewerView.Location = new System.Drawing.Point(404, 20);
            btnDataViewerView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDataViewerView.Name = "btnDataViewerView";
            btnDataViewerView.Size = new System.Drawing.Size(100, 25);
            btnDataViewerView.TabIndex = 52;
            btnDataViewerView.Text = "View";
            btnDataViewerView.UseVisualStyleBackColor = true;
            btnDataViewerView.Click += new System.EventHandler(btnDataViewerView_Click);
            // 
            // splitContainer36
            // 
            splitContainer36.BorderStyle = BorderStyle.FixedSingle;
            splitContainer36.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer36.FixedPanel = FixedPanel.Panel1;
            splitContainer36.IsSplitterFixed = true;
            splitContainer36.Location = new System.Drawing.Point(0, 0);
            splitContainer36.Name = "splitContainer36";
            // 
            // splitContainer36.Panel1
            // 
            splitContainer36.Panel1.Controls.Add(TVDataViewer);
            // 
            // splitContainer36.Panel2
            // 
            splitContainer36.Panel2.Controls.Add(SPSCDataViewer);
            splitContainer36.Size = new System.Drawing.Size(1250, 565);
            splitContainer36.SplitterDistance = 406;
            splitContainer36.TabIndex = 0;
            // 
            // TVDataViewer
            // 
            TVDataViewer.BorderStyle = BorderStyle.FixedSingle;
            TVDataViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDataViewer.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDataViewer.HideSelection = false;
            TVDataViewer.Location = new System.Drawing.Point(0, 0);
            TVDataViewer.Name = "TVDataViewer";
            TVDataViewer.Size = new System.Drawing.Size(404, 563);
            TVDataViewer.TabIndex = 51;
            TVDataViewer.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            TVDataViewer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDataViewer_AfterSelect);
            // 
            // SPSCDataViewer
            // 
            SPSCDataViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            SPSCDataViewer.Location = new System.Drawing.Point(0, 0);
            SPSCDataViewer.Name = "SPSCDataViewer";
            SPSCDataViewer.Size = new System.Drawing.Size(838, 563);
            SPSCDataViewer.TabIndex = 53;
            SPSCDataViewer.Text = "spreadsheetControl1";
            // 
            // tabMerge
            // 
            tabMerge.BorderStyle = BorderStyle.FixedSingle;
            tabMerge.Controls.Add(splitContainer6);
            tabMerge.Location = new System.Drawing.Point(4, 22);
            tabMerge.Name = "tabMerge";
            tabMerge.Padding = new System.Windows.Forms.Padding(5);
            tabMerge.Size = new System.Drawing.Size(1262, 635);
            tabMerge.TabIndex = 27;
            tabMerge.Text = "Merge";
            tabMerge.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = BorderStyle.FixedSingle;
            splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer6.FixedPanel = FixedPanel.Panel1;
            splitContainer6.IsSplitterFixed = true;
            splitContainer6.Location = new System.Drawing.Point(5, 5);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(btnMergeClearList);
            splitContainer6.Panel1.Controls.Add(btnMerge);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(splitContainer4);
            splitContainer6.Size = new System.Drawing.Size(1250, 623);
            splitContainer6.SplitterDistance = 60;
            splitContainer6.TabIndex = 38;
            // 
            // btnMergeClearList
            // 
            btnMergeClearList.Location = new System.Drawing.Point(164, 16);
            btnMergeClearList.Name = "btnMergeClearList";
            btnMergeClearList.Size = new System.Drawing.Size(150, 27);
            btnMergeClearList.TabIndex = 38;
            btnMergeClearList.Text = "Clear LIst";
            btnMergeClearList.UseVisualStyleBackColor = true;
            btnMergeClearList.Click += new System.EventHandler(btnMergeClearList_Click);
            // 
            // btnMerge
            // 
            btnMerge.Location = new System.Drawing.Point(8, 16);
            btnMerge.Name = "btnMerge";
            btnMerge.Size = new System.Drawing.Size(150, 27);
            btnMerge.TabIndex = 37;
            btnMerge.Text = "Merge";
            btnMerge.UseVisualStyleBackColor = true;
            btnMerge.Click += new System.EventHandler(btnMerge_Click);
            // 
            // splitContainer4
            // 
            splitContainer4.BorderStyle = BorderStyle.FixedSingle;
            splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer4.Location = new System.Drawing.Point(0, 0);
            splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(TVMergeRes);
            splitContainer4.Panel1.Controls.Add(label39);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(splitContainer5);
            splitContainer4.Size = new System.Drawing.Size(1250, 559);
            splitContainer4.SplitterDistance = 378;
            splitContainer4.TabIndex = 0;
            // 
            // TVMergeRes
            // 
            TVMergeRes.Dock = System.Windows.Forms.DockStyle.Fill;
            TVMergeRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVMergeRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVMergeRes.HideSelection = false;
            TVMergeRes.Location = new System.Drawing.Point(0, 28);
            TVMergeRes.Name = "TVMergeRes";
            TVMergeRes.Size = new System.Drawing.Size(376, 529);
            TVMergeRes.TabIndex = 16;
            TVMergeRes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            TVMergeRes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMergeRes_AfterSelect);
            // 
            // label39
            // 
            label39.BorderStyle = BorderStyle.FixedSingle;
            label39.Dock = System.Windows.Forms.DockStyle.Top;
            label39.Location = new System.Drawing.Point(0, 0);
            label39.Name = "label39";
            label39.Padding = new System.Windows.Forms.Padding(5);
            label39.Size = new System.Drawing.Size(376, 28);
            label39.TabIndex = 15;
            label39.Text = "Resources";
            // 
            // splitContainer5
            // 
            splitContainer5.BorderStyle = BorderStyle.FixedSingle;
            splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer5.FixedPanel = FixedPanel.Panel1;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new System.Drawing.Point(0, 0);
            splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(TVMergeDupRes);
            splitContainer5.Panel1.Controls.Add(label40);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(TVMerged);
            splitContainer5.Size = new System.Drawing.Size(868, 559);
            splitContainer5.SplitterDistance = 427;
            splitContainer5.TabIndex = 0;
            // 
            // TVMergeDupRes
            // 
            TVMergeDupRes.CheckBoxes = true;
            TVMergeDupRes.Dock = System.Windows.Forms.DockStyle.Fill;
            TVMergeDupRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVMergeDupRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVMergeDupRes.HideSelection = false;
            TVMergeDupRes.Location = new System.Drawing.Point(0, 28);
            TVMergeDupRes.Name = "TVMergeDupRes";
            TVMergeDupRes.Size = new System.Drawing.Size(425, 529);
            TVMergeDupRes.TabIndex = 16;
            TVMergeDupRes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label40
            // 
            label40.BorderStyle = BorderStyle.FixedSingle;
            label40.Dock = System.Windows.Forms.DockStyle.Top;
            label40.Location = new System.Drawing.Point(0, 0);
            label40.Name = "label40";
            label40.Padding = new System.Windows.Forms.Padding(5);
            label40.Size = new System.Drawing.Size(425, 28);
            label40.TabIndex = 15;
            label40.Text = "Duplicate Resources";
            // 
            // TVMerged
            // 
            TVMerged.Dock = System.Windows.Forms.DockStyle.Fill;
            TVMerged.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVMerged.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVMerged.HideSelection = false;
            TVMerged.Location = new System.Drawing.Point(0, 0);
            TVMerged.Name = "TVMerged";
            TVMerged.Size = new System.Drawing.Size(435, 557);
            TVMerged.TabIndex = 17;
            TVMerged.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            TVMerged.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMerged_AfterSelect);
            // 
            // tabComp1
            // 
            tabComp1.Controls.Add(splitContainer10);
            tabComp1.Location = new System.Drawing.Point(4, 22);
            tabComp1.Name = "tabComp1";
            tabComp1.Padding = new System.Windows.Forms.Padding(5);
            tabComp1.Size = new System.Drawing.Size(1262, 635);
            tabComp1.TabIndex = 28;
            tabComp1.Text = "Modify Composition";
            this.tabComp1.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            splitContainer10.BorderStyle = BorderStyle.FixedSingle;
            splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer10.FixedPanel = FixedPanel.Panel1;
            splitContainer10.IsSplitterFixed = true;
            splitContainer10.Location = new System.Drawing.Point(5, 5);
            splitContainer10.Name = "splitContainer10";
            splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            splitContainer10.Panel1.Controls.Add(btnCompModifyDirectAll);
            splitContainer10.Panel1.Controls.Add(btnCompModifySave);
            // 
            // splitContainer10.Panel2
            // 
            splitContainer10.Panel2.Controls.Add(splitContainer8); 
            splitContainer10.Size = new System.Drawing.Size(1252, 625);
            splitContainer10.SplitterDistance = 55;
            splitContainer10.TabIndex = 1;
            // 
            // btnCompModifyDirectAll
            // 
            btnCompModifyDirectAll.Location = new System.Drawing.Point(170, 13);
            btnCompModifyDirectAll.Name = "btnCompModifyDirectAll";
            btnCompModifyDirectAll.Size = new System.Drawing.Size(150, 27);
            btnCompModifyDirectAll.TabIndex = 38;
            btnCompModifyDirectAll.Text = "Save";
            btnCompModifyDirectAll.UseVisualStyleBackColor = true;
            // 
            // btnCompModifySave
            // 
            btnCompModifySave.Location = new System.Drawing.Point(14, 13);
            btnCompModifySave.Name = "btnCompModifySave";
            btnCompModifySave.Size = new System.Drawing.Size(150, 27);
            btnCompModifySave.TabIndex = 37;
            btnCompModifySave.Text = "Save";
            btnCompModifySave.UseVisualStyleBackColor = true;
            btnCompModifySave.Click += new System.EventHandler(this.btnCompModifySave_Click);
            // 
            // splitContainer8
            // 
            splitContainer8.BorderStyle = BorderStyle.FixedSingle;
            splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer8.FixedPanel = FixedPanel.Panel1;
            splitContainer8.IsSplitterFixed = true;
            splitContainer8.Location = new System.Drawing.Point(0, 0);
            splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            splitContainer8.Panel1.Controls.Add(TVCompModify);
            splitContainer8.Panel1.Controls.Add(label23);
            // 
            // splitContainer8.Panel2
            // 
            splitContainer8.Panel2.Controls.Add(SpShCompModify);
            splitContainer8.Size = new System.Drawing.Size(1252, 566);
            splitContainer8.SplitterDistance = 400;
            splitContainer8.TabIndex = 0;
            // 
            // TVCompModify
            // 
            TVCompModify.Dock = System.Windows.Forms.DockStyle.Fill;
            TVCompModify.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVCompModify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVCompModify.HideSelection = false;
            TVCompModify.Location = new System.Drawing.Point(0, 28);
            TVCompModify.Name = "TVCompModify";
            TVCompModify.Size = new System.Drawing.Size(398, 536);
            TVCompModify.TabIndex = 87;
            TVCompModify.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            TVCompModify.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVCompModify_AfterSelect);
            // 
            // label23
            // 
            label23.BorderStyle = BorderStyle.FixedSingle;
            label23.Dock = System.Windows.Forms.DockStyle.Top;
            label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label23.Location = new System.Drawing.Point(0, 0);
            label23.Name = "label23";
            label23.Padding = new System.Windows.Forms.Padding(5);
            label23.Size = new System.Drawing.Size(398, 28);
            label23.TabIndex = 88;
            label23.Text = "Resources (Parent)";
            // 
            // SpShCompModify
            // 
            SpShCompModify.Dock = System.Windows.Forms.DockStyle.Fill;
            SpShCompModify.Location = new System.Drawing.Point(0, 0);
            SpShCompModify.Name = "SpShCompModify";
            SpShCompModify.Size = new System.Drawing.Size(846, 564);
            SpShCompModify.TabIndex = 2;
            SpShCompModify.Text = "spreadsheetControl1";
            SpShCompModify.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShCompModify_MouseClick);
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // frmMyBookRes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1270, 661);
            this.Controls.Add(TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMyBookRes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "My Book";
            this.Load += new System.EventHandler(this.frmStdMyBook_Load);
            this.TC.ResumeLayout(false);
            this.tabVerticals.ResumeLayout(false);
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel1.PerformLayout();
            this.splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            this.splitContainer13.ResumeLayout(false);
            this.splitContainer22.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).EndInit();
            this.splitContainer22.ResumeLayout(false);
            this.tabResource.ResumeLayout(false);
            this.SCRes1.Panel1.ResumeLayout(false);
            this.SCRes1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRes1)).EndInit();
            this.SCRes1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabComposition.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.splitContainer28.Panel1.ResumeLayout(false);
            this.splitContainer28.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).EndInit();
            this.splitContainer28.ResumeLayout(false);
            this.splitContainer30.Panel1.ResumeLayout(false);
            this.splitContainer30.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).EndInit();
            this.splitContainer30.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel1.PerformLayout();
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.tabCompAna.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TLCompAna)).EndInit();
            this.tabCompRates.ResumeLayout(false);
            this.splitContainer33.Panel1.ResumeLayout(false);
            this.splitContainer33.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer33)).EndInit();
            this.splitContainer33.ResumeLayout(false);
            this.tabCompFactors.ResumeLayout(false);
            this.SCCompFactor2.Panel1.ResumeLayout(false);
            this.SCCompFactor2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCCompFactor2)).EndInit();
            this.SCCompFactor2.ResumeLayout(false);
            this.SCCompFactor1.Panel1.ResumeLayout(false);
            this.SCCompFactor1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCCompFactor1)).EndInit();
            this.SCCompFactor1.ResumeLayout(false);
            this.tabResCapacity.ResumeLayout(false);
            this.SCResCapacity.Panel1.ResumeLayout(false);
            this.SCResCapacity.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCResCapacity)).EndInit();
            this.SCResCapacity.ResumeLayout(false);
            this.splitContainer18.Panel1.ResumeLayout(false);
            this.splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).EndInit();
            this.splitContainer18.ResumeLayout(false);
            this.tabNew.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.SCAddNew1.Panel1.ResumeLayout(false);
            this.SCAddNew1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCAddNew1)).EndInit();
            this.SCAddNew1.ResumeLayout(false);
            this.SCAddNew2.Panel1.ResumeLayout(false);
            this.SCAddNew2.Panel2.ResumeLayout(false);
            this.SCAddNew2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCAddNew2)).EndInit();
            this.SCAddNew2.ResumeLayout(false);
            this.GrBox.ResumeLayout(false);
            this.GrBox.PerformLayout();
            this.tabUnit.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.SCUnits.Panel1.ResumeLayout(false);
            this.SCUnits.Panel2.ResumeLayout(false);
            this.SCUnits.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCUnits)).EndInit();
            this.SCUnits.ResumeLayout(false);
            this.tabAltUnits.ResumeLayout(false);
            this.SCAltUnit.Panel1.ResumeLayout(false);
            this.SCAltUnit.Panel1.PerformLayout();
            this.SCAltUnit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCAltUnit)).EndInit();
            this.SCAltUnit.ResumeLayout(false);
            this.splitContainer42.Panel1.ResumeLayout(false);
            this.splitContainer42.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer42)).EndInit();
            this.splitContainer42.ResumeLayout(false);
            this.tabSS.ResumeLayout(false);
            this.SCSS1.Panel1.ResumeLayout(false);
            this.SCSS1.Panel1.PerformLayout();
            this.SCSS1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCSS1)).EndInit();
            this.SCSS1.ResumeLayout(false);
            this.SCSS3.Panel1.ResumeLayout(false);
            this.SCSS3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCSS3)).EndInit();
            this.SCSS3.ResumeLayout(false);
            this.SCSS4.Panel1.ResumeLayout(false);
            this.SCSS4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCSS4)).EndInit();
            this.SCSS4.ResumeLayout(false);
            this.tabBUMB.ResumeLayout(false);
            this.SCBU.Panel1.ResumeLayout(false);
            this.SCBU.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCBU)).EndInit();
            this.SCBU.ResumeLayout(false);
            this.splitContainer40.Panel1.ResumeLayout(false);
            this.splitContainer40.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer40)).EndInit();
            this.splitContainer40.ResumeLayout(false);
            this.tabDataViewer.ResumeLayout(false);
            this.splitContainer35.Panel1.ResumeLayout(false);
            this.splitContainer35.Panel1.PerformLayout();
            this.splitContainer35.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer35)).EndInit();
            this.splitContainer35.ResumeLayout(false);
            this.splitContainer36.Panel1.ResumeLayout(false);
            this.splitContainer36.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer36)).EndInit();
            this.splitContainer36.ResumeLayout(false);
            this.tabMerge.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabComp1.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
