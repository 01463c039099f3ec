using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;

namespace DaldaDex
{
    public static partial class MyBookResS
    {
        /// <summary>
        /// Replaces the resources of the store with the default library, the resource lists of
        /// the demo project (materials, manpower, machinery, transportation, services, financial
        /// and final resources); the top-level groups already in the store are kept. Nothing is
        /// written: the caller uploads (UpLoadAll).
        /// </summary>
        public static void xAddDefaultRes()
        {
            List<Resource> xLst = new List<Resource>();
            xLst.AddRange(PTM_DemoProject.ReadResourceMaterial());
            xLst.AddRange(PTM_DemoProject.ReadResourceManPower());
            xLst.AddRange(PTM_DemoProject.ReadResourceMachinery());
            xLst.AddRange(PTM_DemoProject.ReadResourceTranspotation());
            xLst.AddRange(PTM_DemoProject.ReadResourceServices());
            xLst.AddRange(PTM_DemoProject.ReadResourceFincial());
            xLst.AddRange(PTM_DemoProject.ReadResourceFinalRes());

            mLst.RemoveAll(p => p.xID.Length != 3);
            int xSeqNo = mLst.Count == 0 ? 0 : mLst.Max(p => p.xSeqNo);
            foreach (Resource xRes in xLst)
            {
                if (mLst.Exists(p => p.xID == xRes.xID)) continue;
                xRes.xSeqNo = ++xSeqNo;
                mLst.Add(xRes);
            }
        }
    }
}
