/*
 * Serializable plan item records: PrjIDC holds code, name, unit, rate and a type with its numeric
 * value, and PrjIDCMonthly holds one amount for one month; both are linked by the plan ID and item
 * ID pair.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class PrjIDC
	{
		public string xPlanID;
		public string xItemID;
		public string xType = "Per";
		public string xCode = "-";
		public string xDesc = "-";
		public string xName = "-";
		public string xUnitID = "-";
		public double xRate;
		public double xTypeValue;

		public PrjIDC() { }
		/// <summary>
		/// xType is copied unchanged here, so unlike the overload below it can hold any string or
		/// null, and xRate keeps its default of 0.
		/// </summary>
		public PrjIDC(string xxPlanID, string xxItemID, string xxCode,  string xxDesc, string xxName, string xxUnitID, string xxType,
			string xxV1, string xxV2, string xxV3, double xxTypeValue)
		{
			xPlanID = xxPlanID;
			xItemID = xxItemID;
			xType = xxType;
			xTypeValue = xxTypeValue;
			xCode = xxCode;
			xDesc = xxDesc;
			xName = xxName;
			xUnitID = xxUnitID;

		}
		public PrjIDC(string xxPlanID, string xxItemID, string xxCode, string xxDesc, string xxName, string xxUnitID, double xxRate, string xxType,
			double xxTypeValue)
		{
			xPlanID = xxPlanID;
			xItemID = xxItemID;
			// Only the exact, case-sensitive "Monthly" survives; null, "monthly" or any other text
			// becomes "Percent", so this overload stores one of two values.
			if (xxType != null && xxType == "Monthly")
			{
				xType = "Monthly";
			}
			else
			{
				xType = "Percent";
			}
			xTypeValue = xxTypeValue;
			xCode = xxCode;
			xDesc = xxDesc;
			xName = xxName;
			xUnitID = xxUnitID;
			xRate = xxRate;

		}

	}
	[Serializable]
	public class PrjIDCMonthly
	{
		public string xPlanID;
		public string xItemID;
		public string xExecMonth;
		public double xAmount;

		public PrjIDCMonthly()
		{ }
		public PrjIDCMonthly(string xxPlanID, string xxItemID, string xxMonth, double xxAmount)
		{
			xPlanID = xxPlanID;
			xItemID = xxItemID;
			xExecMonth = xxMonth;
			xAmount = xxAmount;
		}

		/// <summary>
		/// Copies item, month and amount but takes the plan ID from the argument, refiling the
		/// entry under another plan; xT must not be null.
		/// </summary>
		public PrjIDCMonthly(PrjIDCMonthly xT,string xxPlanID)
		{
			xPlanID = xxPlanID;
			xItemID = xT.xItemID;
			xExecMonth = xT.xExecMonth;
			xAmount = xT.xAmount;
		}

	}
}
