/*
 * Shows the detail rows behind a set of dashboard definitions as a spreadsheet with one worksheet
 * per definition. The constructor stores the definitions and connection, and the designer-wired
 * Load handler later walks the definitions in order, handing each worksheet to PopWS. PopWS picks
 * a calculation by the definition's Type, gets back either resource transfer rows or DPR task
 * rows, and writes them from the sheet's first row down. Exceptions are swallowed at both levels,
 * leaving whatever was written so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using CQBClasses;
using System.Linq.Expressions;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmPTM_Rep_DashBoard_Details : Form
    {
        SqlConnection mDBConn;
        List<DashBoardDef> mLstDef12 = new List<DashBoardDef>();

        /// <summary>
        /// Fields are set before InitializeComponent, and Load runs only once the form is shown, so
        /// PopWS always sees them.
        /// </summary>
        public frmPTM_Rep_DashBoard_Details(List<DashBoardDef> xLstDef12, SqlConnection DBConn)
        {
            mLstDef12 = xLstDef12;
            mDBConn = DBConn;
            InitializeComponent();
        }

        private void frmPTM_Rep_DashBoard_Details_Load(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < mLstDef12.Count; i++)
                {
                    // Definition i goes to "Sheet" plus i, e.g. the third definition fills
                    // "Sheet2"; a sheet already carrying that name is reused, not added again.
                    string mWSName = ("Sheet" + i.ToString());


                    if (!SpSh.Document.Worksheets.Contains(mWSName))
                    {
                        SpSh.Document.Worksheets.Add(mWSName);
                    }

                    Worksheet mNewWorksheet = SpSh.Document.Worksheets[mWSName];
                    PopWS(mNewWorksheet, mLstDef12[i]);
                }


                // Reached only if every sheet was created without an exception.
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;


            }
            catch
            {
                // An exception here stops the loop, so later definitions get no sheet and the form
                // is not maximised.
                ;
            }
        }

        void PopWS(Worksheet WS, DashBoardDef xDef9)
        {

            try
            {
                // Clearing first keeps rows from an earlier fill of a reused sheet from remaining
                // below shorter new data.
                WS.GetUsedRange().Clear();
                List<ResTransfer> _LstRT = new List<ResTransfer>();
                List<Task> _LstTask = new List<Task>();

                // The rows behind the function over the dates the sheet was generated for (set by the
                // dashboard's Details), narrowed by the function's time range, as Generate reads them.
                string xDateFrom = xDef9.xxDateFrom, xDateTo = xDef9.xxDateTo;
                PTMFunctions.ReviseDateFromTo(xDef9.TimeRange, ref xDateFrom, ref xDateTo);
                double xQty;

                // A Type of exactly "DPR" matches no branch, so both lists stay empty and the
                // sheet is left blank; "DPR Length" passes this test and reaches the StartsWith
                // branch.
                if (xDef9.Type != "DPR")
                {
                    if (xDef9.Type == "Supply")
                    {
                        List<string> _Forms = RTCalc.mStrSupplyForms.Split(',').ToList();
                        // Supply and Transfer share this calculation and differ only in the form
                        // list passed.
                        DashBoardCalc.CalcProc1Proc2Res1(mDBConn, xDef9, string.Join(",", _Forms), "100", xDateFrom, xDateTo, out xQty, out _LstRT);
                    }
                    else if (xDef9.Type == "Production")
                    {
                        List<string> _Forms = RTCalc.mStrProdForms.Split(',').ToList();
                        DashBoardCalc.CalcProc1(mDBConn, xDef9, string.Join(",", _Forms), "100", xDateFrom, xDateTo, out xQty, out _LstRT);

                    }
                    else if (xDef9.Type == "Consumption")
                    {
                        List<string> _Forms = RTCalc.mStrConForms.Split(',').ToList();
                        DashBoardCalc.CalcProc2(mDBConn, xDef9, string.Join(",", _Forms), "100", xDateFrom, xDateTo, out xQty, out _LstRT);

                    }
                    else if (xDef9.Type == "Transfer")
                    {
                        List<string> _Forms = RTCalc.mStrTransferForms.Split(',').ToList();
                        DashBoardCalc.CalcProc1Proc2Res1(mDBConn, xDef9, string.Join(",", _Forms), "100", xDateFrom, xDateTo, out xQty, out _LstRT);

                    }
                    // The work-done functions (DPR Quantity, Length, Count) list their DPR tasks.
                    else if (xDef9.Type.StartsWith("DPR"))
                    {
                        DashBoardCalc.CalcDPR(mDBConn, xDef9, "Details", out xQty, out _LstTask, xDateFrom, xDateTo);
                    }
                }


                // Only one branch runs, so at most one of the two lists has rows and the loops
                // never overwrite each other. Columns are date, first and second processor name,
                // resource name and quantity, with no header row.
                for (int i = 0; i < _LstRT.Count; i++)
                {
                    Row R = WS.Rows[i];
                    R[0].Value = _LstRT[i].xDate;
                    R[1].Value = Processors.xGetNameFromID(_LstRT[i].xProc1);
                    R[2].Value = Processors.xGetNameFromID(_LstRT[i].xProc2);
                    R[3].Value = Resources.xGetNameFromID(_LstRT[i].xResID);
                    R[4].Value = _LstRT[i].xQuantity;
                }
                // Task rows use phase name, start date, work front name, item name and quantity.
                for (int i = 0; i < _LstTask.Count; i++)
                {
                    Row R = WS.Rows[i];
                    R[0].Value = Phases.xGetNameFromID(_LstTask[i].xPhaseID);
                    R[1].Value = _LstTask[i].xDateFrom;
                    R[2].Value = WorkFronts.xGetNameFromID(_LstTask[i].xWFID9);
                    R[3].Value = Resources.xGetNameFromID(_LstTask[i].xItemID);
                    R[4].Value = _LstTask[i].xQuantity;
                }



            }
            catch
            {
                // Swallowed here, a failure leaves this sheet partly filled while Load goes on to
                // the next definition.
                ;
            }
        }





    }
}
