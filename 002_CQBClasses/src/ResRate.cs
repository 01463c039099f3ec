/*
 * Serializable pricing and contact records: ResRate holds a dated rate for a resource with
 * version, style and component name, ResTransporter pairs a resource ID with another ID, and
 * Processor holds a named entry with description, order, contact fields and codes. The
 * constructors only copy arguments, and fields they skip keep their initializers.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class ResRate
	{
		/// <summary>
		/// These defaults survive only the parameterless constructor; the full constructor
		/// overwrites every field, so nulls passed in stay null.
		/// </summary>
		public string xVerID = "101";
		public string xResID = "-";
		public string xRPID = "-";
		public string xPResID = "-";
		public double xRate;
		public string xDate;
		public string xStyle="-";
		public string xCompName = "Direct";
		public ResRate()
		{
		}
		public ResRate(string xxVerID, string xxResID,string xxStyle, string xxRPID, string xxPResID, double xxRate, string xxDate, string xxCompName)
		{
			xVerID = xxVerID;
			xResID = xxResID;
			xPResID = xxPResID;
			xRPID = xxRPID;
			xRate = xxRate;
			xDate = xxDate;
			xStyle = xxStyle;
			xCompName = xxCompName;
		}

	}
	[Serializable]
	public class ResTransporter
	{
		public string xResID;
		public string xResTransID;
		public ResTransporter()
		{
		}
		/// <summary>
		/// Copy constructor; xT must not be null.
		/// </summary>
		public ResTransporter(ResTransporter xT)
		{
			xResTransID = xT.xResTransID;
			xResID = xT.xResID;
		}
		public ResTransporter(string xxResTransID, string xxResID)
		{
			xResTransID = xxResTransID;
			xResID = xxResID;
		}
	}



	[Serializable]
	public class Processor
	{
		public string xID;
		public string xName;
		public string xDescription;
		public int xSeqNo;
		public string xEMailID;
		public string xMobNo;
		public string xCode = "-";
		public string xRefCode1="-";
		public string xRefCode2="-";
		public string xPrjID = "-";
		public string xRndKey = "-";

		public Processor()
		{
		}
		/// <summary>
		/// Only ID and name are set; description, e-mail and mobile stay null while the code fields
		/// keep "-".
		/// </summary>
		public Processor(string xID, string xName)
		{
			this.xID = xID;
			this.xName = xName;
		}
		public Processor(string xID, string xName, string xDescription, int xSeqNo)
		{
			this.xID = xID;
			this.xName = xName;
			this.xDescription = xDescription;
			this.xSeqNo = xSeqNo;
			this.xEMailID = "-";
			this.xMobNo = "-";
			this.xCode = "-";
		}
        /// <summary>
        /// Has the same field set as the overload below; the position of the int selects which one
        /// runs, so Processor("1","C","N","D",3) stores xCode "C" and xName "N".
        /// </summary>
        public Processor(string xID, string xCode,string xName, string xDescription, int xSeqNo)
        {
            this.xID = xID;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xSeqNo = xSeqNo;
            this.xEMailID = "-";
            this.xMobNo = "-";
            this.xCode = xCode;
        }
        public Processor(string xID, string xName, string xDescription, int xSeqNo,string xCode)
        {
            this.xID = xID;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xSeqNo = xSeqNo;
            this.xEMailID = "-";
            this.xMobNo = "-";
            this.xCode = xCode;
        }
        /// <summary>
        /// The e-mail is set to "-" here, even though a mobile number and a key are taken from the
        /// arguments.
        /// </summary>
        public Processor(string xID, string xName, string xDescription, int xSeqNo, string xCode,string xxPrjID,string  xMobNo,string xRndKey)
        {
            this.xID = xID;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xSeqNo = xSeqNo;
            this.xEMailID = "-";
            this.xMobNo = xMobNo;
            this.xCode = xCode;
            xPrjID = xxPrjID;
            this.xRndKey = xRndKey;
        }
        /// <summary>
        /// Contact fields come from the arguments, while xCode keeps its default "-".
        /// </summary>
        public Processor(string xID, string xName, string xDescription, int xSeqNo, string xEMailID, string xMobNo)
		{
			this.xID = xID;
			this.xName = xName;
			this.xDescription = xDescription;
			this.xSeqNo = xSeqNo;
			this.xEMailID = xEMailID;
			this.xMobNo = xMobNo;
		}

	}
}
