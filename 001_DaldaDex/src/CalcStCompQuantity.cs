/*
 * Computes per-structure quantities for an item from stored parameter values. CalQuantities zeros
 * the shared mQuant accumulator, and each sub-item group handed to GetItemQuant15 adds the product
 * of its factors to it, so calls must not interleave. A factor is a literal number, a stored value
 * (optionally inverted) or a formula string. Formulas go through SolveEq, which repeatedly
 * collapses the innermost bracket with SolveEqWOBracket until the text resolves to one value.
 * ExecStPreProc runs earlier steps that write derived values back into STDatas, so later reads see
 * them; negative intermediate results are written with an 'i' prefix instead of '-'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldaDex
{
    public static class CalcStCompQuantity
    {
        /// <summary>
        /// Running total shared by CalQuantities, which zeros it, and GetItemQuant15, which adds to
        /// it. The class is static with no locking, so two CalQuantities calls running at once
        /// would mix their totals.
        /// </summary>
        private static double mQuant;

        /// <summary>
        /// Runs the steps in list order, so a later step can read a value an earlier one wrote.
        /// Code "101" fills a parameter by table lookup and "102" by a sum of products; other codes
        /// are skipped, step results are ignored, and an exception silently ends the remaining
        /// steps.
        /// </summary>
        public static void ExecStPreProc(string xWFID3, List<DrareRel.STPreProcDef> xPreProcDefs, string xStId)
        {
            try
            {
                for (int i = 0; i < xPreProcDefs.Count; i++)
                {
                    if (xPreProcDefs[i].xCmdType == "101")
                    {
                        ExecLookUp(xPreProcDefs[i].xArg1, xStId);
                    }
                    else if (xPreProcDefs[i].xCmdType == "102")
                    {
                        ExecParamEq(xWFID3, xPreProcDefs[i].xArg1, xStId);
                    }
                }
            }
            catch
            {
            }
        }

        private static bool ExecLookUp(string xParamId, string xStId)
        {
            try
            {
                double xMasterValue = 0;
                // Sorted by ascending master value so the clamping and bracketing below work; an
                // empty list means this parameter has no lookup table.
                List<DrareRel.STLookUpDef> lst = STLookUpDefs.GetLstForCildId(xParamId).OrderBy(p => p.xMasterValue).ToList();

                if (lst.Count == 0)
                {
                    return false;
                }

                double xChildValue;
                // The master parameter to read is taken from the first sorted row.
                string xMasterParId = lst[0].xMasterParId;

                if (!STDatas.xGetValueForIQ(xStId, xMasterParId, out xMasterValue))
                {
                    return false;
                }

                // Values at or beyond either end of the table clamp to that end's child value
                // rather than extrapolating.
                if (xMasterValue <= lst[0].xMasterValue)
                {
                    xChildValue = lst[0].xChildValue;
                }
                else if (xMasterValue >= lst[lst.Count - 1].xMasterValue)
                {
                    xChildValue = lst[lst.Count - 1].xChildValue;
                }
                else
                {
                    // Here the master value lies strictly between the first and last breakpoints,
                    // so the loop breaks at some i of at least 1, and rows i-1 and i have
                    // different master values, which keeps the divisor non-zero.
                    int i = 0;
                    for (i = 0; i < lst.Count; i++)
                    {
                        if (lst[i].xMasterValue >= xMasterValue)
                        {
                            break;
                        }
                    }

                    // Linear interpolation. Example: rows (10, 100) and (20, 200) with master
                    // value 15 give 100 + (15 - 10) * (200 - 100) / (20 - 10) = 150.
                    xChildValue = lst[i - 1].xChildValue + ((xMasterValue - lst[i - 1].xMasterValue) * (lst[i].xChildValue - lst[i - 1].xChildValue) / (lst[i].xMasterValue - lst[i - 1].xMasterValue));
                }

                // Stored as calculated, so the grid shows it in blue and later reads for this
                // structure return it.
                STDatas.xSetValue(xStId, xParamId, xChildValue, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool ExecParamEq(string xWFID3, string xParamId9, string xStId)
        {
            try
            {
                double xSubIQuant = 0;
                double xSubIQT = 0;

                // Each entry is one product term; the parameter becomes the sum of the terms'
                // products.
                List<DrareRel.STItemDef> lst12 = STParamEqDefs.GetList12(xParamId9);

                if (lst12.Count == 0)
                {
                    return false;
                }

                for (int i = 0; i < lst12.Count; i++)
                {
                    // A term that throws adds nothing, and a term whose factors all fail still
                    // succeeds with 0. Example: terms 2 * 3 and 4 * 5 store 26.
                    if (ExecParamEq1(xWFID3, lst12[i].xId, xStId, out xSubIQT))
                    {
                        xSubIQuant += xSubIQT;
                    }
                }

                STDatas.xSetValue(xStId, xParamId9, xSubIQuant, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool ExecParamEq1(string xWFID3, string xId12, string xStId, out double SubIQuant)
        {
            // Starts at 0 so a term with no usable factor adds nothing to the sum.
            SubIQuant = 0;
            bool FirstI = true;
            try
            {
                List<DrareRel.STItemDef> lst15 = STParamEqDefs.GetList15(xId12);

                // Factors are taken in numeric sequence order; a non-numeric xSeqNo makes
                // Convert.ToInt32 throw, and the whole term fails.
                lst15 = lst15.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                for (int i = 0; i < lst15.Count; i++)
                {
                    string xParId = lst15[i].xParId;
                    double xTemp = 0;
                    bool IsDone = false;

                    // Number reads xParId as a literal, Normal reads the structure's value,
                    // Inverse reads it and takes the reciprocal, and Complex evaluates xParId as a
                    // formula. Any other style leaves IsDone false.
                    if (lst15[i].Style == "Number")
                    {
                        IsDone = double.TryParse(xParId, out xTemp);
                    }
                    else if (lst15[i].Style == "Normal")
                    {
                        IsDone = STDatas.xGetValueForIQ(xStId, xParId, out xTemp);
                    }
                    else if (lst15[i].Style == "Inverse")
                    {
                        IsDone = STDatas.xGetValueForIQ(xStId, xParId, out xTemp);
                        xTemp = 1 / xTemp;
                    }
                    else if (lst15[i].Style == "Complex")
                    {
                        IsDone = SolveEq(xWFID3, xStId, xParId, out xTemp);
                    }

                    // A failed factor is skipped rather than zeroing the product; the first factor
                    // that succeeds seeds the product.
                    if (IsDone)
                    {
                        if (FirstI)
                        {
                            FirstI = false;
                            SubIQuant = xTemp;
                        }
                        else
                        {
                            SubIQuant = SubIQuant * xTemp;
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the item's total for one structure as the sum, over its sub-item groups, of
        /// GetItemQuant15's products. With QD set, xQDetails gets one ",mtr,qty," chunk per group,
        /// for the same groups and in the same order that GetQDetailTitle makes headers for.
        /// Returns false, with xQuant left at 0, when the item has no entries or an exception
        /// occurs.
        /// </summary>
        public static bool CalQuantities(string xWFID3, string ItemId, string xStId, out double xQuant, bool QD, out string xQDetails)
        {
            xQuant = 0;
            xQDetails = "";

            StringBuilder xQDStr = new StringBuilder();

            try
            {
                string xItemId = ItemId;
                // A nine-character ID is padded with "000" to twelve characters before the lookup,
                // the same way GetQDetailTitle pads it, so headers and values come from the same
                // groups.
                if (xItemId.Length == 9)
                {
                    xItemId += "000";
                }

                // Must be reset before the loop because the accumulator outlives each call.
                mQuant = 0;

                List<DrareRel.STItemDef> lst15;
                lst15 = STItemDefs.GetList15(xWFID3, xItemId);

                if (lst15.Count == 0)
                {
                    return false;
                }

                string xQDetails1 = "";

                for (int i = 0; i < lst15.Count; i++)
                {
                    string xItemId18 = lst15[i].xId;

                    List<DrareRel.STItemDef> lst18 = STItemDefs.GetList18(xWFID3, xItemId18);

                    // A group with no entries adds neither a value nor a details chunk, which
                    // matches the header rule in GetQDetailTitle.
                    if (lst18.Count > 0)
                    {
                        // A group whose calculation throws adds nothing to mQuant and leaves an
                        // empty details chunk.
                        GetItemQuant15(xWFID3, lst18, xItemId, xStId, QD, out xQDetails1);

                        if (QD)
                        {
                            xQDStr.Append("," + xQDetails1);
                        }
                    }
                }
                xQuant = mQuant;
                xQDetails = xQDStr.ToString();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Multiplies the group's factors in sequence order and adds the product to mQuant. With QD
        /// set, it reports the reciprocal of the last Number factor that parsed, next to the
        /// product rounded to three places. Example: Number "0.5" and a Normal value of 10 give 5,
        /// add 5 to mQuant and report "2,5,".
        /// </summary>
        private static bool GetItemQuant15(string xWFID3, List<DrareRel.STItemDef> xLst15, string CompId6, string xStId, bool QD, out string xQDetails)
        {
            xQDetails = "";

            double xIQuant = 0;
            string xIMtr = "";

            try
            {
                bool FirstI = true;

                xLst15 = xLst15.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                for (int i = 0; i < xLst15.Count; i++)
                {
                    string xParId = xLst15[i].xParId;
                    double xTemp = 0;
                    bool IsDone = false;

                    if (xLst15[i].Style == "Number")
                    {
                        IsDone = double.TryParse(xParId, out xTemp);

                        if (QD)
                        {
                            if (IsDone)
                            {
                                xIMtr = Convert.ToString(1 / xTemp);
                            }
                        }
                    }
                    else if (xLst15[i].Style == "Normal")
                    {
                        IsDone = STDatas.xGetValueForIQ(xStId, xParId, out xTemp);
                    }
                    else if (xLst15[i].Style == "Inverse")
                    {
                        IsDone = STDatas.xGetValueForIQ(xStId, xParId, out xTemp);
                        // A zero value drops the factor instead of taking its reciprocal.
                        if (xTemp == 0)
                        {
                            IsDone = false;
                        }
                        else
                        {
                            xTemp = 1 / xTemp;
                        }
                    }
                    else if (xLst15[i].Style == "Complex")
                    {
                        IsDone = SolveEq(xWFID3, xStId, xParId, out xTemp);
                    }

                    if (IsDone)
                    {
                        if (FirstI)
                        {
                            xIQuant = xTemp;
                        }
                        else
                        {
                            xIQuant *= xTemp;
                        }

                        FirstI = false;
                    }
                }

                // Added even when no factor succeeded, in which case xIQuant is 0.
                mQuant += xIQuant;
                xQDetails = xIMtr + "," + Math.Round(xIQuant, 3).ToString() + ",";
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the header line for CalQuantities' details: "Structure", then ",xParId," for each
        /// group that has entries, then ",Total". Example: groups P1 and P2 give
        /// "Structure,P1,,P2,,Total". Returns "" when the item has no groups or a lookup throws.
        /// </summary>
        public static string GetQDetailTitle(string xWFID3, string xItemId)
        {
            StringBuilder xTStr = new StringBuilder();
            try
            {
                xTStr.Append("Structure");

                List<DrareRel.STItemDef> lst15;

                if (xItemId.Length == 9)
                {
                    xItemId += "000";
                }

                lst15 = STItemDefs.GetList15(xWFID3, xItemId);

                if (lst15.Count == 0)
                {
                    return "";
                }

                for (int i = 0; i < lst15.Count; i++)
                {
                    string xItemId18 = lst15[i].xId;

                    List<DrareRel.STItemDef> lst18 = STItemDefs.GetList18(xWFID3, xItemId18);

                    lst18 = lst18.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                    if (lst18.Count > 0)
                    {
                        xTStr.Append("," + lst15[i].xParId + ",");
                    }
                }

                xTStr.Append(",Total");

                return xTStr.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Clears the stored quantities for the workflow ID and then uploads them again. If the
        /// workflow has no rows, it returns right after the delete; exceptions are swallowed.
        /// </summary>
        public static void CalcQuantStType(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhaseID, string xWFID9)
        {
            try
            {
                StQuants.xDelForWFID6(DBConn, xWFID9);

                List<DrareRel.STWF> lstWF = STWFs.xGetListByWFID9(xWFID9);

                if (lstWF.Count == 0)
                {
                    return;
                }

                List<DrareRel.STPreProcDef> lstPProcDef = DaldaDex.STPreProcDefs.GetBDListForWFID3(xWFID9);

                StQuants.UpLoadForWFID3(DBConn, xWFID9);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Evaluates a formula made of numbers, 'i'-prefixed negatives, parameter names, + - * /
        /// and brackets. Each pass reduces the bracket pair closed by the first ')' to a value and
        /// splices it back, until the whole text resolves through GetParamValue. Example with L =
        /// 4: "(2+3)*L" becomes "5*L", then the bracket-free pass gives "20" and xRet 20.
        /// </summary>
        private static bool SolveEq(string xWFID3, string StId, string Eq, out double xRet)
        {
            xRet = 0;

            try
            {
                do
                {
                    int xOpenLoc, xCloseLoc;

                    // A ')' that appears before any '(' fails the whole formula.
                    if (!GetBracketLocations(Eq, out xOpenLoc, out xCloseLoc))
                    {
                        return false;
                    }

                    //No BracketExist
                    if (xOpenLoc == 0 && xCloseLoc == 0)
                    {
                        Eq = Eq.Trim();

                        SolveEqWOBracket(xWFID3, StId, ref Eq);

                        if (GetParamValue(xWFID3, StId, Eq.Trim(), out xRet))
                        {
                            // Writing the value back as text makes the loop condition succeed on
                            // its next check.
                            Eq = xRet.ToString();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Only the text between the brackets, without the brackets themselves.
                        string Subeq = Eq.Substring(xOpenLoc + 1, xCloseLoc - xOpenLoc - 1).Trim();

                        SolveEqWOBracket(xWFID3, StId, ref Subeq);

                        if (!GetParamValue(xWFID3, StId, Subeq.Trim(), out xRet))
                        {
                            return false;
                        }

                        // A negative sub-result is spliced in as "i..." so later passes read it as
                        // one operand rather than as a minus operator.
                        Eq = Eq.Substring(0, xOpenLoc) + Subeq + Eq.Substring(xCloseLoc + 1);
                    }
                } while (!GetParamValue(xWFID3, StId, Eq, out xRet));
                return true;
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Evaluates a chain of '*' and '/' from left to right and writes the result back into
        /// SubEq. The running value is carried as text in xPrevF1 and read again through
        /// GetParamValue at each step; negatives are written as "i" plus the digits, so the text
        /// never holds a '-'. Example with L = 5: "6/2*L" gives 6, then 3, then 15, so SubEq
        /// becomes "15".
        /// </summary>
        private static bool SolveMulAndDiv(string xWFID3, string StId, ref string SubEq)
        {
            try
            {
                string xF1 = "";
                double xSE = 0;
                double xSE1 = 0;

                int xPrevDivMulLoc = -1;
                // Placeholder only; xPrevF1 is overwritten at the first operator before it is ever
                // read.
                string xPrevF1 = "1"; ;

                bool IsFirst = true;

                char xSIn = '-';
                char xPrevIn = '-';

                for (int j = 0; j < SubEq.Length; j++)
                {
                    if (SubEq[j] == '*' || SubEq[j] == '/')
                    {
                        xSIn = SubEq[j];

                        // The first operand has no pending operator, so it only seeds xSE1.
                        if (IsFirst)
                        {
                            xF1 = SubEq.Substring(0, j);

                            if (!GetParamValue(xWFID3, StId, xF1, out xSE1))
                            {
                                return false;
                            }
                            IsFirst = false;
                        }
                        else
                        {
                            // The operand between the previous operator and this one.
                            xF1 = SubEq.Substring(xPrevDivMulLoc + 1, j - xPrevDivMulLoc - 1);

                            if (!GetParamValue(xWFID3, StId, xF1, out xSE))
                            {
                                return false;
                            }

                            if (!GetParamValue(xWFID3, StId, xPrevF1, out xSE1))
                            {
                                return false;
                            }

                            // Applies the previous operator, not the one just found, because that
                            // operator's right operand ends here.
                            if (xPrevIn == '*')
                            {
                                xSE1 *= xSE;
                            }
                            else if (xPrevIn == '/')
                            {
                                xSE1 /= xSE;
                            }
                        }

                        xPrevDivMulLoc = j;
                        xPrevIn = xSIn;
                        xPrevF1 = xSE1.ToString();

                        if (xSE1 < 0)
                        {
                            // Drops the leading '-' and marks the sign with 'i', which
                            // GetParamValue reads back as negative.
                            xPrevF1 = "i" + xSE1.ToString().Substring(1, xSE1.ToString().Length - 1);
                        }
                    }
                }

                // The last operand after the final operator, or the whole text when there was no
                // operator.
                xF1 = SubEq.Substring(xPrevDivMulLoc + 1);

                if (!GetParamValue(xWFID3, StId, xF1, out xSE))
                {
                    return false;
                }

                // With no operator the result is just the operand's value, so a parameter name is
                // replaced by its number.
                if (IsFirst)
                {
                    xSE1 = xSE;
                }
                else
                {
                    if (!GetParamValue(xWFID3, StId, xPrevF1, out xSE1))
                    {
                        return false;
                    }

                    if (xPrevIn == '*')
                    {
                        xSE1 *= xSE;
                    }
                    else if (xPrevIn == '/')
                    {
                        xSE1 /= xSE;
                    }
                }

                xPrevF1 = xSE1.ToString();

                if (xSE1 < 0)
                {
                    xPrevF1 = "i" + xSE1.ToString().Substring(1, xSE1.ToString().Length - 1);
                }

                if (xPrevF1 != "")
                {
                    SubEq = xPrevF1;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same scheme as SolveMulAndDiv, for '+' and '-', with operands trimmed. It runs after
        /// every product has been reduced, so each operand is a plain number, an 'i' negative or a
        /// parameter name. Example: "i2+5" gives -2 + 5 = 3, and SubEq becomes "3".
        /// </summary>
        private static bool SolveAddAndSub(string xWFID3, string StId, ref string SubEq)
        {
            try
            {
                string xF1 = "";
                double xSE = 0;
                double xSE1 = 0;

                int xPrevDivMulLoc = -1;
                string xPrevF1 = "0"; ;

                bool IsFirst = true;

                char xSIn = '*';
                char xPrevIn = '*';

                for (int j = 0; j < SubEq.Length; j++)
                {
                    // The 'i' marker is not matched here, which is why negative operands are
                    // written with it.
                    if (SubEq[j] == '+' || SubEq[j] == '-')
                    {
                        xSIn = SubEq[j];

                        if (IsFirst)
                        {
                            xF1 = SubEq.Substring(0, j).Trim();

                            if (!GetParamValue(xWFID3, StId, xF1, out xSE1))
                            {
                                return false;
                            }
                            IsFirst = false;
                        }
                        else
                        {
                            xF1 = SubEq.Substring(xPrevDivMulLoc + 1, j - xPrevDivMulLoc - 1).Trim();

                            if (!GetParamValue(xWFID3, StId, xF1, out xSE))
                            {
                                return false;
                            }

                            if (!GetParamValue(xWFID3, StId, xPrevF1, out xSE1))
                            {
                                return false;
                            }

                            if (xPrevIn == '+')
                            {
                                xSE1 += xSE;
                            }
                            else if (xPrevIn == '-')
                            {
                                xSE1 -= xSE;
                            }
                        }

                        xPrevDivMulLoc = j;
                        xPrevIn = xSIn;
                        xPrevF1 = xSE1.ToString();

                        if (xSE1 < 0)
                        {
                            xPrevF1 = "i" + xSE1.ToString().Substring(1, xSE1.ToString().Length - 1);
                        }
                    }
                }

                xF1 = SubEq.Substring(xPrevDivMulLoc + 1);

                if (!GetParamValue(xWFID3, StId, xF1, out xSE))
                {
                    return false;
                }

                if (IsFirst)
                {
                    xSE1 = xSE;
                }
                else
                {
                    if (!GetParamValue(xWFID3, StId, xPrevF1, out xSE1))
                    {
                        return false;
                    }

                    if (xPrevIn == '+')
                    {
                        xSE1 += xSE;
                    }
                    else if (xPrevIn == '-')
                    {
                        xSE1 -= xSE;
                    }
                }

                xPrevF1 = xSE1.ToString();

                // A negative total keeps the 'i' form, so a caller that splices it into a longer
                // formula does not see a new operator.
                if (xSE1 < 0)
                {
                    xPrevF1 = "i" + xSE1.ToString().Substring(1, xSE1.ToString().Length - 1);
                }

                if (xPrevF1 != "")
                {
                    SubEq = xPrevF1;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reduces a bracket-free formula in place. Each term between '+' and '-' first goes
        /// through SolveMulAndDiv, then the remaining sum goes through SolveAddAndSub, which gives
        /// * and / precedence. Example: "2*3+4/2" becomes "6+4/2", then "6+2", then "8". An empty
        /// string throws on Eq[0] and leaves Eq unchanged.
        /// </summary>
        private static void SolveEqWOBracket(string xWFID3, string StId, ref string Eq)
        {
            try
            {
                // A leading minus becomes the 'i' marker, so it is not read as an operator with an
                // empty left operand.
                if (Eq[0] == '-')
                {
                    Eq = "i" + Eq.Substring(1);
                }
                if (Eq[0] == '+')
                {
                    Eq = Eq.Substring(1);
                }

                string xF1 = "";
                int xPrevDivMulLoc = 0;

                for (int i = 0; i < Eq.Length; i++)
                {
                    if (Eq[i] == '+' || Eq[i] == '-')
                    {
                        xF1 = Eq.Substring(xPrevDivMulLoc, i - xPrevDivMulLoc);

                        // The term's original length, used to shift i once a shorter or longer
                        // result is spliced in.
                        int xil = xF1.Length;

                        SolveMulAndDiv(xWFID3, StId, ref xF1);

                        Eq = Eq.Substring(0, xPrevDivMulLoc) + xF1 + Eq.Substring(i);

                        // Moves i to the operator's new position so scanning resumes just after
                        // it. In the example, "2*3" becoming "6" moves i from 3 to 1.
                        i = i - xil + xF1.Length;
                        xPrevDivMulLoc = i + 1;
                    }
                }

                xF1 = Eq.Substring(xPrevDivMulLoc);

                SolveMulAndDiv(xWFID3, StId, ref xF1);

                Eq = Eq.Substring(0, xPrevDivMulLoc) + xF1;

                // Success flags are ignored; a failed pass leaves its text unchanged for SolveEq's
                // GetParamValue check.
                SolveAddAndSub(xWFID3, StId, ref Eq);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Finds the pair formed by the first ')' and the last '(' before it, which is always an
        /// innermost pair. Example: "((a+b)*c)" gives 1 and 5. Returns true with both set to 0 when
        /// there is no ')', and SolveEq treats that as bracket-free; a ')' with no earlier '('
        /// returns false.
        /// </summary>
        private static bool GetBracketLocations(string Eq, out int xOpenLoc, out int xCloseLoc)
        {
            xOpenLoc = 0;
            xCloseLoc = 0;

            try
            {
                bool xBracketOpen = false;

                for (int i = 0; i < Eq.Length; i++)
                {
                    if (Eq[i] == '(')
                    {
                        xBracketOpen = true;
                        xOpenLoc = i;
                    }

                    if (Eq[i] == ')')
                    {
                        if (!xBracketOpen)
                        {
                            return false;
                        }
                        else
                        {
                            xCloseLoc = i;
                            return true;
                        }
                    }
                }
                //No bracket at all so that it is possible to use Eqs without bracket.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves one operand. A plain number is read directly, and an 'i'-prefixed number is
        /// read as its negative (for example, "i2.5" gives -2.5). Otherwise the text is taken as a
        /// parameter name in the workflow, and its value for the structure comes through
        /// xGetValueForIQ. An empty operand throws on ParamName[0] and returns false.
        /// </summary>
        private static bool GetParamValue(string xWFID3, string xStId, string ParamName, out double xRet)
        {
            xRet = 1;

            try
            {
                ParamName = ParamName.Trim();

                if (double.TryParse(ParamName, out xRet))
                {
                    return true;
                }
                else
                {
                    if (ParamName[0] == 'i' && double.TryParse(ParamName.Substring(1, ParamName.Length - 1), out xRet))
                    {
                        xRet = -1 * xRet;
                        return true;
                    }
                    else
                    {
                        string xParamId = DaldaDex.STParams.GetIDByName(xWFID3, ParamName);

                        if (STDatas.xGetValueForIQ(xStId, xParamId, out xRet))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {

                return false;
            }
        }
    }
}
