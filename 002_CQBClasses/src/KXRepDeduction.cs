/*
 * Serializable record of a CH range from mCHFrom to mCHTo, with a validity flag, remarks and an
 * item ID.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class KXRepDeduction
    {
        public KXRepDeduction()
        {
        }
        public KXRepDeduction(string xItemName, double xCHFrom, double xCHTo, bool xIsValid, string xRemarks)
        {
            mItemID = xItemName;
            mCHFrom = xCHFrom;
            mCHTo = xCHTo;
            mIsValid = xIsValid;
            mRemarks = xRemarks;
        }
        /// <summary>
        /// Without an item name, mItemID keeps its "-" initializer.
        /// </summary>
        public KXRepDeduction(double xCHFrom, double xCHTo, bool xIsValid, string xRemarks)
        {
            mCHFrom = xCHFrom;
            mCHTo = xCHTo;
            mIsValid = xIsValid;
            mRemarks = xRemarks;
        }
        /// <summary>
        /// Nothing checks that mCHFrom is below mCHTo.
        /// </summary>
        public double mCHFrom;
        public double mCHTo;
        public string mRemarks;
        public string mItemID = "-";
        /// <summary>
        /// This is true for the parameterless constructor; both other constructors set it from the
        /// argument.
        /// </summary>
        public bool mIsValid = true;
    }
}
