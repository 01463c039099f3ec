/*
 * Serializable detail row linked to a header by xAIVFinalID, with three trial values and a user
 * ID.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class LTAIVFinalDetail
    {
        public string xAIVFinalID;
        public string xDescription;
        public double xTrial1;
        public double xTrial2;
        public double xTrial3;
        public string xUserId;
        /// <summary>
        /// xDescription has no parameter and stays null after this constructor.
        /// </summary>
        public LTAIVFinalDetail
            (string xxAIVFinalID, double xxTrial1, double xxTrial2, double xxTrial3, string xxUserId)
        {
            xAIVFinalID = xxAIVFinalID;
            xTrial1 = xxTrial1;
            xTrial2 = xxTrial2;
            xTrial3 = xxTrial3;
            xUserId = xxUserId;
        }
        public LTAIVFinalDetail()
        {
        }
    }
}
