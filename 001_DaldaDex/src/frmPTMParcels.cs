/*
 * Manages land parcel groups in a window and shows them in a CAD drawing control. On the Declare
 * tab the Parcels helper adds, updates, deletes and reorders entries in a tree, and selecting a
 * node copies its text into the name box. Selecting the Data tab sets up the framed drawing
 * control, keeps its active document in a static field and fills a second tree. In that tree, a
 * node Name of three characters draws every parcel of that group as a closed polyline, and any
 * longer Name highlights the matching parcel. Each drawn entity carries an "xName" extended
 * property of "Parcel-" plus the parcel name, and erasing and highlighting match on that tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using CQBClasses;
using System.Collections.Generic;
using System.Resources;

namespace DaldaDex
{
    public class frmPTMParcels : System.Windows.Forms.Form
    {
        #region === Constructor //Edited On 5_12_21 =============================================

        /// <summary>
        /// Shared by the static drawing helpers and assigned only in TC_SelectedIndexChanged, so
        /// drawing, erasing and highlighting need the Data tab to have been selected first; until
        /// then they fail inside their own try blocks and change nothing.
        /// </summary>
        private static vdDocument mDocument;

        public frmPTMParcels()
        {
            // InitializeComponent later assigns AutoScaleMode.Font, and that later assignment is
            // the value that remains.
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            InitializeComponent();

        }
        #endregion === End Construction ========================================================

        #region=== Events ========================================================================

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from Parcels.xAdd is swallowed, so the form stays open with no
                // message.
                Parcels.xAdd(TVDeclare,txtName);
            }
            catch { }
        }

        private void frmPTMParcels_Load(object sender, EventArgs e)
        {
            try
            {
                // Default groups are added before the tree is filled, so the first fill of
                // TVDeclare includes them; unlike the button handlers, a failure here is reported
                // in a message box.
                Parcels.xAddDefaultGroups();
                Parcels.xPopTV3(TVDeclare);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            var keys = e.Button;

            // Leaving cancel false lets the drawing control carry on with its own mouse-up
            // handling.
            cancel = false;
        }
        #endregion === End Events ==============================================================

        #region === Subroutines ==================================================================

        private void TVParcel_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // Both trees use OwnerDrawText and are wired to this one handler, so they are
                // drawn the same way.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        #endregion === End Subroutines ===========================================================

        private void cmdMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The move-down handler calls the same Parcels.UpOrDown; only the boolean differs,
                // true here and false there.
                Parcels.UpOrDown(TVDeclare, true);
            }
            catch { }
        }
        // Move selected Node Down=============================================================

        private void cmdMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                Parcels.UpOrDown(TVDeclare, false);
            }
            catch { }
        }
        // Edit Selected Node==================================================================

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // txtName holds the text that TVDeclare_AfterSelect copied from the selected node,
                // unless the user has edited it since.
                Parcels.xUpDate(TVDeclare,txtName);
            }
            catch { }
        }
        // Delete Selected Node
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Parcels.xDelete3(TVDeclare,txtName);
            }
            catch { }
        }
        // Get Name when user clicks thru treeview

        private void TVDeclare_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // With no selected node, txtName keeps its previous text.
                if (TVDeclare.SelectedNode == null) return;
                txtName.Text = TVDeclare.SelectedNode.Text;
            }
            catch { }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the Data tab triggers setup; selecting Declare or Dwg does nothing here.
                if (TC.SelectedTab == tabData)
                {
                    // Hides the property grid, command line and layout tabs so only the drawing
                    // area is shown.
                    VDFC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.PropertyGrid, false);
                    VDFC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.CommandLine, false);
                    VDFC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.LayoutTab, false);
                   
                    
                    
                    mDocument = VDFC.BaseControl.ActiveDocument;
                    VDFC.BaseControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;
                    // The subscription is added on each selection of the Data tab, not once per
                    // form.
                    VDFC.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
                    // Zooming to extents before the redraw brings every existing entity into view
                    // on the white background.
                    VDFC.BaseControl.ActiveDocument.ZoomExtents();
                    VDFC.BaseControl.ActiveDocument.Redraw(true);
                    Parcels.xPopTV3(TVData);
                   
                }
            }
            catch { }
        }

        private void TVData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // PopTV9 runs before the null check, so it runs even when nothing is selected.
                Parcels.PopTV9(TVData);
                if (TVData.SelectedNode == null) return;
                String sTag = TVData.SelectedNode.Name;
                // For example, a Name of "001" draws that whole group, while a longer Name such as
                // "001005" highlights one parcel whose group is given by its first three
                // characters.
                if (sTag.Length == 3) DrawParcels(sTag); else HighLiteParcels(sTag);
            }
            catch { }
        }
        static void HighLiteParcels(String xID9)
        {
            try
            {
                // The group name comes from the first three characters of the ID and the parcel
                // name from the full ID.
                String xS = Parcels.xGetByID(xID9.Substring(0, 3)).xName;
                String xN = Parcels.xGetByID(xID9).xName;
                mDocument.ClearEraseItems();
                // Only DrawParcels creates this layer, so when the group has no layer the method
                // returns before changing any highlight.
                if (mDocument.Layers.FindName("Parcel-" + xS) == null) return;
                BaseFunctions.gvdDocumentClearNDraw(mDocument);
                // Entities tagged with this parcel's name are highlighted, other tagged entities
                // are unhighlighted, and untagged entities are left as they are.
                foreach (vdFigure vE in mDocument.ActiveLayOut.Entities)
                {
                    if (vE.XProperties.Count > 0)
                    {
                        Object xO = vE.XProperties["xName"];
                        if (xO != null)
                        {
                            if (xO.ToString().Trim() == "Parcel-" + xN)
                            {
                                vE.HighLight = true;
                            }
                            else
                            {
                                vE.HighLight = false;
                            }
                        }
                    }
                }
                mDocument.Redraw(true);
            }
            catch { }


        }
        static void DrawParcels(String xID3)
        {
            try
            {
               
                String xS = Parcels.xGetByID(xID3).xName;
            
                mDocument.ClearEraseItems();
                // The group's layer is reused if it exists and is created otherwise, so redrawing
                // a group does not add a second layer.
                vdLayer xLay = mDocument.Layers.FindName("Parcel-" + xS);
                if (xLay == null)
                {
                    xLay = mDocument.Layers.Add("Parcel-" + xS);
                }
                // Clears entities already tagged with this group's parcel names before the group is drawn again.
                foreach (Parcel xOld in Parcels.xGetList9(xID3)) EraseByName("Parcel-" + xOld.xName);
                // The layer is made active only after the old entities are erased and before the
                // new polylines are created.
                mDocument.ActiveLayer = xLay;

                // The list is fetched again after erasing, and each parcel in it becomes one
                // polyline.
                List<Parcel> xPL = Parcels.xGetList9(xID3);
               
                for(int i = 0; i < xPL.Count; i++)
                {
                    DrawParcelSingle(xPL[i]);
                }
                BaseFunctions.gvdDocumentClearNDraw(mDocument);
            }
            catch { }

        }
        /// <summary>
        /// Comparison is exact and case-sensitive after trimming the tag; each match is marked
        /// deleted and then cleared before the redraw.
        /// </summary>
        internal static void EraseByName(String xName)
        {
            try
            {
                foreach (vdFigure vE in mDocument.ActiveLayOut.Entities)
                {
                    if (vE.XProperties.Count > 0)
                    {
                        Object xO = vE.XProperties["xName"];
                        if (xO != null)
                        {
                            if (xO.ToString().Trim() == xName)
                                vE.Deleted = true;
                        }

                    }
                }
                mDocument.ClearEraseItems(); BaseFunctions.gvdDocumentClearNDraw(mDocument);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// If building the property throws, an empty vdXProperty is returned instead, so callers
        /// always receive an object.
        /// </summary>
        internal static vdXProperty SetProperty(String xName, String xValue)
        {
            try
            {
                return new vdXProperty() { Name = xName, PropValue = xValue };

            }
            catch { return new vdXProperty(); }
        }

        static void DrawParcelSingle(Parcel xP)
        {
            try
            {
                vdPolyline xPL = new vdPolyline();
                // The polyline takes the document's defaults before its own pen colour index of 6
                // is applied.
                xPL.SetUnRegisterDocument(mDocument);
                xPL.setDocumentDefaults();
                xPL.PenColor.ColorIndex = 6;
                List<gcPoint> ZP4 = xP.xPoints;
                int nS = ZP4.Count;
                for (int x = 0; x < ZP4.Count; x++)
                {
                    xPL.VertexList.Add(ZP4[x].X, ZP4[x].Y, ZP4[x].Z, 0);
                }
                // Closes the outline when the first and last points differ in X or Y, and Z is not
                // compared. For example, (0,0),(10,0),(10,10) gains (0,0) and ends with four
                // vertices. An empty point list throws at ZP4[0], which is caught, so nothing is
                // added.
                if ((ZP4[0].X != ZP4[nS - 1].X) || (ZP4[0].Y != ZP4[nS - 1].Y))
                    xPL.VertexList.Add(ZP4[0].X, ZP4[0].Y, ZP4[0].Z, 0);
                xPL.XProperties.AddItem(SetProperty("xName", "Parcel-" + xP.xName));

                // Adding the polyline to the active layout's entities is what lets EraseByName and
                // HighLiteParcels find it by its tag.
                mDocument.ActiveLayOut.Entities.AddItem(xPL);


            }
            catch (Exception)
            {


            }



        }

      
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabDeclare;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.TabPage tabDwg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdMoveUp;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdMoveDown;
        private System.Windows.Forms.Button cmdUpdate;
        private System.Windows.Forms.TreeView TVDeclare;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TreeView TVData;
        private vdControls.vdFramedControl VDFC;

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not during
            // finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMParcels));
            TC = new System.Windows.Forms.TabControl();
            tabDeclare = new System.Windows.Forms.TabPage();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            cmdAdd = new System.Windows.Forms.Button();
            cmdExit = new System.Windows.Forms.Button();
            cmdMoveUp = new System.Windows.Forms.Button();
            cmdDelete = new System.Windows.Forms.Button();
            cmdMoveDown = new System.Windows.Forms.Button();
            cmdUpdate = new System.Windows.Forms.Button();
            TVDeclare = new System.Windows.Forms.TreeView();
            txtName = new System.Windows.Forms.TextBox();
            tabData = new System.Windows.Forms.TabPage();
            VDFC = new vdControls.vdFramedControl();
            TVData = new System.Windows.Forms.TreeView();
            tabDwg = new System.Windows.Forms.TabPage();
            TC.SuspendLayout();
            tabDeclare.SuspendLayout();
            panel1.SuspendLayout();
            tabData.SuspendLayout();
            SuspendLayout();

            TC.Controls.Add(tabDeclare);
            TC.Controls.Add(tabData);
            TC.Controls.Add(tabDwg);
            TC.Location = new System.Drawing.Point(9, 10);
            TC.Margin = new System.Windows.Forms.Padding(2);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new System.Drawing.Size(973, 605);
            TC.TabIndex = 0;
            TC.SelectedIndexChanged += new System.EventHandler(TC_SelectedIndexChanged);

            tabDeclare.Controls.Add(label5);
            tabDeclare.Controls.Add(label6);
            tabDeclare.Controls.Add(panel1);
            tabDeclare.Controls.Add(TVDeclare);
            tabDeclare.Controls.Add(txtName);
            tabDeclare.Location = new System.Drawing.Point(4, 22);
            tabDeclare.Margin = new System.Windows.Forms.Padding(2);
            tabDeclare.Name = "tabDeclare";
            tabDeclare.Padding = new System.Windows.Forms.Padding(2);
            tabDeclare.Size = new System.Drawing.Size(965, 579);
            tabDeclare.TabIndex = 0;
            tabDeclare.Text = "Declare";
            tabDeclare.UseVisualStyleBackColor = true;

            label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(241, 20);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(74, 17);
            label5.TabIndex = 211;
            label5.Text = "Name";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(8, 20);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(74, 17);
            label6.TabIndex = 210;
            label6.Text = "Parcels";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(cmdAdd);
            panel1.Controls.Add(cmdExit);
            panel1.Controls.Add(cmdMoveUp);
            panel1.Controls.Add(cmdDelete);
            panel1.Controls.Add(cmdMoveDown);
            panel1.Controls.Add(cmdUpdate);
            panel1.Location = new System.Drawing.Point(236, 443);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(230, 122);
            panel1.TabIndex = 209;

            cmdAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdAdd.Location = new System.Drawing.Point(7, 3);
            cmdAdd.Name = "cmdAdd";
            cmdAdd.Size = new System.Drawing.Size(100, 25);
            cmdAdd.TabIndex = 196;
            cmdAdd.Text = "Add";
            cmdAdd.UseVisualStyleBackColor = true;
            cmdAdd.Click += new System.EventHandler(cmdAdd_Click);

            cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdExit.Location = new System.Drawing.Point(117, 66);
            cmdExit.Name = "cmdExit";
            cmdExit.Size = new System.Drawing.Size(100, 25);
            cmdExit.TabIndex = 201;
            cmdExit.Text = "Exit";
            cmdExit.UseVisualStyleBackColor = true;

            cmdMoveUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdMoveUp.Location = new System.Drawing.Point(7, 34);
            cmdMoveUp.Name = "cmdMoveUp";
            cmdMoveUp.Size = new System.Drawing.Size(100, 25);
            cmdMoveUp.TabIndex = 198;
            cmdMoveUp.Text = "Move Up";
            cmdMoveUp.UseVisualStyleBackColor = true;
            cmdMoveUp.Click += new System.EventHandler(cmdMoveUp_Click);

            cmdDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdDelete.Location = new System.Drawing.Point(7, 66);
            cmdDelete.Name = "cmdDelete";
            cmdDelete.Size = new System.Drawing.Size(100, 25);
            cmdDelete.TabIndex = 200;
            cmdDelete.Text = "Delete";
            cmdDelete.UseVisualStyleBackColor = true;
            cmdDelete.Click += new System.EventHandler(cmdDelete_Click);

            cmdMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdMoveDown.Location = new System.Drawing.Point(117, 34);
            cmdMoveDown.Name = "cmdMoveDown";
            cmdMoveDown.Size = new System.Drawing.Size(100, 25);
            cmdMoveDown.TabIndex = 199;
            cmdMoveDown.Text = "Move Down";
            cmdMoveDown.UseVisualStyleBackColor = true;
            cmdMoveDown.Click += new System.EventHandler(cmdMoveDown_Click);

            cmdUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdUpdate.Location = new System.Drawing.Point(117, 3);
            cmdUpdate.Name = "cmdUpdate";
            cmdUpdate.Size = new System.Drawing.Size(100, 25);
            cmdUpdate.TabIndex = 197;
            cmdUpdate.Text = "Update";
            cmdUpdate.UseVisualStyleBackColor = true;
            cmdUpdate.Click += new System.EventHandler(cmdUpdate_Click);

            TVDeclare.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDeclare.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVDeclare.FullRowSelect = true;
            TVDeclare.HideSelection = false;
            TVDeclare.Location = new System.Drawing.Point(5, 40);
            TVDeclare.Name = "TVDeclare";
            TVDeclare.Size = new System.Drawing.Size(226, 525);
            TVDeclare.TabIndex = 208;
            TVDeclare.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TVParcel_DrawNode);
            TVDeclare.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVDeclare_AfterSelect);

            txtName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtName.Location = new System.Drawing.Point(236, 40);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(189, 22);
            txtName.TabIndex = 207;

            tabData.Controls.Add(VDFC);
            tabData.Controls.Add(TVData);
            tabData.Location = new System.Drawing.Point(4, 22);
            tabData.Margin = new System.Windows.Forms.Padding(2);
            tabData.Name = "tabData";
            tabData.Padding = new System.Windows.Forms.Padding(2);
            tabData.Size = new System.Drawing.Size(965, 579);
            tabData.TabIndex = 1;
            tabData.Text = "Data";
            tabData.UseVisualStyleBackColor = true;

            VDFC.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            VDFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            VDFC.DisplayPolarCoord = false;
            VDFC.HistoryLines = 3;
            VDFC.Location = new System.Drawing.Point(274, 6);
            VDFC.Margin = new System.Windows.Forms.Padding(4);
            VDFC.Name = "VDFC";
            VDFC.PropertyGridWidth = 300;
            VDFC.Size = new System.Drawing.Size(804, 524);
            VDFC.TabIndex = 210;

            TVData.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVData.FullRowSelect = true;
            TVData.HideSelection = false;
            TVData.Location = new System.Drawing.Point(5, 6);
            TVData.Name = "TVData";
            TVData.Size = new System.Drawing.Size(264, 537);
            TVData.TabIndex = 209;
            TVData.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TVParcel_DrawNode);
            TVData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVData_AfterSelect);

            tabDwg.Location = new System.Drawing.Point(4, 22);
            tabDwg.Margin = new System.Windows.Forms.Padding(2);
            tabDwg.Name = "tabDwg";
            tabDwg.Size = new System.Drawing.Size(965, 579);
            tabDwg.TabIndex = 2;
            tabDwg.Text = "Dwg";
            tabDwg.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(991, 622);
            Controls.Add(TC);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPTMParcels";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Land Parcels";
            Load += new System.EventHandler(frmPTMParcels_Load);
            TC.ResumeLayout(false);
            tabDeclare.ResumeLayout(false);
            tabDeclare.PerformLayout();
            panel1.ResumeLayout(false);
            tabData.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion [Windows Form Designer generated code]
    }
}
