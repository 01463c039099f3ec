/*
 * Returns a hard-coded column list for a given table name. Each of 22 known names yields a freshly
 * built List of TBStr entries, one per column. Each entry is built from five strings: the table
 * name, the column name, an SQL type name, a size string and a key flag. Matching is a chain of
 * case-sensitive equality tests, and the first match fills its list and returns at once. Any other
 * name, including null, gets an empty list, and so does any exception raised while building, so
 * callers never get null. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using CQBClasses;

namespace DaldaDex
{
    public partial class TBStrs
    {
        /// <summary>
        /// Gets the column list for xTBName by walking the if/else chain below. Each call builds a
        /// new list, so a caller may add, remove or reorder entries without affecting later calls.
        /// Columns come back in the order they are added, so code that reads a column by index
        /// depends on that order, and inserting a line mid-branch shifts every later index. For
        /// example, "PTM_ResStockFormDef" fails 15 comparisons, matches the 16th and returns 6
        /// entries, the first being ("PTM_ResStockFormDef", "xID", "varchar", "20", "-").
        /// </summary>
        public static List<TBStr> xGetTBColumns1(string xTBName)
        {
            // The try covers the whole lookup, so a throw from any TBStr constructor ends in an
            // empty list instead of propagating. Any entries already added to xLst are dropped in
            // that case, not returned.
            try
            {
                // One list is created up front and filled by whichever branch matches. The final
                // else does not use it and returns a separate new empty list.
                List<TBStr> xLst = new List<TBStr>();
                // String == is ordinal and case-sensitive, so "ptm_email" or a name with a
                // trailing space matches nothing and ends in the empty-list branch. A null xTBName
                // compares unequal to every literal without throwing. The names are all distinct,
                // so branch order only changes how many comparisons run before a match.
                if (xTBName == "PTM_Email")
                {
                    // Across every entry in this method, the fourth argument holds a number only
                    // for varchar columns and is empty for float, int, smallint and bit. The fifth
                    // argument is "-" except on the integer xID of five tables, where it is "PK".
                    // This table has three columns, all varchar.
                    xLst.Add(new TBStr("PTM_Email", "xID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Email", "xEmailID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Email", "xName", "varchar", "50", "-"));
                    // Each branch returns as soon as its list is filled, so no later comparison
                    // runs for a matched name.
                    return xLst;
                }
                else if (xTBName == "PTM_ComposeMail")
                {
                    // Four varchar columns. xBody allows 500, while xFilePath is sized 20 like the
                    // two id columns.
                    xLst.Add(new TBStr("PTM_ComposeMail", "xEmailID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ComposeMail", "xSubject", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ComposeMail", "xBody", "varchar", "500", "-"));
                    xLst.Add(new TBStr("PTM_ComposeMail", "xFilePath", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_Loading")
                {
                    // Fifteen columns. xDate, xQuantity and the xOD pair are float, the xTime pair
                    // is varchar 20, and xRemark is 500. IDFromType has no x prefix, unlike its
                    // neighbours; names are passed exactly as written.
                    xLst.Add(new TBStr("PTM_Loading", "xID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xRPID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xResID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xDate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xQuantity", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xODFrom", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xODTo", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xTimeFrom", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xTimeTo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xRemark", "varchar", "500", "-"));
                    // xType is the only smallint column anywhere in this method. PTM_RTFormDef912
                    // declares a column of the same name as varchar 20, so a type is tied to the
                    // table, not to the column name.
                    xLst.Add(new TBStr("PTM_Loading", "xType", "smallint", "", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "IDFromType", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xTimeStamp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_Loading", "xStyleName", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_SendEMailReq")
                {
                    // Nine columns, with xDongleNo as int and xDate as float. The id column is
                    // spelled xId here, so an exact, case-sensitive search for xID will not find
                    // it in this table.
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xDongleNo", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xSubject", "varchar", "200", "-"));
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xNote", "varchar", "200", "-"));
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xEMailId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xMobileNo", "varchar", "20", "-"));
                    // xAttachFile and xStatus are bit, so their size strings are empty.
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xAttachFile", "bit", "", "-"));
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xDate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_SendEMailReq", "xStatus", "bit", "", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_MRNTransfer")
                {
                    // Twenty columns, in the same order as PTM_MRNCon below. The two lists differ
                    // only at index 13, which is xPurchaseBy here and xItem there. xID is int but
                    // flagged "-", not "PK".
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xID", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xDate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xInVoiceNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xSupplierName", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xPartNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xRes", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xUnit", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xRate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xQty", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xPOHO", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xPOSite", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xCashPurchase", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xCreditPurchase", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xPurchaseBy", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xAmount", "float", "", "-"));
                    // xRemark is varchar 200 in both MRN tables.
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xRemark", "varchar", "200", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xTimeStamp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xIndentNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNTransfer", "xMRNNo", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_MRNCon")
                {
                    // The same twenty columns in the same order as PTM_MRNTransfer above, except
                    // that xItem stands at index 13 in place of xPurchaseBy. Here too xID is int
                    // with flag "-".
                    xLst.Add(new TBStr("PTM_MRNCon", "xID", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xDate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xInVoiceNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xSupplierName", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xPartNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xRes", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xUnit", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xRate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xQty", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xPOHO", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xPOSite", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xCashPurchase", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xCreditPurchase", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xItem", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xAmount", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xRemark", "varchar", "200", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xTimeStamp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xIndentNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_MRNCon", "xMRNNo", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_InternalTransfer")
                {
                    // Thirteen columns, with int xID flagged "-". xRemark is varchar 20 here, far
                    // shorter than the 200 or 500 used for xRemark in other tables, so sizes are
                    // set per table and not shared by column name.
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xID", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xDate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xRPFrom", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xRPTo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xLocation", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xRes", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xUnit", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xRate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xQty", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xIssueSlipNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xRemark", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_InternalTransfer", "xTimeStamp", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_RTFormDef912")
                {
                    // Seventeen columns, nearly all varchar 100 apart from xID, xType and the user
                    // and timestamp fields at 20. xProc1–3 and xProc11–13 appear in that order,
                    // the same order used by PTM_RTFormDef36 and PTM_ResTransfer1.
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xStyleName", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xType", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xItemID", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xItemComp", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xResID", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xResComp", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xProc1", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xProc2", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xProc3", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xProc11", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xProc12", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xProc13", "varchar", "100", "-"));
                    // The two sequence columns, xRowSeqNo and xStyleSeqNo, are the only int
                    // columns in this table.
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xRowSeqNo", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xStyleSeqNo", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef912", "xTimeStamp", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_RTFormDefDPR")
                {
                    // Four columns; xLstRTID is the widest at 200.
                    xLst.Add(new TBStr("PTM_RTFormDefDPR", "xID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDefDPR", "xStyleName", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDefDPR", "xPhaseID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDefDPR", "xLstRTID", "varchar", "200", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_RTRepDef1")
                {
                    // Seven columns: the five text columns are varchar 100 and xSeqNo is int.
                    xLst.Add(new TBStr("PTM_RTRepDef1", "xID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTRepDef1", "xName", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTRepDef1", "xProcSS", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTRepDef1", "xRes1SS", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTRepDef1", "xRes2SS", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTRepDef1", "xItemSS", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTRepDef1", "xSeqNo", "int", "", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_RTGenRepDef")
                {
                    // Thirteen columns. Three xFrms/xAddSub pairs follow in the order 1, 2, 3,
                    // each a varchar 100 then an int, and then xSeqNo and the user and timestamp
                    // fields.
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xName", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xProcSS", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xResSS", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xFrms1", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xAddSub1", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xFrms2", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xAddSub2", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xFrms3", "varchar", "100", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xAddSub3", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xSeqNo", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTGenRepDef", "xTimeStamp", "varchar", "20", "-"));
                    return xLst;
                }                
                else if (xTBName == "PTM_RTFormDef36")
                {
                    // Fifty-four columns, all varchar except xSeqNo, which is int. The id is
                    // spelled xId. Many names here also appear in PTM_ResTransfer1, for example
                    // xQuantity, xRate, xL, xB, xD, xNo, xGrossWt, xTareWt and xODFrom. There they
                    // are float, while here they are varchar 20 or 50. xAutoCon is varchar here
                    // and bit there.
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xName", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xProc1", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xProc2", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xProc3", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xResID", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xResComp", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xQuantity", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xItemID", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xItemComp", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xWFID9", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xKmStr", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xSTID", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTranResID", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTransQty", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xProc11", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xProc12", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xProc13", "varchar", "50", "-"));
                    // xRemark allows 500, while xRemark1 and xRemark2 further down allow only 20.
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xRemark", "varchar", "500", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xSeqNo", "int", "", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xRate", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xWBExtention", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xVehicleNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xSecQty", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xSrcQty", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xGrossWt", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTareWt", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xODFrom", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xODTo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTimeFrom", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTimeTo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xBatchNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTime", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xInvoiceNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xRoyaltyNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xChallanNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTicketNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xL", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xB", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xD", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xRemark1", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xRemark2", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xAutoCon", "varchar", "20", "-"));
                    // V1 to V8 are eight varchar 50 columns added in numeric order. The same
                    // eight, with the same type and size, also appear in PTM_ResTransfer1 and
                    // PTM_DPRResTransfer.
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V1", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V2", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V3", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V4", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V5", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V6", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V7", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "V8", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_RTFormDef36", "xTimeStamp", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_ResTransfer1")
                {
                    // Seventy-two columns, the longest list in this method. xID is int flagged
                    // "PK", the first of the five tables that carry that flag. xDate and most
                    // measurement columns are float.
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xID", "int", "", "PK"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xDPRID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xDate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xProc1", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xProc2", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xProc3", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xProc11", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xProc12", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xProc13", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xResID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xResComp", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xQuantity", "float", "", "-"));
                    // xItemOA is bit, and so is xAutoCon further down, so both have empty size
                    // strings.
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xItemOA", "bit", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xItemID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xItemComp", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xWFID9", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xKmStr", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xRD", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xSTID", "varchar", "20", "-"));
                    // The columns ending in 0 (xItemID0, xWFID0, xKmStr0, xRD0) repeat the type
                    // and size of xItemID, xWFID9, xKmStr and xRD above them: varchar 20 for the
                    // first three and float for the last.
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xItemID0", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xWFID0", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xKmStr0", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xRD0", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xRate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xRoyaltyNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xInvoiceNo", "varchar", "20", "-"));
                    // xRemark1 and xRemark2 are sized 800, the largest size given anywhere in this
                    // method.
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xRemark1", "varchar", "800", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xRemark2", "varchar", "800", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xAutoCon", "bit", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xBatchNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTime", "varchar", "30", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xVehicleNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xL", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xB", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xD", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xNo", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xSrcQty", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xSecQty", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTransQty", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xODFrom", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xODTo", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTimeFrom", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTimeTo", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTranResID", "varchar", "30", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xxxLeadDist", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xxxMH", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xWBExtention", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTareWt", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xGrossWt", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xChallanNo", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTicketNo", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xMRNNo", "varchar", "50", "-"));
                    // xV1 is float while xV2 and xV3 are varchar 50. These three are separate
                    // columns from V1 to V8 below, because names are compared exactly and the x
                    // prefix makes them differ.
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xV1", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xV2", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xV3", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xFlag", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xOldID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xStyleID", "varchar", "20", "-"));
                    // Here xTimeStamp is listed before xUserId, the reverse of tables such as
                    // PTM_Loading and PTM_RTFormDef36. Code that reads by position must follow
                    // each table's own order.
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xTimeStamp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V1", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V2", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V3", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V4", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V5", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V6", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V7", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "V8", "varchar", "50", "-"));
                    // The last four columns, xIFileName, xLatLong, xApproval1 and xApproval2, are
                    // each varchar 50. They also close PTM_DPRResTransfer, in the same order.
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xIFileName", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xLatLong", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xApproval1", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResTransfer1", "xApproval2", "varchar", "50", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_DPRResTransfer")
                {
                    // Thirty-six columns, with int xID flagged "PK". The second column is DPRID,
                    // without the x prefix that xDPRID has in PTM_ResTransfer1. This list names
                    // xProc1 and xProc3 but not xProc2.
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xID", "int", "", "PK"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "DPRID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xProc1", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xProc3", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xProc11", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xProc12", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xProc13", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xResID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xResComp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xQuantity", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xRate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xVehicleNo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xL", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xB", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xD", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xNo", "float", "", "-"));
                    // xRemark1 and xRemark2 are varchar 20 here, against 800 in PTM_ResTransfer1.
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xRemark1", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xRemark2", "varchar", "20", "-"));
                    // xTimeFrom and xTimeTo are varchar 20 here but float in PTM_ResTransfer1.
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xTimeFrom", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xTimeTo", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V1", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V2", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V3", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V4", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V5", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V6", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V7", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "V8", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xFlag", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xStyleID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xTimeStamp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xIFileName", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xLatLong", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xApproval1", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_DPRResTransfer", "xApproval2", "varchar", "50", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_ResStock")
                {
                    // Twelve columns, with int xID flagged "PK". xDate and xQty are float, and
                    // xTimeStamp comes before xUserId, as in PTM_ResTransfer1.
                    xLst.Add(new TBStr("PTM_ResStock", "xID", "int", "", "PK"));
                    xLst.Add(new TBStr("PTM_ResStock", "xDate", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xProcID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xResID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xQty", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xV1", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xV2", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xV3", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xRemark", "varchar", "200", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xStyleID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xTimeStamp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStock", "xUserId", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_ResStockFormDef")
                {
                    // Six varchar columns. xProcID and xResID match the names and sizes used in
                    // PTM_ResStock just above.
                    xLst.Add(new TBStr("PTM_ResStockFormDef", "xID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStockFormDef", "xStyleName", "varchar", "50", "-"));
                    xLst.Add(new TBStr("PTM_ResStockFormDef", "xProcID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStockFormDef", "xResID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStockFormDef", "xUserId", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResStockFormDef", "xTimeStamp", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_ProcProcAssign")
                {
                    // Eight columns, with int xID flagged "PK". xStartDate and xEndDate are
                    // varchar 20, unlike the float xDate of most other tables.
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xID", "int", "", "PK"));
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xSupID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xMachID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xStartDate", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xEndDate", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xRemark", "varchar", "500", "-"));
                    // The timestamp column is spelled xTimestamp with a lower-case s, so an exact
                    // search for xTimeStamp does not match it in this table.
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xTimestamp", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ProcProcAssign", "xUserId", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_ResReCon")
                {
                    // Nine columns, and the last table with a "PK" flag. xMonth, xQtyA and
                    // xQtyReCon are float, and xV1 to xV3 are varchar 20.
                    xLst.Add(new TBStr("PTM_ResReCon", "xID", "int", "", "PK"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xMonth", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xProcID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xResID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xQtyA", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xQtyReCon", "float", "", "-"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xV1", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xV2", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_ResReCon", "xV3", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_SAPCQPK")
                {
                    // Nine varchar columns and no key flag. xName and xDesc are sized 500, and the
                    // rest are 20.
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xType", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xCQID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xSAPID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xLevel", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xName", "varchar", "500", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xDesc", "varchar", "500", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xV1", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xV2", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPCQPK", "xV3", "varchar", "20", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_SAPResMap")
                {
                    // Three varchar columns; xSAPDesc is the widest at 200.
                    xLst.Add(new TBStr("PTM_SAPResMap", "xCQID9", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPResMap", "xSAPID", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPResMap", "xSAPDesc", "varchar", "200", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_SAPMchLogWBS")
                {
                    // Eight varchar columns, each with its own size from 2 to 40 instead of the
                    // usual 20: ColNo is 5 wide and SHIFT is 2. The upper-case names are passed
                    // through unchanged like all others.
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "ColNo", "varchar", "5", "-"));
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "DLDate", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "IDATE", "varchar", "8", "-"));
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "EQUNR", "varchar", "18", "-"));
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "SHIFT", "varchar", "2", "-"));
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "AUFNR", "varchar", "12", "-"));
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "MDTXT", "varchar", "40", "-"));
                    xLst.Add(new TBStr("PTM_SAPMchLogWBS", "RSWBS", "varchar", "24", "-"));
                    return xLst;
                }
                else if (xTBName == "PTM_PlannerLogIns")
                {
                    // Five varchar columns: two user columns and two date-time columns, all 20
                    // wide and held as text, and MachineID at 50.
                    xLst.Add(new TBStr("PTM_PlannerLogIns", "UserIn", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_PlannerLogIns", "DateTimeIn", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_PlannerLogIns", "UserOut", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_PlannerLogIns", "DateTimeOut", "varchar", "20", "-"));
                    xLst.Add(new TBStr("PTM_PlannerLogIns", "MachineID", "varchar", "50", "-"));
                    return xLst;
                }
                else
                {
                    // Reached for any name not in the chain above, including null and names that
                    // differ only in case. A new empty list is returned, so a caller can test
                    // Count == 0 to detect an unknown table.
                    return new List<TBStr>();
                }
            }
            catch (Exception)
            {
                // Catching Exception without rethrowing gives a failure the same result as an
                // unknown table name, so a caller cannot tell the two apart from the return value.
                return new List<TBStr>();
            }
        }
    }
}
