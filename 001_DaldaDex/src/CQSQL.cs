/*
 * Runs caller-supplied SQL text on an already open SqlConnection and reduces each outcome to a
 * plain value: true or false, an int or double scalar, or a list of trimmed strings. Exceptions
 * never leave these methods. They become false, 0 or an empty list, and a message box shows the
 * error with the SQL when GVar.xTesting or xShowError is set.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;

namespace DaldaDex
{
    public class CQSQL
    {
        /// <summary>
        /// Returns true once the statement has executed and false on any exception, so a caller
        /// cannot tell why it failed unless the message box is enabled.
        /// </summary>
        public static bool ExeNonQuery(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(xSQL, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                return true;
            }
            catch (Exception Ex)
            {
                if (GVar.xTesting || xShowError)
                {
                    string errStr = Ex.Message + " : " + xSQL;
                    System.Windows.Forms.MessageBox.Show(errStr);
                }
            }
            return false;
        }

        /// <summary>
        /// Binds the given parameters before executing, and a null array adds none. A SqlParameter
        /// can belong to only one command's collection, so callers build fresh parameter objects
        /// for each call.
        /// </summary>
        public static bool ExeNonQuery(SqlConnection DBConn, string xSQL, bool xShowError, params SqlParameter[] xParams)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(xSQL, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                if (xParams != null) cmd.Parameters.AddRange(xParams);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                return true;
            }
            catch (Exception Ex)
            {
                if (GVar.xTesting || xShowError)
                {
                    string errStr = Ex.Message + " : " + xSQL;
                    System.Windows.Forms.MessageBox.Show(errStr);
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the first overload, except that the error message is shown every time, whatever
        /// GVar.xTesting holds.
        /// </summary>
        public static bool ExeNonQueryWithErrMsg(SqlConnection DBConn, string xSQL)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(xSQL, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                return true;
            }
            catch (Exception Ex)
            {
                string errStr = Ex.Message + " : " + xSQL;
                System.Windows.Forms.MessageBox.Show(errStr);
            }
            return false;
        }

        /// <summary>
        /// Returns the first column of the first row as an int by way of its string form, so a
        /// COUNT of 5 gives "5" and then 5. No rows, NULL and any failure all give 0, and so does
        /// 2.5, because Convert.ToInt32 rejects the string "2.5".
        /// </summary>
        public static int ExeScaler(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                using (SqlCommand DBComm = new SqlCommand())
                {
                    DBComm.Connection  = DBConn;
                    DBComm.CommandText = xSQL;

                    Object xObj = DBComm.ExecuteScalar();
                    if (xObj != DBNull.Value && (xObj != null))
                    {
                        return Convert.ToInt32(xObj.ToString());
                    }
                }
            }
            catch (Exception Ex)
            {
                if (GVar.xTesting || xShowError)
                {
                    string errStr = Ex.Message + " : " + xSQL;
                    System.Windows.Forms.MessageBox.Show(errStr);
                } 
            }
            return 0;
        }

        /// <summary>
        /// Converts the scalar straight to double without the string step, so decimal and float
        /// results keep their fraction; any exception, including a failed conversion, returns 0.
        /// </summary>
        public static double ExeScaler1(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                using (SqlCommand DBComm = new SqlCommand())
                {
                    DBComm.Connection  = DBConn;
                    DBComm.CommandText = xSQL;

                    // Convert accepts float, int or decimal results; a NULL result
                    // ends up returning 0.
                    return Convert.ToDouble(DBComm.ExecuteScalar());
                }
            }
            catch (Exception Ex)
            {
                if (GVar.xTesting || xShowError)
                {
                    string errStr = Ex.Message + " : " + xSQL;
                    System.Windows.Forms.MessageBox.Show(errStr);
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the query by placing the table name inside [dbo].[...] and the column name as
        /// written, then returns each distinct value trimmed. A NULL value becomes an empty string,
        /// and any error gives an empty list.
        /// </summary>
        public static List<string> ExeGetDistList(SqlConnection DBConn, string xTBName, string ColName)
        {
            try
            {
                List<string> xLst = new List<string>();

                SqlCommand cmd = new SqlCommand("SELECT DISTINCT(" + ColName + ")  FROM  [dbo].[" + xTBName + "] ", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader Dr = cmd.ExecuteReader())
                {
                    while (Dr.Read())
                    {
                        // Trimming happens after DISTINCT, so " A" and "A" come back as two equal
                        // entries.
                        xLst.Add(Dr[0].ToString().Trim());
                    }
                }
                return xLst;
            }
            catch (Exception) { return new List<string>(); }
        }

        public static List<string> ExeGetDistList(SqlConnection DBConn, string xTBName, string ColName1, string ColValue1, string ColName2)
        {
            try
            {
                List<string> xLst = new List<string>();

                SqlCommand cmd = new SqlCommand("SELECT DISTINCT(" + ColName2 +
                    ")  FROM  [dbo].[" + xTBName + "] WHERE " + ColName1 + " = @ColValue1", DBConn);
                cmd.Parameters.Add(new SqlParameter("@ColValue1", (object)ColValue1 ?? ""));

                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader Dr = cmd.ExecuteReader())
                {
                    while (Dr.Read())
                    {
                        xLst.Add(Dr[0].ToString().Trim());
                    }
                }
                return xLst;
            }
            catch (Exception) { return new List<string>(); }
        }
    }
}
