/*
 * Edits the drawing text styles kept in gPTMFonts through a tree of styles and a set of field
 * controls. On load, the styles are downloaded over one connection, the defaults are added, and
 * then the tree and combo boxes are filled. Selecting a node copies that style's values into the
 * controls. Save and Delete first change the in-memory list and then upload the whole list. Every
 * database step runs through xRun.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using CQ_PTM_DLL;

namespace DaldaDex
{
    /// <summary>
    /// The text styles of the drawings (gPTMFonts, PTM_PrjFonts): size, orientation, offsets,
    /// number format, alignment, colour index, layer, prefix, suffix and separator. The built-in
    /// styles (gPTMFonts.LoadDefaults) are listed with the project's own; Save keeps a style by
    /// its name and writes the list.
    /// </summary>
    public partial class frmFonts : Form
    {
        public frmFonts()
        {
            InitializeComponent();
        }

        private void frmFonts_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                gPTMFonts.DownLoad(DBConn);
                gPTMFonts.LoadDefaults();
                // The tree is filled only after both DownLoad and LoadDefaults, so it lists the
                // downloaded and default styles together.
                gPTMFonts.PopTV(TV);
                gPTMFonts.PopPrecision(CmbPrecision);
                gPTMFonts.PopTextAlignment(CmbHorAln, CmbVerAln);
            });
        }

        /// <summary>
        /// Each call opens its own connection. Any exception's message is shown rather than
        /// rethrown. The connection is always closed and the cursor restored, so the caller carries
        /// on even after a failure.
        /// </summary>
        private void xRun(Action<SqlConnection> xStep)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xStep(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            gPTMFont xF;
            // If nothing is selected, or the node's Name matches no style, the method returns
            // without clearing the fields, so they keep the previous style's values.
            if (TV.SelectedNode == null || !gPTMFonts.GetByID(TV.SelectedNode.Name, out xF)) return;
            txtName.Text = xF.xName;
            txtSize.Text = xF.Size.ToString();
            txtOritentation.Text = xF.Oritentation.ToString();
            txtdX.Text = xF.dX.ToString();
            txtdY.Text = xF.dY.ToString();
            txtLayer.Text = xF.Layer;
            txtPrefix.Text = xF.Prefix;
            txtSuffix.Text = xF.Suffix;
            txtSeprator.Text = xF.Seprator;
            CmbPrecision.Text = xF.Precision;
            CmbHorAln.Text = xF.HorAln;
            CmbVerAln.Text = xF.VerAln;
            txtColor.Text = xF.Color.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int xColor;
            // A colour that fails to parse leaves xColor at 0, and the save still goes ahead.
            int.TryParse(txtColor.Text.Trim(), out xColor);
            gPTMFonts.xSave(TV, txtName, txtSize, txtOritentation, txtdX, txtdY, txtLayer, txtPrefix, txtSuffix, txtSeprator, CmbPrecision, CmbHorAln, CmbVerAln, xColor);
            xRun(DBConn => gPTMFonts.UpLoad(DBConn));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null) return;
            gPTMFonts.xDelete(TV.SelectedNode.Name);
            // The tree is rebuilt before the upload, so it shows the deletion even if the upload
            // then fails.
            gPTMFonts.PopTV(TV);
            xRun(DBConn => gPTMFonts.UpLoad(DBConn));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
