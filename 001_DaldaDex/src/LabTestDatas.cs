/*
 * Reads and writes lab-test rows in SQL Server tables, turning each row into a LabTestData whose
 * xValue joins the caller's chosen columns with semicolons. Most table names get the
 * "PTM_LabTest_" prefix and are bracket-quoted, with any ']' doubled. Values go in as command
 * parameters. The upload posts semicolon-separated rows in multi-row INSERT batches, and the
 * download methods all hand their open reader to ActualDBDownLoad for the row mapping. Every
 * method catches its own exceptions and returns false, an empty list, 0 or nothing.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CQBClasses;

namespace DaldaDex
{
    public static class LabTestDatas
    {
        #region Data Access

        /// <summary>
        /// Shared static list; xGetList returns a copy of it, and Delete removes entries from it.
        /// </summary>
        private static List<LabTestData> mLst = new();
        private static string mSelId = "0";

        /// <summary>
        /// Inserts each entry of xLstData, which is split on ';', as one row. Work is done in
        /// batches of rows, each sent as a single parameterized INSERT with no transaction, so
        /// batches already sent stay in the table if a later one fails and false is returned. Empty
        /// xLstData inserts nothing and returns true.
        /// </summary>
        public static bool UpLoadDBActual(SqlConnection DBConn, string xTBName, string FixString,
                                                    List<string> xLstColName, List<string> xLstData)
        {
            try
            {
                xTBName = "PTM_LabTest_" + xTBName;
                int i = 0; int j = 0;
                // Column list is the five fixed columns plus each caller name bracket-quoted; each
                // row's VALUES holds FixString then xColCount parameters, so FixString must supply
                // four comma-separated values for the counts to match.
                string xVals = "xUserId,xTimeStamp,xIFileName,xLatLong,xDate";
                for (int ii = 0; ii < xLstColName.Count; ii++)
                { xVals += ",[" + xLstColName[ii].Replace("]", "]]") + "]"; }

                // A row is accepted only when it splits into exactly one more value than there are
                // column names.
                int xColCount = xLstColName.Count + 1;
                // Keeps each batch's parameter count near 2000, below SQL Server's 2100-parameter
                // limit. With 10 names, 2000/11 = 181, capped at 100 rows; with 30 names, 2000/31
                // = 64 rows, or 1984 parameters.
                int xBatch = Math.Max(1, Math.Min(100, 2000 / xColCount));

                do
                {
                    bool xAdded = false;
                    StringBuilder xStr = new();
                    SqlCommand msqlCmd = new() { Connection = DBConn };
                    for (int ii = 0; ii < xBatch; ii++)
                    {
                        // i is the absolute row index for batch j; once it reaches the end, the
                        // inner loop breaks and the outer do-while stops.
                        i = j * xBatch + ii;
                        if (i >= xLstData.Count) { break; }
                        string xVal = "";
                        List<string> xVals1 = xLstData[i].Split(';').ToList();
                        // Rows with the wrong value count are skipped without any error.
                        if (xVals1.Count == xColCount)
                        {
                            for (int l = 0; l < xVals1.Count; l++)
                            {
                                // Parameter names keep counting across all rows of the batch (@p0,
                                // @p1, ...), so they stay unique within the one command.
                                string xPar = "@p" + msqlCmd.Parameters.Count;
                                xVal += "," + xPar;
                                msqlCmd.Parameters.AddWithValue(xPar, xVals1[l]);
                            }
                            xStr.Append(",(" + FixString + xVal + ")");
                            xAdded = true;
                        }
                    }
                    j++;
                    // A batch in which every row was skipped sends no command. This also covers
                    // the final pass when the data ends exactly on a batch boundary.
                    if (xAdded)
                    {
                        // Substring(1) drops the comma that starts the first "(...)" group.
                        msqlCmd.CommandText = "INSERT INTO dbo.[" + xTBName.Replace("]", "]]") + "]  (" + xVals +
                            ") VALUES" + xStr.ToString().Substring(1);
                        msqlCmd.CommandType = CommandType.Text;
                        msqlCmd.ExecuteNonQuery();
                    }
                } while (i < xLstData.Count);

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads the reader to its end and builds one item per row. The fixed columns go to their
        /// own fields, and the values of xColNames, in that order and trimmed, are joined with ';'
        /// into xValue. If xColNames is empty, Substring(1) throws on the empty string and the
        /// method returns an empty list, dropping any items already read.
        /// </summary>
        public static List<LabTestData> ActualDBDownLoad(SqlDataReader oReader, List<string> xColNames)
        {
            try
            {
                List<LabTestData> xLst = new List<LabTestData>();
                while (oReader.Read())
                {
                    string Str = string.Empty;
                    for (int i = 0; i < xColNames.Count; i++)
                    { Str += ";" + oReader[xColNames[i]].ToString().Trim(); }
                    LabTestData Item = new LabTestData();

                    Item.xID = oReader["xID"].ToString().Trim();
                    Item.xDate = oReader["xDate"].ToString().Trim();
                    Item.xUserId = oReader["xUserId"].ToString().Trim();
                    Item.xTimestamp = oReader["xTimestamp"].ToString().Trim();
                    Item.xLatLong = oReader["xLatLong"].ToString().Trim();
                    Item.xIFileName = oReader["xIFileName"].ToString().Trim();
                    Item.xValue = Str.Substring(1);

                    xLst.Add(Item);
                }
                return xLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }
        public static void Delete(SqlConnection DBConn, string TBName, string xStrIDs)
        {
            try
            {
                TBName = "PTM_LabTest_" + TBName;
                SqlCommand msqlCmd = new() { Connection = DBConn };
                List<string> xPars = new();
                foreach (string xIdPart in (xStrIDs ?? "").Split(','))
                {
                    string xIdVal = xIdPart.Trim().Trim('\'');
                    if (xIdVal == "") { continue; }
                    string xPar = "@id" + xPars.Count;
                    xPars.Add(xPar);
                    msqlCmd.Parameters.AddWithValue(xPar, xIdVal);
                }
                if (xPars.Count > 0)
                {
                    msqlCmd.CommandText = "DELETE FROM dbo.[" + TBName.Replace("]", "]]") + "]  WHERE xID IN (" + string.Join(",", xPars) + ")";
                    msqlCmd.CommandType = CommandType.Text;
                    msqlCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xID == xStrIDs);
            }
            catch
            {

            }
        }



        /// <summary>
        /// Copies every row from PTM_PrjDCData into PTM_PrjDCData1, then empties the source table.
        /// </summary>
        public static void TransferLecacyData(SqlConnection DBConn)
        {
            try
            {
                var DBComm1 = "INSERT INTO dbo.PTM_PrjDCData1 (xDate,xDCDefID6,xValue,xUserId,xTimestamp,xIFileName,xLatLong)  SELECT xDate,xDCDefID6,xValue,xUserId,xTimestamp,xIFileName,xLatLong FROM dbo.PTM_PrjDCData";
                // The delete runs only when the copy reports success, so a failed copy leaves the
                // source rows in place.
                if (!CQSQL.ExeNonQuery(DBConn, DBComm1)) { return; }

                DBComm1 = "DELETE dbo.PTM_PrjDCData  ";
                CQSQL.ExeNonQuery(DBConn, DBComm1);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Returns rows of the prefixed table whose xDate equals xDate exactly; null is sent as an
        /// empty string.
        /// </summary>
        public static List<LabTestData> DownLoadBy6_Day(SqlConnection DBConn, List<string> xColNames, string xTBName, string xDate)
        {
            try
            {
                xTBName = "PTM_LabTest_" + xTBName;
                List<LabTestData> xLst = new();
                SqlDataReader myReader = null;
                var DBComm1 = "SELECT * FROM dbo.[" + xTBName.Replace("]", "]]") + "]  WHERE xDate = @xDate ";
                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;
                msqlCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                myReader = msqlCmd.ExecuteReader();
                xLst = LabTestDatas.ActualDBDownLoad(myReader, xColNames);
                myReader.Close();
                return xLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }

        /// <summary>
        /// Matches on the first six characters of xDate, so xMonth must be written in the same
        /// leading format as the stored dates.
        /// </summary>
        public static List<LabTestData> DownLoadBy6_Month(SqlConnection DBConn, List<string> xColNames, string xTBName, string xMonth)
        {
            try
            {
                xTBName = "PTM_LabTest_" + xTBName;
                List<LabTestData> xLst = new();
                SqlDataReader myReader = null;

                var DBComm1 = "SELECT * FROM dbo.[" + xTBName.Replace("]", "]]") + "]   WHERE LEFT(xDate,6) = @xMonth";
                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;
                msqlCmd.Parameters.AddWithValue("@xMonth", xMonth ?? "");
                myReader = msqlCmd.ExecuteReader();
                xLst = LabTestDatas.ActualDBDownLoad(myReader, xColNames);
                myReader.Close();
                return xLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }

        /// <summary>
        /// Returns every row of the prefixed table, with no filter.
        /// </summary>
        public static List<LabTestData> DownLoadBy6(SqlConnection DBConn, List<string> xColNames, string xTBName)
        {
            try
            {
                xTBName = "PTM_LabTest_" + xTBName;
                List<LabTestData> xLst = new();
                SqlDataReader myReader = null;
                var DBComm1 = "SELECT * FROM dbo.[" + xTBName.Replace("]", "]]") + "]";
                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;
                myReader = msqlCmd.ExecuteReader();
                xLst = LabTestDatas.ActualDBDownLoad(myReader, xColNames);
                myReader.Close();
                return xLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }

        /// <summary>
        /// Reads PTM_PrjDCData1 directly, with no table prefix, and filters on xDCDefID6. Only when
        /// xDateFrom is non-empty is a range added, with both bounds inclusive. xDateTo is read
        /// only in that case.
        /// </summary>
        public static List<LabTestData> DownLoadBy6_DateRange(SqlConnection DBConn,
                                                            List<string> xColNames,
                                                    string xID6,
                                                            string xDateFrom,
                                                            string xDateTo)
        {
            try
            {
                List<LabTestData> xLst = new();
                SqlDataReader myReader = null;
                var DBComm1 = "SELECT * FROM dbo.PTM_PrjDCData1 WHERE xDCDefID6 = @xID6";
                if (xDateFrom != "")
                {
                    // Both bounds must parse as numbers; input that does not parse throws, and the
                    // method returns an empty list.
                    var xDateF = Convert.ToDouble(xDateFrom);
                    var xDateT = Convert.ToDouble(xDateTo);
                    DBComm1 += " AND xDate >= " + xDateF.ToString() + "  AND xDate <= " + xDateT.ToString();
                }

                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;
                msqlCmd.Parameters.AddWithValue("@xID6", xID6 ?? "");

                myReader = msqlCmd.ExecuteReader();
                xLst = LabTestDatas.ActualDBDownLoad(myReader, xColNames);
                myReader.Close();
                return xLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }


        public static List<LabTestData> DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlDataReader myReader = null;
                var DBComm1 = "SELECT * FROM dbo.PTM_PrjDCData1";
                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;
                myReader = msqlCmd.ExecuteReader();
                myReader.Close();
                return mLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }

        public static List<LabTestData> DownLoad_Day(SqlConnection DBConn, string xDate)
        {
            try
            {
                List<LabTestData> xLst = new List<LabTestData>();
                SqlDataReader myReader = null;
                var DBComm1 = "SELECT * FROM dbo.PTM_PrjDCData1  WHERE xDate = @xDate ";
                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;
                msqlCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                myReader = msqlCmd.ExecuteReader();
                myReader.Close();
                return xLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }

        /// <summary>
        /// Filters PTM_PrjDCData1 on both xDCDefID6 and xUserId, with nulls sent as empty strings.
        /// </summary>
        public static List<LabTestData> DownLoadBy6_User(SqlConnection DBConn, string xID6, string xUserID)
        {
            try
            {
                List<LabTestData> xLst = new List<LabTestData>();
                SqlDataReader myReader = null;
                var DBComm1 = "SELECT * FROM dbo.PTM_PrjDCData1  WHERE xDCDefID6 = @xID6 AND xUserId = @xUserID";
                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;
                msqlCmd.Parameters.AddWithValue("@xID6", xID6 ?? "");
                msqlCmd.Parameters.AddWithValue("@xUserID", xUserID ?? "");
                myReader = msqlCmd.ExecuteReader();
                myReader.Close();
                return xLst;
            }
            catch
            {
                return new List<LabTestData>();
            }
        }

        #endregion DataAccess


        #region DataAccess2

        /// <summary>
        /// Returns a copy, so callers that change the returned list leave the shared list as it is.
        /// </summary>
        public static List<LabTestData> xGetList()
        {
            try { return mLst.ToList(); } catch { return new List<LabTestData>(); }
        }

        /// <summary>
        /// Sums one column of TBName, used as given with no prefix, optionally over an inclusive
        /// numeric xDate range that is built the same way as in DownLoadBy6_DateRange.
        /// </summary>
        public static double xGetColTotal(SqlConnection DBConn, string TBName, string xColName, string xDateFrom, string xDateTo)
        {
            try
            {
                var DBComm1 = "SELECT SUM([" + xColName.Replace("]", "]]") + "]) FROM dbo.[" + TBName.Replace("]", "]]") + "]";
                if (xDateFrom != "")
                {
                    var xDateF = Convert.ToDouble(xDateFrom);
                    var xDateT = Convert.ToDouble(xDateTo);
                    DBComm1 += " WHERE xDate >= " + xDateF.ToString() + "  AND xDate <= " + xDateT.ToString();
                }

                SqlCommand msqlCmd = new(DBComm1, DBConn);
                msqlCmd.CommandType = CommandType.Text;

                // The scalar is unboxed straight to double. A result of any other type, such as
                // the DBNull that SUM returns over no rows, throws, and the method returns 0.
                return (double)msqlCmd.ExecuteScalar();
            }
            catch { return 0; }
        }

        #endregion DataAccess2

    }
}
