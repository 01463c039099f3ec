/*
 * Keeps the dashboard's label and text box lists and a counter in static fields, shared by every
 * instance of the form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGantt;
using Microsoft.Data.SqlClient;
using DevExpress.XtraEditors;

namespace DaldaDex
{
    public partial class frmPTM_Rep_DashBoard : System.Windows.Forms.Form
    {
        static List<Label> mLstFuncLbl = new List<Label>();
        static List<TextBox> mLstFuncTxtBox = new List<TextBox>();
        static List<Label> mLstRowLbl = new List<Label>();
        static List<TextBox> mLstRowTxtBox = new List<TextBox>();
        /// <summary>
        /// Starts at zero; being static, it keeps its value between openings of the form.
        /// </summary>
        static int mDateCaller = 0;
    }
}
