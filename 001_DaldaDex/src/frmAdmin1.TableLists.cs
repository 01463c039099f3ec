using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        //Define local List, apabila target data APD dibagi per DB
        private static List<CQBClasses.TBStr> mLstTBStr = new List<CQBClasses.TBStr>();
        /// <summary>
        /// Static, so every frmAdmin1 instance shares these lists and the default DB code "999999";
        /// changes persist after the form closes.
        /// </summary>
        private static List<CQBClasses.TBSchema> mLstSQLDB = new List<CQBClasses.TBSchema>();
    }
}
