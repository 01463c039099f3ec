// Older copies of Resource, ResRate, ResComposition, ResQty, ResQtyDtl and ResTransQty, cut out of Classes.cs.
// 002_CQBClasses/src holds the built copies of these classes (their members that the program uses were moved there),
// so this file stays in the tree, out of the build (CQBClasses.csproj excludes it).
using System;
using System.Collections.Generic;

namespace CQBClasses
{
    [Serializable]
    public class Resource
    {
        // properties
        public int V1 = 0;
        public string xID;
        public string xCode;
        public string xName;
        public string xDescription;
        public string xUnitID;
        public List<string> xxLstComp = new List<string>();

        public double xRate;
        public int xSeqNo;

        public Resource() { }

        /// <summary>
        /// Copies the scalar fields and V1 only; xxLstComp is not copied, so the new Resource keeps
        /// the empty list its field initializer creates.
        /// </summary>
        public Resource(Resource xT)
        {
            this.xID = xT.xID;
            this.xCode = xT.xCode;
            this.xName = xT.xName;
            this.xDescription = xT.xDescription;
            this.xUnitID = xT.xUnitID;
            this.xRate = xT.xRate;
            this.xSeqNo = xT.xSeqNo;
            this.V1 = xT.V1;
        }

        /// <summary>
        /// Sets identity, unit and rate only; xSeqNo and V1 stay 0, and xxLstComp starts as a new
        /// empty list.
        /// </summary>
        public Resource(string xID, string xCode, string xName, string xDescription, string xUnitID, double xxRate)
        {
            this.xID = xID;
            this.xCode = xCode;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xUnitID = xUnitID;
            this.xRate = xxRate;
        }
    }

    /// <summary>
    /// A rate of a resource for a version, RP id, parent resource and style; the string fields
    /// default to "101" and "-", so a rate built with the empty constructor has no null ids, while
    /// xDate stays null.
    /// </summary>
    [Serializable]
    public class ResRate
    {
        // properties
        public string xVerID = "101";
        public string xResID = "-";
        public string xRPID = "-";
        public string xPResID = "-";
        public string xStyle = "-";
        public double xRate;
        public string xDate;

        public ResRate()
        {
        }

        /// <summary>
        /// The parameter order (version, resource, style, RP id, parent, rate, date) differs from
        /// the field order, so callers must pass style third and RP id fourth; swapping them still
        /// compiles because all are strings.
        /// </summary>
        public ResRate(string xxVerID, string xxResID, string xxStyle, string xxRPID, string xxPResID, double xxRate, string xxDate)
        {
            this.xVerID = xxVerID;
            this.xResID = xxResID;
            this.xPResID = xxPResID;
            this.xRPID = xxRPID;
            this.xRate = xxRate;
            this.xDate = xxDate;
            this.xStyle = xxStyle;
        }

    }

    /// <summary>
    /// A parent resource (xPResID) with the list of child resource quantities it is made of.
    /// </summary>
    [Serializable]
    public class ResComposition
    {
        // properties
        public int xSeqNo;
        public string xPResID;
        public List<ResQty> xLstResQty = new List<ResQty>();

        public ResComposition() { }

        /// <summary>
        /// Assigns a new list although the field initializer already made one; either way the
        /// composition starts empty.
        /// </summary>
        public ResComposition(int xxSeqNo, string xxPresID)
        {
            this.xPResID = xxPresID;
            this.xSeqNo = xxSeqNo;
            this.xLstResQty = new List<ResQty>();
        }

        /// <summary>
        /// The list reference is copied, not the list: both compositions share one xLstResQty and
        /// the same ResQty objects, so adding or removing a child in either shows in both.
        /// </summary>
        public ResComposition(ResComposition xT)
        {
            this.xPResID = xT.xPResID;
            this.xSeqNo = xT.xSeqNo;
            this.xLstResQty = xT.xLstResQty;
        }
    }

    /// <summary>
    /// One child line of a composition: resource id, quantity and order, with a remark that
    /// defaults to "-".
    /// </summary>
    [Serializable]
    public class ResQty
    {
        // properties
        public int xSeqNo;
        public string xResID;
        public double xQuantity;
        public string xRemark = "-";

        public ResQty()
        {
        }

        public ResQty(int xxSeqNo, string xxResId, double xxQty, string xxRemark)
        {
            this.xSeqNo = xxSeqNo;
            this.xResID = xxResId;
            this.xQuantity = xxQty;
            this.xRemark = xxRemark;
        }

        /// <summary>
        /// Leaves xRemark at its default "-", so a line built here never has a null remark.
        /// </summary>
        public ResQty(int xxSeqNo, string xxResId, double xxQty)
        {
            this.xSeqNo = xxSeqNo;
            this.xResID = xxResId;
            this.xQuantity = xxQty;
        }
    }

    /// <summary>
    /// A flat detail row over three levels, M, P and C, each with id, name, composition name and
    /// unit, plus the C level's rate and coefficient and a quantity.
    /// </summary>
    [Serializable]
    public class ResQtyDtl
    {
        // properties
        public string xMResID;
        public string xMResName;
        public string xMComp;
        public string xMResUnit;
        public string xPResID;
        public string xPResName;
        public string xPCompName;
        public string xPResUnit;
        public string xCResID;
        public string xCResName;
        public string xCCompName;
        public string xCResUnit;
        public double xCRate;
        public double xCCoeff;
        public double xQuantity;

        public ResQtyDtl()
        {
        }

        /// <summary>
        /// The xxR... parameters fill the xM... fields, and xxRate fills xCRate; for example
        /// xxRResID goes to xMResID and xxRCompName goes to xMComp.
        /// </summary>
        public ResQtyDtl(string xxRResID, string xxRResName, string xxRCompName, string xxRResUnit, string xxPResID, string xxPResName, string xxPCompName, string xxPResUnit, string xxCResID, string xxCResName, string xxCCompName, string xxCResUnit, double xxRate, double xxCCoeff, double xxQuantity)
        {
            this.xMResID = xxRResID;
            this.xMResName = xxRResName;
            this.xMComp = xxRCompName;
            this.xMResUnit = xxRResUnit;
            this.xPResID = xxPResID;
            this.xPResName = xxPResName;
            this.xPCompName = xxPCompName;
            this.xPResUnit = xxPResUnit;
            this.xCResID = xxCResID;
            this.xCResName = xxCResName;
            this.xCCompName = xxCCompName;
            this.xCResUnit = xxCResUnit;
            this.xCRate = xxRate;
            this.xCCoeff = xxCCoeff;
            this.xQuantity = xxQuantity;
        }
    }

    /// <summary>
    /// The quantity of a transaction resource for a process id; unlike the other classes here it is
    /// not marked Serializable.
    /// </summary>
    public class ResTransQty
    {
        public string xTranResID;
        public string xProcID;
        public double xQuantity;

        public ResTransQty()
        {
        }

        public ResTransQty(string xxTranResID, string xxProcID, double xxQuantity)
        {
            this.xTranResID = xxTranResID;
            this.xProcID = xxProcID;
            this.xQuantity = xxQuantity;
        }

    }

}
