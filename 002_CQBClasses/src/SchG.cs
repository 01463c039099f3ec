/*
 * Serializable group record with name, code, unit, totals, weightage, unit rate, order and three
 * item ID slots; one constructor clears the figures and the other copies them all from arguments.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class SchG
	{
		public string xID;
		public string xSchGName;
		public string xSchGDesc;
		public string xSchGCode;

		/// <summary>
		/// The item slots hold "999999999" unless the full constructor supplies values; the short
		/// constructor sets the same value again.
		/// </summary>
		public string xItemID1 = "999999999";
		public string xItemID2 = "999999999";
		public string xItemID3 = "999999999";
		public string xWFSSID = "-";

		public string xUnit;
		public double xTotalQty;
		public double xTotalAmt;
		public double xWeightage;
		public double xUnitRate;
		public int xSeqNo;
		public string xQtyBy = "L";

		public SchG()
		{
		}
		public SchG(string xxID, string xxSchGName, string xxSchGDesc, string xxSchGCode, int xxSeqNo)
		{
			xID = xxID;
			xSchGName = xxSchGName;
			xSchGDesc = xxSchGDesc;
			xSchGCode = xxSchGCode;
			xUnit = "-";
			xTotalQty = 0;
			xTotalAmt = 0;
			xWeightage = 0;
			xUnitRate = 0;
			xSeqNo = xxSeqNo;
			xWFSSID = "-";
			xItemID1 = "999999999";
			xItemID2 = "999999999";
			xItemID3 = "999999999";
			// This overrides the field default "L", so only the parameterless constructor leaves
			// xQtyBy as "L".
			xQtyBy = "-";
		}
		public SchG(string xxID, string xxSchGName, string xxSchGDesc, string xxSchGCode, string xxUnit, double xxTotalQty,
			double xxTotalAmt, double xxWeightage, double xxUnitRate, int xxSeqNo, string xxWFSSName, 
			string xxQtyBy, string xxItemID1, string xxItemID2, string xxItemID3)
		{
			xID = xxID;
			xSchGName = xxSchGName;
			xSchGDesc = xxSchGDesc;
			xSchGCode = xxSchGCode;
			xUnit = xxUnit;
			xTotalQty = xxTotalQty;
			xTotalAmt = xxTotalAmt;
			xWeightage = xxWeightage;
			xUnitRate = xxUnitRate;
			xSeqNo = xxSeqNo;
			// The argument passed as xxWFSSName is the value stored in xWFSSID.
			xWFSSID = xxWFSSName;
			xItemID1 = xxItemID1;
			xItemID2 = xxItemID2;
			xItemID3 = xxItemID3;
			xQtyBy = xxQtyBy;
		}
	}

}
