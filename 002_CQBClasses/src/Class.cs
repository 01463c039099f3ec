/*
 * Plain serializable data holders that carry values between other parts of the program and have no
 * behaviour of their own. Each class exposes public fields, a public parameterless constructor
 * that keeps the field initializers, and one or more constructors that copy their arguments
 * straight into the fields. Text fields that no constructor fills keep "-", or null if they have
 * no initializer. Number fields that no constructor fills stay zero.
 */
using System;

namespace CQBClasses
{
    /// <summary>
    /// Marked for .NET runtime serialization, which includes every public field. The parameterless
    /// constructor keeps xDateFrom, xDateTo, xRPId and xResId at "-", xComposition at "Default",
    /// and xFrom, xTo and xRemark null. Neither of the other constructors sets xKMOrWtOrBoth, so it
    /// stays '\0' unless assigned afterwards.
    /// </summary>
    [Serializable]
    public class RTRep
    {
        public string xDateFrom = "-";
        public string xDateTo = "-";
        public string xRPId = "-";
        public string xResId = "-";
        public double xQ1;
        public double xQ2;
        public double xQ3;
        public int xSeqNo;
        public string xFrom;
        public string xTo;
        public string xComposition = "Default";
        public char xKMOrWtOrBoth;
        public string xRemark;


        public RTRep()
        { }

        /// <summary>
        /// Sets both dates, both ids, the three quantities, the sequence and the endpoints. xRemark
        /// stays null. Leaving out the last argument gives "Default", the same as the field
        /// initializer.
        /// </summary>
        public RTRep(string xxDateFrom, string xxDateTo, string xxRPId, string xxResId, double xxQ1, double xxQ2, double xxQ3, int xxSeqNo, string xxFrom, string xxTo, string xxComposition = "Default")
        {
            xDateFrom = xxDateFrom;
            xDateTo = xxDateTo;
            xRPId = xxRPId;
            xResId = xxResId;
            xQ1 = xxQ1;
            xQ2 = xxQ2;
            xQ3 = xxQ3;
            xSeqNo = xxSeqNo;
            xFrom = xxFrom;
            xTo = xxTo;
            xComposition = xxComposition;
        }


        /// <summary>
        /// A call with nine arguments resolves here, because the other constructor needs at least
        /// ten. Only xQ1 is taken from the arguments; xQ2 and xQ3 are set to zero, and xComposition
        /// is reset to "Default".
        /// </summary>
        public RTRep(string xxDateFrom, string xxDateTo, string xxRPId, string xxResId, double xxQ1, int xxSeqNo, string xxFrom, string xxTo, string xxRemark)
        {
            xDateFrom = xxDateFrom;
            xDateTo = xxDateTo;
            xRPId = xxRPId;
            xResId = xxResId;
            xQ1 = xxQ1;
            xQ2 = 0;
            xQ3 = 0;
            xSeqNo = xxSeqNo;
            xFrom = xxFrom;
            xTo = xxTo;
            xComposition = "Default";
            xRemark = xxRemark;
        }
    }

    /// <summary>
    /// Without arguments, xID starts as "000000" and the four SS fields start as "-".
    /// </summary>
    [Serializable]
    public class RTRepDef1
    {
        public string xID = "000000";
        public string xName;
        public string xProcSS = "-";
        public string xRes1SS = "-";
        public string xRes2SS = "-";
        public string xItemSS = "-";
        public int xSeqNo;

        public RTRepDef1()
        { }

        public RTRepDef1(string xxID, string xxName, string xxProcSS, string xxRes1SS, string xxRes2SS, string xxItemSS, int xxSeqNo)
        {
            xID = xxID;
            xName = xxName;
            xProcSS = xxProcSS;
            xRes1SS = xxRes1SS;
            xRes2SS = xxRes2SS;
            xItemSS = xxItemSS;
            xSeqNo = xxSeqNo;
        }

        /// <summary>
        /// The three-argument form leaves xProcSS, xRes1SS, xRes2SS and xItemSS at "-".
        /// </summary>
        public RTRepDef1(string xxID, string xxName, int xxSeqNo)
        {
            xID = xxID;
            xName = xxName;
            xSeqNo = xxSeqNo;
        }
    }

    /// <summary>
    /// xID and xName have no initializer, so they are null after the parameterless constructor. The
    /// other text fields start at "-".
    /// </summary>
    [Serializable]
    public class RTGenRepDef
    {
        public string xID;
        public int xSeqNo;
        public string xName;
        public string xProcSS = "-";
        public string xResSS = "-";
        public string xFrms1 = "-";
        public string xFrms2 = "-";
        public string xFrms3 = "-";


        public RTGenRepDef()
        { }

