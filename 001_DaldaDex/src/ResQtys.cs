/*
 * Keeps a static in-memory list of resource quantity records and saves or loads it as a binary
 * file through PTMFunctions. Each record is tagged with workflow, item, task and resource IDs.
 * xAdd appends records using the static mWFID as the workflow, the xGet methods sum quantities
 * over matching records, and xGetRes3Amount prices a list with ResRates.xGetGenRate. The xDelAll
 * methods remove matches and then write the whole list back, but xAdd does not save, so
 * xBinSerialize must follow additions to persist them. PopInValidResQty writes records as rows
 * below a worksheet's used range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DaldaDex;
using DevExpress.XtraBars;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public class ResQtys
    {
        static string mFileName = "ResQty.cqd";
        /// <summary>
        /// Shared by every method here; xBinDeserialize replaces it with a new list object.
        /// </summary>
        static List<CQBClasses.ResQty> mLst = new List<CQBClasses.ResQty>();
        public static string mViewID;
        public static string mWFID;
        public static string mResID;
        //------------------------------------------------------------------------------
        internal static void xBinSerialize()
        {
            try
            {
                PTMFunctions.xBinSerialize<CQBClasses.ResQty>(mLst, mFileName);
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the in-memory list stays as it was.
                System.Windows.Forms.MessageBox.Show("Unable to save data: " + ex.Message);
            }
        }
        public static void xBinDeserialize()
        {
            mLst = new List<CQBClasses.ResQty>();
            // Replaces the whole list with the file contents, so records added since the last save
            // are dropped.
            mLst = PTMFunctions.xBinDeSerialize<CQBClasses.ResQty>(mFileName);
        }
        //------------------------------------------------------------------------------
        public static void xAdd(string xItemID, string xTaskID, string xResID, double xQuantity, string xV1)
        {
            try
            {
                CQBClasses.ResQty xResQty = new CQBClasses.ResQty();
                // The workflow ID comes from the static mWFID.
                xResQty.xWFID9 = mWFID;
                xResQty.xItemID = xItemID;
                xResQty.xTaskID = xTaskID;
                // The resource ID is taken from the xResID argument.
                xResQty.xResID = xResID;
                xResQty.xQuantity = xQuantity;
                xResQty.xV1 = xV1;
                // The record is only in memory until xBinSerialize runs; any exception is
                // swallowed and nothing is added.
                mLst.Add(xResQty);
            }
            catch
            {

            }
        }
        public static List<CQBClasses.ResQty> xGetList()
        {
            try
            {
                // Returns a new list, so adding to or removing from it leaves mLst unchanged.
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.ResQty>();
            }
        }
        public static double xGetResQty(string xWFID, string xItemID, string xResID)
        {
            // All matching quantities are summed and no match gives 0; for example, two matching
            // records of 2.5 and 4 give 6.5.
            return mLst.FindAll(p => p.xWFID9 == xWFID && p.xItemID == xItemID && p.xResID == xResID).Select(p => p.xQuantity).Sum();
        }
        public static double xGetResQtyByResID(string xResID)
        {
            return mLst.FindAll(p => p.xResID == xResID).Select(p => p.xQuantity).Sum();
        }
        public static double xGetResQtyByItemID(string xItemID)
        {
            return mLst.FindAll(p => p.xItemID == xItemID).Select(p => p.xQuantity).Sum();
        }

        public static double xGetItemQty(string xWFID, string xItemID)
        {
            return mLst.FindAll(p => p.xWFID9 == xWFID && p.xItemID == xItemID).Select(p => p.xQuantity).Sum();
        }

        public static double xGetRes3Amount(List<ResQty> xLst, string xResID3)
        {
            try
            {
                double xAmount = 0;

                List<CQBClasses.ResQty> xLstx = new List<CQBClasses.ResQty>();

                // A three-character code keeps only records whose resource ID starts with it, and
                // any other length prices the whole list. A resource ID shorter than three
                // characters makes Substring throw, and the catch then returns 0 for the whole
                // call.
                if (xResID3.Length == 3)
                {
                    xLstx = xLst.FindAll(p => p.xResID.Substring(0, 3) == xResID3);

                }
                else
                {
                    xLstx = xLst;
                }

                for (int i = 0; i < xLstx.Count; i++)
                {
                    // Adds rate times quantity per record; for example, a rate of 10 with quantity
                    // 3 plus a rate of 5 with quantity 2 gives 40.
                    xAmount = xAmount + ResRates.xGetGenRate(xLstx[i].xResID, xLstx[i].xCompName) * xLstx[i].xQuantity;
                }

                return xAmount;

            }
            catch
            {
                return 0;
            }

        }
        //------------------------------------------------------------------------------
        public static void xDelAllForWFID(string xWFID)
        {
            try
            {
                // An empty list returns early without rewriting the file.
                if (mLst.Count == 0)
                {
                    return;
                }
                mLst.RemoveAll(p => p.xWFID9 == xWFID);
                // Saves right after removal so the file matches the list.
                xBinSerialize();
            }
            catch
            {

            }
        }
        public static void xDelAllForResID9(string xResID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return;
                }
                mLst.RemoveAll(p => p.xResID == xResID);
                xBinSerialize();
            }
            catch
            {

            }
        }
        public static void xDelAllForResID6(string xResID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return;
                }
                // Matches on the first six characters of the resource ID. An ID shorter than six
                // makes Substring throw, and the catch then skips the save.
                mLst.RemoveAll(p => p.xResID.Substring(0,6) == xResID);
                xBinSerialize();
            }
            catch
            {

            }
        }
        public static void xDelAllForItemID(string xItemID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return;
                }
                mLst.RemoveAll(p => p.xItemID == xItemID);
                xBinSerialize();
            }
            catch
            {

            }
        }
        private static void PopInValidResQty(Worksheet xWS, List<CQBClasses.ResQty> xLst, string xRemark)
        {
            try
            {
                // BottomRowIndex is zero-based, so adding 1 gives the first empty row below the
                // used range.
                int xLastRowIndex = xWS.GetUsedRange().BottomRowIndex + 1;

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each record fills one row spanning columns 0 to 14. Indexes into xCells
                    // count from the range's left edge, so column 0 and columns 12 to 14 stay
                    // unwritten.
                    CellRange xCells = xWS.Range.FromLTRB(0, xLastRowIndex + i, 14, xLastRowIndex + i);

                    xCells[1].Value = xLst[i].xWFID9;
                    xCells[2].Value = xLst[i].xItemID;
                    xCells[3].Value = xLst[i].xTaskID;
                    xCells[4].Value = xLst[i].xResID;
                    xCells[5].Value = xLst[i].xQuantity;
                    xCells[6].Value = xLst[i].xRDFrom;
                    xCells[7].Value = xLst[i].xRDTo;
                    xCells[8].Value = xLst[i].xDate;
                    xCells[9].Value = xLst[i].xV1;
                    xCells[10].Value = xLst[i].xCompName;
                    // The same remark is written on every row of this batch.
                    xCells[11].Value = xRemark;
                }
            }
            catch
            {

            }

        }
        //________________________________________________________________________________________________________
    }
}
