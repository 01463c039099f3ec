using System;

namespace CQBClasses
{
    /// <summary>
    /// A form of the mobile app assigned to a user (PTM_MoApp_UserForm): the user (id, name, mobile
    /// number, type) and the form (id, name, type).
    /// </summary>
    [Serializable]
    public class MoApp_UserForm
    {
        public int xID;
        public string xUserId;
        public string xFormId;
        public string xType;
        public string xUserName;
        public string xUserMobNo;
        public string xFormName;
        public string xUserType;

        public MoApp_UserForm() { }

        public MoApp_UserForm(string xxUserId, string xxFormId, string xxType, string xxUserName, string xxUserMobNo, string xxFormName, string xxUserType)
        {
            xUserId = xxUserId;
            xFormId = xxFormId;
            xType = xxType;
            xUserName = xxUserName;
            xUserMobNo = xxUserMobNo;
            xFormName = xxFormName;
            xUserType = xxUserType;
        }
    }

    /// <summary>
    /// A photo sent from the mobile app (PTM_MoApp_DLImage): where it was taken (chainage, work front,
    /// item, resource, processor), its size L x B x D and who sent it.
    /// </summary>
    [Serializable]
    public class MoApp_DLImage
    {
        public string xKMtr;
        public string xWF;
        public string xItem;
        public string xRes;
        public string xProcessor;
        public string xImageId;
        public double xL;
        public double xB;
        public double xD;
        public string xSender;
        public short xV1;

        public MoApp_DLImage() { }

        public MoApp_DLImage(string xxKMtr, string xxWF, string xxItem, string xxRes, string xxProcessor, string xxImageId, double xxL, double xxB, double xxD, string xxSender)
        {
            xKMtr = xxKMtr;
            xWF = xxWF;
            xItem = xxItem;
            xRes = xxRes;
            xProcessor = xxProcessor;
            xImageId = xxImageId;
            xL = xxL;
            xB = xxB;
            xD = xxD;
            xSender = xxSender;
        }
    }

    /// <summary>
    /// A message of the mobile app to a user (PTM_MoApp_Message).
    /// </summary>
    [Serializable]
    public class MoApp_Message
    {
        public int xID;
        public string xUserId;
        public string xMessage;
        public string CreatedDate;

        public MoApp_Message() { }
    }

    /// <summary>
    /// An initial message set for a step of the mobile app (PTM_MoApp_IniMsg): the step (xProcId), the
    /// message type, the values V1 to V3 and the order (SeqNo).
    /// </summary>
    [Serializable]
    public class MoApp_IniMsg
    {
        public string xID;
        public string xProcId;
        public string xType;
        public string V1;
        public string V2;
        public string V3;
        public int SeqNo;
        public string xUserId;
        public string xTimeStamp;

        public MoApp_IniMsg() { }

        public MoApp_IniMsg(string xxProcId, string xxType, string xxV1, string xxV2, string xxV3, int xxSeqNo)
        {
            xProcId = xxProcId;
            xType = xxType;
            V1 = xxV1;
            V2 = xxV2;
            V3 = xxV3;
            SeqNo = xxSeqNo;
        }
    }

    /// <summary>Mobile-app form of the backup (BackUpData.xLstMoAppForms); no caller reads its fields.</summary>
    [Serializable]
    public class MoApp_Form
    {
        public MoApp_Form() { }
    }

    /// <summary>Mobile-app data row of the backup (BackUpData.xLstMoAppServerData); no caller reads its fields.</summary>
    [Serializable]
    public class MoApp_Data
    {
        public MoApp_Data() { }
    }

    /// <summary>Mobile-app form option of the backup; no caller reads its fields.</summary>
    [Serializable]
    public class MoApp_FormOption
    {
        public MoApp_FormOption() { }
    }

    /// <summary>Mobile-app report entry of the backup; no caller reads its fields.</summary>
    [Serializable]
    public class MoApp_ReportEntry
    {
        public MoApp_ReportEntry() { }
    }
}
