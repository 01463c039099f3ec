/*
 * Serializable resource or item record with many constructor overloads, each filling its own
 * subset of fields and leaving the rest at their initializers. A copy constructor duplicates the
 * scalar and string fields of another instance. Defaults such as xAUMF 1.0, xCount 1, the "-"
 * strings, and xShow and xIsItem true hold unless an overload assigns them.
 */
using System;
using System.Collections.Generic;

namespace CQBClasses
{
	[Serializable]
	public partial class Resource
	{
		public string xID;
		public string xCode;
		public string xName;
		public string xBrandName;
		public string xDescription;
		public string xUnitID;
		public double xRate;
		public double xAdvNoticeDays;
		public bool xRoundOff;
		public double xCapacity;
		/// <summary>
		/// Only the copy constructor assigns this field, so every other overload leaves it at 1.0.
		/// </summary>
		public double xAUMF = 1.0;
		public double xMTDist;
		public short xMultiTask;
		public int xSeqNo;
		public int V1;

		public string xAUorBrand="-";
		public List<string> xxLstComp = new List<string>();

        public string xRefCode1 = "-";
        public string xRefCode2 = "-";

        public double xQuantityT;
        public double xQuantityE;
        public double xAmount;
        public double xRateExec;

        public bool xShow=true;
        public bool xIsItem=true;

        public bool xForPlanning = true;
        /// <summary>
        /// Stays 'Q' except in the copy constructor and the last overload, which take it from their
        /// source.
        /// </summary>
        public char xCompletionBy='Q';

        public double xDepth;
        public double xWidth;
        public short xFixedDuration;
        public short xLayerLag;
        public double xPercent;
        public string xWBSLevel="-";
        public bool xSumActivity;

        public double xCount=1;
        public string xType="";
        public string xV="-";

        public Resource()
		{
		}

        /// <summary>
        /// Strings are shared by reference, which is harmless because strings are immutable;
        /// xxLstComp is not taken, so the copy starts with its own empty list. xT must not be null.
        /// </summary>
        public Resource(Resource xT)
        {
            xID = xT.xID;
            xCode = xT.xCode;
            xName = xT.xName;
            xBrandName = xT.xBrandName;
            xDescription = xT.xDescription;
            xUnitID = xT.xUnitID; ;
            xRate = xT.xRate;
            xRoundOff = xT.xRoundOff;
            xMultiTask = xT.xMultiTask;
            xCapacity = xT.xCapacity;
            xAUMF = xT.xAUMF;
            xSeqNo = xT.xSeqNo;
            V1 = xT.V1;
            xMTDist = xT.xMTDist;
            xAUorBrand = xT.xAUorBrand;
            xAdvNoticeDays = xT.xAdvNoticeDays;
            xRefCode1 = xT.xRefCode1;
            xRefCode2 = xT.xRefCode2;
            xQuantityT = xT.xQuantityT;
            xQuantityE = xT.xQuantityE;
            xAmount = xT.xAmount;
            xRateExec = xT.xRateExec;
            xShow = xT.xShow;
            xForPlanning = xT.xForPlanning;
            xCompletionBy = xT.xCompletionBy;
            xDepth  = xT.xDepth;
            xWidth  = xT.xWidth;
            xFixedDuration = xT.xFixedDuration;
            xLayerLag = xT.xLayerLag;
            xPercent = xT.xPercent;
            xWBSLevel = xT.xWBSLevel;
            xSumActivity = xT.xSumActivity;

            xCount = xT.xCount;
            xType = xT.xType;
            xV = xT.xV;
        }

		public Resource(string xID, string xName)
		{
			this.xID = xID;
			this.xName = xName;
			// xCode gets the name cut to 20 characters while xName keeps the full text: a
			// 25-character name leaves characters 0 to 19 in xCode. A null name throws here when
			// Length is read.
			if (xName.Length > 20)
			{
				xName = xName.Substring(0, 20);
			}
			this.xCode = xName;
		}

		/// <summary>
		/// The time-dependent flag is stored in xRoundOff, V1 is reset to 0, and xIsItem keeps its
		/// default true.
		/// </summary>
		public Resource(string xID, string xCode, string xName, string xDescription, string xUnitID, double xxRate, bool xTimeDependent, short xMultitask, double xCapacity, int xSeqNo, double xAdvNoticeDays)
		{
			this.xID = xID;
			this.xCode = xCode;
			this.xName = xName;
			this.xDescription = xDescription;
			this.xUnitID = xUnitID;
			this.xRate = xxRate;
			this.xRoundOff = xTimeDependent;
			this.xMultiTask = xMultitask; ;
			this.xCapacity = xCapacity;
			this.xSeqNo = xSeqNo;
			this.V1 = 0;
			this.xAdvNoticeDays = xAdvNoticeDays;
		}
		
