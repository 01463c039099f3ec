/*
 * Reads and writes data-collection tables whose name is "PTM_RDC_" plus a suffix the caller gives,
 * and also queries the table PTM_PrjDCData1. These tables hold five fixed columns (user,
 * timestamp, file name, lat/long and date) plus value columns the caller names. Uploads take
 * semicolon-separated text lines and build batched INSERT statements from literal values.
 * Downloads turn each row into an RDCData and join its named columns back into one
 * semicolon-separated value. Table and column names are bracket-quoted through SqlName, while
 * filter values go through SQL parameters. Nearly every method swallows exceptions and returns
 * false, zero or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using CQSQLBase;
using CQBClasses;

namespace DaldaDex
{
    public static class RDCDatas
    {

        /// <summary>
        /// Builds a bracket-quoted SQL Server identifier, doubling closing brackets so the name
        /// cannot end the quoting early; for example a]b becomes [a]]b]. Null becomes [].
        /// </summary>
        private static string SqlName(string xName)
        {
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Inserts text lines into the table PTM_RDC_ plus xTBName, 100 lines per INSERT, with the
        /// same batch loop and stop condition as the field book upload. Returns true once all
        /// batches are sent, even if some lines were skipped. Returns false on the first exception,
        /// leaving earlier batches in the table.
        /// </summary>
        public static bool UpLoadDBActual(  SqlConnection      DBConn        ,
                                            string             xTBName       , 
                                            string             FixString     , 
                                            List<string>       xLstColName   , 
                                            List<string>       xLstData      )   
        {
        try
        {

            xTBName = "PTM_RDC_" + xTBName;

            int mRowCounter = 0;
            int mRowCounter1 = 0;




            string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            // The five fixed columns come first: FixString supplies the values of the first four,
            // and each line's first part fills xDate.
            string xColStrTextOnly = "xUserId,xTimeStamp,xIFileName,xLatLong,xDate";

            for (int c = 0; c < xLstColName.Count; c++)
            {
                // Each caller column is appended bracket-quoted, so names with spaces or brackets
                // still form valid SQL.
                xColStrTextOnly = xColStrTextOnly + "," + SqlName(xLstColName[c]);
            }

            do
            {
                bool xsFlag = false;
                StringBuilder xStrBuilder = new StringBuilder();
                for (int i = 0; i < 100; i++)
                {
                    mRowCounter = mRowCounter1 * 100 + i;
                    if (mRowCounter < xLstData.Count)
                    {

                        string xvalue1 = string.Empty;

                        // Line format: the xDate value first, then one part per column name in the
                        // same order, all separated by ';'.
                        List<string> xTemp = (xLstData[mRowCounter].Split(';')).ToList();

                        // A line whose part count is not the number of columns plus one is skipped
                        // without notice.
                        if (xTemp.Count == xLstColName.Count + 1)
                        {
                            for (int dNo = 0; dNo < xTemp.Count; dNo++)
                            {
                                // Single quotes inside a value are doubled so the value stays
                                // inside its literal.
                                xvalue1 = xvalue1 + "','" + xTemp[dNo].Replace("'", "''");

                            }

                            // Example with columns A and B and the line "d1;5;7": xvalue1 becomes
                            // "','d1','5','7", and Substring(1) drops its first quote, giving
                            // ",'d1','5','7". The appended row is then "(" + FixString +
                            // ",'d1','5','7')". FixString is inserted unchanged, so it must
                            // already be quoted literals separated by commas, with no trailing
                            // comma.
                            xStrBuilder.Append(",(" + FixString + xvalue1.Substring(1) + "')");
                            xsFlag = true;
                        }
                    }
                }
                mRowCounter1 = mRowCounter1 + 1;
                if (xsFlag)
                {
                    string xSqlStr = "INSERT INTO dbo." + SqlName(xTBName) + "  (" + xColStrTextOnly + ") VALUES" + xStrBuilder.ToString().Substring(1);
                    CQSQL.ExeNonQuery(DBConn,xSqlStr,true);
                }

            }
            while (mRowCounter < xLstData.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Turns each row into an RDCData: six fixed columns are read by name, and the columns
        /// listed in xColNames are joined in order with ';' into xValue, so values 5 and 7 give
        /// "5;7". A listed name missing from the result makes the whole call return an empty list,
        /// dropping rows already read. An empty xColNames does the same, because Substring(1) on an
        /// empty string throws.
        /// </summary>
        public static List<RDCData> ActualDBDownLoad(SqlDataReader oReader, List<string> xColNames)
        {
            try
            {
                List<RDCData> rLst = new List<RDCData>();
                while (oReader.Read())
                {
                    string xvalue = string.Empty;

                    for (int i = 0; i < xColNames.Count; i++)
                    {
                        xvalue = xvalue + ";" + oReader[xColNames[i]].ToString().Trim();
                    }
                    RDCData xTemp = new RDCData();
                    xTemp.xID = oReader["xID"].ToString().Trim();
                    xTemp.xDate = oReader["xDate"].ToString().Trim();
                    xTemp.xUserId = oReader["xUserId"].ToString().Trim();
                    xTemp.xTimestamp = oReader["xTimestamp"].ToString().Trim();
                    xTemp.xLatLong = oReader["xLatLong"].ToString().Trim();
                    xTemp.xIFileName = oReader["xIFileName"].ToString().Trim();

                    xTemp.xValue = xvalue.Substring(1);

                    rLst.Add(xTemp);

                }
                return rLst;
            }
            catch
            {
                return new List<RDCData>();
            }
        }




        public static  void Delete(SqlConnection    DBConn          , 
                                      string        TBName          ,
                                      string        xStrIDs         )
        {
            try
            {
                TBName = "PTM_RDC_" + TBName;

                List<string> xIDs = (xStrIDs ?? "").Split(',').Select(p => p.Trim()).ToList();
                SqlCommand cmd = new SqlCommand("DELETE FROM dbo." + SqlName(TBName) + "  WHERE xID IN (" + string.Join(",", xIDs.Select((p, n) => "@xID" + n)) + ")", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                for (int n = 0; n < xIDs.Count; n++)
                {
                    cmd.Parameters.AddWithValue("@xID" + n, xIDs[n]);
                }
                cmd.ExecuteNonQuery();

                mLst.RemoveAll(p => p.xID == xStrIDs);

            }
            catch
            {
            }
        }


        /// <summary>
        /// Copies all rows from PTM_PrjDCData into PTM_PrjDCData1, then empties the old table only
        /// when the copy reports success, so a failed copy leaves the source rows in place. Errors
        /// are ignored.
        /// </summary>
        public static void TransferLecacyData(SqlConnection DBConn)
        {
            try
            {
                string xSqlStr = "INSERT INTO dbo.PTM_PrjDCData1 (xDate,xDCDefID6,xValue,xUserId,xTimestamp,xIFileName,xLatLong)  SELECT xDate,xDCDefID6,xValue,xUserId,xTimestamp,xIFileName,xLatLong FROM dbo.PTM_PrjDCData";

                bool xResult =  CQSQL.ExeNonQuery(DBConn, xSqlStr,false);

                if (!xResult)
                {
                    return;
                }


                xSqlStr = "DELETE dbo.PTM_PrjDCData  ";

                CQSQL.ExeNonQuery(DBConn, xSqlStr,false);

            }
            catch
            {
            }
        }
        
        
        /// <summary>
        /// Returns every row of PTM_RDC_ plus xTBName whose xDate equals the argument exactly,
        /// parsed by ActualDBDownLoad; the list is empty on error.
        /// </summary>
        public static List<RDCData> DownLoadBy6_Day (SqlConnection        DBConn         , 
                                                     List<string>         xColNames      ,
                                                     string               xTBName        ,
                                                     string               xDate          )
        {
            try
            {
                xTBName = "PTM_RDC_" + xTBName;

                List<RDCData> rLst = new List<RDCData>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo."+SqlName(xTBName)+"  WHERE xDate=@xDate ", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader, xColNames);
                }
            }
            catch
            {
                return new List<RDCData>();
            }
        }

        public static List<RDCData> DownLoadBy6_Month (SqlConnection       DBConn         , 
                                                       List<string>        xColNames      ,
                                                       string              xTBName        ,
                                                       string              xMonth         )
        {
            try
            {

                xTBName = "PTM_RDC_" + xTBName;


                List<RDCData> rLst = new List<RDCData>();
                // Matches rows on the first six characters of xDate, so xMonth must be exactly
                // those six characters in the stored format.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo."+SqlName(xTBName)+"   WHERE LEFT(xDate,6) =@xMonth", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xMonth", xMonth ?? "");
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    rLst = ActualDBDownLoad(oReader, xColNames);
                }
                return rLst;
            }
            catch
            {
                return new List<RDCData>();
            }
        }


        /// <summary>
        /// Loads the whole PTM_RDC_ table for xTBName with no filter.
        /// </summary>
        public static List<RDCData> DownLoadBy6(SqlConnection DBConn, List<string> xColNames, string xTBName)
        {
            try
            {
                xTBName = "PTM_RDC_" + xTBName;


                List<RDCData> rLst = new List<RDCData>();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo." + SqlName(xTBName), DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    rLst = ActualDBDownLoad(oReader, xColNames);
                }
                return rLst;
            }
            catch
            {
                return new List<RDCData>();
            }
        }



        /// <summary>
        /// Reads PTM_PrjDCData1 rather than a PTM_RDC_ table, for one xDCDefID6 value, optionally
        /// limited to an inclusive xDate range. An empty xDateFrom means no range is applied.
        /// </summary>
        public static List<RDCData> DownLoadBy6_DateRange(SqlConnection DBConn, List<string> xColNames, string xID6, string xDateFrom, string xDateTo)
        {
       
            try
            {
                List<RDCData> rLst = new List<RDCData>();
                string xSql = "SELECT * FROM dbo.PTM_PrjDCData1 WHERE xDCDefID6 = @xID6";
     

                if (xDateFrom != "")
                {

                    // The bounds are parsed as numbers and written back as number text, so SQL
                    // compares them numerically. An empty or nonnumeric xDateTo throws here and
                    // the method returns an empty list, while null in either bound converts to 0.
                    double xDateFrom1 = Convert.ToDouble(xDateFrom);
                    double xDateTo1 = Convert.ToDouble(xDateTo);

                    xSql = xSql + " AND xDate >= " + xDateFrom1.ToString() + "  AND xDate <= " + xDateTo1.ToString();

                }

                SqlCommand cmd = new SqlCommand(xSql, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xID6", xID6 ?? "");
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    rLst =  ActualDBDownLoad(oReader, xColNames);

                }

                return rLst;
            }
            catch
            {
                return new List<RDCData>();
            }
        }

        public static List<RDCData> DownLoad (  SqlConnection     DBConn     )
        {
            try
            {

                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjDCData1", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                }
                return mLst;
            }
            catch
            {
                return new List<RDCData>();
            }
        }

 
        
        public static List<RDCData> DownLoad_Day (  SqlConnection          DBConn          , 
                                                    string                 xDate           )
        {
        try
        {
            List<RDCData> rLst = new List<RDCData>();
            SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjDCData1  WHERE xDate=@xDate ", DBConn);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@xDate", xDate ?? "");
            using (SqlDataReader oReader = cmd.ExecuteReader())
            {
            }
            return rLst;
        }
        catch
        {
            return new List<RDCData>();
        }
    }

    public static List<RDCData> DownLoadBy6_User (SqlConnection        DBConn          , 
                                                  string               xID6            ,
                                                  string               xUserID         )
    {
        try
        {
            List<RDCData> rLst = new List<RDCData>();
            SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjDCData1  WHERE xDCDefID6=@xID6 AND xUserId = @xUserID", DBConn);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@xID6", xID6 ?? "");
            cmd.Parameters.AddWithValue("@xUserID", xUserID ?? "");
            using (SqlDataReader oReader = cmd.ExecuteReader())
            {
            }
            return rLst;
        }
        catch
        {
            return new List<RDCData>();
        }
    }


        /// <summary>
        /// Process-wide cache of RDCData; xGetList hands callers a new list holding its items.
        /// </summary>
        private static List<RDCData> mLst = new List<RDCData>();
        public static List<RDCData> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<RDCData>();
            }
        }

        /// <summary>
        /// Sums one column of TBName, which is used as given, without the PTM_RDC_ prefix the other
        /// methods add. The sum can be limited to an inclusive numeric xDate range, built the same
        /// way as in DownLoadBy6_DateRange. Any error returns 0, including the NULL result SUM
        /// gives when no rows match, because a DBNull cannot be cast to double.
        /// </summary>
        public static double xGetColTotal(  SqlConnection   DBConn       ,
                                            string          TBName       ,
                                            string          xColName     , 
                                            string          xDateFrom    , 
                                            string          xDateTo      )
        {
            try
            {
                List<RDCData> rLst = new List<RDCData>();

                string xSql = "SELECT SUM(" + SqlName(xColName) + ") FROM dbo."+SqlName(TBName);

                if (xDateFrom !="")
                {

                    double xDateFrom1 = Convert.ToDouble(xDateFrom);
                    double xDateTo1 = Convert.ToDouble(xDateTo);

                    xSql = xSql + " WHERE xDate >= " + xDateFrom1.ToString() + "  AND xDate <= " + xDateTo1.ToString();

                }


                SqlCommand cmd = new SqlCommand(xSql, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                return (double) cmd.ExecuteScalar();
            }
            catch
            {
                return 0;
            }
        }



    }
}
