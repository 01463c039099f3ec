/*
 * Answers resource-tracking questions over the resource transfer rows. Each kind of movement maps
 * to a fixed set of form groups plus a processor, item or resource column. The query then loads
 * either the matching rows or their distinct values. Public queries pass a form string and
 * column/value pairs to xGet or xDistinct, which build one AND-joined WHERE clause over a shared
 * SqlParameter list and hand it to ResTransfers. The *_Qty variants then fold the rows through
 * xSum under a quantity flag. xGet and the transport query read their range from the shared gCur
 * dates, while the dashboard methods take dates as arguments and return 0 or false on any failure
 * instead of throwing.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// The quantities the resource-tracking reports (frmRTRep1, RTRep*) and the dashboard take
    /// from dbo.PTM_ResTransfer1. A row counts for a kind of movement through the group of its
    /// form (the first three characters of xStyleID) and through the processor column that plays
    /// the part:
    ///   supply       vendor xProc1 delivers to xProc2          102, 104, 105, 106, 142
    ///   production   plant/machine xProc1 produces             121 to 126
    ///   consumption  xProc2 consumes                           102, 113, 123, 131
    ///   site issue   xProc1 issues to an item/work front       104-106, 114-116, 124-126
    ///   transfer in  xProc2 receives into its stock            112, 122, 142
    ///   transfer out xProc1 sends out of its stock             112, 113, 114, 115, 116
    /// "Apply date range" limits the rows to gCur.DateFrom .. gCur.DateTo. A quantity flag is an
    /// RTQtySources code: 101 quantity, 102 odometer to-from, 103 time to-from, 104 trips (xNo),
    /// 201 mass haul (xxxMH), 202 lead distance; any other code sums the quantity.
    /// </summary>
    public static class RTCalc
    {
        /// <summary>
        /// Each constant is a comma-separated list that xForms parses on every query. A form may
        /// sit in several lists, so a 102 row counts both as supply from its xProc1 and as
        /// consumption by its xProc2.
        /// </summary>
        public static readonly string mStrSupplyForms = "102,104,105,106,142";
        public static readonly string mStrProdForms = "121,122,123,124,125,126";
        public static readonly string mStrConForms = "102,113,123,131";
        /// <summary>
        /// Forms that move a resource from processor xProc1 to processor xProc2.
        /// </summary>
        public static readonly string mStrTransferForms = "112,113,122";
        /// <summary>
        /// Issue forms are matched by item in xGetRT_Issue, not by processor, even though xProc1 is
        /// the issuing side.
        /// </summary>
        public static readonly string mStrIssueForms = "104,105,106,114,115,116,124,125,126";

        /// <summary>
        /// 112 is in both lists, so one 112 row adds to xProc2's transfer in and to xProc1's
        /// transfer out. 113 is also a consumption form, and 142 is also a supply form.
        /// </summary>
        static readonly string mStrTraInForms = "112,122,142";
        static readonly string mStrTraOutForms = "112,113,114,115,116";

        #region Common

        /// <summary>
        /// Splits on commas and drops blank entries after trimming; null gives an empty list.
        /// Example: " 102, 104 ,," becomes ["102", "104"].
        /// </summary>
        static List<string> xForms(string xForms)
        {
            return (xForms ?? "").Split(',').Select(p => p.Trim()).Where(p => p != "").ToList();
        }

        /// <summary>
        /// One row's quantity as the flag reads it.
        /// </summary>
        static double xQty(ResTransfer p, string xQtyFlag)
        {
            // Flags compare as exact strings, so " 102", null or an empty flag falls to default
            // and sums xQuantity. Example: flag "102" with xODFrom 1200 and xODTo 1250 gives 50.
            switch (xQtyFlag)
            {
                case "102": return p.xODTo - p.xODFrom;
                case "103": return p.xTimeTo - p.xTimeFrom;
                case "104": return p.xNo;
                case "201": return p.xxxMH;
                case "202": return p.xxxLeadDist;
                default: return p.xQuantity;
            }
        }

        /// <summary>
        /// An empty list sums to 0, so "no matching rows" and "a zero quantity" give the same
        /// result.
        /// </summary>
        static double xSum(List<ResTransfer> xLst, string xQtyFlag)
        {
            return xLst.Sum(p => xQty(p, xQtyFlag));
        }

        /// <summary>
        /// Rows of the form groups in xForms where each (column, value) pair holds; "All" as the
        /// composition keeps every composition.
        /// </summary>
        static List<ResTransfer> xGet(SqlConnection DBConn, string xForms, bool xApplyDateRange, string xComp, params string[] xColValue)
        {
            // Every condition below adds its parameters to this one list, so parameter names must
            // stay distinct within a query.
            List<SqlParameter> xPars = new List<SqlParameter>();
            // The form-group condition always comes first, so even a call with no other filters is
            // limited to the given form groups.
            List<string> xWhere = new List<string> { ResTransfers.xStartsWith("xStyleID", RTCalc.xForms(xForms), "f", xPars) };
            // xColValue is read as (column, value) pairs, and i steps by two and names each
            // parameter after i. So ("xProc1", "P1", "xResID", "R1") yields "xProc1 = @v0" and
            // "xResID = @v2". A trailing unpaired entry is skipped by the i + 1 bound.
            for (int i = 0; i + 1 < xColValue.Length; i += 2)
            {
                string xName = "@v" + i.ToString();
                xWhere.Add(xColValue[i] + " = " + xName);
                // A null value is sent as an empty string, so it matches rows holding an empty
                // string in that column.
                xPars.Add(new SqlParameter(xName, xColValue[i + 1] ?? ""));
            }
            // Both null and "All" leave composition unfiltered.
            if (xComp != null && xComp != "All")
            {
                xWhere.Add("xResComp = @xResComp");
                xPars.Add(new SqlParameter("@xResComp", xComp));
            }
            // The range is read from the shared gCur dates, so they must be set before a limited
            // range is asked for.
            if (xApplyDateRange) xWhere.Add(ResTransfers.xRange(gCur.DateFrom, gCur.DateTo, xPars));
            // With no pairs, no composition and no range, the clause is the form condition alone.
            return ResTransfers.xDL(DBConn, string.Join(" AND ", xWhere), xPars);
        }

        /// <summary>
        /// Distinct values of xCol over the rows of the form groups whose xInCol is one of xLstIn.
        /// </summary>
        static List<string> xDistinct(SqlConnection DBConn, string xForms, string xCol, string xInCol, List<string> xLstIn)
        {
            // No date range or composition filter is applied here. The distinct lists therefore
            // cover all dates even when the matching quantity queries are limited to a range.
            List<SqlParameter> xPars = new List<SqlParameter>();
            string xWhere = ResTransfers.xStartsWith("xStyleID", RTCalc.xForms(xForms), "f", xPars) + " AND " + ResTransfers.xIn(xInCol, xLstIn, "m", xPars);
            return ResTransfers.xDLDistinct(DBConn, xCol, xWhere, xPars);
        }

        #endregion

        #region Form lists, lead distance

        /// <summary>
        /// "PP": form groups moving a resource between two processors; "PS": form groups issuing
        /// it to a site (road, structure, IDC).
        /// </summary>
        public static List<string> GetFormListPPorPS(string xFlag)
        {
            // Any flag other than "PP" or "PS", including null, gives an empty list.
            if (xFlag == "PP") return xForms("101,102,112,113,122,123,142");
            if (xFlag == "PS") return xForms("104,105,106,107,108,109,114,115,116,117,118,119,124,125,126,127,128,129");
            return new List<string>();
        }

        /// <summary>
        /// Lead distance of one trip in km: between the locations of the two processors, or from
        /// the sending processor's location to the row's chainage when there is no receiving
        /// processor.
        /// </summary>
        public static double GetLeadDist(ResTransfer xRT)
        {
            try
            {
                // "-" counts as no processor, the same as null or empty; without a sending
                // processor there is no lead and the result is 0.
                if (string.IsNullOrEmpty(xRT.xProc1) || xRT.xProc1 == "-") return 0;
                if (!string.IsNullOrEmpty(xRT.xProc2) && xRT.xProc2 != "-")
                    return Locations.GetDistBetInKM(xRT.xProc1, xRT.xProc2);
                // With no receiving processor, the distance runs from xProc1's location to the
                // row's xRD.
                return Locations.GetDistinKM(xRT.xProc1, xRT.xRD);
            }
            catch
            {
                // Any exception from the distance lookups also gives 0, so a failed lookup reads
                // as a zero lead.
                return 0;
            }
        }

        #endregion

        #region Dashboard

        /// <summary>
        /// Runs a "SELECT SUM(...) FROM dbo.PTM_ResTransfer1 WHERE ..." with the rows limited to
        /// xDateFrom .. xDateTo; no rows give 0.
        /// </summary>
        public static double GetQty_SQL(SqlConnection DBConn, string xSql, string xDateFrom, string xDateTo)
        {
            try
            {
                List<SqlParameter> xPars = new List<SqlParameter>();
                // xSql must already end in a WHERE clause, because the date condition is appended
                // with " AND ". The range parameters are the only ones the command carries.
                using (SqlCommand oCmd = new SqlCommand(xSql + " AND " + ResTransfers.xRange(xDateFrom, xDateTo, xPars), DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddRange(xPars.ToArray());
                    object o = oCmd.ExecuteScalar();
                    // ExecuteScalar gives null when no row comes back, and SUM gives DBNull when
                    // no row matches; both read as 0.
                    if (o == null || o == DBNull.Value) return 0;
                    return Convert.ToDouble(o);
                }
            }
            catch
            {
                // Any error, such as a closed connection or bad SQL text, also gives 0, so callers
                // cannot tell a failure from an empty sum.
                return 0;
            }
        }

        /// <summary>
        /// Rows of the forms (groups or form ids) in xLstForms, from DateFrom to DateTo, whose
        /// named columns hold one of the given values; xQty is their sum by the quantity flag.
        /// </summary>
        static bool xGetQty(SqlConnection DBConn, List<KeyValuePair<string, List<string>>> xFilters, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            // The outputs are set before the try, so every false return leaves xQty at 0 and xLst
            // empty.
            xQty = 0;
            xLst = new List<ResTransfer>();
            try
            {
                // Only these columns may be filtered. Any other key makes the call return false
                // before a query runs.
                string[] xCols = { "xProc1", "xProc2", "xProc3", "xProc11", "xProc12", "xProc13", "xResID", "xItemID", "xWFID9", "xSTID" };
                List<SqlParameter> xPars = new List<SqlParameter>();
                List<string> xWhere = new List<string> { ResTransfers.xStartsWith("xStyleID", xForms(xLstForms), "f", xPars) };
                for (int i = 0; i < xFilters.Count; i++)
                {
                    if (!xCols.Contains(xFilters[i].Key)) return false;
                    // Filters are ANDed, so a row must match one value from every filter. The
                    // index in the prefix differs per filter even when two filters name the same
                    // column.
                    xWhere.Add(ResTransfers.xIn(xFilters[i].Key, xFilters[i].Value, "c" + i.ToString() + "_", xPars));
                }
                // Unlike xGet, the range here is always applied and comes from the arguments, not
                // from gCur.
                xWhere.Add(ResTransfers.xRange(DateFrom, DateTo, xPars));
                xLst = ResTransfers.xDL(DBConn, string.Join(" AND ", xWhere), xPars);
                xQty = xSum(xLst, xQtyFlag);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps a single value as a one-element list, so scalar and list filters go through the
        /// same xIn path.
        /// </summary>
        static KeyValuePair<string, List<string>> F(string xCol, string xValue)
        {
            return new KeyValuePair<string, List<string>>(xCol, new List<string> { xValue });
        }

        static KeyValuePair<string, List<string>> F(string xCol, List<string> xValues)
        {
            // A null list becomes an empty list instead of reaching xIn as null.
            return new KeyValuePair<string, List<string>>(xCol, xValues ?? new List<string>());
        }

        /// <summary>
        /// The GetQty_2, _3 and _4 overloads differ only in which filter values are single values
        /// or lists. Each builds its filters in argument order and forwards to xGetQty, so every
        /// column name must be in that method's allowed list.
        /// </summary>
        public static bool GetQty_2(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_2(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, List<string> xVal2, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_2(SqlConnection DBConn, string xCol1, List<string> xVal1, string xCol2, List<string> xVal2, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        /// <summary>
        /// Same forwarding with three filters; a rejected column or any query error gives false
        /// with xQty 0.
        /// </summary>
        public static bool GetQty_3(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xCol3, string xVal3, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_3(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xCol3, List<string> xVal3, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_3(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, List<string> xVal2, string xCol3, List<string> xVal3, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_3(SqlConnection DBConn, string xCol1, List<string> xVal1, string xCol2, List<string> xVal2, string xCol3, List<string> xVal3, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        /// <summary>
        /// Four-filter forms; all four conditions must hold for a row to count.
        /// </summary>
        public static bool GetQty_4(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xCol3, string xVal3, string xCol4, string xVal4, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3), F(xCol4, xVal4) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_4(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xCol3, string xVal3, string xCol4, List<string> xVal4, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3), F(xCol4, xVal4) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_4(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xCol3, List<string> xVal3, string xCol4, List<string> xVal4, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3), F(xCol4, xVal4) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_4(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, List<string> xVal2, string xCol3, List<string> xVal3, string xCol4, List<string> xVal4, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3), F(xCol4, xVal4) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        public static bool GetQty_4(SqlConnection DBConn, string xCol1, List<string> xVal1, string xCol2, List<string> xVal2, string xCol3, List<string> xVal3, string xCol4, List<string> xVal4, string xLstForms, string DateFrom, string DateTo, string xQtyFlag, out double xQty, out List<ResTransfer> xLst)
        {
            return xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F(xCol1, xVal1), F(xCol2, xVal2), F(xCol3, xVal3), F(xCol4, xVal4) }, xLstForms, DateFrom, DateTo, xQtyFlag, out xQty, out xLst);
        }

        /// <summary>
        /// Production of resource xResID by the processors listed, in the auto-consumption forms
        /// xLstForms6 (comma-separated form ids), from DateFrom to DateTo. xQtyOnly true gives the
        /// quantity alone; false also hands back the rows.
        /// </summary>
        public static bool GetQty_ForACon(SqlConnection DBConn, string xResID, List<string> xLstProc, string xLstForms6, string DateFrom, string DateTo, bool xQtyOnly, out double xQty, out List<ResTransfer> xLst)
        {
            // The flag is fixed at "101", so this always sums xQuantity. Processors are matched on
            // xProc1, the producing side, and xLstForms6 goes through the same form condition as
            // the other dashboard queries.
            bool xOK = xGetQty(DBConn, new List<KeyValuePair<string, List<string>>> { F("xResID", xResID), F("xProc1", xLstProc) }, xLstForms6, DateFrom, DateTo, "101", out xQty, out xLst);
            // The rows are still loaded and summed; xQtyOnly only discards them afterwards.
            if (xQtyOnly) xLst = new List<ResTransfer>();
            return xOK;
        }

        #endregion

        #region Supply

        public static List<ResTransfer> xGetRT_Supply_ByProc1(SqlConnection DBConn, string xProcID, string xResID, string xComp, bool xApplyDateRange)
        {
            // xProc1 is the vendor side, so this gives what xProcID supplied.
            return xGet(DBConn, mStrSupplyForms, xApplyDateRange, xComp, "xProc1", xProcID, "xResID", xResID);
        }

        public static double xGetRT_Supply_ByProc1_Qty(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange, string xQtyFlag)
        {
            // The quantity variant always passes "All", so it sums across every composition.
            return xSum(xGetRT_Supply_ByProc1(DBConn, xProcID, xResID, "All", xApplyDateRange), xQtyFlag);
        }

        public static List<ResTransfer> xGetRT_Supply_ByProc2(SqlConnection DBConn, string xProcID, string xResID, string xComp, bool xApplyDateRange)
        {
            // xProc2 is the receiving side, so this gives what was supplied to xProcID.
            return xGet(DBConn, mStrSupplyForms, xApplyDateRange, xComp, "xProc2", xProcID, "xResID", xResID);
        }

        public static double xGetRT_Supply_ByProc2_Qty(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange, string xQtyFlag)
        {
            return xSum(xGetRT_Supply_ByProc2(DBConn, xProcID, xResID, "All", xApplyDateRange), xQtyFlag);
        }

        /// <summary>
        /// Resources the listed vendors supplied.
        /// </summary>
        public static List<string> xGetRT_Supply_LstRes_ByProc1(SqlConnection DBConn, List<string> xLstProcID)
        {
            return xDistinct(DBConn, mStrSupplyForms, "xResID", "xProc1", xLstProcID);
        }

        /// <summary>
        /// Resources supplied to the listed stores.
        /// </summary>
        public static List<string> xGetRT_Supply_LstRes_ByProc2(SqlConnection DBConn, List<string> xLstProcID)
        {
            return xDistinct(DBConn, mStrSupplyForms, "xResID", "xProc2", xLstProcID);
        }

        /// <summary>
        /// Vendors that supplied any of the listed resources.
        /// </summary>
        public static List<string> xGetRT_Supply_LstProc1_ByRes(SqlConnection DBConn, List<string> xLstResID)
        {
            return xDistinct(DBConn, mStrSupplyForms, "xProc1", "xResID", xLstResID);
        }

        #endregion

        #region Production

        public static List<ResTransfer> xGetRT_Prod(SqlConnection DBConn, string xProcID, string xResID, string xComp, bool xApplyDateRange)
        {
            // Production keys on xProc1, the producing plant or machine.
            return xGet(DBConn, mStrProdForms, xApplyDateRange, xComp, "xProc1", xProcID, "xResID", xResID);
        }

        public static double xGetRT_Prod_Qty(SqlConnection DBConn, string xProcID, string xResID, string xComp, bool xApplyDateRange, string xQtyFlag)
        {
            // Unlike the supply, consumption and stock totals, this passes the caller's
            // composition through.
            return xSum(xGetRT_Prod(DBConn, xProcID, xResID, xComp, xApplyDateRange), xQtyFlag);
        }

        public static List<string> xGetRT_Prod_LstProc_ByResID(SqlConnection DBConn, List<string> xLstResID)
        {
            // As with every list built by xDistinct, this is limited by neither date nor
            // composition.
            return xDistinct(DBConn, mStrProdForms, "xProc1", "xResID", xLstResID);
        }

        public static List<string> xGetRT_Prod_LstRes_ByProcID(SqlConnection DBConn, List<string> xLstProcID)
        {
            return xDistinct(DBConn, mStrProdForms, "xResID", "xProc1", xLstProcID);
        }

        /// <summary>
        /// Work of transport resource (vehicle type) xTranResID under transporter xProcID: the
        /// rows it carried, in any form.
        /// </summary>
        public static List<ResTransfer> xGetRT_Prod_Tran(SqlConnection DBConn, string xProcID, string xTranResID, bool xApplyDateRange)
        {
            // This query has no form condition, so rows of any form group count. Null ids are sent
            // as empty strings.
            List<SqlParameter> xPars = new List<SqlParameter>
            {
                new SqlParameter("@xProc3", xProcID ?? ""), new SqlParameter("@xTranResID", xTranResID ?? "")
            };
            string xWhere = "xProc3 = @xProc3 AND xTranResID = @xTranResID";
            // Like xGet, the range comes from the shared gCur dates.
            if (xApplyDateRange) xWhere += " AND " + ResTransfers.xRange(gCur.DateFrom, gCur.DateTo, xPars);
            return ResTransfers.xDL(DBConn, xWhere, xPars);
        }

        /// <summary>
        /// The transport work in the unit of the transport resource: man/machine hours (xxxMH) for
        /// a unit of group 122 (time), trips (xNo) for group 131 (number), lead distance otherwise.
        /// </summary>
        public static double xGetRT_Prod_Tran_Qty(SqlConnection DBConn, string xProcID, string xTranResID, bool xApplyDateRange)
        {
            List<ResTransfer> xLst = xGetRT_Prod_Tran(DBConn, xProcID, xTranResID, xApplyDateRange);
            Resource xRes;
            string xUnit3 = "";
            // xUnit3 stays empty when the resource isn't found or its unit id is shorter than
            // three characters, and then lead distance is summed. Example: a unit id "12205" gives
            // "122", so xxxMH is summed.
            if (Resources.xGetByID(xTranResID, out xRes) && xRes.xUnitID != null && xRes.xUnitID.Length >= 3) xUnit3 = xRes.xUnitID.Substring(0, 3);
            // No quantity flag is taken; the unit alone decides which column is summed.
            if (xUnit3 == "122") return xLst.Sum(p => p.xxxMH);
            if (xUnit3 == "131") return xLst.Sum(p => p.xNo);
            return xLst.Sum(p => p.xxxLeadDist);
        }

        #endregion

        #region Consumption

        public static List<ResTransfer> xGetRT_Con(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange)
        {
            // Consumption keys on xProc2 and never filters by composition.
            return xGet(DBConn, mStrConForms, xApplyDateRange, "All", "xProc2", xProcID, "xResID", xResID);
        }

        public static double xGetRT_Con_Qty(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange, string xQtyFlag)
        {
            return xSum(xGetRT_Con(DBConn, xProcID, xResID, xApplyDateRange), xQtyFlag);
        }

        public static List<string> xGetRT_Con_LstProc_ByResID(SqlConnection DBConn, List<string> xLstResID)
        {
            // Lists the consuming processors across all dates.
            return xDistinct(DBConn, mStrConForms, "xProc2", "xResID", xLstResID);
        }

        public static List<string> xGetRT_Con_LstRes_ByProc2(SqlConnection DBConn, List<string> xLstProcID)
        {
            return xDistinct(DBConn, mStrConForms, "xResID", "xProc2", xLstProcID);
        }

        #endregion

        #region Site issue

        public static List<ResTransfer> xGetRT_Issue(SqlConnection DBConn, string xItemID, string xResID, bool xApplyDateRange)
        {
            // Site issue keys on xItemID, not on a processor, so the issues of one item are summed
            // across all issuing processors.
            return xGet(DBConn, mStrIssueForms, xApplyDateRange, "All", "xItemID", xItemID, "xResID", xResID);
        }

        public static double xGetRT_Issue_Qty_Item(SqlConnection DBConn, string xItemID, string xResID, bool xApplyDateRange, string xQtyFlag)
        {
            return xSum(xGetRT_Issue(DBConn, xItemID, xResID, xApplyDateRange), xQtyFlag);
        }

        public static List<string> xGetRT_Issue_LstItemID_ByResID(SqlConnection DBConn, List<string> xLstResID)
        {
            // Items that received any of the listed resources, across all dates.
            return xDistinct(DBConn, mStrIssueForms, "xItemID", "xResID", xLstResID);
        }

        public static List<string> xGetRT_Issue_LstResID_ByItemID(SqlConnection DBConn, List<string> xLstItemID)
        {
            return xDistinct(DBConn, mStrIssueForms, "xResID", "xItemID", xLstItemID);
        }

        #endregion

        #region Transfer in / out (stock of a processor)

        public static List<ResTransfer> xGetRT_TraIn(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange)
        {
            // Transfer in keys on xProc2 and, like the other stock queries, always passes "All"
            // for composition.
            return xGet(DBConn, mStrTraInForms, xApplyDateRange, "All", "xProc2", xProcID, "xResID", xResID);
        }

        public static double xGetRT_TraIn_Qty(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange, string xQtyFlag)
        {
            return xSum(xGetRT_TraIn(DBConn, xProcID, xResID, xApplyDateRange), xQtyFlag);
        }

        public static List<string> xGetRT_TraIn_LstProc_ByResID(SqlConnection DBConn, List<string> xLstResID)
        {
            // Receiving processors of the listed resources, across all dates.
            return xDistinct(DBConn, mStrTraInForms, "xProc2", "xResID", xLstResID);
        }

        public static List<string> xGetRT_TraIn_LstRes_ByProcID(SqlConnection DBConn, List<string> xLstProcID)
        {
            return xDistinct(DBConn, mStrTraInForms, "xResID", "xProc2", xLstProcID);
        }

        public static List<ResTransfer> xGetRT_TraOut(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange)
        {
            // Transfer out keys on xProc1, the processor the stock leaves.
            return xGet(DBConn, mStrTraOutForms, xApplyDateRange, "All", "xProc1", xProcID, "xResID", xResID);
        }

        public static double xGetRT_TraOut_Qty(SqlConnection DBConn, string xProcID, string xResID, bool xApplyDateRange, string xQtyFlag)
        {
            // Reads the same gCur range as xGetRT_TraIn_Qty, so totals taken under one range and
            // flag line up.
            return xSum(xGetRT_TraOut(DBConn, xProcID, xResID, xApplyDateRange), xQtyFlag);
        }

        public static List<string> xGetRT_TraOut_LstProc_ByResID(SqlConnection DBConn, List<string> xLstResID)
        {
            // Sending processors of the listed resources, across all dates.
            return xDistinct(DBConn, mStrTraOutForms, "xProc1", "xResID", xLstResID);
        }

        public static List<string> xGetRT_TraOut_LstRes_ByProcID(SqlConnection DBConn, List<string> xLstProcID)
        {
            return xDistinct(DBConn, mStrTraOutForms, "xResID", "xProc1", xLstProcID);
        }

        #endregion
    }
}
