/*
 * Holds one loading record for a resource at an xRPID on a date, with from/to readings, times and
 * a short type code. The constructor fills every field except xID and xStyleName. xChildTranIds
 * holds the caller's list itself, and it stays null after the parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class Loading
    {
        public string xID;
        public string xRPID;
        public string xResID;
        public string xDate;
        public double xQuantity;
        public double xODFrom;
        public double xODTo;
        public string xTimeFrom;
        public string xTimeTo;
        public string xRemark;
        public short xType;
        public List<string> xChildTranIds;
        public string xTimeStamp;
        public string xUserId = "0000";
        public string xStyleName = "-";

        public Loading() { }

        /// <summary>
        /// Dates and times stay text; only the quantity and the two readings are numbers.
        /// </summary>
        public Loading(string xxRPID, string xxResID, string xxDate, string xxTimeStamp,
                        double xxQuantity, double xxODFrom, double xxODTo, string xxTimeFrom, string xxTimeTo, string xxRemark, short xxType, List<string> xxChildTranIds, string xxUserId)
        {
            xRPID = xxRPID; xResID = xxResID; xDate = xxDate; xQuantity = xxQuantity; xODFrom = xxODFrom; xODTo = xxODTo;
            xTimeFrom = xxTimeFrom; xTimeTo = xxTimeTo; xType = xxType; xChildTranIds = xxChildTranIds; xUserId = xxUserId;
            xRemark = xxRemark; xTimeStamp = xxTimeStamp;
        }
    }
}
