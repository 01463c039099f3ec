using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DaldaDex
{
    /// <summary>
    /// Rows of dbo.PTM_ResTransfer1: supply, transfer, production, consumption and issue entries
    /// of the resource-tracking forms. A row belongs to a form through xStyleID: the form's
    /// 6-character id for its general rows, or a 9-character style id (form id + 3) for rows
    /// entered through a style. xDate holds yyyyMMdd as a number. Every query takes its values as
    /// parameters.
    /// </summary>
    public static class ResTransfers
    {
        /// <summary>
        /// Rows last read by DL_Day, DL_All/DL_ALL or handed to UpLoad; xGetList returns it and
        /// xDelAllForResID6/9 trim it.
        /// </summary>
        static List<ResTransfer> mLst = new List<ResTransfer>();

        /// <summary>
        /// Every column except the identity xID, in the order xAddValues adds the parameters.
        /// </summary>
        static readonly string[] mCols = {
            "xDPRID","xDate","xProc1","xProc2","xProc3","xProc11","xProc12","xProc13","xResID","xResComp",
            "xQuantity","xItemOA","xItemID","xItemComp","xWFID9","xKmStr","xRD","xSTID","xItemID0","xWFID0",
            "xKmStr0","xRD0","xRate","xRoyaltyNo","xInvoiceNo","xRemark1","xRemark2","xAutoCon","xBatchNo","xTime",
            "xVehicleNo","xL","xB","xD","xNo","xSrcQty","xSecQty","xTransQty","xODFrom","xODTo",
            "xTimeFrom","xTimeTo","xTranResID","xxxLeadDist","xxxMH","xWBExtention","xTareWt","xGrossWt","xChallanNo","xTicketNo",
            "xMRNNo","xV1","xV2","xV3","xFlag","xOldID","xStyleID","xTimeStamp","xUserId","V1",
            "V2","V3","V4","V5","V6","V7","V8","xIFileName","xLatLong","xApproval1",
            "xApproval2" };

        /// <summary>
        /// The processor columns a caller may name (DL_*_Distinct_ProcID, DL_*_SP).
        /// </summary>
        static readonly string[] mProcCols = { "xProc1", "xProc2", "xProc3", "xProc11", "xProc12", "xProc13" };

        #region Common

        static string xStr(string xValue)
        {
            return string.IsNullOrEmpty(xValue) ? "-" : xValue;
        }

        /// <summary>
        /// yyyyMMdd text as the number the xDate column holds; text that is no number gives 0.
        /// </summary>
        static double xDateNo(string xDate)
        {
            double d;
            if (xDate != null && double.TryParse(xDate.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return 0;
        }

        static bool xToBool(string xValue)
        {
            if (xValue == null) return false;
            string s = xValue.Trim();
            return s == "1" || s.Equals("True", StringComparison.OrdinalIgnoreCase);
        }

        static double xToDouble(object xValue)
        {
            if (xValue == null || xValue == DBNull.Value) return 0;
            if (xValue is double) return (double)xValue;
            double d;
            if (double.TryParse(xValue.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            if (double.TryParse(xValue.ToString(), out d)) return d;
            return 0;
        }

        /// <summary>
        /// Column text of the reader; a date column holding a whole number comes back as
        /// "20240315", not "20240315.0".
        /// </summary>
        static string xText(SqlDataReader oReader, string xCol)
        {
            object o = oReader[xCol];
            if (o == null || o == DBNull.Value) return "-";
            if (o is double) return ((double)o).ToString("0.########", CultureInfo.InvariantCulture);
            return o.ToString().Trim();
        }

        static void xAddValues(SqlCommand oCmd, ResTransfer T)
        {
            object[] xVal = {
                xStr(T.xDPRID), xDateNo(T.xDate), xStr(T.xProc1), xStr(T.xProc2), xStr(T.xProc3), xStr(T.xProc11), xStr(T.xProc12), xStr(T.xProc13), xStr(T.xResID), xStr(T.xResComp),
                T.xQuantity, T.xItemOA, xStr(T.xItemID), xStr(T.xItemComp), xStr(T.xWFID9), xStr(T.xKmStr), T.xRD, xStr(T.xSTID), xStr(T.xItemID0), xStr(T.xWFID0),
                xStr(T.xKmStr0), T.xRD0, T.xRate, xStr(T.xRoyaltyNo), xStr(T.xInvoiceNo), xStr(T.xRemark1), xStr(T.xRemark2), xToBool(T.xAutoCon), xStr(T.xBatchNo), xStr(T.xTime),
                xStr(T.xVehicleNo), T.xL, T.xB, T.xD, T.xNo, T.xSrcQty, T.xSecQty, T.xTransQty, T.xODFrom, T.xODTo,
                T.xTimeFrom, T.xTimeTo, xStr(T.xTranResID), T.xxxLeadDist, T.xxxMH, T.xWBExtention, T.xTareWt, T.xGrossWt, xStr(T.xChallanNo), xStr(T.xTicketNo),
                xStr(T.xMRNNo), T.xV1, xStr(T.xV2), xStr(T.xV3), xStr(T.xFlag), xStr(T.xOldID), xStr(T.xStyleID), xStr(T.xTimeStamp), xStr(T.xUserId), xStr(T.V1),
                xStr(T.V2), xStr(T.V3), xStr(T.V4), xStr(T.V5), xStr(T.V6), xStr(T.V7), xStr(T.V8), xStr(T.xIFileName), xStr(T.xLatLong), xStr(T.xApproval1),
                xStr(T.xApproval2) };
            for (int i = 0; i < mCols.Length; i++)
            {
                oCmd.Parameters.AddWithValue("@" + mCols[i], xVal[i]);
            }
        }

        static ResTransfer xRead(SqlDataReader oReader)
        {
            ResTransfer T = new ResTransfer();
            T.xID = xText(oReader, "xID");
            T.xDPRID = xText(oReader, "xDPRID");
            T.xDate = xText(oReader, "xDate");
            T.xProc1 = xText(oReader, "xProc1");
            T.xProc2 = xText(oReader, "xProc2");
            T.xProc3 = xText(oReader, "xProc3");
            T.xProc11 = xText(oReader, "xProc11");
            T.xProc12 = xText(oReader, "xProc12");
            T.xProc13 = xText(oReader, "xProc13");
            T.xResID = xText(oReader, "xResID");
            T.xResComp = xText(oReader, "xResComp");
            T.xQuantity = xToDouble(oReader["xQuantity"]);
            T.xItemOA = xToBool(xText(oReader, "xItemOA"));
            T.xItemID = xText(oReader, "xItemID");
            T.xItemComp = xText(oReader, "xItemComp");
            T.xWFID9 = xText(oReader, "xWFID9");
            T.xKmStr = xText(oReader, "xKmStr");
            T.xRD = xToDouble(oReader["xRD"]);
            T.xSTID = xText(oReader, "xSTID");
            T.xItemID0 = xText(oReader, "xItemID0");
            T.xWFID0 = xText(oReader, "xWFID0");
            T.xKmStr0 = xText(oReader, "xKmStr0");
            T.xRD0 = xToDouble(oReader["xRD0"]);
            T.xRate = xToDouble(oReader["xRate"]);
            T.xRoyaltyNo = xText(oReader, "xRoyaltyNo");
            T.xInvoiceNo = xText(oReader, "xInvoiceNo");
            T.xRemark1 = xText(oReader, "xRemark1");
            T.xRemark2 = xText(oReader, "xRemark2");
            T.xAutoCon = xToBool(xText(oReader, "xAutoCon")).ToString();
            T.xBatchNo = xText(oReader, "xBatchNo");
            T.xTime = xText(oReader, "xTime");
            T.xVehicleNo = xText(oReader, "xVehicleNo");
            T.xL = xToDouble(oReader["xL"]);
            T.xB = xToDouble(oReader["xB"]);
            T.xD = xToDouble(oReader["xD"]);
            T.xNo = xToDouble(oReader["xNo"]);
            T.xSrcQty = xToDouble(oReader["xSrcQty"]);
            T.xSecQty = xToDouble(oReader["xSecQty"]);
            T.xTransQty = xToDouble(oReader["xTransQty"]);
            T.xODFrom = xToDouble(oReader["xODFrom"]);
            T.xODTo = xToDouble(oReader["xODTo"]);
            T.xTimeFrom = xToDouble(oReader["xTimeFrom"]);
            T.xTimeTo = xToDouble(oReader["xTimeTo"]);
            T.xTranResID = xText(oReader, "xTranResID");
            T.xxxLeadDist = xToDouble(oReader["xxxLeadDist"]);
            T.xxxMH = xToDouble(oReader["xxxMH"]);
            T.xWBExtention = xToDouble(oReader["xWBExtention"]);
            T.xTareWt = xToDouble(oReader["xTareWt"]);
            T.xGrossWt = xToDouble(oReader["xGrossWt"]);
            T.xChallanNo = xText(oReader, "xChallanNo");
            T.xTicketNo = xText(oReader, "xTicketNo");
            T.xMRNNo = xText(oReader, "xMRNNo");
            T.xV1 = xToDouble(oReader["xV1"]);
            T.xV2 = xText(oReader, "xV2");
            T.xV3 = xText(oReader, "xV3");
            T.xFlag = xText(oReader, "xFlag");
            T.xOldID = xText(oReader, "xOldID");
            T.xStyleID = xText(oReader, "xStyleID");
            // The style's form type, as RTFormDef36.xFlag123456: the third character of the style id.
            T.xxStyleType = T.xStyleID.Length > 2 ? T.xStyleID.Substring(2, 1) : "-";
            T.xTimeStamp = xText(oReader, "xTimeStamp");
            T.xUserId = xText(oReader, "xUserId");
            T.V1 = xText(oReader, "V1");
            T.V2 = xText(oReader, "V2");
            T.V3 = xText(oReader, "V3");
            T.V4 = xText(oReader, "V4");
            T.V5 = xText(oReader, "V5");
            T.V6 = xText(oReader, "V6");
            T.V7 = xText(oReader, "V7");
            T.V8 = xText(oReader, "V8");
            T.xIFileName = xText(oReader, "xIFileName");
            T.xLatLong = xText(oReader, "xLatLong");
            T.xApproval1 = xText(oReader, "xApproval1");
            T.xApproval2 = xText(oReader, "xApproval2");
            return T;
        }

        /// <summary>
        /// Rows matching xWhere (empty: every row), ordered by date and id. A failing query gives
        /// an empty list.
        /// </summary>
        internal static List<ResTransfer> xDL(SqlConnection DBConn, string xWhere, List<SqlParameter> xPars)
        {
            List<ResTransfer> xLst = new List<ResTransfer>();
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_ResTransfer1" + (string.IsNullOrEmpty(xWhere) ? "" : " WHERE " + xWhere) + " ORDER BY xDate, xID";
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    if (xPars != null) oCmd.Parameters.AddRange(xPars.ToArray());
                    using (SqlDataReader oReader = oCmd.ExecuteReader())
                    {
                        while (oReader.Read()) xLst.Add(xRead(oReader));
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<ResTransfer>();
            }
        }

        /// <summary>
        /// Distinct values of one column over the rows matching xWhere, "-" and blanks left out.
        /// </summary>
        internal static List<string> xDLDistinct(SqlConnection DBConn, string xCol, string xWhere, List<SqlParameter> xPars)
        {
            List<string> xLst = new List<string>();
            try
            {
                string xSql = "SELECT DISTINCT " + xCol + " FROM dbo.PTM_ResTransfer1 WHERE " + xWhere;
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddRange(xPars.ToArray());
                    using (SqlDataReader oReader = oCmd.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            string s = xText(oReader, xCol);
                            if (s != "" && s != "-" && !xLst.Contains(s)) xLst.Add(s);
                        }
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<string>();
            }
        }

        static bool xExe(SqlConnection DBConn, string xSql, List<SqlParameter> xPars)
        {
            try
            {
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    if (xPars != null) oCmd.Parameters.AddRange(xPars.ToArray());
                    oCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// "xCol IN (@p0,@p1,...)" with one parameter per value; an empty list matches nothing.
        /// </summary>
        internal static string xIn(string xCol, List<string> xValues, string xPrefix, List<SqlParameter> xPars)
        {
            if (xValues == null || xValues.Count == 0) return "1 = 0";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < xValues.Count; i++)
            {
                string xName = "@" + xPrefix + i.ToString();
                sb.Append(i == 0 ? "" : ",").Append(xName);
                xPars.Add(new SqlParameter(xName, xValues[i] ?? ""));
            }
            return xCol + " IN (" + sb.ToString() + ")";
        }

        /// <summary>
        /// "(xCol LIKE @p0 OR ...)" matching values that begin with any of the prefixes; an empty
        /// list matches nothing.
        /// </summary>
        internal static string xStartsWith(string xCol, List<string> xPrefixes, string xPrefix, List<SqlParameter> xPars)
        {
            List<string> xLst = (xPrefixes ?? new List<string>()).Select(p => (p ?? "").Trim()).Where(p => p != "").ToList();
            if (xLst.Count == 0) return "1 = 0";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < xLst.Count; i++)
            {
                string xName = "@" + xPrefix + i.ToString();
                sb.Append(i == 0 ? "" : " OR ").Append(xCol).Append(" LIKE ").Append(xName);
                xPars.Add(new SqlParameter(xName, xLst[i] + "%"));
            }
            return "(" + sb.ToString() + ")";
        }

        /// <summary>
        /// Rows of form xID6: its own rows and the rows of its styles.
        /// </summary>
        static string xForm(string xID6, List<SqlParameter> xPars)
        {
            xPars.Add(new SqlParameter("@xForm", (xID6 ?? "") + "%"));
            return "xStyleID LIKE @xForm";
        }

        static string xDay(string xDate, List<SqlParameter> xPars)
        {
            xPars.Add(new SqlParameter("@xDay", xDateNo(xDate)));
            return "xDate = @xDay";
        }

        /// <summary>
        /// The days of a month given as yyyyMM (longer text: its first six characters).
        /// </summary>
        static string xMonth(string xMonth, List<SqlParameter> xPars)
        {
            string m = (xMonth ?? "").Trim();
            if (m.Length > 6) m = m.Substring(0, 6);
            double d = xDateNo(m) * 100;
            xPars.Add(new SqlParameter("@xMoFrom", d + 1));
            xPars.Add(new SqlParameter("@xMoTo", d + 31));
            return "xDate >= @xMoFrom AND xDate <= @xMoTo";
        }

        /// <summary>
        /// Dates from xDateFrom to xDateTo, both included. A bound that is no date ("-", "") is
        /// left open.
        /// </summary>
        internal static string xRange(string xDateFrom, string xDateTo, List<SqlParameter> xPars)
        {
            List<string> xLst = new List<string>();
            double d1 = xDateNo(xDateFrom), d2 = xDateNo(xDateTo);
            if (d1 > 0) { xLst.Add("xDate >= @xRgFrom"); xPars.Add(new SqlParameter("@xRgFrom", d1)); }
            if (d2 > 0) { xLst.Add("xDate <= @xRgTo"); xPars.Add(new SqlParameter("@xRgTo", d2)); }
            return xLst.Count == 0 ? "1 = 1" : string.Join(" AND ", xLst);
        }

        /// <summary>
        /// The processor column a caller names; null for anything else, which then matches no row.
        /// </summary>
        static string xProcCol(string xFlag)
        {
            return mProcCols.Contains(xFlag) ? xFlag : null;
        }

        /// <summary>
        /// Inserts the rows one parameterised INSERT each; xID comes from the table.
        /// </summary>
        static bool xInsert(SqlConnection DBConn, List<ResTransfer> xLst)
        {
            try
            {
                string xSql = "INSERT INTO dbo.PTM_ResTransfer1 (" + string.Join(",", mCols) + ") VALUES (" + string.Join(",", mCols.Select(p => "@" + p)) + ")";
                for (int i = 0; i < xLst.Count; i++)
                {
                    using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                    {
                        oCmd.CommandType = CommandType.Text;
                        xAddValues(oCmd, xLst[i]);
                        oCmd.ExecuteNonQuery();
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
        /// Rewrites every column of the stored row xT.xID with xT's values. False when the id is no
        /// number or no row has it.
        /// </summary>
        static bool xUpdate(SqlConnection DBConn, ResTransfer xT)
        {
            try
            {
                long xID;
                if (!long.TryParse((xT.xID ?? "").Trim(), out xID)) return false;
                string xSql = "UPDATE dbo.PTM_ResTransfer1 SET " + string.Join(",", mCols.Select(p => p + " = @" + p)) + " WHERE xID = @xID";
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    xAddValues(oCmd, xT);
                    oCmd.Parameters.AddWithValue("@xID", xID);
                    return oCmd.ExecuteNonQuery() > 0;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Write

        /// <summary>
        /// Writes the rows: a row that carries the xID of a stored row rewrites that row, any other
        /// row is added. So a list read from the table, changed and handed back (UpDateRD) updates
        /// in place, and new rows are inserted.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ResTransfer> xLst)
        {
            try
            {
                List<ResTransfer> xNew = new List<ResTransfer>();
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (!xUpdate(DBConn, xLst[i])) xNew.Add(xLst[i]);
                }
                return xInsert(DBConn, xNew);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table (and the cache) with xLst; used to restore a backup and to
        /// load demo data.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<ResTransfer> xLst)
        {
            try
            {
                mLst = xLst;
                if (!xExe(DBConn, "DELETE FROM dbo.PTM_ResTransfer1", null)) return false;
                return xInsert(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds new rows (the entry sheets pass only rows without an id).
        /// </summary>
        public static bool UL_LstNew(SqlConnection DBConn, List<ResTransfer> xLst)
        {
            return xInsert(DBConn, xLst);
        }

        /// <summary>
        /// Replaces the rows of one DPR entry: the stored rows of that entry in the styles of the
        /// list are deleted and the list, tied to the entry, is inserted.
        /// </summary>
        public static bool UL_LstNew_ByDPRID(SqlConnection DBConn, List<ResTransfer> xLst, string xDPRID)
        {
            try
            {
                foreach (ResTransfer T in xLst) T.xDPRID = xDPRID;
                List<string> xLstStyle = xLst.Select(p => p.xStyleID).Distinct().ToList();
                if (xLstStyle.Count > 0)
                {
                    List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xDPRID", xDPRID ?? "") };
                    string xWhere = "xDPRID = @xDPRID AND " + xIn("xStyleID", xLstStyle, "s", xPars);
                    if (!xExe(DBConn, "DELETE FROM dbo.PTM_ResTransfer1 WHERE " + xWhere, xPars)) return false;
                }
                return xInsert(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces every row of form xID6 (its own and its styles' rows) with xLst.
        /// </summary>
        public static bool UL_StyleID6(SqlConnection DBConn, string xID6, List<ResTransfer> xLst)
        {
            if (!Del_StyleID6(DBConn, xID6)) return false;
            return xInsert(DBConn, xLst);
        }

        /// <summary>
        /// Replaces the rows of form xID6 (its own and its styles' rows) of one day with xLst.
        /// </summary>
        public static bool UL_Date_StyleID6(SqlConnection DBConn, string xID6, string xDate, List<ResTransfer> xLst)
        {
            if (!Del_Date_StyleID6(DBConn, xDate, xID6)) return false;
            return xInsert(DBConn, xLst);
        }

        /// <summary>
        /// Replaces every row of style xID9 with xLst.
        /// </summary>
        public static bool UL_StyleID9(SqlConnection DBConn, string xID9, List<ResTransfer> xLst)
        {
            if (!Del_StyleID9(DBConn, xID9)) return false;
            return xInsert(DBConn, xLst);
        }

        /// <summary>
        /// Replaces the rows of data-entry style xID9 (those of its style rows) on one day with xLst.
        /// </summary>
        public static bool UL_Date_DEStyleID9(SqlConnection DBConn, string xID9, string xDate, List<ResTransfer> xLst)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            if (!xExe(DBConn, "DELETE FROM dbo.PTM_ResTransfer1 WHERE " + xStartsWith("xStyleID", new List<string> { xID9 }, "s", xPars) + " AND " + xDay(xDate, xPars), xPars)) return false;
            return xInsert(DBConn, xLst);
        }

        /// <summary>
        /// Writes one row edited on a sheet back by its id. What the sheets do not carry keeps its
        /// stored value: photo, position, approvals, and the DPR link when the row has none.
        /// xFlag "xApproval1" or "xApproval2" also records the current user as that approver and
        /// keeps the entering user and time stamp; any other flag stores the row as entered.
        /// </summary>
        public static bool UpdateDBEntry(SqlConnection DBConn, ResTransfer xT, string xFlag)
        {
            try
            {
                List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xID", Convert.ToInt64(xT.xID)) };
                List<ResTransfer> xLst = xDL(DBConn, "xID = @xID", xPars);
                if (xLst.Count == 0) return false;
                ResTransfer xOld = xLst[0];
                xT.xIFileName = xOld.xIFileName;
                xT.xLatLong = xOld.xLatLong;
                xT.xApproval1 = xOld.xApproval1;
                xT.xApproval2 = xOld.xApproval2;
                if (xStr(xT.xDPRID) == "-") xT.xDPRID = xOld.xDPRID;
                if (xStr(xT.xOldID) == "-") xT.xOldID = xOld.xOldID;
                if (xFlag == "xApproval1" || xFlag == "xApproval2")
                {
                    xT.xUserId = xOld.xUserId;
                    xT.xTimeStamp = xOld.xTimeStamp;
                    if (xFlag == "xApproval1") xT.xApproval1 = GVar.ConnString.UserID;
                    else xT.xApproval2 = GVar.ConnString.UserID;
                }
                return xUpdate(DBConn, xT);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Moves the rows of form xID6's styles back to the form itself (xStyleID = xID6), used
        /// when the form's processor columns change and its styles are dropped.
        /// </summary>
        public static bool xUpDateStyleID6(SqlConnection DBConn, string xID6)
        {
            List<SqlParameter> xPars = new List<SqlParameter>
            {
                new SqlParameter("@xID6", xID6 ?? ""),
                new SqlParameter("@xStyle9", (xID6 ?? "") + "_%")
            };
            return xExe(DBConn, "UPDATE dbo.PTM_ResTransfer1 SET xStyleID = @xID6 WHERE xStyleID LIKE @xStyle9", xPars);
        }

        /// <summary>
        /// Completes the rows of transport forms (forms with a transporter, xProc3): a missing
        /// transport resource becomes "-", and the lead distance (per trip times trips) and the
        /// mass haul (lead distance times quantity) are worked out from the processor locations.
        /// </summary>
        public static bool UpDateLeadDistTransResID(SqlConnection DBConn)
        {
            try
            {
                xExe(DBConn, "UPDATE dbo.PTM_ResTransfer1 SET xTranResID = '-' WHERE xTranResID IS NULL OR xTranResID = ''", null);
                Locations.DownLoad(DBConn);
                List<string> xLstForm6 = RTFormDef36s.xGetList().FindAll(p => p.xId6.Length == 6 && p.xProc3.xIsAlive).Select(p => p.xId6).ToList();
                if (xLstForm6.Count == 0) return true;
                List<SqlParameter> xPars = new List<SqlParameter>();
                List<ResTransfer> xLst = xDL(DBConn, xStartsWith("xStyleID", xLstForm6, "f", xPars), xPars);
                for (int i = 0; i < xLst.Count; i++)
                {
                    ResTransfer T = xLst[i];
                    T.xxxLeadDist = RTCalc.GetLeadDist(T) * T.xNo;
                    T.xxxMH = T.xxxLeadDist * T.xQuantity;
                    List<SqlParameter> xUp = new List<SqlParameter>
                    {
                        new SqlParameter("@xLead", T.xxxLeadDist),
                        new SqlParameter("@xMH", T.xxxMH),
                        new SqlParameter("@xID", Convert.ToInt64(T.xID))
                    };
                    xExe(DBConn, "UPDATE dbo.PTM_ResTransfer1 SET xxxLeadDist = @xLead, xxxMH = @xMH WHERE xID = @xID", xUp);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes every row of form xID6, its own and its styles' rows.
        /// </summary>
        public static bool Del_StyleID6(SqlConnection DBConn, string xID6)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xExe(DBConn, "DELETE FROM dbo.PTM_ResTransfer1 WHERE " + xForm(xID6, xPars), xPars);
        }

        /// <summary>
        /// Deletes the rows of form xID6 of one day, its own and its styles' rows.
        /// </summary>
        public static bool Del_Date_StyleID6(SqlConnection DBConn, string xDate, string xID6)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xExe(DBConn, "DELETE FROM dbo.PTM_ResTransfer1 WHERE " + xForm(xID6, xPars) + " AND " + xDay(xDate, xPars), xPars);
        }

        public static bool Del_StyleID9(SqlConnection DBConn, string xID9)
        {
            List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xStyleID", xID9 ?? "") };
            return xExe(DBConn, "DELETE FROM dbo.PTM_ResTransfer1 WHERE xStyleID = @xStyleID", xPars);
        }

        /// <summary>
        /// Deletes the rows whose ids are listed (ids that are no number are skipped), from the
        /// table and the cache.
        /// </summary>
        public static bool xDelByListID(SqlConnection DBConn, List<string> xLstID)
        {
            try
            {
                bool xOK = true;
                foreach (string s in xLstID)
                {
                    long xID;
                    if (!long.TryParse((s ?? "").Trim(), out xID)) continue;
                    List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xID", xID) };
                    xOK = xExe(DBConn, "DELETE FROM dbo.PTM_ResTransfer1 WHERE xID = @xID", xPars) && xOK;
                    mLst.RemoveAll(p => p.xID == xID.ToString());
                }
                return xOK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Drops the cached rows of a deleted resource (9-character id).
        /// </summary>
        public static void xDelAllForResID9(string xResID)
        {
            try
            {
                if (mLst.Count == 0) return;
                mLst.RemoveAll(p => p.xResID == xResID);
            }
            catch { }
        }

        /// <summary>
        /// Drops the cached rows of every resource under a deleted 6-character group id.
        /// </summary>
        public static void xDelAllForResID6(string xResID)
        {
            try
            {
                if (mLst.Count == 0) return;
                mLst.RemoveAll(p => p.xResID != null && p.xResID.StartsWith(xResID));
            }
            catch { }
        }

        /// <summary>
        /// Lists on xWS, then deletes, the rows that point at a form, processor or resource that no
        /// longer exists.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                var xRng = xWS.Range.FromLTRB(0, 0, 9, 0);
                xRng[0].Value = "ID";
                xRng[1].Value = "Date";
                xRng[2].Value = "Style";
                xRng[3].Value = "Proc1";
                xRng[4].Value = "Proc2";
                xRng[5].Value = "Proc3";
                xRng[6].Value = "Res";
                xRng[7].Value = "Item";
                xRng[8].Value = "Quantity";
                xRng[9].Value = "Remark";

                Processors.DownLoad(dbConn);
                Resources.DownLoad(dbConn);
                RTFormDef36s.DownLoad(dbConn);

                List<string> xLstForm6 = RTFormDef36s.xGetList().Where(p => p.xId6.Length == 6).Select(p => p.xId6).ToList();
                List<string> xLstProc9 = Processors.xGetList9().Select(p => p.xID).ToList();
                List<string> xLstRes9 = Resources.xGetList9().Select(p => p.xID).ToList();
                List<ResTransfer> xLst = xDL(dbConn, "", null);

                List<KeyValuePair<ResTransfer, string>> xInv = new List<KeyValuePair<ResTransfer, string>>();
                foreach (ResTransfer T in xLst)
                {
                    string xRemark = "";
                    if (T.xStyleID.Length < 6 || !xLstForm6.Contains(T.xStyleID.Substring(0, 6))) xRemark = "Invalid Form";
                    else if ((T.xProc1.Length == 9 && !xLstProc9.Contains(T.xProc1)) || (T.xProc2.Length == 9 && !xLstProc9.Contains(T.xProc2)) || (T.xProc3.Length == 9 && !xLstProc9.Contains(T.xProc3))) xRemark = "Invalid Processor";
                    else if (T.xResID.Length == 9 && !xLstRes9.Contains(T.xResID)) xRemark = "Invalid Resource";
                    if (xRemark != "") xInv.Add(new KeyValuePair<ResTransfer, string>(T, xRemark));
                }

                for (int k = 0; k < xInv.Count; k++)
                {
                    ResTransfer T = xInv[k].Key;
                    var xR = xWS.Range.FromLTRB(0, k + 1, 9, k + 1);
                    xR[0].Value = T.xID;
                    xR[1].Value = T.xDate;
                    xR[2].Value = T.xStyleID;
                    xR[3].Value = T.xProc1;
                    xR[4].Value = T.xProc2;
                    xR[5].Value = T.xProc3;
                    xR[6].Value = T.xResID;
                    xR[7].Value = T.xItemID;
                    xR[8].Value = T.xQuantity;
                    xR[9].Value = xInv[k].Value;
                }
                xDelByListID(dbConn, xInv.Select(p => p.Key.xID).ToList());
            }
            catch { }
        }

        /// <summary>
        /// Puts back the rows deleted at xDelTimeStamp (kept in dbo.xDel_PTM_ResTransfer1); they
        /// get new ids.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            string xCols = string.Join(",", mCols);
            string xSql = "INSERT INTO dbo.PTM_ResTransfer1 (" + xCols + ") SELECT " + xCols + " FROM dbo.xDel_PTM_ResTransfer1 WHERE DelTimeStamp = @DelTimeStamp";
            return xExe(DBConn, xSql, new List<SqlParameter> { new SqlParameter("@DelTimeStamp", (object)xDelTimeStamp ?? DBNull.Value) });
        }

        #endregion

        #region Read

        /// <summary>
        /// The cached rows (see mLst).
        /// </summary>
        public static List<ResTransfer> xGetList()
        {
            return mLst;
        }

        /// <summary>
        /// Every row of the table; also becomes the cache.
        /// </summary>
        public static List<ResTransfer> DL_All(SqlConnection DBConn)
        {
            mLst = xDL(DBConn, "", null);
            return mLst;
        }

        public static List<ResTransfer> DL_ALL(SqlConnection DBConn)
        {
            return DL_All(DBConn);
        }

        /// <summary>
        /// Every row of form xID6.
        /// </summary>
        public static List<ResTransfer> DL_ALL(SqlConnection DBConn, string xID6)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDL(DBConn, xForm(xID6, xPars), xPars);
        }

        /// <summary>
        /// Rows of the site-issue forms (road, structure, IDC: third character of the form id 4, 5
        /// or 6), the rows that carry a chainage.
        /// </summary>
        public static List<ResTransfer> DL_ALL_456(SqlConnection DBConn)
        {
            List<SqlParameter> xPars = new List<SqlParameter>
            {
                new SqlParameter("@x4", "__4%"), new SqlParameter("@x5", "__5%"), new SqlParameter("@x6", "__6%")
            };
            return xDL(DBConn, "(xStyleID LIKE @x4 OR xStyleID LIKE @x5 OR xStyleID LIKE @x6)", xPars);
        }

        /// <summary>
        /// Rows of every form on one day (yyyyMMdd).
        /// </summary>
        public static List<ResTransfer> DL_ALL_Day(SqlConnection DBConn, string xDate)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDL(DBConn, xDay(xDate, xPars), xPars);
        }

        /// <summary>
        /// Rows of every form in one month (yyyyMM) in which the processor takes part in any
        /// processor column.
        /// </summary>
        public static List<ResTransfer> DL_ALL_Month_Proc(SqlConnection DBConn, string xMonth6, string xProcID)
        {
            List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xProcID", xProcID ?? "") };
            string xProcs = "(" + string.Join(" OR ", mProcCols.Select(p => p + " = @xProcID")) + ")";
            return xDL(DBConn, xMonth(xMonth6, xPars) + " AND " + xProcs, xPars);
        }

        /// <summary>
        /// Rows of form xID6, its own and its styles' rows.
        /// </summary>
        public static List<ResTransfer> DL_By_StyleID6(SqlConnection DBConn, string xID6)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDL(DBConn, xForm(xID6, xPars), xPars);
        }

        public static List<ResTransfer> DL_By_StyleID9(SqlConnection DBConn, string xID9)
        {
            List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xStyleID", xID9 ?? "") };
            return xDL(DBConn, "xStyleID = @xStyleID", xPars);
        }

        /// <summary>
        /// Rows of form xID6 on one day; they also become the cache.
        /// </summary>
        public static List<ResTransfer> DL_Day(SqlConnection DBConn, string xID6, string xDate)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            mLst = xDL(DBConn, xForm(xID6, xPars) + " AND " + xDay(xDate, xPars), xPars);
            return mLst;
        }

        /// <summary>
        /// The form's own rows (style xID6) of one day, as the read/write sheet shows them.
        /// </summary>
        public static List<ResTransfer> DL_Day_Read(SqlConnection DBConn, string xID6, string xDate)
        {
            return xDLStyleDay(DBConn, xID6, xDate);
        }

        /// <summary>
        /// Rows of data-entry style xID9 on one day: each carries the id of its style row (xID9
        /// and three more digits), as GetData_DE gives it.
        /// </summary>
        public static List<ResTransfer> DL_Day_DE(SqlConnection DBConn, string xID9, string xDate)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDL(DBConn, xStartsWith("xStyleID", new List<string> { xID9 }, "s", xPars) + " AND " + xDay(xDate, xPars), xPars);
        }

        /// <summary>
        /// Rows of general style xID9 on one day.
        /// </summary>
        public static List<ResTransfer> DL_Day_Gen(SqlConnection DBConn, string xID9, string xDate)
        {
            return xDLStyleDay(DBConn, xID9, xDate);
        }

        static List<ResTransfer> xDLStyleDay(SqlConnection DBConn, string xStyleID, string xDate)
        {
            List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xStyleID", xStyleID ?? "") };
            return xDL(DBConn, "xStyleID = @xStyleID AND " + xDay(xDate, xPars), xPars);
        }

        /// <summary>
        /// Rows of style xStyleID on one day entered against one DPR entry.
        /// </summary>
        public static List<ResTransfer> DL_Day_DPR(SqlConnection DBConn, string xStyleID, string xDate, string xDPRID)
        {
            List<SqlParameter> xPars = new List<SqlParameter>
            {
                new SqlParameter("@xStyleID", xStyleID ?? ""), new SqlParameter("@xDPRID", xDPRID ?? "")
            };
            return xDL(DBConn, "xStyleID = @xStyleID AND xDPRID = @xDPRID AND " + xDay(xDate, xPars), xPars);
        }

        /// <summary>
        /// Rows of the listed DPR entries.
        /// </summary>
        public static List<ResTransfer> DL_Lst_DPRID(SqlConnection DBConn, List<string> xLstDPRID)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDL(DBConn, xIn("xDPRID", xLstDPRID, "d", xPars), xPars);
        }

        /// <summary>
        /// The DPR entries that rows of the listed forms or styles point at on one day.
        /// </summary>
        public static List<string> GetDPRIDByDay(SqlConnection DBConn, List<string> xLstFormID, string xDate)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDLDistinct(DBConn, "xDPRID", xStartsWith("xStyleID", xLstFormID, "f", xPars) + " AND " + xDay(xDate, xPars), xPars);
        }

        /// <summary>
        /// Rows with a photo (xIFileName) on one day (yyyyMMdd).
        /// </summary>
        public static List<ResTransfer> DL_Day_Images(SqlConnection DBConn, string xDate)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDL(DBConn, xDay(xDate, xPars) + " AND xIFileName IS NOT NULL AND xIFileName <> '' AND xIFileName <> '-'", xPars);
        }

        /// <summary>
        /// Rows with a photo (xIFileName) in one month (yyyyMM).
        /// </summary>
        public static List<ResTransfer> DL_Month_Images(SqlConnection DBConn, string xMonth6)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            return xDL(DBConn, xMonth(xMonth6, xPars) + " AND xIFileName IS NOT NULL AND xIFileName <> '' AND xIFileName <> '-'", xPars);
        }

        /// <summary>
        /// Rows whose resource begins with one of xLstRes (9-character ids), on one of the work
        /// fronts and items listed.
        /// </summary>
        public static List<ResTransfer> DL_MW_MI_MR(SqlConnection DBConn, List<string> xLstRes, List<string> xLstWF9, List<string> xLstItem)
        {
            List<SqlParameter> xPars = new List<SqlParameter>();
            string xWhere = xStartsWith("xResID", xLstRes, "r", xPars) + " AND " + xIn("xWFID9", xLstWF9, "w", xPars) + " AND " + xIn("xItemID", xLstItem, "i", xPars);
            return xDL(DBConn, xWhere, xPars);
        }

        /// <summary>
        /// Rows carried by transporter xProc3ID, dated from xDateFrom to xDateTo ("-": open).
        /// </summary>
        public static List<ResTransfer> xGet_By_Proc3(SqlConnection DBConn, string xProc3ID, string xDateFrom, string xDateTo)
        {
            List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xProc3", xProc3ID ?? "") };
            return xDL(DBConn, "xProc3 = @xProc3 AND " + xRange(xDateFrom, xDateTo, xPars), xPars);
        }

        /// <summary>
        /// Rows carried with transport resource (vehicle type) xResTID, dated from xDateFrom to
        /// xDateTo ("-": open).
        /// </summary>
        public static List<ResTransfer> xGet_By_ResT(SqlConnection DBConn, string xResTID, string xDateFrom, string xDateTo)
        {
            List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xTranResID", xResTID ?? "") };
            return xDL(DBConn, "xTranResID = @xTranResID AND " + xRange(xDateFrom, xDateTo, xPars), xPars);
        }

        /// <summary>
        /// What the machine of a supervisor assignment produced on one day, in the listed forms.
        /// </summary>
        public static List<ResTransfer> xGetList_ProcProcAssign(SqlConnection DBConn, ProcProcAssign xPPA, string xDate, List<string> xLstForms)
        {
            List<SqlParameter> xPars = new List<SqlParameter> { new SqlParameter("@xProc1", xPPA.xMachID ?? "") };
            string xWhere = "xProc1 = @xProc1 AND " + xDay(xDate, xPars) + " AND " + xStartsWith("xStyleID", xLstForms, "f", xPars);
            return xDL(DBConn, xWhere, xPars);
        }

        /// <summary>
        /// What processor xProcID produced in the listed forms between two dates (either order,
        /// both included).
        /// </summary>
        public static List<ResTransfer> xGetList_ProcWorkDone(SqlConnection DBConn, string xProcID, string xDate1, string xDate2, List<string> xLstForms)
        {
            double d1 = xDateNo(xDate1), d2 = xDateNo(xDate2);
            List<SqlParameter> xPars = new List<SqlParameter>
            {
                new SqlParameter("@xProc1", xProcID ?? ""),
                new SqlParameter("@xD1", Math.Min(d1, d2)),
                new SqlParameter("@xD2", Math.Max(d1, d2))
            };
            string xWhere = "xProc1 = @xProc1 AND xDate >= @xD1 AND xDate <= @xD2 AND " + xStartsWith("xStyleID", xLstForms, "f", xPars);
            return xDL(DBConn, xWhere, xPars);
        }

        #endregion

        #region Review filters (form xID6; member: item, work front, structure, resource, processor)

        static List<ResTransfer> xDLMember(SqlConnection DBConn, string xID6, string xCol, string xMember, string xDateWhere, List<SqlParameter> xPars)
        {
            if (xCol == null) return new List<ResTransfer>();
            xPars.Add(new SqlParameter("@xMember", xMember ?? ""));
            string xWhere = xForm(xID6, xPars) + " AND " + xCol + " = @xMember" + (xDateWhere == "" ? "" : " AND " + xDateWhere);
            return xDL(DBConn, xWhere, xPars);
        }

        public static List<ResTransfer> DL_Day_SI(SqlConnection DBConn, string xID6, string xItemID, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xItemID", xItemID, xDay(xDate, p), p); }

        public static List<ResTransfer> DL_Day_SW(SqlConnection DBConn, string xID6, string xWFID9, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xWFID9", xWFID9, xDay(xDate, p), p); }

        public static List<ResTransfer> DL_Day_ST(SqlConnection DBConn, string xID6, string xSTID, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xSTID", xSTID, xDay(xDate, p), p); }

        public static List<ResTransfer> DL_Day_SR(SqlConnection DBConn, string xID6, string xResID, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xResID", xResID, xDay(xDate, p), p); }

        public static List<ResTransfer> DL_Day_SP(SqlConnection DBConn, string xID6, string xProcFlag, string xProcID, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, xProcCol(xProcFlag), xProcID, xDay(xDate, p), p); }

        public static List<ResTransfer> DL_Month_SI(SqlConnection DBConn, string xID6, string xItemID, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xItemID", xItemID, xMonth(xMonth6, p), p); }

        public static List<ResTransfer> DL_Month_SW(SqlConnection DBConn, string xID6, string xWFID9, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xWFID9", xWFID9, xMonth(xMonth6, p), p); }

        public static List<ResTransfer> DL_Month_ST(SqlConnection DBConn, string xID6, string xSTID, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xSTID", xSTID, xMonth(xMonth6, p), p); }

        public static List<ResTransfer> DL_Month_SR(SqlConnection DBConn, string xID6, string xResID, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xResID", xResID, xMonth(xMonth6, p), p); }

        public static List<ResTransfer> DL_Month_SP(SqlConnection DBConn, string xID6, string xProcFlag, string xProcID, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, xProcCol(xProcFlag), xProcID, xMonth(xMonth6, p), p); }

        public static List<ResTransfer> DL_Range_SI(SqlConnection DBConn, string xID6, string xItemID, string xDateFrom, string xDateTo)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xItemID", xItemID, xRange(xDateFrom, xDateTo, p), p); }

        public static List<ResTransfer> DL_Range_SW(SqlConnection DBConn, string xID6, string xWFID9, string xDateFrom, string xDateTo)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xWFID9", xWFID9, xRange(xDateFrom, xDateTo, p), p); }

        public static List<ResTransfer> DL_Range_ST(SqlConnection DBConn, string xID6, string xSTID, string xDateFrom, string xDateTo)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xSTID", xSTID, xRange(xDateFrom, xDateTo, p), p); }

        public static List<ResTransfer> DL_Range_SR(SqlConnection DBConn, string xID6, string xResID, string xDateFrom, string xDateTo)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, "xResID", xResID, xRange(xDateFrom, xDateTo, p), p); }

        public static List<ResTransfer> DL_Range_SP(SqlConnection DBConn, string xID6, string xProcFlag, string xProcID, string xDateFrom, string xDateTo)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDLMember(DBConn, xID6, xProcCol(xProcFlag), xProcID, xRange(xDateFrom, xDateTo, p), p); }

        public static List<ResTransfer> DL_SI(SqlConnection DBConn, string xID6, string xItemID)
        { return xDLMember(DBConn, xID6, "xItemID", xItemID, "", new List<SqlParameter>()); }

        public static List<ResTransfer> DL_SW(SqlConnection DBConn, string xID6, string xWFID9)
        { return xDLMember(DBConn, xID6, "xWFID9", xWFID9, "", new List<SqlParameter>()); }

        public static List<ResTransfer> DL_ST(SqlConnection DBConn, string xID6, string xSTID)
        { return xDLMember(DBConn, xID6, "xSTID", xSTID, "", new List<SqlParameter>()); }

        public static List<ResTransfer> DL_SR(SqlConnection DBConn, string xID6, string xResID)
        { return xDLMember(DBConn, xID6, "xResID", xResID, "", new List<SqlParameter>()); }

        public static List<ResTransfer> DL_SP(SqlConnection DBConn, string xID6, string xProcFlag, string xProcID)
        { return xDLMember(DBConn, xID6, xProcCol(xProcFlag), xProcID, "", new List<SqlParameter>()); }

        #endregion

        #region Distinct members of a form (all / month / day)

        static List<string> xDistinct(SqlConnection DBConn, string xID6, string xCol, string xDateWhere, List<SqlParameter> xPars)
        {
            if (xCol == null) return new List<string>();
            string xWhere = xForm(xID6, xPars) + (xDateWhere == "" ? "" : " AND " + xDateWhere);
            return xDLDistinct(DBConn, xCol, xWhere, xPars);
        }

        public static List<string> DL_All_Distinct_ProcID(SqlConnection DBConn, string xID6, string xProcFlag)
        { return xDistinct(DBConn, xID6, xProcCol(xProcFlag), "", new List<SqlParameter>()); }

        public static List<string> DL_All_Distinct_Item(SqlConnection DBConn, string xID6)
        { return xDistinct(DBConn, xID6, "xItemID", "", new List<SqlParameter>()); }

        public static List<string> DL_All_Distinct_WF(SqlConnection DBConn, string xID6)
        { return xDistinct(DBConn, xID6, "xWFID9", "", new List<SqlParameter>()); }

        public static List<string> DL_All_Distinct_ST(SqlConnection DBConn, string xID6)
        { return xDistinct(DBConn, xID6, "xSTID", "", new List<SqlParameter>()); }

        public static List<string> DL_All_Distinct_Res(SqlConnection DBConn, string xID6)
        { return xDistinct(DBConn, xID6, "xResID", "", new List<SqlParameter>()); }

        public static List<string> DL_Month_Distinct_ProcID(SqlConnection DBConn, string xID6, string xMonth6, string xProcFlag)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, xProcCol(xProcFlag), xMonth(xMonth6, p), p); }

        public static List<string> DL_Month_Distinct_Item(SqlConnection DBConn, string xID6, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xItemID", xMonth(xMonth6, p), p); }

        public static List<string> DL_Month_Distinct_WF(SqlConnection DBConn, string xID6, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xWFID9", xMonth(xMonth6, p), p); }

        public static List<string> DL_Month_Distinct_ST(SqlConnection DBConn, string xID6, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xSTID", xMonth(xMonth6, p), p); }

        public static List<string> DL_Month_Distinct_Res(SqlConnection DBConn, string xID6, string xMonth6)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xResID", xMonth(xMonth6, p), p); }

        public static List<string> DL_Day_Distinct_ProcID(SqlConnection DBConn, string xID6, string xDate, string xProcFlag)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, xProcCol(xProcFlag), xDay(xDate, p), p); }

        public static List<string> DL_Day_Distinct_Item(SqlConnection DBConn, string xID6, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xItemID", xDay(xDate, p), p); }

        public static List<string> DL_Day_Distinct_WF(SqlConnection DBConn, string xID6, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xWFID9", xDay(xDate, p), p); }

        public static List<string> DL_Day_Distinct_ST(SqlConnection DBConn, string xID6, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xSTID", xDay(xDate, p), p); }

        public static List<string> DL_Day_Distinct_Res(SqlConnection DBConn, string xID6, string xDate)
        { List<SqlParameter> p = new List<SqlParameter>(); return xDistinct(DBConn, xID6, "xResID", xDay(xDate, p), p); }

        #endregion
    }
}
