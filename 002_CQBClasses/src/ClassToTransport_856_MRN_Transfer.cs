/*
 * Holds purchase receipt records that are passed between layers. MRNTransfer and MRNCon carry the
 * same fields, numbered 1 to 17 in their comments, except that slot 13 is xPurchaseBy in one and
 * xItem in the other; MRNRes carries only a resource name. Their constructors copy every argument
 * into the matching field but never set xID, which stays null until it is assigned.
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class MRNTransfer
    {
        public string xID;
        public string xDate; ////1
        public string xInVoiceNo; ////2
        public string xSupplierName; ////3
        public string xPartNo; ////4
        public string xRes; ////5
        public string xUnit; ////6
        /// <summary>
        /// Rate, quantity and amount are stored as given; the constructor does not compute xAmount
        /// from xRate and xQty.
        /// </summary>
        public double xRate; ////7
        public double xQty; ////8
        public string xPOHO; ////9
        public string xPOSite;////10
        public string xCashPurchase; ////11
        public string xCreditPurchase; ////12
        public string xPurchaseBy; ////13
        public double xAmount; ////14
        public string xRemark; ////15
        public string xTimeStamp;
        /// <summary>
        /// Defaults that hold when a record is built by the parameterless constructor and never
        /// filled: user "0000", and "-" for the indent and MRN numbers.
        /// </summary>
        public string xUserId = "0000";

        public string xIndentNo = "-"; ////16
        public string xMRNNo = "-"; ////17

        public MRNTransfer() { }
        /// <summary>
        /// Arguments follow the numbered order 1 to 15, then the user id and timestamp, then slots
        /// 16 and 17. Since most of them are strings, a swapped pair still compiles.
        /// </summary>
        public MRNTransfer(string xxDate, string xxInVoiceNo, string xxSupplierName, string xxPartNo, string xxRes, string xxUnit, double xxRate, double xxQty,
                                string xxPOHO, string xxPOSite, string xxCashPurchase, string xxCreditPurchase, string xxPurchaseBy, double xxAmount, string xxRemark,
                                    string xxUserId, string xxTimeStamp, string xxIndentNo, string xxMRNNo)
        {
            xDate = xxDate; xInVoiceNo = xxInVoiceNo; xSupplierName = xxSupplierName; xPartNo = xxPartNo; xRes = xxRes; xUnit = xxUnit; xRate = xxRate;
            xQty = xxQty; xPOHO = xxPOHO; xPOSite = xxPOSite; xCashPurchase = xxCashPurchase; xCreditPurchase = xxCreditPurchase;
            xPurchaseBy = xxPurchaseBy; xAmount = xxAmount; xRemark = xxRemark; xUserId = xxUserId; xTimeStamp = xxTimeStamp;
            xIndentNo = xxIndentNo; xMRNNo = xxMRNNo;
        }
    }

    /// <summary>
    /// Wrapper around a single resource name with no other state.
    /// </summary>
    [Serializable]
    public class MRNRes
    {
        public string xResName;

        public MRNRes()
        { }
    }

    [Serializable]
    public class MRNCon
    {
        public string xID;
        public string xDate; ////1
        public string xInVoiceNo; ////2
        public string xSupplierName; ////3
        public string xPartNo; ////4
        public string xRes; ////5
        public string xUnit; ////6
        public double xRate; ////7
        public double xQty; ////8
        public string xPOHO; ////9
        public string xPOSite;////10
        public string xCashPurchase; ////11
        public string xCreditPurchase; ////12
        public string xItem; ////13
        public double xAmount; ////14
        public string xRemark; ////15
        public string xTimeStamp;
        public string xUserId = "0000";

        public string xIndentNo = "-"; ////16
        public string xMRNNo = "-"; ////17

        public MRNCon() { }
        /// <summary>
        /// Same argument order as the MRNTransfer constructor, with xxItem in the place where that
        /// one takes xxPurchaseBy.
        /// </summary>
        public MRNCon(string xxDate, string xxInVoiceNo, string xxSupplierName, string xxPartNo, string xxRes, string xxUnit, double xxRate, double xxQty,
                                string xxPOHO, string xxPOSite, string xxCashPurchase, string xxCreditPurchase, string xxItem, double xxAmount, string xxRemark,
                                    string xxUserId, string xxTimeStamp, string xxIndentNo, string xxMRNNo)
        {
            xDate = xxDate; xInVoiceNo = xxInVoiceNo; xSupplierName = xxSupplierName; xPartNo = xxPartNo; xRes = xxRes; xUnit = xxUnit; xRate = xxRate;
            xQty = xxQty; xPOHO = xxPOHO; xPOSite = xxPOSite; xCashPurchase = xxCashPurchase; xCreditPurchase = xxCreditPurchase;
            xItem = xxItem; xAmount = xxAmount; xRemark = xxRemark; xUserId = xxUserId; xTimeStamp = xxTimeStamp;
            xIndentNo = xxIndentNo; xMRNNo = xxMRNNo;
        }
    }
}
