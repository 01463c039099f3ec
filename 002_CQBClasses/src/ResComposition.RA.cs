using System;
using System.Collections.Generic;

namespace CQBClasses
{
    /// <summary>
    /// Members of the Rate-Analysis copies of ResComposition and ResQty (003_DaldaDex/src/CQBClasses/Classes.RA.cs)
    /// that the Rate-Analysis code (ResCompositions, Productions, PTM_DemoProject) uses: a composition holds its
    /// child resources as a list of ResQty ordered by xSeqNo.
    /// </summary>
    public partial class ResComposition
    {
        public List<ResQty> xLstResQty = new List<ResQty>();

        public ResComposition(int xxSeqNo, string xxPresID)
        {
            this.xPResID = xxPresID;
            this.xSeqNo = xxSeqNo;
            // Each new composition gets its own empty list.
            this.xLstResQty = new List<ResQty>();
        }
    }

    public partial class ResQty
    {
        public int xSeqNo;

        /// <summary>
        /// Child resource line of a Rate-Analysis composition; the remaining fields keep their defaults.
        /// </summary>
        public ResQty(int xxSeqNo, string xxResId, double xxQty)
        {
            this.xSeqNo = xxSeqNo;
            this.xResID = xxResId;
            this.xQuantity = xxQty;
        }
    }
}
