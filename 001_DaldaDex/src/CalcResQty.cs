/*
 * Expands resource quantities through composition rows fetched from
 * ResCompositions.xGetCompForRes, where each child's quantity is its parent's quantity times the
 * row's xQuantity, xMFCoeff and xMFWastage. Each expander takes a list of entries and marks the
 * unmarked ones as calculated. It appends one new entry per composition child and calls itself
 * again while any entry is still unmarked, so the list grows in place one level per call.
 * xFromItemQty sends item quantities through xRecursive, which also weights children whose ID
 * starts with "105" by distance and drops "Direct" entries not named in a filter list;
 * xFromResIdAndComp builds either a one-level list or, through xRecursive_1, a full tree that
 * keeps each branch's root. Every method catches any exception and returns an empty list or false.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class CalcResQty
    {

      
        /// <summary>
        /// Groups the input by item ID and then by xComp, and wraps each ItemQuantity in a ResQty.
        /// Each group is expanded on its own by xRecursive and then appended, so the result holds
        /// each group's roots followed by their descendants. Any exception yields an empty list.
        /// </summary>
        static public List<CQBClasses.ResQty> xFromItemQty(List<CQBClasses.ItemQuantity> xLstIQ, List<string> xLstRes)
        {
            try
            {
                List<CQBClasses.ResQty> xLstRQty = new List<CQBClasses.ResQty>();
                List<string> xDistItems = xLstIQ.Select(p => p.xItemID).Distinct().ToList();
                for (int i = 0; i < xDistItems.Count; i++)
                {
                    List<CQBClasses.ItemQuantity> lstIQ = xLstIQ.FindAll(p => p.xItemID == xDistItems[i]);
                    string xqItemID = xDistItems[i];
                    List<string> xDistItemComp = lstIQ.FindAll(p => p.xItemID == xDistItems[i]).Select(p => p.xComp).Distinct().ToList();
                    for (int j = 0; j < xDistItemComp.Count; j++)
                    {
                        List<CQBClasses.ResQty> lstRQty = new List<CQBClasses.ResQty>();
                        foreach (CQBClasses.ItemQuantity iqty in lstIQ.FindAll(p => p.xComp == xDistItemComp[j]))
                        {
                            lstRQty.Add(new CQBClasses.ResQty(iqty, xqItemID, xDistItemComp[j]));
                        }

                        // Expands this group in place, so what gets appended next is the list
                        // after xRecursive has added children and removed filtered "Direct"
                        // entries.
                        xRecursive(ref lstRQty, xLstRes);
                        xLstRQty.AddRange(lstRQty);
                    }
                }
                return xLstRQty;
            }
            catch
            {
                return new List<CQBClasses.ResQty>();
            }
        }



        /// <summary>
        /// One expansion pass. Unmarked entries are grouped by resource ID and composition name,
        /// every entry in a group is marked calculated, and each composition child becomes a new
        /// entry carrying the parent's xWFID9, xItemID and xV1. The loops run over FindAll copies,
        /// so children appended during the pass are not visited until the recursive call at the
        /// end. An exception returns false and leaves the list partly expanded.
        /// </summary>
        static public bool xRecursive(ref List<CQBClasses.ResQty> xLstResQ, List<string> xLstRes)
        {
            try
            {
                // First parameter of last condition to be calculated bool = false
                List<CQBClasses.ResQty> tLstResQ = xLstResQ.FindAll(p => p.xCalculated == false);
                List<string> xLstResID = tLstResQ.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLstResID.Count; i++)
                {
                    List<CQBClasses.ResQty> lstResQ = tLstResQ.FindAll(p => p.xResID == xLstResID[i]).ToList();
                    List<string> xLstSinResCompNames = lstResQ.Select(p => p.xCompName).Distinct().ToList();
                    for (int j = 0; j < xLstSinResCompNames.Count; j++)
                    {
                        // Fetched once per resource and composition pair and reused for every
                        // matching entry; unlike the other expanders' first levels, rows are not
                        // filtered by positive quantity here.
                        List<CQBClasses.ResComposition> lstResCompRes = ResCompositions.xGetCompForRes(xLstResID[i], xLstSinResCompNames[j]);
                        List<CQBClasses.ResQty> xFiSinResQty = lstResQ.FindAll(p => p.xCompName == xLstSinResCompNames[j]);
                        for (int crq = 0; crq < xFiSinResQty.Count; crq++)
                        {
                            xFiSinResQty[crq].xCalculated = true;
                            for (int k = 0; k < lstResCompRes.Count; k++)
                            {
                                double xDist = 0;
                                // Child quantity for this parent entry, e.g. parent 10,
                                // composition quantity 2, coefficient 1.5 and wastage 1.1 give 10
                                // × 2 × 1.5 × 1.1 = 33.
                                double xExtQty = 0; xExtQty = xFiSinResQty[crq].xQuantity * lstResCompRes[k].xQuantity * lstResCompRes[k].xMFCoeff * lstResCompRes[k].xMFWastage;
                                // chcek if countrypl, else normal calcultion
                                if (lstResCompRes[k].xCResID.Substring(0,3) != "105") 
                                {
                                    // For child IDs not starting with "105" the extended quantity
                                    // is used as is; Substring throws on an ID shorter than three
                                    // characters, which ends the pass through the catch.
                                    xDist = xExtQty;
                                }
                                else 
                                {
                                    // Distance branch: when Locations.GetDist returns false, xDist
                                    // stays 0 and the child is still added, with zero quantity.
                                    double plDist = 0, halfWeight = 0;

                                    // Half the span from xRDFrom to xRDTo, kept signed here so
                                    // that xRDFrom plus it is the midpoint; e.g. 10 to 30 gives 10
                                    // and a midpoint of 20.
                                    double halfDist  = (xFiSinResQty[crq].xRDTo - xFiSinResQty[crq].xRDFrom) / 2;

                                    double avgTravelDist =  xFiSinResQty[crq].xRDFrom + halfDist;

                                    // Made non-negative only after the midpoint is taken, so a
                                    // reversed span of 30 to 10 still gives midpoint 20 and half
                                    // span 10.
                                    halfDist = Math.Abs(halfDist);

                                    // Looks up a distance and a weight from the first three
                                    // characters of xWFID9, the child resource ID and the
                                    // midpoint.
                                    if (Locations.GetDist(xFiSinResQty[crq].xWFID9.Substring(0, 3), lstResCompRes[k].xCResID, avgTravelDist, out plDist, out halfWeight))
                                        {
                                        // Splits the quantity only when plDist is less than
                                        // halfDist; otherwise all of it is weighted by plDist +
                                        // halfWeight over 1000, e.g. plDist 12, halfWeight 2 and
                                        // xExtQty 1000 give 14.
                                        if (plDist < halfDist)
                                        {
                                            // If both points on opposite sides of company pl
                                            var tdUp = halfDist + plDist;
                                            // tdUp + tdDown always equals 2 × halfDist, so the two
                                            // shares below divide xExtQty in proportion to tdUp
                                            // and tdDown.
                                            var tdDown = halfDist - plDist;
                                            var qtyUp = xExtQty * (tdUp) / (tdUp + tdDown);
                                            var qtyDown = xExtQty * (tdDown) / (tdUp + tdDown);
                                            // Each share is weighted by halfWeight plus half its
                                            // own distance, over 1000. With halfDist 10, plDist 4,
                                            // halfWeight 2 and xExtQty 1000: tdUp 14 and tdDown 6
                                            // give shares of 700 and 300, and xDist = 700 × 9 /
                                            // 1000 + 300 × 5 / 1000 = 7.8.
                                            xDist = qtyUp * (halfWeight + tdUp / 2) / 1000 + qtyDown * (halfWeight + tdDown / 2) / 1000;


                                        }
                                        else {
                                            // IF Both the points on boundery of company pl
                                            xDist = xExtQty * (plDist + halfWeight) /1000;
                                        }
                                    }
                                }

                                // Non-"Direct" children are always kept; "Direct" children only
                                // when their resource ID is in xLstRes.
                                if(lstResCompRes[k].xCCompName != "Direct" || xLstRes.Contains(lstResCompRes[k].xCResID))
                                {

                                    xLstResQ.Add(new CQBClasses.ResQty(xFiSinResQty[crq].xWFID9, xFiSinResQty[crq].xItemID, "-", lstResCompRes[k].xCResID,
                                               xDist, xFiSinResQty[crq].xV1, lstResCompRes[k].xCCompName));
                                }

                            }
                        }
                    }
                }
                // This applies to the whole list, so it also removes any "Direct" entry present
                // before the pass, such as a caller's root, whose resource ID is not in xLstRes.
                xLstResQ.RemoveAll(p => p.xCompName == "Direct" && !xLstRes.Contains(p.xResID));
                // Repeats while an unmarked entry remains, so each composition level is expanded
                // by one call, and recursion ends only once no entry is left unmarked.
                if ( xLstResQ.Exists(p => p.xCalculated == false) ) { xRecursive(ref xLstResQ, xLstRes); }
                return true;
            }
            catch
            {
                return false;
            }
        }
        

        /// <summary>
        /// Delegates to the three-argument xFromResIdAndComp to build the full composition tree for
        /// a resource and composition name, with its own empty-list fallback.
        /// </summary>
        static public List<CQBClasses.ResQty1> xFromItemIdAndComp(string xResID, string xCompName, double xxQty)
        {
            try
            {
                return xFromResIdAndComp( xResID,  xCompName, xxQty);
            }
            catch
            {
                return new List<CQBClasses.ResQty1>();
            }
        }


        /// <summary>
        /// Expands one level only, with no recursion or distance logic. Each child with positive
        /// composition quantity gets xxQty times quantity, coefficient and wastage, tagged with
        /// xDate; e.g. xxQty 5, quantity 2, coefficient 1.5 and wastage 1.1 give 16.5.
        /// </summary>
        static public List<CQBClasses.ResQty> xFromResIdAndComp(string xResID, string xCompName, string xDate, double xxQty)
        {
            try
            {
                List<CQBClasses.ResQty> xLstResCompQty = new List<CQBClasses.ResQty>();

                List<CQBClasses.ResComposition> xLstResCom = ResCompositions.xGetCompForRes(xResID, xCompName).FindAll(p => p.xQuantity > 0);

                for (int i = 0; i < xLstResCom.Count; i++)
                {
                    double xchildQty = xLstResCom[i].xQuantity * xLstResCom[i].xMFCoeff * xLstResCom[i].xMFWastage;
                    double xchildExtQty = xxQty * xchildQty;
                    xLstResCompQty.Add(new CQBClasses.ResQty(xLstResCom[i].xCResID, xLstResCom[i].xCCompName, xDate, xchildExtQty));
                }
                return xLstResCompQty;

            }
            catch 
            {
                return new List<CQBClasses.ResQty>();
            }
        }
        /// <summary>
        /// Builds the first level as ResQty1 entries whose root and parent fields both hold the
        /// composition row's parent, storing the per-unit and the extended child quantity. It then
        /// passes the list to xRecursive_1 to expand deeper levels; rows without positive quantity
        /// are skipped at every level.
        /// </summary>
        static public List<CQBClasses.ResQty1> xFromResIdAndComp(string xResID, string xCompName, double xxQty)
        {
            try
            {
                List<CQBClasses.ResQty1> xLstResCompQty = new List<CQBClasses.ResQty1>();

                List<CQBClasses.ResComposition> xLstResCom = ResCompositions.xGetCompForRes(xResID, xCompName).FindAll(p => p.xQuantity > 0);

                for (int i = 0; i < xLstResCom.Count; i++)
                {
                    double xchildQty = xLstResCom[i].xQuantity * xLstResCom[i].xMFCoeff * xLstResCom[i].xMFWastage;
                    double xchildExtQty = xxQty * xchildQty;

                    // The last constructor argument is true exactly when the child composition
                    // name is "Direct"; both branches otherwise pass the same values.
                    if (xLstResCom[i].xCCompName =="Direct")
                    {
                        xLstResCompQty.Add(new CQBClasses.ResQty1(xLstResCom[i].xPResID, xLstResCom[i].xPCompName, xLstResCom[i].xPResID, xLstResCom[i].xPCompName,
                            xLstResCom[i].xCResID, xLstResCom[i].xCCompName, xchildQty, xchildExtQty, true));
                    }
                    else
                    {
                        xLstResCompQty.Add(new CQBClasses.ResQty1(xLstResCom[i].xPResID, xLstResCom[i].xPCompName, xLstResCom[i].xPResID, xLstResCom[i].xPCompName,
                             xLstResCom[i].xCResID, xLstResCom[i].xCCompName, xchildQty, xchildExtQty, false));

                    }
                }

                xRecursive_1(ref xLstResCompQty);

                return xLstResCompQty;

            }
            catch
            {
                return new List<CQBClasses.ResQty1>();
            }
        }
        /// <summary>
        /// Same pass structure as xRecursive, but without distance weighting or filtering. Each
        /// child copies xRootResID and xRootComp from its parent entry, so every descendant still
        /// names the resource the expansion began with, while its own parent fields come from the
        /// composition row.
        /// </summary>
        static public bool xRecursive_1(ref List<CQBClasses.ResQty1> xLstResQ)
        {
            try
            {
                // First parameter of last condition to be calculated bool = false
                List<CQBClasses.ResQty1> tLstResQ = xLstResQ.FindAll(p => p.xCalculated == false);
                List<string> xLstResID = tLstResQ.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLstResID.Count; i++)
                {
                    List<CQBClasses.ResQty1> lstResQ = tLstResQ.FindAll(p => p.xResID == xLstResID[i]).ToList();
                    List<string> xLstPComp = lstResQ.Select(p => p.xCompName).Distinct().ToList();
                    for (int j = 0; j < xLstPComp.Count; j++)
                    {
                        List<CQBClasses.ResComposition> lstResCompRes = ResCompositions.xGetCompForRes(xLstResID[i], xLstPComp[j]).FindAll(p => p.xQuantity > 0);
                        List<CQBClasses.ResQty1> xFiPResQty = lstResQ.FindAll(p => p.xCompName == xLstPComp[j]);
                        for (int crq = 0; crq < xFiPResQty.Count; crq++)
                        {
                            xFiPResQty[crq].xCalculated = true;
                            for (int k = 0; k < lstResCompRes.Count; k++)
                            {
                                double xchildQty = lstResCompRes[k].xQuantity * lstResCompRes[k].xMFCoeff * lstResCompRes[k].xMFWastage;
                                // Quantities multiply down the tree: a parent entry with xQuantity
                                // 33 and a child per-unit quantity of 2 give 66.
                                double xchildExtQty = xFiPResQty[crq].xQuantity * xchildQty;

                                if (lstResCompRes[k].xCCompName=="Direct")
                                {

                                    xLstResQ.Add(new CQBClasses.ResQty1(xFiPResQty[crq].xRootResID, xFiPResQty[crq].xRootComp, lstResCompRes[k].xPResID, lstResCompRes[k].xPCompName,
                                        lstResCompRes[k].xCResID, lstResCompRes[k].xCCompName, xchildQty, xchildExtQty, true));
                                }
                                else
                                {
                                    xLstResQ.Add(new CQBClasses.ResQty1(xFiPResQty[crq].xRootResID, xFiPResQty[crq].xRootComp, lstResCompRes[k].xPResID, lstResCompRes[k].xPCompName,
                                           lstResCompRes[k].xCResID, lstResCompRes[k].xCCompName, xchildQty, xchildExtQty, false));
                                }

                            }
                        }
                    }
                }

                // Children appended in this pass are picked up by the recursive call, which
                // continues until no entry is unmarked.
                if (xLstResQ.Exists(p => p.xCalculated == false)) { xRecursive_1(ref xLstResQ); }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Expands a ResQty list like xRecursive, but every child gets the plain product of
        /// composition quantity, coefficient, wastage and parent quantity, and nothing is removed.
        /// Composition rows are not filtered by quantity, and the final constructor argument is
        /// true only for "Direct" children.
        /// </summary>
        static public bool xGetDirectComp(ref List<CQBClasses.ResQty> xLstResQ)
        {
            try
            {
                // First parameter of last condition to be calculated bool = false
                List<CQBClasses.ResQty> tLstResQ = xLstResQ.FindAll(p => p.xCalculated == false);
                List<string> xLstResID = tLstResQ.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLstResID.Count; i++)
                {
                    List<CQBClasses.ResQty> lstResQ = tLstResQ.FindAll(p => p.xResID == xLstResID[i]).ToList();
                    List<string> xLstPComp = lstResQ.Select(p => p.xCompName).Distinct().ToList();
                    for (int j = 0; j < xLstPComp.Count; j++)
                    {
                        List<CQBClasses.ResComposition> lstResCompRes = ResCompositions.xGetCompForRes(xLstResID[i], xLstPComp[j]);
                        List<CQBClasses.ResQty> xFiPResQty = lstResQ.FindAll(p => p.xCompName == xLstPComp[j]);
                        for (int crq = 0; crq < xFiPResQty.Count; crq++)
                        {
                            xFiPResQty[crq].xCalculated = true;
                            for (int k = 0; k < lstResCompRes.Count; k++)
                            {

                                if (lstResCompRes[k].xCCompName == "Direct")
                                {
                                    xLstResQ.Add(new CQBClasses.ResQty(xFiPResQty[crq].xWFID9, xFiPResQty[crq].xItemID, "-", lstResCompRes[k].xCResID,
                                        lstResCompRes[k].xQuantity * lstResCompRes[k].xMFCoeff * lstResCompRes[k].xMFWastage * xFiPResQty[crq].xQuantity, xFiPResQty[crq].xV1, lstResCompRes[k].xCCompName, true));
                                }
                                else
                                {
                                    xLstResQ.Add(new CQBClasses.ResQty(xFiPResQty[crq].xWFID9, xFiPResQty[crq].xItemID, "-", lstResCompRes[k].xCResID,
                                          lstResCompRes[k].xQuantity * lstResCompRes[k].xMFCoeff * lstResCompRes[k].xMFWastage * xFiPResQty[crq].xQuantity, xFiPResQty[crq].xV1, lstResCompRes[k].xCCompName, false));

                                }

                            }
                        }
                    }
                }

                // Continues level by level until no entry is left unmarked.
                if (xLstResQ.Exists(p => p.xCalculated == false)) { xGetDirectComp(ref xLstResQ); }
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
