/*
 * The main window loads units, resources, compositions and production batches into their static
 * stores, then shows them in trees, list views and spreadsheets. The static constructor settles
 * the data folder before any window is built, so every load reads from that folder. Each button
 * handler passes the form's controls to a static helper of one store, then refreshes the other
 * trees that list the same records, so the tabs stay in step. SelProdID is the shared guard for
 * the production handlers: an empty string means no batch is selected.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// The Rate-Analysis main window: units, resources, compositions and production batches kept as
    /// XML files in BaseVar.FolderName, with the log-in window of the other modules a menu away.
    /// </summary>
    public partial class frmRAMain : Form
    {
        /// <summary>
        /// A static constructor runs once, before the first frmRAMain is built, so the folder is
        /// fixed before the instance constructor reads any file.
        /// </summary>
        static frmRAMain()
        {
            // C:\RateAnalysis\ is pointed at a folder of this machine by the setting RateAnalysisFolder
            // (relative paths start at the program's folder).
            string xFolder = ConfigurationManager.AppSettings["RateAnalysisFolder"];
            // If the setting is missing or empty, BaseVar.FolderName keeps the value it already
            // had.
            if (!string.IsNullOrEmpty(xFolder))
            {
                // Path.Combine returns the second path unchanged when it is rooted, so an absolute
                // setting such as D:\RA is used as it is, while Data becomes the program folder
                // plus Data.
                xFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xFolder);
                // Trimming first and then appending one separator gives exactly one trailing
                // separator, so D:\RA\ and D:\RA both become D:\RA\.
                BaseVar.FolderName = xFolder.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            }
            // This runs whether or not the setting was found, and it does nothing when the folder
            // already exists.
            Directory.CreateDirectory(BaseVar.FolderName);
        }

        public frmRAMain()
        {
            InitializeComponent();
            // All four stores must be loaded before PopAll, because the trees are filled from
            // them.
            Units.xDeserialize();
            Resources.xDeserialize();
            ResCompositions.xDeserialize();
            Productions.xDeserialize();
            PopAll();
        }

        /// <summary>
        /// This rebuilds every tree on the form, so it is called at start-up and after the demo
        /// data is imported.
        /// </summary>
        private void PopAll()
        {
            Units.xPopTV(TVUnit);
            Units.xPopTV(TVResUnit);
            Resources.xPopTV(TVRes);
            Resources.xPopTV(TVCompP);
            Resources.xPopTV_CRes(TVCompC);
            Resources.xPopTV_PRes(TVCompPRes);
            Resources.xPopTV(TVProdRes);
            Productions.xPopTV(TVProd, "");
        }

        private string SelProdID()
        {
            // Only a level-1 node counts as a batch. A root node, a deeper node or no selection
            // gives an empty string.
            return (TVProd.SelectedNode != null && TVProd.SelectedNode.Level == 1) ? TVProd.SelectedNode.Name : "";
        }

        #region Units
        /// <summary>
        /// After each unit edit, TVResUnit is refilled so the unit picker on the resource tab shows
        /// the change.
        /// </summary>
        private void btnUnitAddGrp_Click(object sender, EventArgs e) { Units.xAddClick3(TVUnit, txtUnitName, txtUnitDesc); Units.xPopTV(TVResUnit); }
        private void btnUnitAdd_Click(object sender, EventArgs e) { Units.xAddClick6(TVUnit, txtUnitName, txtUnitDesc); Units.xPopTV(TVResUnit); }
        private void btnUnitUpdate_Click(object sender, EventArgs e) { Units.xUpdateClick(TVUnit, txtUnitName, txtUnitDesc); Units.xPopTV(TVResUnit); }
        private void btnUnitDelete_Click(object sender, EventArgs e) { Units.xDeleteClick(TVUnit); Units.xPopTV(TVResUnit); }
        private void TVUnit_AfterSelect(object sender, TreeViewEventArgs e) { Units.xPopInRev(TVUnit, txtUnitName, txtUnitDesc); }
        #endregion

        #region Resources
        private void btnResAddGrp_Click(object sender, EventArgs e) { Resources.xAdd6Click(TVRes, txtResCode, txtResName, txtResDesc, txtResRate); PopRes(); }
        private void btnResAdd_Click(object sender, EventArgs e) { Resources.xAdd9Click(TVRes, txtResCode, txtResName, txtResDesc, txtResRate, TVResUnit); PopRes(); }
        private void btnResUpdate_Click(object sender, EventArgs e) { Resources.xUpdateClick(TVRes, txtResCode, txtResName, txtResDesc, txtResRate, TVResUnit); PopRes(); }
        private void btnResDelete_Click(object sender, EventArgs e) { Resources.xDelete(TVRes); PopRes(); }
        private void TVRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Resources.xPopInRev(TVRes, txtResCode, txtResName, txtResDesc, TVResUnit, txtResRate);
            // Root nodes and level-1 nodes fill the rate sheet in two different ways. Nodes at
            // deeper levels leave the sheet as it was.
            if (e.Node.Level == 0) ResRates.xPopWSForRateByResID3(SpShRate.Document, e.Node.Name);
            else if (e.Node.Level == 1) ResRates.xPopWSForRateByResID6(SpShRate.Document, e.Node.Name);
        }
        /// <summary>
        /// Refills the trees on the composition and production tabs that list resources, after any
        /// change to a resource.
        /// </summary>
        private void PopRes()
        {
            Resources.xPopTV(TVCompP);
            Resources.xPopTV_CRes(TVCompC);
            Resources.xPopTV(TVProdRes);
        }
        #endregion

        #region Compositions
        private void btnCompAdd_Click(object sender, EventArgs e)
        {
            // The list is refreshed only when the add reports success.
            if (ResCompositions.xAddByClick(TVCompP, TVCompC, txtCompQty)) PopComp();
        }
        private void TVCompP_AfterSelect(object sender, TreeViewEventArgs e) { PopComp(); }
        private void PopComp()
        {
            LVComp.Items.Clear();
            // With no parent resource selected, the list stays empty.
            if (TVCompP.SelectedNode == null) return;
            // Each composition of the selected resource adds one row per resource and quantity,
            // shown by name.
            foreach (ResComposition xRC in ResCompositions.xGetCompForRes(TVCompP.SelectedNode.Name))
                foreach (ResQty xRQ in xRC.xLstResQty)
                    LVComp.Items.Add(new ListViewItem(new[] { Resources.xGetNameFromID(xRQ.xResID), xRQ.xQuantity.ToString() }));
            Resources.xPopTV_PRes(TVCompPRes);
        }
        #endregion

        #region Production
        private void btnProdAddBatch_Click(object sender, EventArgs e)
        {
            // A name that is blank or only whitespace is ignored.
            if (txtBatchName.Text.Trim() == "") return;
            Productions.xPopTV(TVProd, Productions.AddBatch(txtBatchName.Text));
        }
        private void btnProdAddRes_Click(object sender, EventArgs e)
        {
            string xID6 = SelProdID();
            // A batch (level 1) and a resource at level 2 of TVProdRes must both be selected, or
            // nothing happens.
            if (xID6 == "" || TVProdRes.SelectedNode == null || TVProdRes.SelectedNode.Level != 2) return;
            // The quantity text goes to AddRes as typed, with no check here.
            Productions.AddRes(xID6, TVProdRes.SelectedNode.Name, txtProdQty.Text);
            Productions.xPopSpSh(xID6, SpShProd, TVProdRes.SelectedNode.Name);
        }
        private void btnProdUpdateQty_Click(object sender, EventArgs e) { if (SelProdID() != "") Productions.UpDateQty(SelProdID(), SpShProd); }
        private void btnProdUp_Click(object sender, EventArgs e) { if (SelProdID() != "") Productions.MoveUpDown(SelProdID(), SpShProd, true); }
        private void btnProdDown_Click(object sender, EventArgs e) { if (SelProdID() != "") Productions.MoveUpDown(SelProdID(), SpShProd, false); }
        private void TVProd_AfterSelect(object sender, TreeViewEventArgs e) { if (SelProdID() != "") Productions.xPopSpSh(SelProdID(), SpShProd, ""); }
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            LVCalc.Items.Clear();
            if (SelProdID() == "") return;
            // Only results marked xLast are listed. The list is cleared first, so old results are
            // gone even when no batch is selected.
            foreach (ResPCQty x in CalcResQty.Calculate(SelProdID()).Where(p => p.xLast))
                LVCalc.Items.Add(new ListViewItem(new[] { Resources.xGetNameFromID(x.xCResID), x.xCQuantity.ToString() }));
        }
        #endregion

        #region Menu
        private void mnuDemo_Click(object sender, EventArgs e)
        {
            // The demo import reads units, then resources, then compositions, and PopAll then
            // shows all three.
            PTM_DemoProject.ReadUnits();
            PTM_DemoProject.ReadResource();
            PTM_DemoProject.ReadResComp();
            PopAll();
        }
        private void mnuBackUp_Click(object sender, EventArgs e) { BaseFunctions.BackUpData(); }
        /// <summary>
        /// The log-in window opens modeless, so each click opens another one.
        /// </summary>
        private void mnuLogIn_Click(object sender, EventArgs e) { new FrmLogIn().Show(); }
        private void mnuExit_Click(object sender, EventArgs e) { Close(); }
        #endregion
    }
}
