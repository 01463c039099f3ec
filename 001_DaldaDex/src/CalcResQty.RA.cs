/*
 * Expands a production's resource list into a tree of rows, where each child's quantity is its
 * parent's quantity times the composition amount. Calculate makes one top row per resource,
 * xRecursive expands rows pass by pass from ResCompositions, and GetNewID numbers each child under
 * its parent's id. The finished list is stored on the production and serialized.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    // Rate-Analysis members moved from the 003 copy (003_DaldaDex/src/DaldaDex/CalcResQty.cs): the XML-file
    // based behaviour that 003's kept files and frmRAMain call, beside the database members of this class.
    public partial class CalcResQty
    {
        public static List<ResPCQty> Calculate(string xID6)
        {
            try
            {
                Production pPro = new Production();
                if (!Productions.xGet(xID6, out pPro)) return new List<ResPCQty>();

                // Sorting by xSeqNo makes the top ids 101, 102, ... follow the production's
                // sequence.
                List<ResQty> xLstResQty = pPro.xLstResQty.OrderBy(p => p.xSeqNo).ToList();
                List<ResPCQty> xLstPCResQty = new List<ResPCQty>();
                int xCI = 100;
                foreach (ResQty x in xLstResQty)
                {
                    xCI++;
                    xLstPCResQty.Add(new ResPCQty(xCI.ToString(), "-", 0, x.xResID, x.xQuantity, 1));
                }
                xRecursive(ref xLstPCResQty);
                pPro.xLstPCResQty = xLstPCResQty;
                // Saving happens only after expansion; a missing production or any exception
                // returns an empty list and saves nothing.
                Productions.xSerialize();

                return pPro.xLstPCResQty;
            }
            catch
            {
                return new List<ResPCQty>();
            }
        }
        public static bool xRecursive(ref List<ResPCQty> xLstResQ)
        {
            try
            {
                // Only rows that were unexpanded when this pass began are walked; new children go
                // into xLstResQ, so they wait for the next pass.
                List<ResPCQty> xLstResQ1 = xLstResQ.FindAll(p => p.xCalculated == false);
                for (int i=0;i< xLstResQ1.Count;i++)
                {
                    ResComposition xCom = ResCompositions.xGetList().Find(p => p.xPResID == xLstResQ1[i].xCResID);
                    xLstResQ1[i].xCalculated = true;
                    // A resource with no composition becomes a leaf.
                    if (xCom == null) xLstResQ1[i].xLast = true;
                    else
                    {
                        xLstResQ1[i].xLast = false;

                        List<ResQty> xLstReqQty = xCom.xLstResQty;
                        for (int j=0;j< xLstReqQty.Count;j++)
                        {
                            string ID = GetNewID(xLstResQ1[i].xID, xLstResQ);
                            double dQty = 0;
                            // Row 101 with quantity 2 and a composition of A×3 and B×5 gives
                            // children 101101 with quantity 6 and 101102 with quantity 10.
                            dQty = xLstResQ1[i].xCQuantity * xLstReqQty[j].xQuantity;
                            
                            xLstResQ.Add(new ResPCQty(ID, xCom.xPResID, xLstResQ1[i].xCQuantity, xLstReqQty[j].xResID, dQty, xLstReqQty[j].xQuantity));
                        }
                    }
                }

                // Passes repeat while any row is still unexpanded, and stop at 9999 rows so a
                // composition that leads back to itself cannot grow without end.
                if (xLstResQ.Exists(p => p.xCalculated == false) && xLstResQ.Count < 9999) xRecursive(ref xLstResQ);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static string GetNewID(string PID, List<ResPCQty> xLstResQ)
        {
            try
            {
                List<ResPCQty> xLstResQ1 = xLstResQ.FindAll(p => p.xID.Length > PID.Length && p.xID.Substring(0, PID.Length) == PID);
                if (xLstResQ1.Count == 0) return PID + "101";
                // Children are the longer ids that start with PID, and the next id is the largest
                // of them plus one; a non-numeric id makes the catch return an empty string.
                return (Convert.ToInt64(xLstResQ1.Select(p => p.xID).OrderByDescending(p => Convert.ToInt64(p)).First()) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }
    }
}
