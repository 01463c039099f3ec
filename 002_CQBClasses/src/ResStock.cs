/*
 * Holds one stock quantity for a resource and process on a date. xTimeStamp is filled from the
 * local clock at creation as fourteen digits, from year to second, and no constructor overrides
 * it.
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class ResStock
    {
        public string xID;
        public string xDate = "-";
        public string xProcID = "-";
        public string xResID = "-";
        public double xQty;
        public string xV1 = "-";
        public string xV2 = "-";
        public string xV3 = "-";
        public string xRemark = "";
        public string xStyleID = "-";
        public string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
        public string xUserId = "";

        public ResStock() { }

        /// <summary>
        /// Copies the data fields from xT but not xTimeStamp or xUserId, so the copy gets its own
        /// creation time and an empty user id.
        /// </summary>
        public ResStock(ResStock xT)
        {
            xID = xT.xID; xDate = xT.xDate; xProcID = xT.xProcID; xResID = xT.xResID; xQty = xT.xQty;
            xStyleID = xT.xStyleID; xRemark = xT.xRemark;
            xV1 = xT.xV1; xV2 = xT.xV2; xV3 = xT.xV3;
        }

        public ResStock(string xxDate, string xxProcID, string xxResID, double xxQty, string xxV1, string xxV2, string xxV3, string xxRemark, string xxStyleID)
        { xDate = xxDate; xProcID = xxProcID; xResID = xxResID; xQty = xxQty; xV1 = xxV1; xV2 = xxV2; xV3 = xxV3; xRemark = xxRemark; xStyleID = xxStyleID; }

        /// <summary>
        /// Like the constructor above, it never sets xID. It also leaves xV1 to xV3 at "-".
        /// </summary>
        public ResStock(string xxDate, string xxProcID, string xxResID, double xxQty, string xxStyleID, string xxRemark)
        { xDate = xxDate; xProcID = xxProcID; xResID = xxResID; xQty = xxQty; xStyleID=xxStyleID; xRemark = xxRemark; }
    }
}
