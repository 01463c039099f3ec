using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;

namespace DaldaDex
{
    public partial class MyBookCompositions
    {
        /// <summary>
        /// Replaces the compositions of the store with the default compositions of the demo
        /// project: every parent gets a "Default" composition whose children (their "Default"
        /// compositions) carry the demo quantities. The version is the entity's default version.
        /// Nothing is written: the caller uploads (UpLoad).
        /// </summary>
        public static void xAddDefaultResCom()
        {
            List<ResComposition> xDemo = ResCompositions.xGetDemoCompositions();
            mLst.Clear();
            foreach (ResComposition xP in xDemo)
            {
                foreach (ResQty xC in xP.xLstResQty.OrderBy(p => p.xSeqNo))
                {
                    ResComposition xItem = new ResComposition();
                    xItem.xPResID = xP.xPResID;
                    xItem.xPCompName = "Default";
                    xItem.xCResID = xC.xResID;
                    xItem.xCCompName = "Default";
                    xItem.xQuantity = xC.xQuantity;
                    xItem.xxID = xGetNewID(xItem.xVerID, xItem.xPResID, xItem.xPCompName);
                    xItem.xSeqNo = xGetNewSeqNo(xItem.xVerID, xItem.xPResID);
                    mLst.Add(xItem);
                }
            }
        }
    }
}
