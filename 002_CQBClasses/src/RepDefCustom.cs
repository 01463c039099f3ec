/*
 * Serializable custom report definition with an ID, name, type, order and three extra string
 * values.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class RepDefCustom
	{
		public string xID;
		public string xName;
		public string xType;
		public string xV1;
		public string xV2;
		public string xV3;
		public int xSeqNo;

		public RepDefCustom()
		{
		}
		/// <summary>
		/// This constructor fills the three extra values with "-", so they are never null
		/// afterwards; the parameterless constructor leaves them null.
		/// </summary>
		public RepDefCustom(string xxID, string xxName, string xxType, int xxSeqNo)
		{
			xID = xxID;
			xName = xxName;
			xType = xxType;
			xSeqNo = xxSeqNo;
			xV1 = "-";
			xV2 = "-";
			xV3 = "-";
		}
		public RepDefCustom(string xxID, string xxName, string xxType, int xxSeqNo,
			string xxV1, string xxV2, string xxV3)
		{
			xID = xxID;
			xName = xxName;
			xType = xxType;
			xSeqNo = xxSeqNo;
			xV1 = xxV1;
			xV2 = xxV2;
			xV3 = xxV3;
		}
	}
}