        /// <summary>
        /// The sequence number comes last among the arguments, after the three Frms values.
        /// </summary>
        public RTGenRepDef(string xxID, string xxName, string xxProcSS, string xxResSS,
            string xxFrms1, string xxFrms2, string xxFrms3, int xxSeqNo)
        {
            xID = xxID;
            xName = xxName;
            xProcSS = xxProcSS;
            xResSS = xxResSS;
            xFrms1 = xxFrms1;
            xFrms2 = xxFrms2;
            xFrms3 = xxFrms3;
            xSeqNo = xxSeqNo;
        }
    }

    /// <summary>
    /// xGrpID defaults to "101". Both the five-argument and the four-argument forms leave
    /// xMinorSeqNo at zero.
    /// </summary>
    [Serializable]
    public class ItemMajorMinor
    {
        public string xGrpID = "101";
        public string xItemIDMajor = "-";
        public string xItemIDMinor = "-";
        public string xRemark = "-";
        public int xSeqNo;
        public int xMinorSeqNo;
        public int xLeadLag;


        public ItemMajorMinor()
        { }

        /// <summary>
        /// Sets xRemark to "-" and xSeqNo to zero, and stores the lead/lag value.
        /// </summary>
        public ItemMajorMinor(string xxGrpID, string xxItemIDMajor, string xxItemIDMinor, int xxLeadLag)
        {
            xGrpID = xxGrpID;
            xItemIDMajor = xxItemIDMajor;
            xItemIDMinor = xxItemIDMinor;
            xRemark = "-";
            xSeqNo = 0;
            xLeadLag = xxLeadLag;
        }

        /// <summary>
        /// Sets xLeadLag to zero, so a record built this way has no lead/lag.
        /// </summary>
        public ItemMajorMinor(string xxGrpID, string xxItemIDMajor, string xxItemIDMinor, string xxRemark, int xxSeqNo)
        {
            xGrpID = xxGrpID;
            xItemIDMajor = xxItemIDMajor;
            xItemIDMinor = xxItemIDMinor;
            xRemark = xxRemark;
            xSeqNo = xxSeqNo;
            xLeadLag = 0;
        }

        /// <summary>
        /// The only constructor here that sets xMinorSeqNo.
        /// </summary>
        public ItemMajorMinor(string xxGrpID, string xxItemIDMajor, string xxItemIDMinor, string xxRemark, int xxSeqNo, int xxMinorSeqNo, int xxLeadLag,string xDummy)
        {
            xGrpID = xxGrpID;
            xItemIDMajor = xxItemIDMajor;
            xItemIDMinor = xxItemIDMinor;
            xRemark = xxRemark;
            xSeqNo = xxSeqNo;
            xMinorSeqNo = xxMinorSeqNo;
            xLeadLag = xxLeadLag;
        }
    }

    /// <summary>
    /// xWFID9 is "101" and the other text fields are "-" only when the parameterless constructor is
    /// used; the full constructor overwrites all of them.
    /// </summary>
    [Serializable]
    public class PlanningMajorMinor
    {
        public string xPlanID = "-";
        public string xWFID9 = "101";
        public string xItemIDMajor = "-";
        public string xItemIDMinor = "-";
        public string xRemark = "-";
        public int xSeqNo;
        public int xLeadLag;


        public PlanningMajorMinor()
        { }

        public PlanningMajorMinor(string xxPlanID, string xxWFID9, string xxItemIDMajor, string xxItemIDMinor, string xxRemark, int xxSeqNo, int xxLeadLag,string xDummy)
        {
            xPlanID =  xxPlanID;
            xWFID9 = xxWFID9;
            xItemIDMajor = xxItemIDMajor;
            xItemIDMinor = xxItemIDMinor;
            xRemark = xxRemark;
            xSeqNo = xxSeqNo;
            xLeadLag = xxLeadLag;
        }
    }

    /// <summary>
    /// xID has no initializer and starts null. xWFSSName starts as an empty string rather than "-".
    /// </summary>
    [Serializable]
    public class SGItemMajor
    {
        public string xID;

        public string xItemIDMajor = "-";
        public string xItemIDMinor = "-";
        public string xRemark = "-";
        public int xSeqNo;
        public string xWFSSName = "";


        public SGItemMajor()
        { }

        public SGItemMajor(string xxID, string xxItemIDMajor, string xxItemIDMinor, string xxRemark, int xxSeqNo,string xxWFSSName)
        {
            xID = xxID;
            xItemIDMajor = xxItemIDMajor;
            xItemIDMinor = xxItemIDMinor;
            xRemark = xxRemark;
            xSeqNo = xxSeqNo;
            xWFSSName = xxWFSSName;
        }
    }

        /// <summary>
        /// Holds an id and a name; both are null unless the two-argument constructor or later
        /// assignments set them.
        /// </summary>
        [Serializable]
    public class ItemType
    {
        public string xID;
        public string xName;


        public ItemType()
        { }

        public ItemType(string xxID, string xxName)
        {
            xID = xxID;
            xName = xxName;
        }

    }



}
