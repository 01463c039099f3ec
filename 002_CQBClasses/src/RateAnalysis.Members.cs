using System;
using System.Collections.Generic;

namespace CQBClasses
{
    /// <summary>
    /// Members of the Rate-Analysis copies of ResComposition, ResQty and Resource (003_DaldaDex/src/CQBClasses/Classes.RA.cs)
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

    public partial class Resource
    {
        /// <summary>
        /// xSeqNo and V1 keep their default of 0 with this constructor.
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

        /// <summary>
        /// A resource without a rate (the resource lists of PTM_DemoProject_1); a unit of "-" makes it a group.
        /// It is a resource, not an item, as the priced rows of those lists are.
        /// </summary>
        public Resource(string xID, string xCode, string xName, string xDescription, string xUnitID)
            : this(xID, xCode, xName, xDescription, xUnitID, 0)
        {
            this.xIsItem = false;
        }
    }
}
