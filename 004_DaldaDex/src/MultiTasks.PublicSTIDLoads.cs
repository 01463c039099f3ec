/*
 * Routes task loads and deletes by phase ID. Every method takes the first three characters of
 * xPhaseID, compares them with "101", and passes its arguments and the caller's SqlConnection to a
 * matching DL_Plan_, DL_DPR_, Del_Plan_ or Del_DPR_ method of the same partial class. For the
 * "101" prefix, the STID3 loads with no day or month and all deletes go to the Plan variants,
 * while every dated load, every STID9 load and the type and all-ID loads return an empty list
 * without touching the database. Any other prefix goes to the DPR variants. Each method wraps this
 * in a try/catch that turns an exception into an empty List<Task> or false, whether it comes from
 * a null or short phase ID or from the called method. The connection is passed on as given;
 * nothing here opens or closes it or keeps any other state.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// This class will act as DL,BL Executer for
    /// Multi Item ID   - Multi WF
    /// Multi Item ID   - Single WF
    /// Multi Item ID   - All WF
    /// Single Item ID  - Multi WF
    /// Single Item ID  - All WF
    /// ALL Item ID     - All WF
    /// ALL ITem ID     - Single WF
    /// 
    /// </summary>
    /// 
    public partial class MultiTasks
    {
        

        //Month STID9 SI All WF.
        public static List<Task> DL_Month_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID,
                                                  string xMonth, string xItemId9, string xSTId9)
        {
            // The try covers both the prefix test and the forwarded call. A failure inside
            // DL_DPR_Month_STID9_SI_AllWF therefore reaches the caller as an empty list, the same
            // value as a load that found no rows.
            try
            {
                // Substring(0, 3) throws ArgumentOutOfRangeException when xPhaseID has fewer than
                // three characters and NullReferenceException when it is null; both land in the
                // catch. Example: "101B2" gives "101" and takes the empty branch, while "205" goes
                // to the DPR load. The callee takes the item ID before the month, the reverse of
                // this method's order.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTId9);
            }
            catch
            {
                // A new list is built on every failure, so a caller that adds to the returned list
                // does not affect any other call's result.
                return new List<Task>();
            }

        }


        //Month STID9 MI Single WF
        public static List<Task> DL_Month_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID,
                                                  string xMonth, List<string> xLstItemID9, string xWFID, string xSTId9)
        {
            // Every method in this file repeats this try/if/else/catch shape and differs only in
            // the callee and the argument order. A change to the routing rule has to be made in
            // each of them.
            try
            {
                // Month loads have no Plan branch: a "101" phase gets an empty list and the
                // database is not queried. The DPR call takes the item list and WF ID ahead of
                // xMonth.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }

        }





        //Month STID9 MI MWF
        public static List<Task> DL_Month_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, string xMonth,
            List<string> xLstItemID9, List<string> xLstWFID36, string xSTId9)
        {
            try
            {
                // The two lists are passed as references, not copies, so any change the DPR method
                // makes to them is visible to the caller.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }

        }


        //Month STID9 MI ALL WF
        public static List<Task> DL_Month_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID,
                                                  string xMonth, List<string> xLstItemID9, string xSTId9)
        {
            try
            {
                // With the "101" prefix xLstItemID9 is never read, so even a null list yields an
                // empty result without error on that path.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID9 All I SWF
        public static List<Task> DL_Month_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID,
                                              string xMonth, string xWFID, string xSTId9)
        {
            try
            {
                // xWFID is passed before xMonth to DL_DPR_Month_STID9_AllI_SWF. Both are strings,
                // so swapping them in an edit would still compile.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID9 All I MWF
        public static List<Task> DL_Month_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID,
                                                  string xMonth, List<string> xLstWFID36, string xSTId9)
        {
            try
            {
                // The WF list is the only key passed besides month and STID9; no item argument
                // goes to the DPR method.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //Month STID9 All I All WF
        public static List<Task> DL_Month_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID,
                                                  string xMonth, string xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //Month  STID9 for Phases
        public static List<Task> DL_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId9)
        {
            try
            {
                // A "101" phase returns empty here, although Del_STID9_Phase sends the same prefix
                // to Del_Plan_STID9_Phase, so loads and deletes for that prefix do not mirror each
                // other.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //STID3 Single ID SIWF
        public static List<Task> DL_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTId3)
        {
            try
            {
                // From here on, the STID3 loads without a period have a branch for both prefixes,
                // so a "101" phase reaches a real query. Only the first three characters count:
                // "101" and "1019" both go to DL_Plan_STID3_Single, while "10" throws in Substring
                // and ends in the catch.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_Single(DBConn, xPhaseID, xID, xSTId3);
                else
                    return DL_DPR_STID3_Single(DBConn, xPhaseID, xID, xSTId3);
            }
            catch
            {
                // An empty list here may mean no matching rows or a thrown exception, and the
                // caller cannot tell the two apart from the return value.
                return new List<Task>();
            }

        }

        //STID3 SI SWF
        public static List<Task> DL_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID, string xSTId3)
        {
            try
            {
                // Both branches take the arguments in the same order as this method, so the Plan
                // and DPR targets share one signature shape.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId3);
                else
                    return DL_DPR_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //STID3 SI MWF
        public static List<Task> DL_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9,
            List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                // The same xLstWFID36 instance goes to whichever branch is taken, and nothing here
                // checks it for null or emptiness before passing it on.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId3);
                else
                    return DL_DPR_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //STID3 SI All WF
        public static List<Task> DL_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xSTId3)
        {
            try
            {
                // For a single item with all WFs, the Plan and DPR targets receive identical
                // arguments and the prefix alone picks between them.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId3);
                else
                    return DL_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }



        //STID3 MI SWF
        public static List<Task> DL_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, string xWFID, string xSTId3)
        {
            try
            {
                // The item list is passed whole rather than looped over here, so this method makes
                // exactly one call per request, whatever the list size.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId3);
                else
                    return DL_DPR_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //STID3 MI MWF

        public static List<Task> DL_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                // xLstItemID9 comes before xLstWFID36 in both branches. Both are List<string>, so
                // swapping them would still compile.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3);
                else
                    return DL_DPR_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //STID3 MI All WF
        public static List<Task> DL_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId3);
                else
                    return DL_DPR_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //STID3 All I SWF
        public static List<Task> DL_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTId3)
        {
            try
            {
                // The all-item variants take no item argument. The WF ID and STID3 are the only
                // keys passed besides the phase.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId3);
                else
                    return DL_DPR_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //STID3 All I MWF
        public static List<Task> DL_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                // Only a list of WF IDs is passed, with no item key; the same list reference goes
                // to whichever branch runs.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId3);
                else
                    return DL_DPR_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //STID3 All I All WF
        public static List<Task> DL_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTId3)
        {
            try
            {
                // With no item or WF key, the phase ID and STID3 are all that reach the Plan or
                // DPR load.
                if (xPhaseID.Substring(0, 3) == "101")
                    return DL_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTId3);
                else
                    return DL_DPR_STID3_AllI_AllWF(DBConn, xPhaseID, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Day STID3 SI  SWF
        public static List<Task> DL_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID,
            string xDate, string xItemId9, string xWFID, string xSTId3)
        {
            try
            {
                // Day loads, like month loads, skip the database for a "101" phase. For other
                // phases xDate moves from third place here to fifth in the DPR call, after the
                // item and WF IDs.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }

        }


        //Day STID3 SI MWF
        public static List<Task> DL_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID,
            string xDate, string xItemId9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }

        }


        //Day STID3 SI All WF 
        public static List<Task> DL_Day_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xDate, string xItemId9, string xSTId3)
        {
            try
            {
                // xItemId9 comes before xDate in the DPR call. Both are strings, so the compiler
                // would not catch them being swapped.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }


        }


        //Day STID3 MI SWF 
        public static List<Task> DL_Day_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID,
            string xDate, List<string> xLstItemID9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //Day STID3 MI MWF 
        public static List<Task> DL_Day_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID,
            string xDate, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Day STID3  MI All WF 
        public static List<Task> DL_Day_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xDate, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //Day STID3  All I SW 
        public static List<Task> DL_Day_STID3_AllI_SW(SqlConnection DBConn, string xPhaseID,
            string xDate, string xWFID, string xSTId3)
        {
            try
            {
                // The DPR target for this method is DL_DPR_Day_STID3_AllI_SWF, with xWFID ahead of
                // xDate.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //Day STID3  All I MW 
        public static List<Task> DL_Day_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID,
            string xDate, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                // xLstWFID36 goes ahead of xDate in the DPR call, and no item argument is passed
                // for the all-item day load.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Day STID3  All I All WF 
        public static List<Task> DL_Day_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xDate, string xSTId3)
        {
            try
            {
                // With no item or WF key, the result depends only on the phase, xDate and xSTId3.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID3_AllI_AllWF(DBConn, xPhaseID, xDate, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //Month STID3  SI  SWF 
        public static List<Task> DL_Month_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID,
            string xMonth, string xItemId9, string xWFID, string xSTId3)
        {
            try
            {
                // The month STID3 loads follow the day ones: an empty result for "101", and the
                // period argument moved behind the item and WF IDs.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //Month STID3  SI MWF
        public static List<Task> DL_Month_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID,
            string xMonth, string xItemId9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID3  SI All WF
        public static List<Task> DL_Month_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xMonth, string xItemId9, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID3  MI SWF
        public static List<Task> DL_Month_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID,
                       string xMonth, List<string> xLstItemID9, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID3  MI MWF
        public static List<Task> DL_Month_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID,
                        string xMonth, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                // Both lists go to the DPR method as items, then WFs, then xMonth and xSTId3.
                // Those last two are both strings, so an exchange between them would compile
                // unnoticed.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID3  MI All WF 
        public static List<Task> DL_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xMonth, List<string> xLstItemID9, string xSTId3)
        {
            try
            {
                // The item list and then xMonth are passed, with no WF key, since this variant
                // covers all WFs.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID3  All I SWF 
        public static List<Task> DL_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID,
            string xMonth, string xWFID, string xSTId3)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID3  All I MWF
        public static List<Task> DL_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID,
            string xMonth, List<string> xLstWFID36, string xSTId3)
        {
            try
            {

                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }

        //Month STID3  All I All WF
        public static List<Task> DL_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xMonth, string xSTId3)
        {
            try
            {

                // For a "101" phase this returns before any query, so DBConn is not used on that
                // path.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID3_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTId3);
            }
            catch
            {
                return new List<Task>();
            }
        }


        //Day STID9 Single I
        public static List<Task> DL_Day_STID9(SqlConnection DBConn, string xPhaseID, string xDay, string xSTId9)
        {
            try
            {
                // DL_Day_STID9 keeps xDay in the same place for the DPR call, unlike the filtered
                // day loads above, which move the date later.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STID9(DBConn, xPhaseID, xDay, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }

        }

       

        //Day STTypeI
        public static List<Task> DL_Day_STType(SqlConnection DBConn, string xPhaseID, string xDay, string xSTTypeID)
        {
            try
            {
                // xSTTypeID is passed on as a plain string. The prefix test is the only check made
                // before the DPR type load.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STType(DBConn, xPhaseID, xDay, xSTTypeID);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //Day All ID
        public static List<Task> DL_Day_STAll(SqlConnection DBConn, string xPhaseID, string xDay)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Day_STAll(DBConn, xPhaseID, xDay);
            }
            catch
            {
                return new List<Task>();
            }

        }



        //Month STID9 Single I
        public static List<Task> DL_Month_STID9(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId9)
        {
            try
            {
                // The arguments keep this method's own order, and only the prefix decides whether
                // DL_DPR_Month_STID9 is called.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STID9(DBConn, xPhaseID, xMonth, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //Month STTypeI
        public static List<Task> DL_Month_STType(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTTypeID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_Month_STType(DBConn, xPhaseID, xMonth, xSTTypeID);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //Month All ID
        public static List<Task> DL_Month_STAll(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                // A "101" phase gets an empty list; any other phase gets whatever
                // DL_DPR_Month_STAll returns for that month.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();

                else
                    return DL_DPR_Month_STAll(DBConn, xPhaseID, xMonth);

            }
            catch
            {
                return new List<Task>();
            }

        }



        //STID9 S.I.
        public static List<Task> DL_STID9(SqlConnection DBConn, string xPhaseID, string xSTId9)
        {
            try
            {
                // This STID9 load has no period, yet it is still empty for "101", unlike the STID3
                // loads above, which reach a Plan query.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();

                else
                    return DL_DPR_STID9(DBConn, xPhaseID, xSTId9);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //STTypeI
        public static List<Task> DL_STType(SqlConnection DBConn, string xPhaseID, string xSTTypeID)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_STType(DBConn, xPhaseID, xSTTypeID);
            }
            catch
            {
                return new List<Task>();
            }

        }

        //All ID
        public static List<Task> DL_STAll(SqlConnection DBConn, string xPhaseID)
        {

            try
            {
                // This is the least filtered load: the phase ID is both the routing key and the
                // only filter passed besides the connection.
                if (xPhaseID.Substring(0, 3) == "101")
                    return new List<Task>();
                else
                    return DL_DPR_STAll(DBConn, xPhaseID);
            }

            catch
            {
                // Any exception thrown by DL_DPR_STAll, including one from the connection, also
                // yields an empty list here rather than reaching the caller.
                return new List<Task>();
            }
        }




        //  *******************************  D E L E T E   **********************************

        //Delete S.I 
        public static bool Del_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)
        {
            try
            {
                // Unlike most loads, deletes have a Plan branch: a "101" phase goes to
                // Del_Plan_STID9_Single, and any other three-character prefix goes to
                // Del_DPR_STID9_Single. The bool result is passed back unchanged.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_Single(DBConn, xPhaseID, xID, xSTID9);
                else
                    return Del_DPR_STID9_Single(DBConn, xPhaseID, xID, xSTID9);
            }
            catch
            {
                // false here merges two outcomes: the delete method returned false, or something
                // threw, including a null or short xPhaseID. No exception detail is kept.
                return false;
            }

        }

        //Delete S.I on List basis
        public static bool Del_STID9_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID, string xSTID9)
        {
            try
            {
                // xLstID is handed over whole; this method does not inspect or split it.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_LstID(DBConn, xPhaseID, xLstID, xSTID9);
                else
                    return Del_DPR_STID9_LstID(DBConn, xPhaseID, xLstID, xSTID9);
            }
            catch
            {
                return false;
            }

        }


        //Delete S.I - All WF
        public static bool Del_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID9)
        {
            try
            {
                // Del_STID9_SI takes no WF argument and maps to the SI_AllWF delete on both
                // branches.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID9);
                else
                    return Del_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID9);
            }
            catch
            {
                return false;
            }

        }

        //Delete S.W
        public static bool Del_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID, string xSTID9)
        {
            try
            {
                // Del_STID9_SW takes no item and maps to the AllI_SWF delete, the all-item
                // counterpart of Del_STID9_SISW below.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9);
                else
                    return Del_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9);
            }
            catch
            {
                return false;
            }

        }


        //Delete S.I - S.W
        public static bool Del_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTID9);
                else
                    return Del_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTID9);
            }
            catch
            {
                return false;
            }

        }


        //Delete M.I - S.W
        public static bool Del_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xSTID9)
        {
            try
            {
                // xWFID36 is a single string here, unlike the xLstWFID36 lists elsewhere; it goes
                // to the MI_SWF delete together with the item list.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xSTID9);
                else
                    return Del_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xSTID9);
            }
            catch
            {
                return false;
            }

        }



        //Delete S.I - M.W
        public static bool Del_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID9);
                else
                    return Del_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }

        }

        //Delete M.I - M.W
        public static bool Del_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                // Two lists plus STID9 make the widest-keyed delete, and it is routed by the same
                // three-character test as the rest.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xSTID9);
                else
                    return Del_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }

        }



        //Delete STID9 for Phases
        public static bool Del_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            try
            {
                // Only the phase and STID9 are passed. For "101" this reaches
                // Del_Plan_STID9_Phase, whereas DL_Month_STID9_Phase returns an empty list for the
                // same prefix.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9);
                else
                    return Del_DPR_STID9_Phase(DBConn, xPhaseID, xSTID9);
            }
            catch
            {
                // As with the other deletes, false is also what a null or short phase ID produces,
                // because Substring throws before any delete is tried.
                return false;
            }
        }

    }


}
