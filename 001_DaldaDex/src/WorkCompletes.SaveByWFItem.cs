/*
 * Reads work-completion rows from the active spreadsheet sheet for a selected month and a selected
 * level-2 work-front item node, checks each row, colors it green or red, and uploads the valid
 * rows before repopulating the sheet. xGetWC builds one record per row by looking up the item's
 * resource and the work front, checking both km columns against the first three characters of the
 * work-front ID, and defaulting an empty remark to "-". The other static methods answer lookups
 * against the class-wide list mLst.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CQBClasses;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class WorkCompletes
    {
        /// <summary>
        /// Static, so one list is shared by every caller; GetNonLinWC, xGetMonths, xMonthExists and
        /// ChkMonthItem all read it.
        /// </summary>
        private static List<WorkComplete> mLst = new List<WorkComplete>();
        private static List<WorkComplete> mLstMerged = new List<WorkComplete>();

        public static void xSaveByWF9Item9(SqlConnection DBConn,TreeView TVMonth ,TreeView TVWFItem,
            IWorkbook xWB)
        {
            try
            {
                if (TVMonth.SelectedNode==null)
                {
                    return;
                }

                // Only a level-2 node is accepted, because its parent's Name is taken as the
                // work-front ID.
                if (TVWFItem.SelectedNode == null || TVWFItem.SelectedNode.Level != 2)
                {
                    return;
                }

                string xItemID = TVWFItem.SelectedNode.Name;
                string xWFID9 = TVWFItem.SelectedNode.Parent.Name;
                string xMonth = TVMonth.SelectedNode.Name;

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                int last = xWS.GetUsedRange().BottomRowIndex;

                bool xFlag = false;

                List<WorkComplete> xList1 = new List<WorkComplete>();

                // Starts at index 1, so row 0 is never read, and runs up to and including the
                // bottom used row.
                for (int i = 1; i <= last; i++)
                {
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[i];

                    // Rows whose column B is blank are skipped, though xGetWC later overwrites
                    // column B with the work-front name.
                    if (xRow[1].Value.ToString().Trim() == "")
                    {
                       continue;
                    }


                    WorkComplete xWC = new WorkComplete();

                    if (xGetWC(xRow,xWFID9,xItemID,xMonth, out xWC))
                    {
                        xList1.Add(xWC);

                        xRow.Font.Color = Color.Green;
                    }
                    else
                    {
                        // When the user chooses to continue, invalid rows are still left out,
                        // since only rows that pass go into xList1.
                        xFlag = true;
                        xRow.Font.Color = Color.Red;
                    }

                    
                }
                
                if (xFlag == true)
                {
                    if (MessageBox.Show("Invalid Data Found Do You Wish To Continue ?", "", MessageBoxButtons.YesNo)
                             == DialogResult.No)
                    {
                        return;
                    }
                }

                WorkCompletes.UpLoad_Month_WF_Item(DBConn, xWFID9, xItemID, xMonth, xList1);

                // Runs after the upload so the sheet is redrawn from the newly saved data.
                WorkCompletes.xPopWCByItem9(xWB, xWFID9, xItemID, xMonth);

            }
            catch
            {
            }
        }

        static bool xGetWC(DevExpress.Spreadsheet.Row xRow,string xWFID9
            ,string xItemId9,string xMonth,out WorkComplete xWC)
        {
            // Assigned before the try so the out parameter is set even when an exception makes the
            // method return false.
            xWC = new WorkComplete(xMonth);

            try
            {
                bool xFlag = true;

                Resource xResource = new Resource();

                if (!Resources.xGetByID(xItemId9, out xResource))
                {
                    return false;
                }

                xWC.xItemID = xItemId9;

                xRow[0].Value = xResource.xName;

                WorkFront xWF = new WorkFront();

                if (!WorkFronts.xGetByID(xWFID9, out xWF))
                {
                    return false;
                }

                xWC.xWFID9 = xWFID9;

                xRow[1].Value = xWF.xName;


                
                //check km from
                string xStrKMFrom = xRow[2].Value.ToString();
                double xRDFrom = 0;

                // Substring(0,3) throws on an ID shorter than three characters, which the catch
                // turns into false. xCheckKM may rewrite the text through ref, and that rewritten
                // text is what gets stored.
                if (!KMs.xCheckKM(xWFID9.Substring(0,3), ref xStrKMFrom, out xRDFrom))
                {
                    xRow[2].Font.Color = Color.Red;
                    xFlag = false;
                }

                // Stored even when the check failed, so a rejected row still carries its km
                // values.
                xWC.xKMtrFrom = xStrKMFrom;
                xWC.xRDFrom = xRDFrom;


                //check to km
                string xStrKMTo = xRow[3].Value.ToString();
                double xRDTo = 0;

                if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xStrKMTo, out xRDTo))
                {
                    xRow[3].Font.Color = Color.Red;
                    xFlag = false;
                }

                xWC.xKMtrTo = xStrKMTo;
                xWC.xRDTo = xRDTo;

                //remark
                string xRemark = xRow[4].Value.ToString();
                if (xRemark.Trim() == "")
                {
                    xRemark = "-";
                }


                xWC.xRemark = xRemark;

                // Sets the whole row green, but the caller recolors it red when false is returned;
                // cells already marked red keep their own color.
                xRow.Font.Color = Color.Green;


                return xFlag;
            }
            catch 
            {
                return false;
            }
        }
        public static string GetNonLinWC(string xStrID, string xWFID9
            , string xItemID, string xMonth)
        {
            try
            {
                

                // Months are compared as integers, so "03" matches "3"; a non-numeric month throws
                // and yields "-".
                if (mLst.Exists(p => p.xWFID9 == xWFID9
                            && p.xItemID == xItemID && p.xSTId == xStrID && Convert.ToInt32(p.xMonth) == Convert.ToInt32(xMonth)))
                {
                    return "1";
                }

                return "0";
            }
            catch
            {
                return "-";
            }
        }
        public static List<string> xGetMonths()
        {
            try
            {
                // Each record adds its month, so duplicates remain, and the string sort puts "10"
                // before "2".
                return mLst.Select(p => p.xMonth).OrderBy(p => p).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        public static bool xMonthExists(string xMonth)
        {
            try
            {
                return mLst.Exists(p => p.xMonth == xMonth);
            }
            catch
            {
                return false;
            }
        }
        public static bool ChkMonthItem(string WFID3, string xMonth,string xItemID)
        {
            try
            {
                // Unlike GetNonLinWC, the month here must match as the exact string.
                return mLst.Exists(p => p.xWFID9.Substring(0,3)== WFID3 
                && p.xMonth == xMonth 
                && p.xItemID == xItemID);
            }
            catch
            {
                return false;
            }
        }
    }
}
