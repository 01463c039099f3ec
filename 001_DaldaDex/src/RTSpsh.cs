/*
 * Binds the active worksheet of a DevExpress workbook to the columns of an RTFormDef36 form and
 * moves ResTransfer records between those columns and objects in both directions. xCreateCols or
 * xCreateCols_LatLong must run first, because they store the workbook and the Column handles in
 * static fields that the other methods read, and they rebuild the header list. PopRow_DE_FixCol,
 * PopRow_DE and PopRows write rows, turning stored IDs into display names and setting mRowCount.
 * GetData_DE, GetRowDataById and GetValidData read rows back, turning names into IDs and dropping
 * or rejecting rows whose names do not resolve. xValidate, GetValidData and
 * xValidateItemWFChCombinationRow mark failing cells with red font, and xWriteToFile writes
 * records as comma-separated text and opens the file. Optional columns are guarded by their
 * definitions' xIsAlive flags, so reads and writes must use the same form definition that created
 * the columns.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using System.IO;
using System.Diagnostics;

namespace DaldaDex
{
    /// <summary>
    /// All state is static, so one sheet binding is shared by every caller in the process, and each
    /// creation call replaces the binding made by the one before it.
    /// </summary>
    public static class RTSpSh
    {
        /// <summary>
        /// Workbook given to the last column-creation call; the other methods call BeginUpdate and
        /// EndUpdate on it and read its active worksheet, so it is null until xCreateCols or
        /// xCreateCols_LatLong has run.
        /// </summary>
        private static IWorkbook mWB;
        /// <summary>
        /// Column 0 of the sheet, hidden by both creation methods; it holds each row's record or
        /// form-row ID, the key that PopRow_DE, GetData_DE and GetRowDataById use to find rows.
        /// </summary>
        private static Column mColID;
        /// <summary>
        /// Column 1; its visibility follows the xShowDate argument of the creation call.
        /// </summary>
        private static Column mColDate;
        /// <summary>
        /// Handles for optional columns are assigned only when the definition marks them alive and
        /// are not cleared otherwise, so a handle can still refer to a column from an earlier
        /// binding; reads and writes are guarded by xIsAlive flags.
        /// </summary>
        private static Column mColProc1;
        private static Column mColProc2;
        private static Column mColProc3;
        private static Column mColProc11;
        private static Column mColProc12;
        private static Column mColProc13;
        /// <summary>
        /// The resource, resource composition and quantity handles are bound on every creation call
        /// with no alive check, so code reads them without testing a flag.
        /// </summary>
        private static Column mColRes;
        private static Column mColResComp;
        private static Column mColQty;
        /// <summary>
        /// Transporter resource column; when alive, GetData_DE also derives the lead distance and
        /// xxxMH values from the resolved transporter.
        /// </summary>
        private static Column mColTranRes;
        private static Column mColTransQty;
        private static Column mColItem;
        private static Column mColItemComp;
        /// <summary>
        /// Bound from the xWFID9 definition; holds work front names that the read methods convert
        /// to IDs.
        /// </summary>
        private static Column mColWF;
        /// <summary>
        /// Bound from the xKmStr definition; holds chainage text that KMs.xCheckKM may rewrite into
        /// its normal form.
        /// </summary>
        private static Column mColCH;
        /// <summary>
        /// Bound from the xSTID definition; holds structure names, which are looked up within
        /// gCur.WFID3.
        /// </summary>
        private static Column mColST;
        private static Column mColRate;
        private static Column mColRoyaltyNo;
        private static Column mColInvoiceNo;
        private static Column mColRemark1;
        private static Column mColRemark2;
        private static Column mColBatchNo;
        private static Column mColTime;
        private static Column mColVehicleNo;
        private static Column mColL;
        private static Column mColB;
        private static Column mColD;
        private static Column mColNo;
        private static Column mColSrcQty;
        private static Column mColSecQty;
        private static Column mColODFrom;
        private static Column mColODTo;
        /// <summary>
        /// Time columns written through PTMFunctions.xGetTime60 by PopRows and read back through
        /// PTMFunctions.xGetTime100.
        /// </summary>
        private static Column mColTimeFrom;
        private static Column mColTimeTo;
        private static Column mColWBExtention;
        private static Column mColTareWt;
        private static Column mColGrossWt;
        private static Column mColChallanNo;
        private static Column mColTicketNo;
        /// <summary>
        /// Columns for the definition's V1 to V8 fields, read and written as plain text.
        /// </summary>
        private static Column mV1;
        private static Column mV2;
        private static Column mV3;
        private static Column mV4;
        private static Column mV5;
        private static Column mV6;
        private static Column mV7;
        private static Column mV8;
        /// <summary>
        /// The LatLong column and its chainage column exist only after xCreateCols_LatLong with
        /// xShowLatLong; their indexes come from a count of the form columns, not from an xSeqNo.
        /// </summary>
        private static Column mColLatLong;
        private static Column mColLatLongCH;

        /// <summary>
        /// Approval columns are bound only by xCreateCols_LatLong, at indexes that follow the
        /// counted form columns and the LatLong pair when that pair is shown.
        /// </summary>
        private static Column mColApproval1;
        private static Column mColApproval2;

        /// <summary>
        /// Definitions of the columns bound by the last creation call, in the order the code adds
        /// them rather than by column index; xWriteHeaderRow sorts this field in place, while
        /// GetHeaderList returns a sorted copy.
        /// </summary>
        private static List<RTColumn> mHeaderText = new List<RTColumn>();
        /// <summary>
        /// Number of data rows last written by PopRow_DE_FixCol or PopRows. GetData_DE, PopRow_DE
        /// and GetRowDataById loop from 0 to this value inclusive and xValidate from 1 to it, so it
        /// must be set before those run; being public, callers can also set it directly.
        /// </summary>
        public static int mRowCount = 0;

        /// <summary>
        /// Binds the static column handles to the active worksheet for the given form and rebuilds
        /// the header list, optionally clearing the sheet first. ID and Date go to columns 0 and 1;
        /// every other column goes to the index in its definition's xSeqNo. Proc1 to Proc3,
        /// TranRes, Item and ItemComp follow only their alive flags, Res, ResComp and Qty are bound
        /// unconditionally, and every other column needs both its alive flag and xFixColOnly false.
        /// Returns false if any step throws; handles bound before the failure stay assigned.
        /// </summary>
        public static bool xCreateCols(RTFormDef36 xRTForm, IWorkbook xWB, bool xFixColOnly, bool xShowDate, bool xClearData = true)
        {
            try
            {
                // Stored before BeginUpdate so that the finally block ends the update batch on
                // this same workbook.
                mWB = xWB;
                // BeginUpdate suspends layout and redraw until the matching EndUpdate in the
                // finally block, which runs on every return path, the exception path included.
                mWB.BeginUpdate();
                Worksheet xWS = mWB.Worksheets.ActiveWorksheet;
                // With xClearData false the current cell contents stay in place and only the
                // handles and the header list are rebound.
                if (xClearData)
                {
                    // Clearing works on the used range only; cells outside it are untouched.
                    xWS.GetUsedRange().Clear();
                }

                // A new list on every call, so headers from an earlier form never carry over into
                // this binding.
                mHeaderText = new List<RTColumn>();

                //0
                mColID = xWS.Columns[0];
                // Header entries are appended in this code's order; the ID entry comes first even
                // though its column is hidden.
                mHeaderText.Add(xRTForm.xID);
                // Hidden but still written and read; every row lookup by ID depends on this
                // column.
                mColID.Visible = false;
                //1
                mColDate = xWS.Columns[1];
                mHeaderText.Add(xRTForm.xDate);
                mColDate.Visible = xShowDate;

                //2
                if (xRTForm.xProc1.xIsAlive)
                {
                    // The sheet position is the definition's xSeqNo, so two alive definitions must
                    // not share an xSeqNo or they would bind the same sheet column.
                    mColProc1 = xWS.Columns[xRTForm.xProc1.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc1);
                    // The processor, transporter, resource, composition, item, work front,
                    // chainage and structure columns all get this width of 500; the columns bound
                    // later without a width keep the sheet default.
                    mColProc1.Width = 500d;
                }

                //3
                if (xRTForm.xProc2.xIsAlive)
                {
                    mColProc2 = xWS.Columns[xRTForm.xProc2.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc2);
                    mColProc2.Width = 500d;
                }
                //4
                if (xRTForm.xProc3.xIsAlive)
                {
                    mColProc3 = xWS.Columns[xRTForm.xProc3.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc3);
                    mColProc3.Width = 500d;
                }
                //23
                if (xRTForm.xTranResID.xIsAlive)
                {
                    // The transporter entry sits between the processor and resource entries in the
                    // header list, but its sheet position still comes from its xSeqNo.
                    mColTranRes = xWS.Columns[xRTForm.xTranResID.xSeqNo];
                    mHeaderText.Add(xRTForm.xTranResID);
                    mColTranRes.Width = 500d;
                }

                //5
                mColRes = xWS.Columns[xRTForm.xResID.xSeqNo];
                // Resource and composition are bound without any alive check, so they exist even
                // when their definitions are not alive.
                mHeaderText.Add(xRTForm.xResID);
                mColRes.Width = 500d;
                //6
                mColResComp = xWS.Columns[xRTForm.xResComp.xSeqNo];
                mHeaderText.Add(xRTForm.xResComp);
                mColResComp.Width = 500d;
                // In fixed-column mode the composition column is bound but hidden, so
                // PopRow_DE_FixCol can still fill it and GetData_DE can still read it.
                if (xFixColOnly)
                {
                    mColResComp.Visible = false;
                }

                //18
                if (xRTForm.xItemID.xIsAlive)
                {
                    // Item and item composition follow only their alive flags, so they are bound
                    // in fixed-column mode as well.
                    mColItem = xWS.Columns[xRTForm.xItemID.xSeqNo];
                    mHeaderText.Add(xRTForm.xItemID);
                    mColItem.Width = 500d;
                }
                //19
                if (xRTForm.xItemComp.xIsAlive)
                {
                    mColItemComp = xWS.Columns[xRTForm.xItemComp.xSeqNo];
                    mHeaderText.Add(xRTForm.xItemComp);
                    mColItemComp.Width = 500d;
                }
                //20
                if (!xFixColOnly && xRTForm.xWFID9.xIsAlive)
                {
                    // From here on, columns outside the fixed set are bound only when xFixColOnly
                    // is false; in fixed-column mode their handles keep whatever they held before
                    // this call.
                    mColWF = xWS.Columns[xRTForm.xWFID9.xSeqNo];
                    mHeaderText.Add(xRTForm.xWFID9);
                    mColWF.Width = 500d;
                }

                //21
                if (!xFixColOnly && xRTForm.xKmStr.xIsAlive)
                {
                    mColCH = xWS.Columns[xRTForm.xKmStr.xSeqNo];
                    mHeaderText.Add(xRTForm.xKmStr);
                    mColCH.Width = 500d;
                }

                //22
                if (!xFixColOnly && xRTForm.xSTID.xIsAlive)
                {
                    mColST = xWS.Columns[xRTForm.xSTID.xSeqNo];
                    mHeaderText.Add(xRTForm.xSTID);
                    mColST.Width = 500d;
                }

                //7
                mColQty = xWS.Columns[xRTForm.xQuantity.xSeqNo];
                // Quantity is bound on every call; in fixed-column mode it is hidden like the
                // composition column.
                mHeaderText.Add(xRTForm.xQuantity);
                if (xFixColOnly)
                {
                    mColQty.Visible = false;
                }
                //24
                if (!xFixColOnly && xRTForm.xTransQty.xIsAlive)
                {
                    // Quantity-like and text columns from here on get no width, unlike the name
                    // columns above.
                    mColTransQty = xWS.Columns[xRTForm.xTransQty.xSeqNo];
                    mHeaderText.Add(xRTForm.xTransQty);
                }

                //8
                if (!xFixColOnly && xRTForm.xProc11.xIsAlive)
                {
                    // Processors 11 to 13 are editable columns, written back from records by
                    // PopRow_DE and read by GetData_DE, unlike processors 1 to 3 which
                    // PopRow_DE_FixCol fills.
                    mColProc11 = xWS.Columns[xRTForm.xProc11.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc11);
                    mColProc11.Width = 500d;
                }
                //9
                if (!xFixColOnly && xRTForm.xProc12.xIsAlive)
                {
                    mColProc12 = xWS.Columns[xRTForm.xProc12.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc12);
                    mColProc12.Width = 500d;
                }
                //10
                if (!xFixColOnly && xRTForm.xProc13.xIsAlive)
                {
                    mColProc13 = xWS.Columns[xRTForm.xProc13.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc13);
                    mColProc13.Width = 500d;
                }
                //25
                if (!xFixColOnly && xRTForm.xRate.xIsAlive)
                {
                    mColRate = xWS.Columns[xRTForm.xRate.xSeqNo];
                    mHeaderText.Add(xRTForm.xRate);
                }
                //26
                if (!xFixColOnly && xRTForm.xRoyaltyNo.xIsAlive)
                {
                    mColRoyaltyNo = xWS.Columns[xRTForm.xRoyaltyNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xRoyaltyNo);
                }
                //27
                if (!xFixColOnly && xRTForm.xInvoiceNo.xIsAlive)
                {
                    mColInvoiceNo = xWS.Columns[xRTForm.xInvoiceNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xInvoiceNo);
                }
                //11
                if (!xFixColOnly && xRTForm.xRemark1.xIsAlive)
                {
                    mColRemark1 = xWS.Columns[xRTForm.xRemark1.xSeqNo];
                    mHeaderText.Add(xRTForm.xRemark1);
                }
                //12
                if (!xFixColOnly && xRTForm.xRemark2.xIsAlive)
                {
                    mColRemark2 = xWS.Columns[xRTForm.xRemark2.xSeqNo];
                    mHeaderText.Add(xRTForm.xRemark2);
                }
                //13
                if (!xFixColOnly && xRTForm.xBatchNo.xIsAlive)
                {
                    mColBatchNo = xWS.Columns[xRTForm.xBatchNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xBatchNo);
                }
                //14
                if (!xFixColOnly && xRTForm.xTime.xIsAlive)
                {
                    mColTime = xWS.Columns[xRTForm.xTime.xSeqNo];
                    mHeaderText.Add(xRTForm.xTime);
                }
                //15
                if (!xFixColOnly && xRTForm.xVehicleNo.xIsAlive)
                {
                    mColVehicleNo = xWS.Columns[xRTForm.xVehicleNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xVehicleNo);
                }
                //28
                if (!xFixColOnly && xRTForm.xL.xIsAlive)
                {
                    mColL = xWS.Columns[xRTForm.xL.xSeqNo];
                    mHeaderText.Add(xRTForm.xL);
                }
                //29
                if (!xFixColOnly && xRTForm.xB.xIsAlive)
                {
                    mColB = xWS.Columns[xRTForm.xB.xSeqNo];
                    mHeaderText.Add(xRTForm.xB);
                }
                //30
                if (!xFixColOnly && xRTForm.xD.xIsAlive)
                {
                    mColD = xWS.Columns[xRTForm.xD.xSeqNo];
                    mHeaderText.Add(xRTForm.xD);
                }
                //31
                if (!xFixColOnly && xRTForm.xNo.xIsAlive)
                {
                    mColNo = xWS.Columns[xRTForm.xNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xNo);
                }
                //32
                if (!xFixColOnly && xRTForm.xSrcQty.xIsAlive)
                {
                    mColSrcQty = xWS.Columns[xRTForm.xSrcQty.xSeqNo];
                    mHeaderText.Add(xRTForm.xSrcQty);
                }
                //33
                if (!xFixColOnly && xRTForm.xSecQty.xIsAlive)
                {
                    mColSecQty = xWS.Columns[xRTForm.xSecQty.xSeqNo];
                    mHeaderText.Add(xRTForm.xSecQty);
                }
                //34
                if (!xFixColOnly && xRTForm.xODFrom.xIsAlive)
                {
                    mColODFrom = xWS.Columns[xRTForm.xODFrom.xSeqNo];
                    mHeaderText.Add(xRTForm.xODFrom);
                }
                //35
                if (!xFixColOnly && xRTForm.xODTo.xIsAlive)
                {
                    mColODTo = xWS.Columns[xRTForm.xODTo.xSeqNo];
                    mHeaderText.Add(xRTForm.xODTo);
                }
                //36
                if (!xFixColOnly && xRTForm.xTimeFrom.xIsAlive)
                {
                    mColTimeFrom = xWS.Columns[xRTForm.xTimeFrom.xSeqNo];
                    mHeaderText.Add(xRTForm.xTimeFrom);
                }
                //37
                if (!xFixColOnly && xRTForm.xTimeTo.xIsAlive)
                {
                    mColTimeTo = xWS.Columns[xRTForm.xTimeTo.xSeqNo];
                    mHeaderText.Add(xRTForm.xTimeTo);
                }
                //38
                if (!xFixColOnly && xRTForm.xWBExtention.xIsAlive)
                {
                    mColWBExtention = xWS.Columns[xRTForm.xWBExtention.xSeqNo];
                    mHeaderText.Add(xRTForm.xWBExtention);
                }
                //39
                if (!xFixColOnly && xRTForm.xGrossWt.xIsAlive)
                {
                    mColGrossWt = xWS.Columns[xRTForm.xGrossWt.xSeqNo];
                    mHeaderText.Add(xRTForm.xGrossWt);
                }
                //40
                if (!xFixColOnly && xRTForm.xTareWt.xIsAlive)
                {
                    mColTareWt = xWS.Columns[xRTForm.xTareWt.xSeqNo];
                    mHeaderText.Add(xRTForm.xTareWt);
                }
                //41
                if (!xFixColOnly && xRTForm.xChallanNo.xIsAlive)
                {
                    mColChallanNo = xWS.Columns[xRTForm.xChallanNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xChallanNo);
                }
                //42
                if (!xFixColOnly && xRTForm.xTicketNo.xIsAlive)
                {
                    mColTicketNo = xWS.Columns[xRTForm.xTicketNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xTicketNo);
                }
                //43
                if (!xFixColOnly && xRTForm.V1.xIsAlive)
                {
                    // V1 to V8 are the last form columns; xCreateCols_LatLong places its extra
                    // columns after them by count.
                    mV1 = xWS.Columns[xRTForm.V1.xSeqNo];
                    mHeaderText.Add(xRTForm.V1);
                }
                //44
                if (!xFixColOnly && xRTForm.V2.xIsAlive)
                {
                    mV2 = xWS.Columns[xRTForm.V2.xSeqNo];
                    mHeaderText.Add(xRTForm.V2);
                }
                //45
                if (!xFixColOnly && xRTForm.V3.xIsAlive)
                {
                    mV3 = xWS.Columns[xRTForm.V3.xSeqNo];
                    mHeaderText.Add(xRTForm.V3);
                }
                //46
                if (!xFixColOnly && xRTForm.V4.xIsAlive)
                {
                    mV4 = xWS.Columns[xRTForm.V4.xSeqNo];
                    mHeaderText.Add(xRTForm.V4);
                }
                //47
                if (!xFixColOnly && xRTForm.V5.xIsAlive)
                {
                    mV5 = xWS.Columns[xRTForm.V5.xSeqNo];
                    mHeaderText.Add(xRTForm.V5);
                }
                //48
                if (!xFixColOnly && xRTForm.V6.xIsAlive)
                {
                    mV6 = xWS.Columns[xRTForm.V6.xSeqNo];
                    mHeaderText.Add(xRTForm.V6);
                }
                //49
                if (!xFixColOnly && xRTForm.V7.xIsAlive)
                {
                    mV7 = xWS.Columns[xRTForm.V7.xSeqNo];
                    mHeaderText.Add(xRTForm.V7);
                }
                //50
                if (!xFixColOnly && xRTForm.V8.xIsAlive)
                {
                    mV8 = xWS.Columns[xRTForm.V8.xSeqNo];
                    mHeaderText.Add(xRTForm.V8);
                }
                // Reached only when every binding succeeded; the header list then holds one entry
                // per bound column.
                return true;

            }
            catch
            {
                // Any exception ends binding early and is reported only through the false return;
                // no message is shown here.
                return false;
            }
            finally
            {
                // Pairs with the BeginUpdate at the start of the try block.
                mWB.EndUpdate();
            }
        }

        /// <summary>
        /// Performs the same binding as xCreateCols, and also counts every bound column in xCounter
        /// to place up to four extra columns at consecutive indexes after the form's columns:
        /// LatLong and its chainage when xShowLatLong, then Approval 1 and Approval 2. For example,
        /// with only ID, Date, Res, ResComp and Qty bound, xCounter reaches 5, so LatLong lands at
        /// column 5, its chainage at 6, Approval 1 at 7 and Approval 2 at 8. The extras follow the
        /// last form column only when the bound xSeqNo values run from 0 to xCounter minus 1.
        /// </summary>
        public static bool xCreateCols_LatLong(RTFormDef36 xRTForm, IWorkbook xWB, bool xFixColOnly, bool xShowDate, bool xClearData = true, bool xShowLatLong = false, bool xShowApproval1 = false, bool xShowApproval2 = false)
        {
            try
            {
                mWB = xWB;
                mWB.BeginUpdate();
                Worksheet xWS = mWB.Worksheets.ActiveWorksheet;
                if (xClearData)
                {
                    xWS.GetUsedRange().Clear();
                }

                mHeaderText = new List<RTColumn>();
                // Counts columns as they are bound, hidden ones included, so it always equals the
                // number of header entries added so far.
                int xCounter = 0;
                //0
                mColID = xWS.Columns[0];
                mHeaderText.Add(xRTForm.xID);
                mColID.Visible = false;
                // ID counts toward xCounter even though its column is hidden.
                xCounter++;
                //1
                mColDate = xWS.Columns[1];
                mHeaderText.Add(xRTForm.xDate);
                mColDate.Visible = xShowDate;
                xCounter++;

                //2
                if (xRTForm.xProc1.xIsAlive)
                {
                    mColProc1 = xWS.Columns[xRTForm.xProc1.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc1);
                    mColProc1.Width = 500d;
                    xCounter++;
                }

                //3
                if (xRTForm.xProc2.xIsAlive)
                {
                    mColProc2 = xWS.Columns[xRTForm.xProc2.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc2);
                    mColProc2.Width = 500d;
                    xCounter++;
                }
                //4
                if (xRTForm.xProc3.xIsAlive)
                {
                    mColProc3 = xWS.Columns[xRTForm.xProc3.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc3);
                    mColProc3.Width = 500d;
                    xCounter++;
                }
                //23
                if (xRTForm.xTranResID.xIsAlive)
                {
                    mColTranRes = xWS.Columns[xRTForm.xTranResID.xSeqNo];
                    mHeaderText.Add(xRTForm.xTranResID);
                    mColTranRes.Width = 500d;
                    xCounter++;
                }

                //5
                mColRes = xWS.Columns[xRTForm.xResID.xSeqNo];
                mHeaderText.Add(xRTForm.xResID);
                mColRes.Width = 500d;
                xCounter++;
                //6
                mColResComp = xWS.Columns[xRTForm.xResComp.xSeqNo];
                mHeaderText.Add(xRTForm.xResComp);
                mColResComp.Width = 500d;
                xCounter++;
                // The increment above has already counted the composition column, so hiding it
                // here does not change the positions of the extra columns.
                if (xFixColOnly)
                {
                    mColResComp.Visible = false;
                }

                //18
                if (xRTForm.xItemID.xIsAlive)
                {
                    mColItem = xWS.Columns[xRTForm.xItemID.xSeqNo];
                    mHeaderText.Add(xRTForm.xItemID);
                    mColItem.Width = 500d;
                    xCounter++;
                }
                //19
                if (xRTForm.xItemComp.xIsAlive)
                {
                    mColItemComp = xWS.Columns[xRTForm.xItemComp.xSeqNo];
                    mHeaderText.Add(xRTForm.xItemComp);
                    mColItemComp.Width = 500d;
                    xCounter++;
                }
                //20
                if (!xFixColOnly && xRTForm.xWFID9.xIsAlive)
                {
                    mColWF = xWS.Columns[xRTForm.xWFID9.xSeqNo];
                    mHeaderText.Add(xRTForm.xWFID9);
                    mColWF.Width = 500d;
                    xCounter++;
                }

                //21
                if (!xFixColOnly && xRTForm.xKmStr.xIsAlive)
                {
                    mColCH = xWS.Columns[xRTForm.xKmStr.xSeqNo];
                    mHeaderText.Add(xRTForm.xKmStr);
                    mColCH.Width = 500d;
                    xCounter++;
                }

                //22
                if (!xFixColOnly && xRTForm.xSTID.xIsAlive)
                {
                    mColST = xWS.Columns[xRTForm.xSTID.xSeqNo];
                    mHeaderText.Add(xRTForm.xSTID);
                    mColST.Width = 500d;
                    xCounter++;
                }

                //7
                mColQty = xWS.Columns[xRTForm.xQuantity.xSeqNo];
                mHeaderText.Add(xRTForm.xQuantity);
                if (xFixColOnly)
                {
                    mColQty.Visible = false;
                }
                // Quantity counts whether or not it is hidden, since the increment sits outside
                // the xFixColOnly branch.
                xCounter++;
                //24
                if (!xFixColOnly && xRTForm.xTransQty.xIsAlive)
                {
                    mColTransQty = xWS.Columns[xRTForm.xTransQty.xSeqNo];
                    mHeaderText.Add(xRTForm.xTransQty);
                    xCounter++;
                }

                //8
                if (!xFixColOnly && xRTForm.xProc11.xIsAlive)
                {
                    mColProc11 = xWS.Columns[xRTForm.xProc11.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc11);
                    mColProc11.Width = 500d;
                    xCounter++;
                }
                //9
                if (!xFixColOnly && xRTForm.xProc12.xIsAlive)
                {
                    mColProc12 = xWS.Columns[xRTForm.xProc12.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc12);
                    mColProc12.Width = 500d;
                    xCounter++;
                }
                //10
                if (!xFixColOnly && xRTForm.xProc13.xIsAlive)
                {
                    mColProc13 = xWS.Columns[xRTForm.xProc13.xSeqNo];
                    mHeaderText.Add(xRTForm.xProc13);
                    mColProc13.Width = 500d;
                    xCounter++;
                }
                //25
                if (!xFixColOnly && xRTForm.xRate.xIsAlive)
                {
                    mColRate = xWS.Columns[xRTForm.xRate.xSeqNo];
                    mHeaderText.Add(xRTForm.xRate);
                    xCounter++;
                }
                //26
                if (!xFixColOnly && xRTForm.xRoyaltyNo.xIsAlive)
                {
                    mColRoyaltyNo = xWS.Columns[xRTForm.xRoyaltyNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xRoyaltyNo);
                    xCounter++;
                }
                //27
                if (!xFixColOnly && xRTForm.xInvoiceNo.xIsAlive)
                {
                    mColInvoiceNo = xWS.Columns[xRTForm.xInvoiceNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xInvoiceNo);
                    xCounter++;
                }
                //11
                if (!xFixColOnly && xRTForm.xRemark1.xIsAlive)
                {
                    mColRemark1 = xWS.Columns[xRTForm.xRemark1.xSeqNo];
                    mHeaderText.Add(xRTForm.xRemark1);
                    xCounter++;
                }
                //12
                if (!xFixColOnly && xRTForm.xRemark2.xIsAlive)
                {
                    mColRemark2 = xWS.Columns[xRTForm.xRemark2.xSeqNo];
                    mHeaderText.Add(xRTForm.xRemark2);
                    xCounter++;
                }
                //13
                if (!xFixColOnly && xRTForm.xBatchNo.xIsAlive)
                {
                    mColBatchNo = xWS.Columns[xRTForm.xBatchNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xBatchNo);
                    xCounter++;
                }
                //14
                if (!xFixColOnly && xRTForm.xTime.xIsAlive)
                {
                    mColTime = xWS.Columns[xRTForm.xTime.xSeqNo];
                    mHeaderText.Add(xRTForm.xTime);
                    xCounter++;
                }
                //15
                if (!xFixColOnly && xRTForm.xVehicleNo.xIsAlive)
                {
                    mColVehicleNo = xWS.Columns[xRTForm.xVehicleNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xVehicleNo);
                    xCounter++;
                }
                //28
                if (!xFixColOnly && xRTForm.xL.xIsAlive)
                {
                    mColL = xWS.Columns[xRTForm.xL.xSeqNo];
                    mHeaderText.Add(xRTForm.xL);
                    xCounter++;
                }
                //29
                if (!xFixColOnly && xRTForm.xB.xIsAlive)
                {
                    mColB = xWS.Columns[xRTForm.xB.xSeqNo];
                    mHeaderText.Add(xRTForm.xB);
                    xCounter++;
                }
                //30
                if (!xFixColOnly && xRTForm.xD.xIsAlive)
                {
                    mColD = xWS.Columns[xRTForm.xD.xSeqNo];
                    mHeaderText.Add(xRTForm.xD);
                    xCounter++;
                }
                //31
                if (!xFixColOnly && xRTForm.xNo.xIsAlive)
                {
                    mColNo = xWS.Columns[xRTForm.xNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xNo);
                    xCounter++;
                }
                //32
                if (!xFixColOnly && xRTForm.xSrcQty.xIsAlive)
                {
                    mColSrcQty = xWS.Columns[xRTForm.xSrcQty.xSeqNo];
                    mHeaderText.Add(xRTForm.xSrcQty);
                    xCounter++;
                }
                //33
                if (!xFixColOnly && xRTForm.xSecQty.xIsAlive)
                {
                    mColSecQty = xWS.Columns[xRTForm.xSecQty.xSeqNo];
                    mHeaderText.Add(xRTForm.xSecQty);
                    xCounter++;
                }
                //34
                if (!xFixColOnly && xRTForm.xODFrom.xIsAlive)
                {
                    mColODFrom = xWS.Columns[xRTForm.xODFrom.xSeqNo];
                    mHeaderText.Add(xRTForm.xODFrom);
                    xCounter++;
                }
                //35
                if (!xFixColOnly && xRTForm.xODTo.xIsAlive)
                {
                    mColODTo = xWS.Columns[xRTForm.xODTo.xSeqNo];
                    mHeaderText.Add(xRTForm.xODTo);
                    xCounter++;
                }
                //36
                if (!xFixColOnly && xRTForm.xTimeFrom.xIsAlive)
                {
                    mColTimeFrom = xWS.Columns[xRTForm.xTimeFrom.xSeqNo];
                    mHeaderText.Add(xRTForm.xTimeFrom);
                    xCounter++;
                }
                //37
                if (!xFixColOnly && xRTForm.xTimeTo.xIsAlive)
                {
                    mColTimeTo = xWS.Columns[xRTForm.xTimeTo.xSeqNo];
                    mHeaderText.Add(xRTForm.xTimeTo);
                    xCounter++;
                }
                //38
                if (!xFixColOnly && xRTForm.xWBExtention.xIsAlive)
                {
                    mColWBExtention = xWS.Columns[xRTForm.xWBExtention.xSeqNo];
                    mHeaderText.Add(xRTForm.xWBExtention);
                    xCounter++;
                }
                //39
                if (!xFixColOnly && xRTForm.xGrossWt.xIsAlive)
                {
                    mColGrossWt = xWS.Columns[xRTForm.xGrossWt.xSeqNo];
                    mHeaderText.Add(xRTForm.xGrossWt);
                    xCounter++;
                }
                //40
                if (!xFixColOnly && xRTForm.xTareWt.xIsAlive)
                {
                    mColTareWt = xWS.Columns[xRTForm.xTareWt.xSeqNo];
                    mHeaderText.Add(xRTForm.xTareWt);
                    xCounter++;
                }
                //41
                if (!xFixColOnly && xRTForm.xChallanNo.xIsAlive)
                {
                    mColChallanNo = xWS.Columns[xRTForm.xChallanNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xChallanNo);
                    xCounter++;
                }
                //42
                if (!xFixColOnly && xRTForm.xTicketNo.xIsAlive)
                {
                    mColTicketNo = xWS.Columns[xRTForm.xTicketNo.xSeqNo];
                    mHeaderText.Add(xRTForm.xTicketNo);
                    xCounter++;
                }
                //43
                if (!xFixColOnly && xRTForm.V1.xIsAlive)
                {
                    mV1 = xWS.Columns[xRTForm.V1.xSeqNo];
                    mHeaderText.Add(xRTForm.V1);
                    xCounter++;
                }
                //44
                if (!xFixColOnly && xRTForm.V2.xIsAlive)
                {
                    mV2 = xWS.Columns[xRTForm.V2.xSeqNo];
                    mHeaderText.Add(xRTForm.V2);
                    xCounter++;
                }
                //45
                if (!xFixColOnly && xRTForm.V3.xIsAlive)
                {
                    mV3 = xWS.Columns[xRTForm.V3.xSeqNo];
                    mHeaderText.Add(xRTForm.V3);
                    xCounter++;
                }
                //46
                if (!xFixColOnly && xRTForm.V4.xIsAlive)
                {
                    mV4 = xWS.Columns[xRTForm.V4.xSeqNo];
                    mHeaderText.Add(xRTForm.V4);
                    xCounter++;
                }
                //47
                if (!xFixColOnly && xRTForm.V5.xIsAlive)
                {
                    mV5 = xWS.Columns[xRTForm.V5.xSeqNo];
                    mHeaderText.Add(xRTForm.V5);
                    xCounter++;
                }
                //48
                if (!xFixColOnly && xRTForm.V6.xIsAlive)
                {
                    mV6 = xWS.Columns[xRTForm.V6.xSeqNo];
                    mHeaderText.Add(xRTForm.V6);
                    xCounter++;
                }
                //49
                if (!xFixColOnly && xRTForm.V7.xIsAlive)
                {
                    mV7 = xWS.Columns[xRTForm.V7.xSeqNo];
                    mHeaderText.Add(xRTForm.V7);
                    xCounter++;
                }
                //50
                if (!xFixColOnly && xRTForm.V8.xIsAlive)
                {
                    mV8 = xWS.Columns[xRTForm.V8.xSeqNo];
                    mHeaderText.Add(xRTForm.V8);
                    xCounter++;
                }

                // The LatLong pair takes the next free index after all counted form columns.
                if (xShowLatLong)
                {
                    // The header entry is built from a fixed name and this index, not from the
                    // form definition.
                    mColLatLong = xWS.Columns[xCounter];
                    mHeaderText.Add(new RTColumn("LatLong", xCounter));
                    mColLatLong.Width = 400d;
                    xCounter++;

                    mColLatLongCH = xWS.Columns[xCounter];
                    // The chainage column sits immediately after LatLong; PopRows fills it with
                    // the chainage nearest to the row's coordinates.
                    mHeaderText.Add(new RTColumn("LatLong - Chainage", xCounter));
                    mColLatLongCH.Width = 500d;
                    xCounter++;
                }

                // Approval 1 takes the next index after the LatLong pair, or the first free index
                // when LatLong is off.
                if (xShowApproval1)
                {
                    mColApproval1 = xWS.Columns[xCounter];
                    mHeaderText.Add(new RTColumn("Approval 1", xCounter));
                    mColApproval1.Width = 500d;
                    xCounter++;
                }

                if (xShowApproval2)
                {
                    mColApproval2 = xWS.Columns[xCounter];
                    mHeaderText.Add(new RTColumn("Approval 2", xCounter));
                    // Approval 2 is the last extra column, so xCounter is not advanced after it.
                    mColApproval2.Width = 500d;
                }

                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }


        /// <summary>
        /// Returns a new list sorted by xSeqNo and leaves mHeaderText in its creation order; an
        /// empty list is returned if the sort throws.
        /// </summary>
        public static List<RTColumn> GetHeaderList()
        {
            try
            {
                return mHeaderText.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<RTColumn>();
            }
        }


        /// <summary>
        /// Joins the header entries in their stored order, not sorted, using each entry's string
        /// conversion rather than its xName; Substring(1) removes the "-" seed. With no entries the
        /// result is an empty string, and the catch returns "-".
        /// </summary>
        public static string GetHeaderForCSV()
        {
            try
            {
                string xRetStr = "-";
                for (int i = 0; i < mHeaderText.Count; i++)
                {
                    xRetStr += "," + mHeaderText[i];
                }
                return xRetStr.Substring(1);
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// Returns the first three characters of a work front ID, or gCur.WFID3 when the ID is null
        /// or shorter than three characters. For example "WF0012" gives "WF0", while the
        /// placeholder "-" that unbound work-front fields hold gives gCur.WFID3. It supplies the
        /// prefix for the chainage checks in GetData_DE, GetRowDataById, GetValidData and
        /// xValidate.
        /// </summary>
        private static string xGetWF3(string xWFID)
        {
            return (xWFID != null && xWFID.Length >= 3) ? xWFID.Substring(0, 3) : gCur.WFID3;
        }

        /// <summary>
        /// Number of columns bound by the last creation call, hidden ones included.
        /// </summary>
        public static int GetHeaderCount()
        {
            try
            {
                return mHeaderText.Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the ID text in column 0 at a zero-based row index. A row past the column's
        /// BottomRowIndex gives "-", while any exception, such as a call made before columns are
        /// bound, gives an empty string, so callers can tell the two cases apart.
        /// </summary>
        public static string GetIDByRowNo(int xRowNo)
        {
            try
            {
                if (xRowNo > mColID.BottomRowIndex)
                {
                    return "-";
                }
                return mColID[xRowNo].Value.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Sorts mHeaderText in place by xSeqNo, a change that later GetHeaderForCSV calls also
        /// see, then writes each xName into consecutive cells of the given row starting at cell 0.
        /// Names line up with their columns only when the xSeqNo values run without gaps from 0.
        /// Exceptions are swallowed, so a failure leaves the row partly written with no signal.
        /// </summary>
        public static void xWriteHeaderRow(Row xRow)
        {
            try
            {
                mHeaderText = mHeaderText.OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < mHeaderText.Count; i++)
                {
                    xRow[i].Value = mHeaderText[i].xName;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads data-entry rows back into ResTransfer records for one date. Each sheet row's ID is
        /// matched against the form rows of style xStyleID9, and a record is seeded from the
        /// matching form row; xT.xResID is not read from the sheet, so the composition check uses
        /// whatever the constructor took from that form row. Sheet values are then overlaid, and
        /// any name that fails to resolve or cross-check drops the row silently through continue.
        /// On an exception a message is shown and an empty list is returned, discarding rows
        /// already built.
        /// </summary>
        public static List<ResTransfer> GetData_DE(string xDate,
                                    RTFormDef36 xRTForm,
                                    string xStyleID9, string xUserID, string xTimestamp)
        {
            // Created before the try, but the catch returns a separate empty list, not this one.
            List<ResTransfer> xRetLst = new List<ResTransfer>();
            try
            {
                mWB.BeginUpdate();
                // Fetched once; the loop then searches it with Find for every sheet row.
                List<RTFormDef912> xLstDERows = RTFormDef912s.xGetLst12ByID9(xStyleID9);
                // The bound is inclusive: with mRowCount 3 the rows 0, 1, 2 and 3 are read, and a
                // row whose ID matches no form row is skipped.
                for (int i = 0; i <= mRowCount; i++)
                {
                    // Find returns the first form row with an equal ID, or null when none matches.
                    RTFormDef912 xDERow = xLstDERows.Find(p => p.xID == mColID[i].Value.ToString());

                    if (xDERow != null)
                    {
                        ResTransfer xT = new ResTransfer(xDERow);
                        // xStyleID is set to the row's ID; PopRow_DE later matches records to rows
                        // by this value.
                        xT.xStyleID = mColID[i].Value.ToString();
                        // Every record gets the caller's date; the Date column is not read here.
                        xT.xDate = xDate;

                        string xResComp = mColResComp[i].Value.ToString();
                        // The row is kept only when its composition is "Direct" or exists for
                        // the row's resource. Otherwise nothing from the row is read.
                        if (xResComp == "Direct" || ResCompositions.xNameExist(xResComp, xT.xResID))
                        {
                            xT.xResComp = xResComp;

                            // Each alive processor column must resolve by name, and a failed
                            // lookup drops the row; when the column is not alive the field gets
                            // the "-" placeholder.
                            if (xRTForm.xProc11.xIsAlive)
                            {
                                Processor xP11 = new Processor();
                                if (!Processors.xGetByName(mColProc11[i].Value.ToString(), out xP11))
                                { continue; }
                                xT.xProc11 = xP11.xID;
                            }
                            else
                            {
                                xT.xProc11 = "-";
                            }
                            if (xRTForm.xProc12.xIsAlive)
                            {
                                Processor xP12 = new Processor();
                                if (!Processors.xGetByName(mColProc12[i].Value.ToString(), out xP12))
                                { continue; }
                                xT.xProc12 = xP12.xID;
                            }
                            else
                            {
                                xT.xProc12 = "-";
                            }

                            if (xRTForm.xProc13.xIsAlive)
                            {
                                Processor xP13 = new Processor();
                                if (!Processors.xGetByName(mColProc13[i].Value.ToString(), out xP13))
                                { continue; }
                                xT.xProc13 = xP13.xID;
                            }
                            else
                            {
                                xT.xProc13 = "-";
                            }

                            if (xRTForm.xItemID.xIsAlive)
                            {
                                Resource xItem = new Resource();
                                if (!Resources.xGetByName(mColItem[i].Value.ToString(), out xItem))
                                { continue; }
                                xT.xItemID = xItem.xID;
                                // The item composition is copied as text without a check, and only
                                // inside the item branch.
                                xT.xItemComp = mColItemComp[i].Value.ToString();
                            }
                            else
                            {
                                xT.xItemID = "-";
                            }


                            // A fresh WorkFront is kept when the work-front column is not alive,
                            // and its xID still feeds the chainage check below through xGetWF3.
                            WorkFront xWF = new WorkFront();
                            if (xRTForm.xWFID9.xIsAlive)
                            {
                                // The work front must resolve and must list the row's item; with
                                // the item column off, xItemID holds the "-" placeholder set above
                                // and is passed as is.
                                if (!WorkFronts.xGetByName(mColWF[i].Value.ToString(), out xWF) || !WFItems.xExists(xWF.xID, xT.xItemID))
                                { continue; }
                                xT.xWFID9 = xWF.xID;

                            }
                            else
                            {
                                xT.xWFID9 = "-";
                            }

                            if (xRTForm.xKmStr.xIsAlive)
                            {
                                string xKMStr = mColCH[i].Value.ToString();
                                double xRD = 0d;
                                // The first three characters of the work front ID are passed to
                                // the chainage check, or the current WFID3 when the ID is shorter.
                                // The check may rewrite xKMStr into its normal form, which
                                // is then written back into the cell.
                                if (!KMs.xCheckKM(xGetWF3(xWF.xID), ref xKMStr, out xRD))
                                { continue; }
                                mColCH[i].Value = xKMStr;
                                // Read back from the cell after the write, so the record holds
                                // what the sheet now shows.
                                xT.xKmStr = mColCH[i].Value.ToString();
                            }

                            if (xRTForm.xSTID.xIsAlive)
                            {
                                Structure xST = new Structure();
                                // The structure is looked up within gCur.WFID3, not within the
                                // row's work front, and must then be linked to the row's work
                                // front ID; with the work-front column off, that ID is "-".
                                if (!Structures.GetByName(gCur.WFID3, mColST[i].Value.ToString(), out xST) || !STWFs.xCheckForStrId9AndWFID9(xST.xId9, xT.xWFID9))
                                { continue; }
                                xT.xSTID = xST.xId9;
                            }
                            else
                            {
                                xT.xSTID = "-";
                            }

                            // Everything from here up to the add is inside the quantity branch, so
                            // a row whose quantity does not parse is dropped with nothing
                            // reported.
                            double xQty = 0d;
                            if (double.TryParse(mColQty[i].Value.ToString(), out xQty))
                            {
                                // The sign is discarded: a quantity entered as -12.5 is stored as
                                // 12.5.
                                xT.xQuantity = Math.Abs(xQty);
                                if (xRTForm.xTransQty.xIsAlive)
                                {
                                    // A failed parse leaves xTransQty at 0 and the row is still
                                    // kept.
                                    double.TryParse(mColTransQty[i].Value.ToString(), out xT.xTransQty);
                                }
                                // Reset so that, without an alive rate column, the rate becomes 0
                                // rather than the quantity.
                                xQty = 0d;
                                if (xRTForm.xRate.xIsAlive)
                                {
                                    double.TryParse(mColRate[i].Value.ToString(), out xQty);
                                }
                                // xQty is reused for the rate. When the rate column is alive,
                                // TryParse overwrites it, and a failed parse leaves 0. When the
                                // rate column is not alive, it holds the 0 set just above.
                                xT.xRate = Math.Abs(xQty);
                                if (xRTForm.xRoyaltyNo.xIsAlive)
                                {
                                    xT.xRoyaltyNo = mColRoyaltyNo[i].Value.ToString();
                                }
                                if (xRTForm.xInvoiceNo.xIsAlive)
                                {
                                    xT.xInvoiceNo = mColInvoiceNo[i].Value.ToString();
                                }
                                if (xRTForm.xRemark1.xIsAlive)
                                {
                                    xT.xRemark1 = mColRemark1[i].Value.ToString();
                                }
                                if (xRTForm.xRemark2.xIsAlive)
                                {
                                    xT.xRemark2 = mColRemark2[i].Value.ToString();
                                }
                                // No sheet column backs this flag; an alive definition alone sets
                                // it to "1".
                                if (xRTForm.xAutoCon.xIsAlive)
                                {
                                    xT.xAutoCon = "1";
                                }
                                if (xRTForm.xBatchNo.xIsAlive)
                                {
                                    xT.xBatchNo = mColBatchNo[i].Value.ToString();
                                }
                                if (xRTForm.xTime.xIsAlive)
                                {
                                    xT.xTime = mColTime[i].Value.ToString();
                                }
                                if (xRTForm.xVehicleNo.xIsAlive)
                                {
                                    xT.xVehicleNo = mColVehicleNo[i].Value.ToString();
                                }
                                // Each numeric field from here on is parsed leniently: text that
                                // does not parse stores 0 and the row stays.
                                if (xRTForm.xL.xIsAlive)
                                {
                                    double.TryParse(mColL[i].Value.ToString(), out xT.xL);
                                }
                                if (xRTForm.xB.xIsAlive)
                                {
                                    double.TryParse(mColB[i].Value.ToString(), out xT.xB);
                                }
                                if (xRTForm.xD.xIsAlive)
                                {
                                    double.TryParse(mColD[i].Value.ToString(), out xT.xD);
                                }
                                if (xRTForm.xNo.xIsAlive)
                                {
                                    double.TryParse(mColNo[i].Value.ToString(), out xT.xNo);
                                }
                                if (xRTForm.xSrcQty.xIsAlive)
                                {
                                    double.TryParse(mColSrcQty[i].Value.ToString(), out xT.xSrcQty);
                                }
                                if (xRTForm.xSecQty.xIsAlive)
                                {
                                    double.TryParse(mColSecQty[i].Value.ToString(), out xT.xSecQty);
                                }
                                if (xRTForm.xODFrom.xIsAlive)
                                {
                                    double.TryParse(mColODFrom[i].Value.ToString(), out xT.xODFrom);
                                }
                                if (xRTForm.xODTo.xIsAlive)
                                {
                                    double.TryParse(mColODTo[i].Value.ToString(), out xT.xODTo);
                                }
                                if (xRTForm.xTimeFrom.xIsAlive)
                                {
                                    double.TryParse(mColTimeFrom[i].Value.ToString(), out xT.xTimeFrom);
                                }
                                if (xRTForm.xTimeTo.xIsAlive)
                                {
                                    double.TryParse(mColTimeTo[i].Value.ToString(), out xT.xTimeTo);
                                }
                                if (xRTForm.xWBExtention.xIsAlive)
                                {
                                    double.TryParse(mColWBExtention[i].Value.ToString(), out xT.xWBExtention);
                                }
                                if (xRTForm.xTareWt.xIsAlive)
                                {
                                    double.TryParse(mColTareWt[i].Value.ToString(), out xT.xTareWt);
                                }
                                if (xRTForm.xGrossWt.xIsAlive)
                                {
                                    double.TryParse(mColGrossWt[i].Value.ToString(), out xT.xGrossWt);
                                }
                                if (xRTForm.xChallanNo.xIsAlive)
                                {
                                    xT.xChallanNo = mColChallanNo[i].Value.ToString();
                                }
                                if (xRTForm.xTicketNo.xIsAlive)
                                {
                                    xT.xTicketNo = mColTicketNo[i].Value.ToString();
                                }
                                if (xRTForm.V1.xIsAlive)
                                {
                                    xT.V1 = mV1[i].Value.ToString();
                                }
                                if (xRTForm.V2.xIsAlive)
                                {
                                    xT.V2 = mV2[i].Value.ToString();
                                }
                                if (xRTForm.V3.xIsAlive)
                                {
                                    xT.V3 = mV3[i].Value.ToString();
                                }
                                if (xRTForm.V4.xIsAlive)
                                {
                                    xT.V4 = mV4[i].Value.ToString();
                                }
                                if (xRTForm.V5.xIsAlive)
                                {
                                    xT.V5 = mV5[i].Value.ToString();
                                }
                                if (xRTForm.V6.xIsAlive)
                                {
                                    xT.V6 = mV6[i].Value.ToString();
                                }
                                if (xRTForm.V7.xIsAlive)
                                {
                                    xT.V7 = mV7[i].Value.ToString();
                                }
                                if (xRTForm.V8.xIsAlive)
                                {
                                    xT.V8 = mV8[i].Value.ToString();
                                }
                                // The transporter lookup runs last, so a row can be fully read and
                                // still be dropped here.
                                if (xRTForm.xTranResID.xIsAlive)
                                {
                                    Resource xTranRes = new Resource();
                                    if (!Resources.xGetByName(mColTranRes[i].Value.ToString(), out xTranRes))
                                    { continue; }
                                    xT.xTranResID = xTranRes.xID;
                                    // The lead distance is RTCalc.GetLeadDist times xNo, and xxxMH
                                    // is that product times the quantity. For example a lead of
                                    // 2.5 with xNo 4 gives 10, and a quantity of 3 then gives 30;
                                    // when xNo parsed as 0, both results are 0. Both are set only
                                    // when the transporter column is alive.
                                    xT.xxxLeadDist = RTCalc.GetLeadDist(xT) * xT.xNo;
                                    xT.xxxMH = xT.xxxLeadDist * xT.xQuantity;

                                }
                                // Stamped on every kept record from the caller's values, not from
                                // the sheet.
                                xT.xTimeStamp = xTimestamp;
                                xT.xUserId = xUserID;
                                // Only rows that passed every lookup and cross-check reach the
                                // list.
                                xRetLst.Add(xT);
                            }
                        }
                    }
                }
                return xRetLst;
            }
            catch (Exception ex)
            {
                // A message box interrupts the user, and rows gathered before the exception are
                // discarded.
                MessageBox.Show(ex.Message);
                return new List<ResTransfer>();
            }
            finally
            {
                // Pairs with the BeginUpdate at the start of the try block and runs on both the
                // normal and the exception path.
                mWB.EndUpdate();
            }
        }


        /// <summary>
        /// Writes one sheet row per form row, from row 0, filling only the fixed columns: ID, the
        /// alive processors 1 to 3, resource, composition, and the alive item and item composition.
        /// Each form field's xName is passed to the ID-to-name lookups, so the sheet shows names.
        /// It sets mRowCount to the number of form rows, which bounds the later GetData_DE and
        /// PopRow_DE loops. Date, quantity and the other editable columns are left for PopRow_DE.
        /// </summary>
        public static bool PopRow_DE_FixCol(RTFormDef36 xRTForm, List<RTFormDef912> xLstDERows)
        {
            try
            {
                mWB.BeginUpdate();
                // Set before writing, so it holds the count even if writing later throws.
                mRowCount = xLstDERows.Count;
                // xCounter moves in step with i, so form row i always lands in sheet row i.
                int xCounter = -1;
                for (int i = 0; i < xLstDERows.Count; i++)
                {
                    xCounter++;

                    // The form row ID becomes the row key that GetData_DE matches on.
                    mColID[xCounter].Value = xLstDERows[i].xID;

                    if (xRTForm.xProc1.xIsAlive)
                    {
                        mColProc1[xCounter].Value = Processors.xGetNameFromID(xLstDERows[i].xProc1.xName);
                    }
                    if (xRTForm.xProc2.xIsAlive)
                    {
                        mColProc2[xCounter].Value = Processors.xGetNameFromID(xLstDERows[i].xProc2.xName);
                    }
                    if (xRTForm.xProc3.xIsAlive)
                    {
                        mColProc3[xCounter].Value = Processors.xGetNameFromID(xLstDERows[i].xProc3.xName);
                    }

                    mColRes[xCounter].Value = Resources.xGetNameFromID(xLstDERows[i].xResID.xName);
                    // The row carries its form row's resource composition; a resource used
                    // without one of its compositions is "Direct".
                    mColResComp[xCounter].Value = ResCompositions.xNameExist(xLstDERows[i].xResComp.xName, xLstDERows[i].xResID.xName) ? xLstDERows[i].xResComp.xName : "Direct";

                    if (xRTForm.xItemID.xIsAlive)
                    {
                        mColItem[xCounter].Value = Resources.xGetNameFromID(xLstDERows[i].xItemID.xName);
                    }
                    if (xRTForm.xItemComp.xIsAlive)
                    {
                        // The item composition is written as stored, with no check against the
                        // item.
                        mColItemComp[xCounter].Value = xLstDERows[i].xItemComp.xName;
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                // Shows the exception text and returns false; rows written before the failure
                // remain in the sheet.
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }


        /// <summary>
        /// Writes saved records into rows already laid out by PopRow_DE_FixCol. For each row from 0
        /// to mRowCount it finds the first record whose xStyleID equals the row's ID, the key
        /// GetData_DE stores, and writes the date, composition, quantity and the alive editable
        /// columns. Processors 1 to 3 and the resource are not rewritten, and rows without a
        /// matching record are left as they are. Exceptions give false without a message.
        /// </summary>
        public static bool PopRow_DE(
                                    List<ResTransfer> xLst,
                                    RTFormDef36 xRTForm,
                                    string xDate)
        {
            try
            {
                mWB.BeginUpdate();
                // The bound is copied once into xCounter and is included, as in GetData_DE.
                for (int xCounter = mRowCount, i = 0; i <= xCounter; i++)
                {
                    // Captured in a local so that the Find lambda compares against this row's ID.
                    string xID12 = mColID[i].Value.ToString();
                    ResTransfer xT = xLst.Find(p => p.xStyleID == xID12);
                    if (xT != null)
                    {
                        // Every matched row gets the caller's date, not a date stored on the
                        // record.
                        mColDate[i].Value = xDate;

                        // The composition is overwritten with the record's value, replacing what
                        // PopRow_DE_FixCol derived from the form row.
                        mColResComp[i].Value = xT.xResComp;

                        if (xRTForm.xProc11.xIsAlive)
                        {
                            mColProc11[i].Value = Processors.xGetNameFromID(xT.xProc11);
                        }
                        if (xRTForm.xProc12.xIsAlive)
                        {
                            mColProc12[i].Value = Processors.xGetNameFromID(xT.xProc12);
                        }
                        if (xRTForm.xProc13.xIsAlive)
                        {
                            mColProc13[i].Value = Processors.xGetNameFromID(xT.xProc13);
                        }

                        if (xRTForm.xItemID.xIsAlive)
                        {
                            mColItem[i].Value = Resources.xGetNameFromID(xT.xItemID);
                        }
                        if (xRTForm.xItemComp.xIsAlive)
                        {
                            mColItemComp[i].Value = xT.xItemComp;
                        }

                        if (xRTForm.xWFID9.xIsAlive)
                        {
                            mColWF[i].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                        }

                        if (xRTForm.xKmStr.xIsAlive)
                        {
                            mColCH[i].Value = xT.xKmStr;
                        }
                        if (xRTForm.xSTID.xIsAlive)
                        {
                            mColST[i].Value = Structures.GetNameByID(xT.xSTID);
                        }
                        // Quantity is written as a number on every matched row, since its column
                        // is bound on every creation call.
                        mColQty[i].Value = xT.xQuantity;
                        if (xRTForm.xTranResID.xIsAlive)
                        {
                            mColTranRes[i].Value = Resources.xGetNameFromID(xT.xTranResID);
                        }
                        if (xRTForm.xTransQty.xIsAlive)
                        {
                            mColTransQty[i].Value = xT.xTransQty;
                        }
                        if (xRTForm.xRate.xIsAlive)
                        {
                            mColRate[i].Value = xT.xRate;
                        }
                        if (xRTForm.xRoyaltyNo.xIsAlive)
                        {
                            mColRoyaltyNo[i].Value = xT.xRoyaltyNo;
                        }
                        if (xRTForm.xInvoiceNo.xIsAlive)
                        {
                            mColInvoiceNo[i].Value = xT.xInvoiceNo;
                        }
                        if (xRTForm.xRemark1.xIsAlive)
                        {
                            mColRemark1[i].Value = xT.xRemark1;
                        }
                        if (xRTForm.xRemark2.xIsAlive)
                        {
                            mColRemark2[i].Value = xT.xRemark2;
                        }
                        if (xRTForm.xBatchNo.xIsAlive)
                        {
                            mColBatchNo[i].Value = xT.xBatchNo;
                        }
                        if (xRTForm.xTime.xIsAlive)
                        {
                            mColTime[i].Value = xT.xTime;
                        }
                        if (xRTForm.xVehicleNo.xIsAlive)
                        {
                            mColVehicleNo[i].Value = xT.xVehicleNo;
                        }
                        if (xRTForm.xL.xIsAlive)
                        {
                            mColL[i].Value = xT.xL;
                        }
                        if (xRTForm.xB.xIsAlive)
                        {
                            mColB[i].Value = xT.xB;
                        }
                        if (xRTForm.xD.xIsAlive)
                        {
                            mColD[i].Value = xT.xD;
                        }
                        if (xRTForm.xNo.xIsAlive)
                        {
                            mColNo[i].Value = xT.xNo;
                        }
                        if (xRTForm.xSrcQty.xIsAlive)
                        {
                            mColSrcQty[i].Value = xT.xSrcQty;
                        }
                        if (xRTForm.xSecQty.xIsAlive)
                        {
                            mColSecQty[i].Value = xT.xSecQty;
                        }
                        if (xRTForm.xODFrom.xIsAlive)
                        {
                            mColODFrom[i].Value = xT.xODFrom;
                        }
                        if (xRTForm.xODTo.xIsAlive)
                        {
                            mColODTo[i].Value = xT.xODTo;
                        }
                        if (xRTForm.xTimeFrom.xIsAlive)
                        {
                            mColTimeFrom[i].Value = xT.xTimeFrom;
                        }
                        if (xRTForm.xTimeTo.xIsAlive)
                        {
                            mColTimeTo[i].Value = xT.xTimeTo;
                        }
                        if (xRTForm.xWBExtention.xIsAlive)
                        {
                            mColWBExtention[i].Value = xT.xWBExtention;
                        }
                        if (xRTForm.xTareWt.xIsAlive)
                        {
                            mColTareWt[i].Value = xT.xTareWt;
                        }
                        if (xRTForm.xGrossWt.xIsAlive)
                        {
                            mColGrossWt[i].Value = xT.xGrossWt;
                        }
                        if (xRTForm.xChallanNo.xIsAlive)
                        {
                            mColChallanNo[i].Value = xT.xChallanNo;
                        }
                        if (xRTForm.xTicketNo.xIsAlive)
                        {
                            mColTicketNo[i].Value = xT.xTicketNo;
                        }
                        if (xRTForm.V1.xIsAlive)
                        {
                            mV1[i].Value = xT.V1;
                        }
                        if (xRTForm.V2.xIsAlive)
                        {
                            mV2[i].Value = xT.V2;
                        }
                        if (xRTForm.V3.xIsAlive)
                        {
                            mV3[i].Value = xT.V3;
                        }
                        if (xRTForm.V4.xIsAlive)
                        {
                            mV4[i].Value = xT.V4;
                        }
                        if (xRTForm.V5.xIsAlive)
                        {
                            mV5[i].Value = xT.V5;
                        }
                        if (xRTForm.V6.xIsAlive)
                        {
                            mV6[i].Value = xT.V6;
                        }
                        if (xRTForm.V7.xIsAlive)
                        {
                            mV7[i].Value = xT.V7;
                        }
                        if (xRTForm.V8.xIsAlive)
                        {
                            mV8[i].Value = xT.V8;
                        }
                    }
                }
                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }


        /// <summary>
        /// Writes a full list of records from row 0 down, one row per record sorted by date, and
        /// sets mRowCount to the record count. Stored IDs become names through the lookup classes,
        /// and times go through PTMFunctions.xGetTime60, while the read paths use xGetTime100. The
        /// LatLong and approval flags must match those given to xCreateCols_LatLong, because only
        /// that method binds their handles. Exceptions give false with no message, leaving the rows
        /// written so far.
        /// </summary>
        public static bool PopRows(RTFormDef36 xRTForm,
                                    List<ResTransfer> xLst,
                                    bool xShowLatLong = false,
                                    bool xShowApproval1 = false,
                                    bool xShowApproval2 = false)
        {
            try
            {
                // OrderBy builds a new sorted list, so the caller's list keeps its order; xDate is
                // a string, so this is text order.
                xLst = xLst.OrderBy(p => p.xDate).ToList();
                mWB.BeginUpdate();

                // Set before the loop, so later reads cover exactly these rows plus the inclusive
                // bound.
                mRowCount = xLst.Count;
                int i;
                for (i = 0; i < xLst.Count; i++)
                {
                    ResTransfer xT = xLst[i];
                    // Unlike PopRow_DE_FixCol, the key written here is the record's own xID.
                    mColID[i].Value = xT.xID;
                    mColDate[i].Value = xT.xDate;

                    if (xRTForm.xProc1.xIsAlive)
                    {
                        // Processors 1 to 3 are written here, unlike PopRow_DE, which leaves them
                        // to PopRow_DE_FixCol.
                        mColProc1[i].Value = Processors.xGetNameFromID(xT.xProc1);
                    }
                    if (xRTForm.xProc2.xIsAlive)
                    {
                        mColProc2[i].Value = Processors.xGetNameFromID(xT.xProc2);
                    }
                    if (xRTForm.xProc3.xIsAlive)
                    {
                        mColProc3[i].Value = Processors.xGetNameFromID(xT.xProc3);
                    }
                    if (xRTForm.xProc11.xIsAlive)
                    {
                        mColProc11[i].Value = Processors.xGetNameFromID(xT.xProc11);
                    }
                    if (xRTForm.xProc12.xIsAlive)
                    {
                        mColProc12[i].Value = Processors.xGetNameFromID(xT.xProc12);
                    }
                    if (xRTForm.xProc13.xIsAlive)
                    {
                        mColProc13[i].Value = Processors.xGetNameFromID(xT.xProc13);
                    }

                    // Resource, composition and quantity are written for every record, as their
                    // columns are bound on every creation call.
                    mColRes[i].Value = Resources.xGetNameFromID(xT.xResID);
                    mColResComp[i].Value = xT.xResComp;
                    mColQty[i].Value = xT.xQuantity;
                    if (xRTForm.xTransQty.xIsAlive)
                    {
                        mColTransQty[i].Value = xT.xTransQty;
                    }
                    if (xRTForm.xWFID9.xIsAlive)
                    {
                        mColWF[i].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                    }
                    if (xRTForm.xItemID.xIsAlive)
                    {
                        mColItem[i].Value = Resources.xGetNameFromID(xT.xItemID);
                    }
                    if (xRTForm.xItemComp.xIsAlive)
                    {
                        mColItemComp[i].Value = xT.xItemComp;
                    }

                    if (xRTForm.xKmStr.xIsAlive)
                    {
                        mColCH[i].Value = xT.xKmStr;
                    }
                    if (xRTForm.xSTID.xIsAlive)
                    {
                        mColST[i].Value = Structures.GetNameByID(xT.xSTID);
                    }


                    if (xRTForm.xTranResID.xIsAlive)
                    {
                        mColTranRes[i].Value = Resources.xGetNameFromID(xT.xTranResID);
                    }
                    if (xRTForm.xRate.xIsAlive)
                    {
                        mColRate[i].Value = xT.xRate;
                    }
                    if (xRTForm.xRoyaltyNo.xIsAlive)
                    {
                        mColRoyaltyNo[i].Value = xT.xRoyaltyNo;
                    }
                    if (xRTForm.xInvoiceNo.xIsAlive)
                    {
                        mColInvoiceNo[i].Value = xT.xInvoiceNo;
                    }
                    if (xRTForm.xRemark1.xIsAlive)
                    {
                        mColRemark1[i].Value = xT.xRemark1;
                    }
                    if (xRTForm.xRemark2.xIsAlive)
                    {
                        mColRemark2[i].Value = xT.xRemark2;
                    }
                    if (xRTForm.xBatchNo.xIsAlive)
                    {
                        mColBatchNo[i].Value = xT.xBatchNo;
                    }
                    if (xRTForm.xTime.xIsAlive)
                    {
                        mColTime[i].Value = xT.xTime;
                    }
                    if (xRTForm.xVehicleNo.xIsAlive)
                    {
                        mColVehicleNo[i].Value = xT.xVehicleNo;
                    }
                    if (xRTForm.xL.xIsAlive)
                    {
                        mColL[i].Value = xT.xL;
                    }
                    if (xRTForm.xB.xIsAlive)
                    {
                        mColB[i].Value = xT.xB;
                    }
                    if (xRTForm.xD.xIsAlive)
                    {
                        mColD[i].Value = xT.xD;
                    }
                    if (xRTForm.xNo.xIsAlive)
                    {
                        mColNo[i].Value = xT.xNo;
                    }
                    if (xRTForm.xSrcQty.xIsAlive)
                    {
                        mColSrcQty[i].Value = xT.xSrcQty;
                    }
                    if (xRTForm.xSecQty.xIsAlive)
                    {
                        mColSecQty[i].Value = xT.xSecQty;
                    }
                    if (xRTForm.xODFrom.xIsAlive)
                    {
                        mColODFrom[i].Value = xT.xODFrom;
                    }
                    if (xRTForm.xODTo.xIsAlive)
                    {
                        mColODTo[i].Value = xT.xODTo;
                    }
                    if (xRTForm.xTimeFrom.xIsAlive)
                    {
                        // Times are shown in the form xGetTime60 returns; GetRowDataById and
                        // GetValidData read them back through xGetTime100.
                        mColTimeFrom[i].Value = PTMFunctions.xGetTime60(xT.xTimeFrom);
                    }
                    if (xRTForm.xTimeTo.xIsAlive)
                    {
                        mColTimeTo[i].Value = PTMFunctions.xGetTime60(xT.xTimeTo);
                    }
                    if (xRTForm.xWBExtention.xIsAlive)
                    {
                        mColWBExtention[i].Value = xT.xWBExtention;
                    }
                    if (xRTForm.xTareWt.xIsAlive)
                    {
                        mColTareWt[i].Value = xT.xTareWt;
                    }
                    if (xRTForm.xGrossWt.xIsAlive)
                    {
                        mColGrossWt[i].Value = xT.xGrossWt;
                    }
                    if (xRTForm.xChallanNo.xIsAlive)
                    {
                        mColChallanNo[i].Value = xT.xChallanNo;
                    }
                    if (xRTForm.xTicketNo.xIsAlive)
                    {
                        mColTicketNo[i].Value = xT.xTicketNo;
                    }
                    if (xRTForm.V1.xIsAlive)
                    {
                        mV1[i].Value = xT.V1;
                    }
                    if (xRTForm.V2.xIsAlive)
                    {
                        mV2[i].Value = xT.V2;
                    }
                    if (xRTForm.V3.xIsAlive)
                    {
                        mV3[i].Value = xT.V3;
                    }
                    if (xRTForm.V4.xIsAlive)
                    {
                        mV4[i].Value = xT.V4;
                    }
                    if (xRTForm.V5.xIsAlive)
                    {
                        mV5[i].Value = xT.V5;
                    }
                    if (xRTForm.V6.xIsAlive)
                    {
                        mV6[i].Value = xT.V6;
                    }
                    if (xRTForm.V7.xIsAlive)
                    {
                        mV7[i].Value = xT.V7;
                    }
                    if (xRTForm.V8.xIsAlive)
                    {
                        mV8[i].Value = xT.V8;
                    }

                    if (xShowLatLong)
                    {
                        // The raw coordinate text is shown as stored on the record.
                        mColLatLong[i].Value = xT.xLatLong;
                        // The text is split on commas, so "12.34,56.78" gives a latitude of 12.34
                        // and a longitude of 56.78.
                        List<string> xLatL0ng = xT.xLatLong.Split(',').ToList();
                        // With fewer than two parts the chainage cell is left untouched; a part
                        // that does not parse becomes 0 and is still passed on.
                        if (xLatL0ng.Count > 1)
                        {
                            double xLat = 0d; double xLong = 0d;
                            double.TryParse(xLatL0ng[0], out xLat);
                            double.TryParse(xLatL0ng[1], out xLong);
                            // ChNEs.GetNearestCH finds the chainage entry nearest to the
                            // coordinates, and its CH is written as text.
                            mColLatLongCH[i].Value = ChNEs.GetNearestCH(xLat, xLong).CH.ToString();
                        }
                    }

                    if (xShowApproval1)
                    {
                        // Approver IDs on the record become user names through MyBookUsers.
                        mColApproval1[i].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                    }
                    if (xShowApproval2)
                    {
                        mColApproval2[i].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
                    }
                }
                return true;

            }
            catch
            {
                // No message is shown; the caller only sees false, with rows up to the failure
                // already written.
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }


        /// <summary>
        /// Reads one row, found by ID, into a new ResTransfer and checks it much as GetValidData
        /// checks each row, but returns false at the first failure without marking any cell. The
        /// search covers rows 0 to mRowCount and stops at the first ID cell whose trimmed text
        /// equals xID. On false, xT still holds the fields filled before the failing check, so
        /// callers must test the return value before using it. Exceptions show a message and return
        /// false.
        /// </summary>
        public static bool GetRowDataById(string xID, RTFormDef36 xRTForm, string xUserID, string xTimestamp, out ResTransfer xT)
        {
            // Created before the try, so the out parameter is assigned on every path.
            xT = new ResTransfer();
            try
            {
                mWB.BeginUpdate();

                int xCounter = mRowCount;
                int j = -1;
                // The ID cell's text is trimmed before the comparison, but xID itself is not.
                for (int i = 0; i <= xCounter; i++)
                {
                    if (mColID[i].Value != null)
                    {
                        if (mColID[i].Value.ToString().Trim() == xID)
                        {
                            j = i;
                            break;
                        }
                    }
                }


                // If no row matched, no values are read and false is returned.
                if (j < 0) { return false; }
                xT.xID = xID;
                // The record's style comes from the form definition here, whereas GetData_DE uses
                // the row's ID.
                xT.xStyleID = xRTForm.xId6;

                xT.xTimeStamp = xTimestamp;
                xT.xUserId = xUserID;

                // An empty or blank date cell fails before any parse is tried.
                if (mColDate[j].Value == null || mColDate[j].Value.ToString().Trim() == "")
                { return false; }
                double xD = 0;
                // The date must parse as a number and is stored as the double's string, so a cell
                // reading "45000.50" is stored as "45000.5" in a culture that uses the point.
                if (!double.TryParse(mColDate[j].Value.ToString(), out xD))
                { return false; }
                xT.xDate = xD.ToString();

                // One Processor variable is reused for all six lookups, each successful lookup
                // overwriting it.
                Processor xP = new Processor();
                if (xRTForm.xProc1.xIsAlive)
                {
                    if (!Processors.xGetByName(mColProc1[j].Value.ToString(), out xP))
                    { return false; }
                    xT.xProc1 = xP.xID;
                }
                if (xRTForm.xProc2.xIsAlive)
                {
                    if (!Processors.xGetByName(mColProc2[j].Value.ToString(), out xP))
                    { return false; }
                    xT.xProc2 = xP.xID;
                }
                if (xRTForm.xProc3.xIsAlive)
                {
                    if (!Processors.xGetByName(mColProc3[j].Value.ToString(), out xP))
                    { return false; }
                    xT.xProc3 = xP.xID;
                }

                if (xRTForm.xProc11.xIsAlive)
                {
                    if (!Processors.xGetByName(mColProc11[j].Value.ToString(), out xP))
                    { return false; }
                    xT.xProc11 = xP.xID;
                }
                if (xRTForm.xProc12.xIsAlive)
                {
                    if (!Processors.xGetByName(mColProc12[j].Value.ToString(), out xP))
                    { return false; }
                    xT.xProc12 = xP.xID;
                }
                if (xRTForm.xProc13.xIsAlive)
                {
                    if (!Processors.xGetByName(mColProc13[j].Value.ToString(), out xP))
                    { return false; }
                    xT.xProc13 = xP.xID;
                }

                Resource xRes = new Resource();
                // The resource is required on every row, with no alive flag involved.
                if (!Resources.xGetByName(mColRes[j].Value.ToString(), out xRes))
                { return false; }
                xT.xResID = xRes.xID;

                string ResComp = mColResComp[j].Value.ToString();
                // "Direct" passes without a lookup; any other composition must have at least one
                // entry for the resolved resource.
                if (ResComp != "Direct" && ResCompositions.xGetCompForRes(xRes.xID, ResComp).Count == 0)
                { return false; }
                xT.xResComp = mColResComp[j].Value.ToString();

                // Quantity must parse and keeps its sign, unlike GetData_DE, which stores the
                // absolute value.
                if (!double.TryParse(mColQty[j].Value.ToString(), out xT.xQuantity))
                { return false; }

                if (xRTForm.xTransQty.xIsAlive)
                {
                    double.TryParse(mColTransQty[j].Value.ToString(), out xT.xTransQty);
                }

                if (xRTForm.xItemID.xIsAlive)
                {
                    // The item name is converted without a failure check; the composition check
                    // below receives whatever ID xGetIDFromName returns.
                    xT.xItemID = Resources.xGetIDFromName(mColItem[j].Value.ToString());
                }
                if (xRTForm.xItemComp.xIsAlive)
                {
                    // The composition is checked against the item's ID only when the item
                    // composition column is alive.
                    if (!ResCompositions.xCompExists(xT.xItemID, mColItemComp[j].Value.ToString()))
                    { return false; }
                    xT.xItemComp = mColItemComp[j].Value.ToString();
                }

                if (xRTForm.xWFID9.xIsAlive)
                {
                    // Like the item, the work front name is converted without a failure check, and
                    // the result feeds the chainage check next.
                    xT.xWFID9 = WorkFronts.xGetIDFromName(mColWF[j].Value.ToString());
                }

                if (xRTForm.xKmStr.xIsAlive)
                {
                    string xKMStr = mColCH[j].Value.ToString();
                    double xKm = 0d;
                    // The first three characters of the work front ID are passed to the chainage
                    // check, or the current WFID3 when no work front ID was read.
                    if (!KMs.xCheckKM(xGetWF3(xT.xWFID9), ref xKMStr, out xKm)) { return false; }
                    // The chainage text may come back rewritten by xCheckKM and is stored in that
                    // form, with the numeric distance in xRD.
                    xT.xKmStr = xKMStr;
                    xT.xRD = xKm;
                }

                Structure xST = new Structure();
                if (xRTForm.xSTID.xIsAlive)
                {
                    if (!Structures.GetByName(gCur.WFID3, mColST[j].Value.ToString(), out xST)) { return false; }
                    xT.xSTID = xST.xId9;
                    // When the structure column is alive, the structure's chainage and RD0From
                    // replace the values taken from the chainage column above, so this block must
                    // stay after it.
                    xT.xKmStr= xST.xKMtr;
                    xT.xRD = xST.xRD0From;
                }

                if (xRTForm.xTranResID.xIsAlive)
                {
                    Resource xTranRes = new Resource();
                    if (!Resources.xGetByName(mColTranRes[j].Value.ToString(), out xTranRes))
                    { return false; }
                    xT.xTranResID = xTranRes.xID;

                }
                if (xRTForm.xRate.xIsAlive)
                {
                    double.TryParse(mColRate[j].Value.ToString(), out xT.xRate);
                }
                if (xRTForm.xRoyaltyNo.xIsAlive)
                {
                    xT.xRoyaltyNo = mColRoyaltyNo[j].Value.ToString();
                }
                if (xRTForm.xInvoiceNo.xIsAlive)
                {
                    xT.xInvoiceNo = mColInvoiceNo[j].Value.ToString();
                }
                if (xRTForm.xRemark1.xIsAlive)
                {
                    xT.xRemark1 = mColRemark1[j].Value.ToString();
                }
                if (xRTForm.xRemark2.xIsAlive)
                {
                    xT.xRemark2 = mColRemark2[j].Value.ToString();
                }
                if (xRTForm.xAutoCon.xIsAlive)
                {
                    xT.xAutoCon = "1";
                }

                if (xRTForm.xBatchNo.xIsAlive)
                {
                    xT.xBatchNo = mColBatchNo[j].Value.ToString();
                }
                if (xRTForm.xTime.xIsAlive)
                {
                    xT.xTime = mColTime[j].Value.ToString();
                }
                if (xRTForm.xVehicleNo.xIsAlive)
                {
                    xT.xVehicleNo = mColVehicleNo[j].Value.ToString();
                }
                if (xRTForm.xL.xIsAlive)
                {
                    double.TryParse(mColL[j].Value.ToString(), out xT.xL);
                }
                if (xRTForm.xB.xIsAlive)
                {
                    double.TryParse(mColB[j].Value.ToString(), out xT.xB);
                }
                if (xRTForm.xD.xIsAlive)
                {
                    double.TryParse(mColD[j].Value.ToString(), out xT.xD);
                }
                if (xRTForm.xNo.xIsAlive)
                {
                    double.TryParse(mColNo[j].Value.ToString(), out xT.xNo);
                }
                if (xRTForm.xSrcQty.xIsAlive)
                {
                    double.TryParse(mColSrcQty[j].Value.ToString(), out xT.xSrcQty);
                }
                if (xRTForm.xSecQty.xIsAlive)
                {
                    double.TryParse(mColSecQty[j].Value.ToString(), out xT.xSecQty);
                }
                if (xRTForm.xODFrom.xIsAlive)
                {
                    double.TryParse(mColODFrom[j].Value.ToString(), out xT.xODFrom);
                }
                if (xRTForm.xODTo.xIsAlive)
                {
                    double.TryParse(mColODTo[j].Value.ToString(), out xT.xODTo);
                }
                if (xRTForm.xTimeFrom.xIsAlive)
                {
                    // The sheet text is converted with xGetTime100, the counterpart of the
                    // xGetTime60 that PopRows uses for display.
                    xT.xTimeFrom = PTMFunctions.xGetTime100(mColTimeFrom[j].Value.ToString());
                }
                if (xRTForm.xTimeTo.xIsAlive)
                {
                    xT.xTimeTo = PTMFunctions.xGetTime100(mColTimeTo[j].Value.ToString());
                }
                if (xRTForm.xWBExtention.xIsAlive)
                {
                    double.TryParse(mColWBExtention[j].Value.ToString(), out xT.xWBExtention);
                }
                if (xRTForm.xTareWt.xIsAlive)
                {
                    double.TryParse(mColTareWt[j].Value.ToString(), out xT.xTareWt);
                }
                if (xRTForm.xGrossWt.xIsAlive)
                {
                    double.TryParse(mColGrossWt[j].Value.ToString(), out xT.xGrossWt);
                }
                if (xRTForm.xChallanNo.xIsAlive)
                {
                    xT.xChallanNo = mColChallanNo[j].Value.ToString();
                }
                if (xRTForm.xTicketNo.xIsAlive)
                {
                    xT.xTicketNo = mColTicketNo[j].Value.ToString();
                }
                if (xRTForm.V1.xIsAlive)
                {
                    xT.V1 = mV1[j].Value.ToString();
                }
                if (xRTForm.V2.xIsAlive)
                {
                    xT.V2 = mV2[j].Value.ToString();
                }
                if (xRTForm.V3.xIsAlive)
                {
                    xT.V3 = mV3[j].Value.ToString();
                }
                if (xRTForm.V4.xIsAlive)
                {
                    xT.V4 = mV4[j].Value.ToString();
                }
                if (xRTForm.V5.xIsAlive)
                {
                    xT.V5 = mV5[j].Value.ToString();
                }
                if (xRTForm.V6.xIsAlive)
                {
                    xT.V6 = mV6[j].Value.ToString();
                }
                if (xRTForm.V7.xIsAlive)
                {
                    xT.V7 = mV7[j].Value.ToString();
                }
                if (xRTForm.V8.xIsAlive)
                {
                    xT.V8 = mV8[j].Value.ToString();
                }

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }

        /// <summary>
        /// Validates every row of the used range, not just mRowCount rows, returning the rows that
        /// pass in xRetLst and a log of failures in SB. Each row is checked in a fixed order; the
        /// first failing field is logged as "row : field" and the rest of that row is skipped, and
        /// most failing fields are also coloured red. The return value is true only if no row
        /// failed, yet xRetLst still holds every passing row. With AllDates false every record
        /// takes xDate; with it true each row's own date must pass CalenderDays.xIsValidDate.
        /// </summary>
        public static bool GetValidData(string xDate, RTFormDef36 xRTForm,
                                        string xUserID, string xTimestamp,
                                        bool AllDates,
                                        out List<ResTransfer> xRetLst, out StringBuilder SB)
        {
            // Declared but the log goes to SB instead.
            List<string> xErrMsg = new List<string>();
            xRetLst = new List<ResTransfer>();
            SB = new StringBuilder();

            try
            {
                mWB.BeginUpdate();
                // BottomRowIndex is zero-based, so a used range ending at row index 10 gives 11
                // rows to scan, the header row included.
                int xMaxRows = mWB.Worksheets.ActiveWorksheet.GetUsedRange().BottomRowIndex + 1;
                // Starts true and only ever turns false.
                bool xIsOK = true;
                for (int i = 0; i < xMaxRows; i++)
                {
                    // A new record per row; a row dropped part way leaves its record unused.
                    ResTransfer xT = new ResTransfer();
                    xT.xStyleID = xRTForm.xId6;
                    // A null ID cell gives an empty ID instead of throwing on ToString.
                    if (mColID[i].Value == null) { xT.xID = ""; }
                    else { xT.xID = mColID[i].Value.ToString().Trim(); }
                    // The header row that xWriteToFile and xWriteHeaderRow put above the rows of
                    // a file or read sheet (its ID cell holds the ID column's name) is no record.
                    if (xT.xID == xRTForm.xID.xName) { continue; }

                    if (AllDates)
                    {
                        if (!CalenderDays.xIsValidDate(mColDate[i].Value.ToString()))
                        {
                            // A bad date is logged but its cell is not coloured red, unlike the
                            // other fields.
                            xIsOK = false;
                            // Log lines use the zero-based sheet row index.
                            SB.AppendLine(i.ToString() + " : Date");
                            // The cap is on log length: a line such as "12 : Proc1" plus a
                            // two-character line break is 12 characters, so the 17th such line
                            // pushes the log past 200 and the method returns false, with xRetLst
                            // holding only the rows accepted so far.
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;
                        }
                        xT.xDate = mColDate[i].Value.ToString();
                    }
                    else
                    {
                        xT.xDate = xDate;
                    }

                    Processor xP = new Processor();
                    if (xRTForm.xProc1.xIsAlive)
                    {
                        if (!Processors.xGetByName(mColProc1[i].Value.ToString(), out xP))
                        {
                            // Red font marks the failing cell; it stays until formats are cleared,
                            // as xValidate does at its start.
                            mColProc1[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            // An empty failing cell gets the text "InValid" so that the red font
                            // has something to show.
                            if (mColProc1[i].Value.ToString().Trim() == "")
                            {
                                mColProc1[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Proc1");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;
                        }
                        // The ID of the resolved processor, not the typed name, goes into the
                        // record.
                        xT.xProc1 = xP.xID;
                    }
                    else
                    {
                        xT.xProc1 = "-";
                    }
                    if (xRTForm.xProc2.xIsAlive)
                    {
                        if (!Processors.xGetByName(mColProc2[i].Value.ToString(), out xP))
                        {
                            mColProc2[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColProc2[i].Value.ToString().Trim() == "")
                            {
                                mColProc2[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Proc2");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;
                        }
                        xT.xProc2 = xP.xID;
                    }
                    else
                    {
                        xT.xProc2 = "-";
                    }
                    if (xRTForm.xProc3.xIsAlive)
                    {
                        if (!Processors.xGetByName(mColProc3[i].Value.ToString(), out xP))
                        {
                            mColProc3[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColProc3[i].Value.ToString().Trim() == "")
                            {
                                mColProc3[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Proc3");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xProc3 = xP.xID;
                    }
                    else
                    {
                        xT.xProc3 = "-";
                    }

                    // The transporter is checked before processors 11 to 13, so a bad transporter
                    // hides any processor error later in the same row.
                    if (xRTForm.xTranResID.xIsAlive)
                    {
                        Resource xTranRes = new Resource();
                        if (!Resources.xGetByName(mColTranRes[i].Value.ToString(), out xTranRes))
                        {
                            mColTranRes[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColTranRes[i].Value.ToString().Trim() == "")
                            {
                                mColTranRes[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : TransporterRes");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xTranResID = xTranRes.xID;
                    }
                    else
                    {
                        xT.xTranResID = "-";
                    }

                    if (xRTForm.xProc11.xIsAlive)
                    {
                        if (!Processors.xGetByName(mColProc11[i].Value.ToString(), out xP))
                        {
                            mColProc11[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColProc11[i].Value.ToString().Trim() == "")
                            {
                                mColProc11[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Proc11");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xProc11 = xP.xID;
                    }
                    else
                    {
                        xT.xProc11 = "-";
                        if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                    }
                    if (xRTForm.xProc12.xIsAlive)
                    {
                        if (!Processors.xGetByName(mColProc12[i].Value.ToString(), out xP))
                        {
                            mColProc12[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColProc12[i].Value.ToString().Trim() == "")
                            {
                                mColProc12[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Proc12");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xProc12 = xP.xID;
                    }
                    else
                    {
                        xT.xProc12 = "-";
                    }

                    if (xRTForm.xProc13.xIsAlive)
                    {
                        if (!Processors.xGetByName(mColProc13[i].Value.ToString(), out xP))
                        {
                            mColProc13[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColProc13[i].Value.ToString().Trim() == "")
                            {
                                mColProc13[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Proc13");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xProc13 = xP.xID;
                    }
                    else
                    {
                        xT.xProc13 = "-";
                    }

                    // The resource is required on every row, with no alive flag involved.
                    Resource xRes = new Resource();
                    if (!Resources.xGetByName(mColRes[i].Value.ToString(), out xRes))
                    {
                        mColRes[i].Font.Color = System.Drawing.Color.Red;
                        xIsOK = false;
                        if (mColRes[i].Value.ToString().Trim() == "")
                        {
                            mColRes[i].Value = "InValid";
                        }
                        SB.AppendLine(i.ToString() + " : Resource");
                        if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                        continue;

                    }
                    xT.xResID = xRes.xID;
                    string xResComp = mColResComp[i].Value.ToString();
                    // A composition with no entries for the resource is not an error here: the
                    // cell is rewritten to "Direct", which the record then takes. xValidate, by
                    // contrast, flags such a composition.
                    if (ResCompositions.xGetCompForRes(xRes.xID, xResComp).Count == 0)
                    {
                        mColResComp[i].Value = "Direct";
                    }
                    xT.xResComp = mColResComp[i].Value.ToString();
                    // Quantity must parse and keeps its sign; an empty cell is filled with "000"
                    // rather than the "InValid" text used for name columns.
                    if (!double.TryParse(mColQty[i].Value.ToString(), out xT.xQuantity))
                    {
                        mColQty[i].Font.Color = System.Drawing.Color.Red;
                        xIsOK = false;
                        if (mColQty[i].Value.ToString().Trim() == "")
                        {
                            mColQty[i].Value = "000";
                        }
                        SB.AppendLine(i.ToString() + " : Qty");
                        if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                        continue;

                    }
                    if (xRTForm.xTransQty.xIsAlive)
                    {
                        // The transport quantity is lenient: a failed parse stores 0 and the row
                        // stays.
                        double.TryParse(mColTransQty[i].Value.ToString(), out xT.xTransQty);
                    }

                    Resource xItem = new Resource();
                    if (xRTForm.xItemID.xIsAlive)
                    {
                        if (!Resources.xGetByName(mColItem[i].Value.ToString(), out xItem))
                        {
                            mColItem[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColItem[i].Value.ToString().Trim() == "")
                            {
                                mColItem[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Item");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xItemID = xItem.xID;

                    }
                    else
                    {
                        xT.xItemID = "-";
                    }
                    if (xRTForm.xItemComp.xIsAlive)
                    {
                        // With the item column off, xItemID is "-" and the composition is checked
                        // against that value.
                        if (!ResCompositions.xCompExists(xT.xItemID, mColItemComp[i].Value.ToString()))
                        {
                            mColItemComp[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColItemComp[i].Value.ToString().Trim() == "")
                            {
                                mColItemComp[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : ItemComposition");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xItemComp = mColItemComp[i].Value.ToString();
                    }


                    if (xRTForm.xWFID9.xIsAlive)
                    {
                        WorkFront xWFID12 = new WorkFront();
                        // A name that does not resolve stops the row here; the check that the work
                        // front lists the item is left to xValidateItemWFChCombinationRow.
                        if (!WorkFronts.xGetByName(mColWF[i].Value.ToString(), out xWFID12))
                        {
                            mColWF[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColWF[i].Value.ToString().Trim() == "")
                            {
                                mColWF[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : WorkFront");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xWFID9 = xWFID12.xID;
                    }
                    else
                    {
                        xT.xWFID9 = "-";
                    }

                    if (xRTForm.xKmStr.xIsAlive)
                    {
                        string xCH = mColCH[i].Value.ToString();
                        double xRD = 0d;
                        // The chainage check reads the work front ID filled in above. When the
                        // work front column is not alive, that ID is "-", so the current WFID3
                        // is used instead.
                        if (!KMs.xCheckKM(xGetWF3(xT.xWFID9), ref xCH, out xRD))
                        {
                            mColCH[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColCH[i].Value.ToString().Trim() == "")
                            {
                                mColCH[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : CH");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        // The chainage text as normalised by xCheckKM is stored on the record,
                        // while the cell keeps what the user typed.
                        xT.xKmStr = xCH;
                        xT.xRD = xRD;
                    }

                    Structure xST = new Structure();
                    if (xRTForm.xSTID.xIsAlive)
                    {
                        if (!Structures.GetByName(gCur.WFID3, mColST[i].Value.ToString(), out xST))
                        {
                            mColST[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            if (mColST[i].Value.ToString().Trim() == "")
                            {
                                mColST[i].Value = "InValid";
                            }
                            SB.AppendLine(i.ToString() + " : Structure");
                            if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                            continue;

                        }
                        xT.xSTID = xST.xId9;
                        // As in GetRowDataById, the structure's chainage and RD0From replace the
                        // values taken from the chainage column.
                        xT.xKmStr = xST.xKMtr;
                        xT.xRD = xST.xRD0From;
                    }
                    else
                    {
                        xT.xSTID = "-";
                    }



                    if (xRTForm.xRate.xIsAlive)
                    {
                        double.TryParse(mColRate[i].Value.ToString(), out xT.xRate);
                    }
                    if (xRTForm.xRoyaltyNo.xIsAlive)
                    {
                        xT.xRoyaltyNo = mColRoyaltyNo[i].Value.ToString();
                    }
                    if (xRTForm.xInvoiceNo.xIsAlive)
                    {
                        xT.xInvoiceNo = mColInvoiceNo[i].Value.ToString();
                    }
                    if (xRTForm.xRemark1.xIsAlive)
                    {
                        xT.xRemark1 = mColRemark1[i].Value.ToString();
                    }
                    if (xRTForm.xRemark2.xIsAlive)
                    {
                        xT.xRemark2 = mColRemark2[i].Value.ToString();
                    }
                    if (xRTForm.xAutoCon.xIsAlive)
                    {
                        xT.xAutoCon = "1";
                    }

                    if (xRTForm.xBatchNo.xIsAlive)
                    {
                        xT.xBatchNo = mColBatchNo[i].Value.ToString();
                    }
                    if (xRTForm.xTime.xIsAlive)
                    {
                        xT.xTime = mColTime[i].Value.ToString();
                    }
                    if (xRTForm.xVehicleNo.xIsAlive)
                    {
                        xT.xVehicleNo = mColVehicleNo[i].Value.ToString();
                    }
                    if (xRTForm.xL.xIsAlive)
                    {
                        double.TryParse(mColL[i].Value.ToString(), out xT.xL);
                    }
                    if (xRTForm.xB.xIsAlive)
                    {
                        double.TryParse(mColB[i].Value.ToString(), out xT.xB);
                    }
                    if (xRTForm.xD.xIsAlive)
                    {
                        double.TryParse(mColD[i].Value.ToString(), out xT.xD);
                    }
                    if (xRTForm.xNo.xIsAlive)
                    {
                        double.TryParse(mColNo[i].Value.ToString(), out xT.xNo);
                    }
                    if (xRTForm.xSrcQty.xIsAlive)
                    {
                        double.TryParse(mColSrcQty[i].Value.ToString(), out xT.xSrcQty);
                    }
                    if (xRTForm.xSecQty.xIsAlive)
                    {
                        double.TryParse(mColSecQty[i].Value.ToString(), out xT.xSecQty);
                    }
                    if (xRTForm.xODFrom.xIsAlive)
                    {
                        double.TryParse(mColODFrom[i].Value.ToString(), out xT.xODFrom);
                    }
                    if (xRTForm.xODTo.xIsAlive)
                    {
                        double.TryParse(mColODTo[i].Value.ToString(), out xT.xODTo);
                    }
                    if (xRTForm.xTimeFrom.xIsAlive)
                    {
                        // The sheet text is converted with xGetTime100, matching GetRowDataById.
                        xT.xTimeFrom = PTMFunctions.xGetTime100(mColTimeFrom[i].Value.ToString());
                    }
                    if (xRTForm.xTimeTo.xIsAlive)
                    {
                        xT.xTimeTo = PTMFunctions.xGetTime100(mColTimeTo[i].Value.ToString());
                    }
                    if (xRTForm.xWBExtention.xIsAlive)
                    {
                        double.TryParse(mColWBExtention[i].Value.ToString(), out xT.xWBExtention);
                    }
                    if (xRTForm.xTareWt.xIsAlive)
                    {
                        double.TryParse(mColTareWt[i].Value.ToString(), out xT.xTareWt);
                    }
                    if (xRTForm.xGrossWt.xIsAlive)
                    {
                        double.TryParse(mColGrossWt[i].Value.ToString(), out xT.xGrossWt);
                    }
                    if (xRTForm.xChallanNo.xIsAlive)
                    {
                        xT.xChallanNo = mColChallanNo[i].Value.ToString();
                    }
                    if (xRTForm.xTicketNo.xIsAlive)
                    {
                        xT.xTicketNo = mColTicketNo[i].Value.ToString();
                    }
                    if (xRTForm.V1.xIsAlive)
                    {
                        xT.V1 = mV1[i].Value.ToString();
                    }
                    if (xRTForm.V2.xIsAlive)
                    {
                        xT.V2 = mV2[i].Value.ToString();
                    }
                    if (xRTForm.V3.xIsAlive)
                    {
                        xT.V3 = mV3[i].Value.ToString();
                    }
                    if (xRTForm.V4.xIsAlive)
                    {
                        xT.V4 = mV4[i].Value.ToString();
                    }
                    if (xRTForm.V5.xIsAlive)
                    {
                        xT.V5 = mV5[i].Value.ToString();
                    }
                    if (xRTForm.V6.xIsAlive)
                    {
                        xT.V6 = mV6[i].Value.ToString();
                    }
                    if (xRTForm.V7.xIsAlive)
                    {
                        xT.V7 = mV7[i].Value.ToString();
                    }
                    if (xRTForm.V8.xIsAlive)
                    {
                        xT.V8 = mV8[i].Value.ToString();
                    }

                    // The cross-field check runs only after every single field passed; it colours
                    // its own cells and, on the chainage branch, may rewrite the chainage cell.
                    if (!xValidateItemWFChCombinationRow(xRTForm, i))
                    {
                        xIsOK = false;
                        SB.AppendLine(i.ToString() + " : ItemWFCH");
                        if (SB.Length > 200) { return false; }//Other errors will not be captured. Allow to loop further. 4-3-2024
                        continue;

                    }
                    // Stamped only on rows that reach the list.
                    xT.xTimeStamp = xTimestamp;
                    xT.xUserId = xUserID;
                    xRetLst.Add(xT);


                }
                // False if any row failed, even though xRetLst still carries the rows that passed.
                return xIsOK;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }

        /// <summary>
        /// Maps the six processor field names to the index of their bound column. Any other name
        /// gives -1, and so does a handle that was never bound, because reading Index on null
        /// throws and the catch returns -1.
        /// </summary>
        public static int xGetColNo(string xName)
        {
            try
            {
                if (xName == "Proc1") { return mColProc1.Index; }
                if (xName == "Proc2") { return mColProc2.Index; }
                if (xName == "Proc3") { return mColProc3.Index; }
                if (xName == "Proc11") { return mColProc11.Index; }
                if (xName == "Proc12") { return mColProc12.Index; }
                if (xName == "Proc13") { return mColProc13.Index; }
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Marks invalid cells red in rows 1 to mRowCount without building records or a log. It
        /// first clears formats on the used range, removing earlier red marks. Each failing field
        /// adds one to an error count, and a row can add several; once the count exceeds 10, the
        /// check at the top of the next row returns, so rows below are not inspected. With
        /// xAllDates false every date cell's text must equal xDate exactly.
        /// </summary>
        public static bool xValidate(RTFormDef36 xRTForm, string xDate, bool xAllDates)
        {
            try
            {
                mWB.BeginUpdate();
                bool xIsOK = true;
                int xErrorCount = 0;
                int xCounter = mRowCount;
                // ClearFormats removes all formatting in the used range, not only the red fonts
                // this class sets.
                mWB.Worksheets.ActiveWorksheet.GetUsedRange().ClearFormats();

                // Row 0 holds the header row that the Read sheet inserts above the rows, so the
                // rows run from 1 to mRowCount.
                for (int i = 1; i <= xCounter; i++)
                {
                    // Checked only at the top of each row: a count of 10 after one row lets the
                    // next row run in full, so the total can pass 10 before the stop.
                    if (xErrorCount > 10) { return xIsOK; }
                    // This is an exact text comparison, so a cell showing the same date in another
                    // text form fails.
                    if (!xAllDates && mColDate[i].Value.ToString() != xDate)
                    {
                        mColDate[i].Font.Color = System.Drawing.Color.Red;
                        xIsOK = false;
                        xErrorCount++;
                    }

                    if (xRTForm.xProc1.xIsAlive)
                    {
                        // Processors are checked with NameExists here, while the reading methods
                        // resolve them with xGetByName.
                        if (!Processors.NameExists(mColProc1[i].Value.ToString()))
                        {
                            mColProc1[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }
                    if (xRTForm.xProc2.xIsAlive)
                    {
                        if (!Processors.NameExists(mColProc2[i].Value.ToString()))
                        {
                            mColProc2[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }
                    if (xRTForm.xProc3.xIsAlive)
                    {
                        if (!Processors.NameExists(mColProc3[i].Value.ToString()))
                        {
                            mColProc3[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }

                    // The resource is checked on every row regardless of alive flags.
                    Resource xR = new Resource();
                    if (!Resources.xGetByName(mColRes[i].Value.ToString(), out xR))
                    {
                        mColRes[i].Font.Color = System.Drawing.Color.Red;
                        xIsOK = false;
                        xErrorCount++;
                    }
                    else
                    {
                        // The composition is checked only when the resource resolved, since its ID
                        // is needed for the lookup.
                        string xResComp = mColResComp[i].Value.ToString();
                        if (xResComp != "Direct" && ResCompositions.xGetCompForRes(xR.xID, xResComp).Count == 0)
                        {
                            mColResComp[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }

                    Resource xItem = new Resource();
                    if (xRTForm.xItemID.xIsAlive)
                    {
                        if (!Resources.xGetByName(mColItem[i].Value.ToString(), out xItem))
                        {
                            mColItem[i].Font.Color = System.Drawing.Color.Red;
                            // A failed item marks both the item and its composition cell, and the
                            // composition check is skipped.
                            mColItemComp[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                        else if (xRTForm.xItemComp.xIsAlive)
                        {
                            if (!ResCompositions.xCompExists(xItem.xID, mColItemComp[i].Value.ToString()))
                            {
                                mColItemComp[i].Font.Color = System.Drawing.Color.Red;
                                xIsOK = false;
                                xErrorCount++;
                            }
                        }
                    }

                    // Declared outside the alive check so that the chainage check below has a
                    // WorkFront to read even when the column is off or its name fails.
                    WorkFront xWFID12 = new WorkFront();
                    if (xRTForm.xWFID9.xIsAlive)
                    {
                        if (!WorkFronts.xGetByName(mColWF[i].Value.ToString(), out xWFID12))
                        {
                            mColWF[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }



                    if (xRTForm.xKmStr.xIsAlive)
                    {
                        // This xCheckKM overload takes the text by value, so the chainage cell is
                        // not rewritten here.
                        if (!KMs.xCheckKM(xGetWF3(xWFID12.xID), mColCH[i].Value.ToString()))
                        {
                            mColCH[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }
                    if (xRTForm.xSTID.xIsAlive)
                    {
                        Structure xST = new Structure();
                        // Only existence is checked here; the link between structure and work
                        // front is left to xValidateItemWFChCombinationRow.
                        if (!Structures.GetByName(gCur.WFID3, mColST[i].Value.ToString(), out xST))
                        {
                            mColST[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }

                    double xD = 0d;
                    // The quantity must parse, but the parsed value itself is discarded.
                    if (!double.TryParse(mColQty[i].Value.ToString(), out xD))
                    {
                        mColQty[i].Font.Color = System.Drawing.Color.Red;
                        xIsOK = false;
                        xErrorCount++;
                    }
                    xD = 0d;
                    if (xRTForm.xTransQty.xIsAlive)
                    {
                        // Unlike the reading methods, an unparsable transport quantity counts as
                        // an error here.
                        if (!double.TryParse(mColTransQty[i].Value.ToString(), out xD))
                        {
                            mColTransQty[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }

                    if (xRTForm.xProc11.xIsAlive)
                    {
                        if (!Processors.NameExists(mColProc11[i].Value.ToString()))
                        {
                            mColProc11[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }
                    if (xRTForm.xProc12.xIsAlive)
                    {
                        if (!Processors.NameExists(mColProc12[i].Value.ToString()))
                        {
                            mColProc12[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }
                    if (xRTForm.xProc13.xIsAlive)
                    {
                        if (!Processors.NameExists(mColProc13[i].Value.ToString()))
                        {
                            mColProc13[i].Font.Color = System.Drawing.Color.Red;
                            xIsOK = false;
                            xErrorCount++;
                        }
                    }
                }
                return xIsOK;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }


        /// <summary>
        /// Cross-checks one row's item, work front, resource and compositions, and for some form
        /// kinds the chainage or structure. It passes at once when either the item or the
        /// work-front column is off. Otherwise item, work front and resource must resolve by name,
        /// the work front must list the item, and the item composition with item and resource must
        /// pass xCheckItemCompResComp. The third character of the form's xId6 then picks an extra
        /// check, "4" for chainage and "5" for structure, and any other character passes. Each
        /// failure colours the cells involved and returns false.
        /// </summary>
        public static bool xValidateItemWFChCombinationRow(RTFormDef36 xRTForm, int RowID)
        {
            try
            {

                if (!xRTForm.xItemID.xIsAlive)
                {
                    return true;
                }
                if (!xRTForm.xWFID9.xIsAlive)
                {
                    return true;
                }

                // Item, work front and resource are resolved in this order, and the first that
                // fails returns false with only its own cell coloured.
                Resource xItem = new Resource();
                if (!Resources.xGetByName(mColItem[RowID].Value.ToString(), out xItem))
                {
                    mColItem[RowID].Font.Color = System.Drawing.Color.Red;
                    return false;
                }

                WorkFront xWF = new WorkFront();
                if (!WorkFronts.xGetByName(mColWF[RowID].Value.ToString(), out xWF))
                {
                    mColWF[RowID].Font.Color = System.Drawing.Color.Red;
                    return false;
                }

                Resource xRes = new Resource();
                if (!Resources.xGetByName(mColRes[RowID].Value.ToString(), out xRes))
                {
                    mColRes[RowID].Font.Color = System.Drawing.Color.Red;
                    return false;
                }
                string xItemComp = (mColItemComp[RowID].Value.ToString());
                string xResComp = (mColResComp[RowID].Value.ToString());


                // The work front must list the item; a missing pair colours both cells.
                if (!WFItems.xExists(xWF.xID, xItem.xID))
                {
                    mColItem[RowID].Font.Color = System.Drawing.Color.Red;
                    mColWF[RowID].Font.Color = System.Drawing.Color.Red;
                    return false;


                }

                // The item, its composition and the resource must form a combination that
                // ResCompositions accepts; on failure the resource and its composition cell are
                // coloured.
                if (!ResCompositions.xCheckItemCompResComp(xItem.xID, xItemComp, xRes.xID))
                {
                    mColRes[RowID].Font.Color = System.Drawing.Color.Red;
                    mColResComp[RowID].Font.Color = System.Drawing.Color.Red;

                    return false;
                }

                // Index 2 of xId6 selects the branch; an xId6 shorter than three characters makes
                // Substring throw, which the catch turns into a message and false.
                if (xRTForm.xId6.Substring(2, 1) == "4")
                {
                    string xKMStr = (mColCH[RowID].Value.ToString());
                    double xRD = 0d;
                    // The first three characters of the work front ID are taken directly, without
                    // the xGetWF3 fallback, so the ID needs at least three characters.
                    if (!KMs.xCheckKM(xWF.xID.Substring(0, 3), ref xKMStr, out xRD))
                    {
                        mColCH[RowID].Font.Color = System.Drawing.Color.Red;
                        return false;
                    }
                    // The normalised chainage replaces the cell text before the work-front range
                    // check runs.
                    mColCH[RowID].Value = xKMStr;
                    // The numeric chainage must fall within the work front according to WFCHs; on
                    // failure both the chainage and work-front cells are coloured.
                    if (!WFCHs.xCheckWFCH(xWF.xID, xRD))
                    {
                        mColCH[RowID].Font.Color = System.Drawing.Color.Red;
                        mColWF[RowID].Font.Color = System.Drawing.Color.Red;

                        return false;

                    }
                    return true;
                }

                if (xRTForm.xId6.Substring(2, 1) == "5")
                {
                    Structure xST = new Structure();
                    // Structure names are looked up within gCur.WFID3, and the structure must then
                    // be linked to the row's work front.
                    if (!Structures.GetByName(gCur.WFID3, mColST[RowID].Value.ToString(), out xST))
                    {
                        mColST[RowID].Font.Color = System.Drawing.Color.Red;
                        return false;
                    }
                    if (!STWFs.xCheckForStrId9AndWFID9(xST.xId9, xWF.xID))
                    {
                        mColWF[RowID].Font.Color = System.Drawing.Color.Red;
                        mColST[RowID].Font.Color = System.Drawing.Color.Red;
                        return false;
                    }
                    return true;
                }
                else
                    return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }

        public static bool xValidateItemWFChCombinationSTRow(int RowID)
        {
            try
            {


                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                mWB.EndUpdate();
            }
        }


        /// <summary>
        /// Writes a header line and one comma-separated line per record to xFileName, then opens
        /// the file with the program associated with it. Header names come from GetHeaderList,
        /// sorted by xSeqNo, and this call also replaces mHeaderText with that sorted copy. Each
        /// record's values go into a 50-slot array at their column's xSeqNo, so a value lines up
        /// under its header only when the xSeqNo values run without gaps. Returns false with a
        /// message on any exception.
        /// </summary>
        public static bool xWriteToFile(RTFormDef36 xRTForm, List<ResTransfer> xLst, string xFileName)
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                string xRet = "";
                mHeaderText = GetHeaderList();
                for (int i = 0; i < mHeaderText.Count; i++)
                {

                    // A leading comma is added before every name and removed by Substring(1)
                    // below; with no headers, Substring(1) on an empty string throws into the
                    // catch.
                    xRet += "," + mHeaderText[i].xName;
                }

                SB.AppendLine(xRet.Substring(1));

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Fifty slots: an xSeqNo of 50 or more throws IndexOutOfRangeException and
                    // ends the whole write.
                    string[] xStr = new string[50];
                    ResTransfer xT = xLst[i];
                    // Slot 0 holds the date; no slot is filled from the record's ID.
                    xStr[0] = xT.xDate;
                    if (xRTForm.xProc1.xIsAlive)
                    {
                        xStr[xRTForm.xProc1.xSeqNo] = Processors.xGetNameFromID(xT.xProc1);
                    }
                    if (xRTForm.xProc2.xIsAlive)
                    {
                        xStr[xRTForm.xProc2.xSeqNo] = Processors.xGetNameFromID(xT.xProc2);
                    }
                    if (xRTForm.xProc3.xIsAlive)
                    {
                        xStr[xRTForm.xProc3.xSeqNo] = Processors.xGetNameFromID(xT.xProc3);
                    }
                    if (xRTForm.xTranResID.xIsAlive)
                    {
                        xStr[xRTForm.xTranResID.xSeqNo] = Resources.xGetNameFromID(xT.xTranResID);
                    }
                    if (xRTForm.xProc11.xIsAlive)
                    {
                        xStr[xRTForm.xProc11.xSeqNo] = Processors.xGetNameFromID(xT.xProc11);
                    }
                    if (xRTForm.xProc12.xIsAlive)
                    {
                        xStr[xRTForm.xProc12.xSeqNo] = Processors.xGetNameFromID(xT.xProc12);
                    }
                    if (xRTForm.xProc13.xIsAlive)
                    {
                        xStr[xRTForm.xProc13.xSeqNo] = Processors.xGetNameFromID(xT.xProc13);
                    }

                    // Resource, composition and quantity are written for every record without an
                    // alive check, matching how the columns are bound.
                    xStr[xRTForm.xResID.xSeqNo] = Resources.xGetNameFromID(xT.xResID);
                    xStr[xRTForm.xResComp.xSeqNo] = (xT.xResComp);
                    xStr[xRTForm.xQuantity.xSeqNo] = xT.xQuantity.ToString();
                    if (xRTForm.xTransQty.xIsAlive)
                    {
                        xStr[xRTForm.xTransQty.xSeqNo] = (xT.xTransQty.ToString());
                    }

                    if (xRTForm.xWFID9.xIsAlive)
                    {
                        xStr[xRTForm.xWFID9.xSeqNo] = WorkFronts.xGetNameFromID(xT.xWFID9);
                    }

                    if (xRTForm.xItemID.xIsAlive)
                    {
                        xStr[xRTForm.xItemID.xSeqNo] = Resources.xGetNameFromID(xT.xItemID);
                    }
                    if (xRTForm.xItemComp.xIsAlive)
                    {
                        xStr[xRTForm.xItemComp.xSeqNo] = xT.xItemComp;
                    }

                    if (xRTForm.xKmStr.xIsAlive)
                    {
                        xStr[xRTForm.xKmStr.xSeqNo] = (xT.xKmStr);
                    }
                    if (xRTForm.xSTID.xIsAlive)
                    {
                        xStr[xRTForm.xSTID.xSeqNo] = Structures.GetNameByID(xT.xSTID);
                    }

                    if (xRTForm.xRate.xIsAlive)
                    {
                        xStr[xRTForm.xRate.xSeqNo] = xT.xRate.ToString();
                    }
                    if (xRTForm.xRoyaltyNo.xIsAlive)
                    {
                        xStr[xRTForm.xRoyaltyNo.xSeqNo] = xT.xRoyaltyNo;
                    }
                    if (xRTForm.xInvoiceNo.xIsAlive)
                    {
                        xStr[xRTForm.xInvoiceNo.xSeqNo] = xT.xInvoiceNo;
                    }
                    if (xRTForm.xRemark1.xIsAlive)
                    {
                        xStr[xRTForm.xRemark1.xSeqNo] = xT.xRemark1;
                    }
                    if (xRTForm.xRemark2.xIsAlive)
                    {
                        xStr[xRTForm.xRemark2.xSeqNo] = xT.xRemark2;
                    }
                    if (xRTForm.xBatchNo.xIsAlive)
                    {
                        xStr[xRTForm.xBatchNo.xSeqNo] = xT.xBatchNo;
                    }
                    if (xRTForm.xTime.xIsAlive)
                    {
                        xStr[xRTForm.xTime.xSeqNo] = xT.xTime;
                    }
                    if (xRTForm.xVehicleNo.xIsAlive)
                    {
                        xStr[xRTForm.xVehicleNo.xSeqNo] = xT.xVehicleNo;
                    }
                    if (xRTForm.xL.xIsAlive)
                    {
                        xStr[xRTForm.xL.xSeqNo] = xT.xL.ToString();
                    }
                    if (xRTForm.xB.xIsAlive)
                    {
                        xStr[xRTForm.xB.xSeqNo] = xT.xB.ToString();
                    }
                    if (xRTForm.xD.xIsAlive)
                    {
                        xStr[xRTForm.xD.xSeqNo] = xT.xD.ToString();
                    }
                    if (xRTForm.xNo.xIsAlive)
                    {
                        xStr[xRTForm.xNo.xSeqNo] = xT.xNo.ToString();
                    }
                    if (xRTForm.xSrcQty.xIsAlive)
                    {
                        xStr[xRTForm.xSrcQty.xSeqNo] = xT.xSrcQty.ToString();
                    }
                    if (xRTForm.xSecQty.xIsAlive)
                    {
                        xStr[xRTForm.xSecQty.xSeqNo] = xT.xSecQty.ToString();
                    }
                    if (xRTForm.xODFrom.xIsAlive)
                    {
                        xStr[xRTForm.xODFrom.xSeqNo] = xT.xODFrom.ToString();
                    }
                    if (xRTForm.xODTo.xIsAlive)
                    {
                        xStr[xRTForm.xODTo.xSeqNo] = xT.xODTo.ToString();
                    }
                    if (xRTForm.xTimeFrom.xIsAlive)
                    {
                        xStr[xRTForm.xTimeFrom.xSeqNo] = xT.xTimeFrom.ToString();
                    }
                    if (xRTForm.xTimeTo.xIsAlive)
                    {
                        xStr[xRTForm.xTimeTo.xSeqNo] = xT.xTimeTo.ToString();
                    }
                    if (xRTForm.xWBExtention.xIsAlive)
                    {
                        xStr[xRTForm.xWBExtention.xSeqNo] = xT.xWBExtention.ToString();
                    }
                    if (xRTForm.xTareWt.xIsAlive)
                    {
                        xStr[xRTForm.xTareWt.xSeqNo] = xT.xTareWt.ToString();
                    }
                    if (xRTForm.xGrossWt.xIsAlive)
                    {
                        xStr[xRTForm.xGrossWt.xSeqNo] = xT.xGrossWt.ToString();
                    }
                    if (xRTForm.xChallanNo.xIsAlive)
                    {
                        xStr[xRTForm.xChallanNo.xSeqNo] = xT.xChallanNo;
                    }
                    if (xRTForm.xTicketNo.xIsAlive)
                    {
                        xStr[xRTForm.xTicketNo.xSeqNo] = xT.xTicketNo;
                    }
                    if (xRTForm.V1.xIsAlive)
                    {
                        xStr[xRTForm.V1.xSeqNo] = xT.V1;
                    }
                    if (xRTForm.V2.xIsAlive)
                    {
                        xStr[xRTForm.V2.xSeqNo] = xT.V2;
                    }
                    if (xRTForm.V3.xIsAlive)
                    {
                        xStr[xRTForm.V3.xSeqNo] = xT.V3;
                    }
                    if (xRTForm.V4.xIsAlive)
                    {
                        xStr[xRTForm.V4.xSeqNo] = xT.V4;
                    }
                    if (xRTForm.V5.xIsAlive)
                    {
                        xStr[xRTForm.V5.xSeqNo] = xT.V5;
                    }
                    if (xRTForm.V6.xIsAlive)
                    {
                        xStr[xRTForm.V6.xSeqNo] = xT.V6;
                    }
                    if (xRTForm.V7.xIsAlive)
                    {
                        xStr[xRTForm.V7.xSeqNo] = xT.V7;
                    }
                    if (xRTForm.V8.xIsAlive)
                    {
                        xStr[xRTForm.V8.xSeqNo] = xT.V8;
                    }
                    // Each data line starts with "-" in the first field, then adds ",value" for
                    // every filled slot. Slots left null are skipped rather than written as empty
                    // fields, so a null value, such as an unset remark, moves every later value
                    // one field left. For example slots 0 and 5 holding "45000" and "Sand" give
                    // "-,45000,Sand".
                    xRet = "-";
                    for (int j = 0; j < xStr.Length; j++)
                    {
                        if (xStr[j] != null)
                        {
                            xRet += "," + xStr[j];
                        }
                    }
                    SB.AppendLine(xRet);
                }
                // StreamWriter with a path overwrites an existing file and writes UTF-8 text.
                StreamWriter xSW = new StreamWriter(xFileName);
                xSW.Write(SB);
                xSW.Close();
                // With UseShellExecute the file opens in whatever program is associated with its
                // extension.
                System.Diagnostics.Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

    }
}