		/// <summary>
		/// xMultiTask is set to 0 and xIsItem is taken from the last argument; otherwise this
		/// matches the overload above.
		/// </summary>
		public Resource(string xID, string xCode, string xName, string xDescription, string xUnitID, double xxRate, bool xTimeDependent, bool xMultitask, double xCapacity, int xSeqNo, double xAdvNoticeDays,bool xIsItem)
		{
			this.xID = xID;
			this.xCode = xCode;
			this.xName = xName;
			this.xDescription = xDescription;
			this.xUnitID = xUnitID;
			this.xRate = xxRate;
			this.xRoundOff = xTimeDependent;
			this.xMultiTask = 0;
			this.xCapacity = xCapacity;
			this.xSeqNo = xSeqNo;
			this.V1 = 0;
			this.xAdvNoticeDays = xAdvNoticeDays;
			this.xIsItem = xIsItem;
		}
		
		/// <summary>
		/// Builds a non-item entry: xIsItem is false, rounding is off, the advance notice is 0, and
		/// xSeqNo keeps 0.
		/// </summary>
		public Resource(string xID, string xCode, string xName, string xDescription, string xUnitID, double xxRate, double xCapacity)
		{
			this.xID = xID;
			this.xCode = xCode;
			this.xName = xName;
			this.xDescription = xDescription;
			this.xUnitID = xUnitID;
			this.xRate = xxRate;
			this.xRoundOff = false;
			this.xMultiTask = 0;
			this.xCapacity = xCapacity;
			this.V1 = 0;
			this.xAdvNoticeDays = 0.0;
			this.xIsItem = false;
		}

		public Resource(string xID, string xCode, string xName, string xDescription, string xUnitID, double xRate, int xSeqNo, double xAdvNoticeDays)
		{
			this.xID = xID;
			this.xCode = xCode;
			this.xName = xName;
			this.xDescription = xDescription;
			this.xUnitID = xUnitID;
			this.xRate = xRate;
			this.xRoundOff = false;
			this.xMultiTask = 0;
			xCapacity = 0;
			this.xSeqNo = xSeqNo;
			this.V1 = 0;
			this.xAdvNoticeDays = xAdvNoticeDays;
		}

		/// <summary>
		/// The second, third and fourth strings go to xCode, xName and xDescription in that order;
		/// xRate stays 0.
		/// </summary>
		public Resource(string xID, string xItemCode, string xShortName, string xItemDesc, string xUnitID, string xType,
			int xSeqNo)
		{
			this.xID = xID;
			this.xCode = xItemCode;
			this.xDescription = xItemDesc;
			this.xName = xShortName;
			this.xUnitID = xUnitID;
			this.xSeqNo = xSeqNo;
			xCount = 1;
			this.xType = xType;
        }
		/// <summary>
		/// Takes the description before the short name, the reverse of the overload above, so
		/// argument order matters when switching between them; the type value goes to xQuantityT
		/// and xV1 to xV.
		/// </summary>
		public Resource(string xID,string xItemCode, string xItemDesc, string xShortName,string xUnitID,string xType,
			double xTypeValue, double xxRate,string xV1, int xSeqNo)
		{
			this.xID = xID;
			this.xCode = xItemCode;
			this.xDescription = xItemDesc;
			this.xName = xShortName;
			this.xUnitID = xUnitID;
			this.xRate = xxRate;
			this.xSeqNo = xSeqNo;
			xCount = 1;
			xV = xV1;
			this.xType = xType;
			xQuantityT = xTypeValue;

        }

		/// <summary>
		/// One quantity fills both xQuantityE and xQuantityT, so 12.5 sets both to 12.5; the int
		/// count is widened into the double xCount.
		/// </summary>
		public Resource(string xxID,string xxItemCode,string xxShortName,
			string xxDescription,double xxQuantity,string xxUnit,double xxRate,
			double xxAmount, double xxRateofexecution, char xxCompBy,
			double xxDepth,double xxWidth,short xxFixedDuration,short xxLayerLag,double xxPercent,bool xxSumActivity,
			int xxCount, string xxType, string xxV,int xxSeqNo,bool xxIsItem)
		{
			xID = xxID;
			xCode = xxItemCode;
			xDescription = xxDescription;
			xName = xxShortName;
			xUnitID = xxUnit;
			xRate = xxRate;
			xQuantityE = xxQuantity;
			xQuantityT = xxQuantity;
			xAmount = xxAmount;
			xSeqNo = xxSeqNo;
            xRateExec = xxRateofexecution;
            xCompletionBy = xxCompBy;

            xDepth=xxDepth;
            xWidth=xxWidth;
            xFixedDuration=xxFixedDuration;
            xLayerLag=xxLayerLag;
            xPercent=xxPercent;
            xSumActivity=xxSumActivity;
            xCount = xxCount;
            xType = xxType;
            xV = xxV;
            xIsItem = xxIsItem;
        }
	}
}
