using System;

namespace CQBClasses
{
    /// <summary>
    /// A document type of the document manager (PTM_ManDocType): code, name, number and the values V1 to V5,
    /// in a tree of groups and subgroups by id. xT holds a subgroup name while a type list is imported.
    /// </summary>
    [Serializable]
    public class ManDocType
    {
        public string xID;
        public string xCode;
        public string xName;
        public string xNo;
        public string xV1;
        public string xV2;
        public string xV3;
        public string xV4;
        public string xV5;
        public int xSeqNo;
        public string xT;

        public ManDocType() { }

        public ManDocType(string xxID, string xxCode, string xxName, int xxSeqNo)
        {
            xID = xxID;
            xCode = xxCode;
            xName = xxName;
            xSeqNo = xxSeqNo;
        }

        public ManDocType(string xxID, string xxCode, string xxName, int xxSeqNo, string xxNo)
        {
            xID = xxID;
            xCode = xxCode;
            xName = xxName;
            xSeqNo = xxSeqNo;
            xNo = xxNo;
        }

        public ManDocType(string xxID, string xxCode, string xxName, string xxNo, string xxV1, string xxV2, string xxV3, string xxV4, string xxV5, int xxSeqNo)
        {
            xID = xxID;
            xCode = xxCode;
            xName = xxName;
            xNo = xxNo;
            xV1 = xxV1;
            xV2 = xxV2;
            xV3 = xxV3;
            xV4 = xxV4;
            xV5 = xxV5;
            xSeqNo = xxSeqNo;
        }

        public ManDocType(string xxID, string xxT, string xxCode, string xxName, string xxNo, string xxV1, string xxV2, string xxV3, string xxV4, string xxV5, int xxSeqNo)
            : this(xxID, xxCode, xxName, xxNo, xxV1, xxV2, xxV3, xxV4, xxV5, xxSeqNo)
        {
            xT = xxT;
        }
    }

    /// <summary>
    /// One labelled value of a document type (PTM_ManDocTypeDtls): for the type xDocTypeID, the field xKey
    /// (xCode, xName, xNo, xV1...) has the caption xValue.
    /// </summary>
    [Serializable]
    public class ManDocTypeDtl
    {
        public string xType;
        public string xDocTypeID;
        public string xKey;
        public string xValue;
        public int xSeqNo;

        public ManDocTypeDtl() { }

        public ManDocTypeDtl(string xxType, string xxDocTypeID, string xxKey, string xxValue, int xxSeqNo)
        {
            xType = xxType;
            xDocTypeID = xxDocTypeID;
            xKey = xxKey;
            xValue = xxValue;
            xSeqNo = xxSeqNo;
        }
    }

    /// <summary>
    /// A managed document (PTM_ManDoc): its 12-character id, type, file name, revision, who stored it and when.
    /// </summary>
    [Serializable]
    public class ManDoc
    {
        public string xID12;
        public string xDocType;
        public string xFileName;
        public string xRevisionNo;
        public string xUserName;
        public string xTimeStamp;

        public ManDoc() { }
    }

    /// <summary>
    /// A status step of a document (PTM_ManDocStatus): the document, the status type, the date and the
    /// values V1 to V8.
    /// </summary>
    [Serializable]
    public class ManDocStatus
    {
        public string xDocID12;
        public string xStatusTypeID;
        public string xDate;
        public string xV1;
        public string xV2;
        public string xV3;
        public string xV4;
        public string xV5;
        public string xV6;
        public string xV7;
        public string xV8;
        public string xTimestamp;

        public ManDocStatus() { }
    }

    /// <summary>
    /// A kind of document status (PTM_ManDocStatusType), such as HO_To_Site, with its order and a flag.
    /// </summary>
    [Serializable]
    public class ManDocStatusType
    {
        public string xID;
        public string xName;
        public int xSeqNo;
        public string xFlag;

        public ManDocStatusType() { }

        public ManDocStatusType(string xxID, string xxName, int xxSeqNo, string xxFlag)
        {
            xID = xxID;
            xName = xxName;
            xSeqNo = xxSeqNo;
            xFlag = xxFlag;
        }
    }

    /// <summary>
    /// A hand-over of a document between two users (PTM_ManDocRel): who started and who ended it, the two
    /// dates and a remark.
    /// </summary>
    [Serializable]
    public class ManDocRel
    {
        public string xDocID12;
        public string xStartUserID;
        public string xEndUserID;
        public string xStartDate;
        public string xEndDate;
        public string xRemark;
        public string xTimestamp;

        public ManDocRel() { }
    }

    /// <summary>
    /// An entry of the ManDLPs list (box culvert, pipe culvert, pavement ...): id, name, description,
    /// remark, the values V1 to V5 and the order.
    /// </summary>
    [Serializable]
    public class ManDLP
    {
        public string xID;
        public string xName;
        public string xDesc;
        public string xRemark;
        public string xV1;
        public string xV2;
        public string xV3;
        public string xV4;
        public string xV5;
        public int xSeqNo;

        public ManDLP() { }

        public ManDLP(string xxID, string xxName, string xxDesc, string xxRemark, string xxV1, string xxV2, string xxV3, string xxV4, string xxV5, int xxSeqNo)
        {
            xID = xxID;
            xName = xxName;
            xDesc = xxDesc;
            xRemark = xxRemark;
            xV1 = xxV1;
            xV2 = xxV2;
            xV3 = xxV3;
            xV4 = xxV4;
            xV5 = xxV5;
            xSeqNo = xxSeqNo;
        }
    }
}
