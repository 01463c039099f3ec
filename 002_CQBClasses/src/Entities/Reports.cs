using System;

namespace CQBClasses
{
    /// <summary>
    /// A report definition of the project (PTM_PrjReportDef): what it selects (phase, work front, item,
    /// resource, processor, structure set, month) and how it groups (chainage or time, increment, length or
    /// quantity or amount, clubbing of work fronts and activities, RP filter).
    /// </summary>
    [Serializable]
    public class ReportDef
    {
        public string xID;
        public string xName;
        public string xPhase;
        public string xWF;
        public string xItem;
        public string xRes;
        public string xProcessor;
        public string xChOrTime;
        public string xStrSSID;
        public string xMonth;
        public string xInc;
        public string xV1;
        public string xV2;
        public int xSeqNo;
        public bool xStructure;
        public bool xClubWF;
        public string xLorQorAmt;
        public bool ApplyRPFilter;
        public string RPFieldName;
        public string RPFieldValue;
        public bool xClubActivity;
        public string xMonthlyPlan;

        public ReportDef() { }

        public ReportDef(string xxID, string xxName, int xxSeqNo, bool xxStructure)
        {
            xID = xxID;
            xName = xxName;
            xSeqNo = xxSeqNo;
            xStructure = xxStructure;
        }
    }

    /// <summary>
    /// An entry of a selection list (PTM_SelList): the list type, the selected id and its order.
    /// </summary>
    [Serializable]
    public class SelList
    {
        public string xType;
        public string xID;
        public int xSeqNo;

        public SelList() { }
    }

    /// <summary>
    /// A general row of up to two values with an order number and a flag (xV3), used for lists such as
    /// table names with their numbers, sheet rows and id/value pairs.
    /// </summary>
    [Serializable]
    public class V1V2V3
    {
        public string xV1;
        public string xV2;
        public int xSeqNo;
        public bool xV3;

        public V1V2V3() { }

        public V1V2V3(int xxSeqNo, bool xxV3)
        {
            xSeqNo = xxSeqNo;
            xV3 = xxV3;
        }

        public V1V2V3(string xxV1, int xxSeqNo, bool xxV3)
        {
            xV1 = xxV1;
            xSeqNo = xxSeqNo;
            xV3 = xxV3;
        }

        public V1V2V3(string xxV1, string xxV2, int xxSeqNo, bool xxV3)
        {
            xV1 = xxV1;
            xV2 = xxV2;
            xSeqNo = xxSeqNo;
            xV3 = xxV3;
        }

        public V1V2V3(V1V2V3 xT)
        {
            xV1 = xT.xV1;
            xV2 = xT.xV2;
            xSeqNo = xT.xSeqNo;
            xV3 = xT.xV3;
        }
    }

    /// <summary>
    /// Maps a resource of the program (xCQID9) to a SAP material id and its SAP description (PTM_SAPResMap).
    /// </summary>
    [Serializable]
    public class SAPResMap
    {
        public string xCQID9;
        public string xSAPID;
        public string xSAPDesc;

        public SAPResMap() { }

        public SAPResMap(string xxCQID9, string xxSAPID, string xxSAPDesc)
        {
            xCQID9 = xxCQID9;
            xSAPID = xxSAPID;
            xSAPDesc = xxSAPDesc;
        }
    }

    /// <summary>
    /// The KML (Google Earth) overlay held in GVar.LDT.gKML; no caller reads its members.
    /// </summary>
    [Serializable]
    public class KML
    {
        public KML() { }
    }
}
