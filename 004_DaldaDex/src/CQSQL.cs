/*
 * Static helpers that run SQL text against a connection the caller supplies and turn every failure
 * into a return value instead of an exception: false, 0 or an empty list. The connection is never
 * opened, closed or disposed here, so a closed connection makes each call fail and return its
 * failure value. Error text, with the SQL appended, appears in a message box only when
 * GVar.xTesting or the caller's xShowError is set; ExeNonQueryWithErrMsg always shows it, and the
 * two list readers never do.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{

    public class CQSQL
    {

        /// <summary>
        /// Returns true when the statement ran, whatever the number of rows it touched, so an
        /// UPDATE that matches nothing still gives true.
        /// </summary>
        public static bool ExeNonQuery(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                SqlCommand DBComm = new SqlCommand(xSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                DBComm.ExecuteNonQuery();
                DBComm.Dispose();

                return true;
            }
            catch (Exception Ex)
            {
                // With both flags off the error is dropped and only the false return shows that
                // the statement failed.
                if (GVar.xTesting || xShowError)
                {
                    MessageBox.Show(Ex.Message + " : " + xSQL);
                }
                return false;
            }
        }

        public static bool ExeNonQuery(SqlConnection DBConn, string xSQL, SqlParameter[] xParams, bool xShowError = false)
        {
            try
            {
                SqlCommand DBComm = new SqlCommand(xSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                // A null array runs the statement with no parameters, just like the overload
                // above.
                if (xParams != null)
                {
                    DBComm.Parameters.AddRange(xParams);
                }
                DBComm.ExecuteNonQuery();
                DBComm.Dispose();

                return true;
            }
            catch (Exception Ex)
            {
                if (GVar.xTesting || xShowError)
                {
                    MessageBox.Show(Ex.Message + " : " + xSQL);
                }
                return false;
            }
        }

        /// <summary>
        /// Same as the first ExeNonQuery, except that the message box appears on every failure
        /// whatever GVar.xTesting says.
        /// </summary>
        public static bool ExeNonQueryWithErrMsg(SqlConnection DBConn, string xSQL)
        {
            try
            {
                SqlCommand DBComm = new SqlCommand(xSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                DBComm.ExecuteNonQuery();
                DBComm.Dispose();

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message + " : " + xSQL);
                return false;
            }
        }

        /// <summary>
        /// 0 comes back alike for a real zero, a NULL result, a query that returns no rows and any
        /// error.
        /// </summary>
        public static int ExeScaler(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                using (SqlCommand DBComm = new SqlCommand())
                {
                    DBComm.Connection = DBConn;
                    DBComm.CommandText = xSQL;
                    object DBObj = DBComm.ExecuteScalar();
                    if (DBObj != DBNull.Value && DBObj != null)
                    {
                        // The value goes through its text form, so a result whose text is not a
                        // whole number, such as 2.5, throws here and falls to the catch, which
                        // returns 0.
                        return Convert.ToInt32(DBObj.ToString());
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception Ex)
            {
                if (GVar.xTesting || xShowError)
                {
                    MessageBox.Show(Ex.Message + " : " + xSQL);
                }
                return 0;
            }
        }

        /// <summary>
        /// Unlike ExeScaler, the object is converted directly, so a result of 2.5 stays 2.5 instead
        /// of ending as 0.
        /// </summary>
        public static Double ExeScaler1(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                using (SqlCommand DBComm = new SqlCommand())
                {
                    DBComm.Connection = DBConn; DBComm.CommandText = xSQL;
                    // Any numeric result is converted to Double. A NULL or empty result
                    // returns 0.
                    object DBObj = DBComm.ExecuteScalar();
                    return (DBObj == null || DBObj == DBNull.Value) ? 0 : Convert.ToDouble(DBObj);
                }
            }
            catch (Exception Ex)
            {
                if (GVar.xTesting || xShowError)
                {
                    MessageBox.Show(Ex.Message + " : " + xSQL);
                }
                return 0;
            }
        }

        public static List<string> ExeGetDistList(SqlConnection DBConn, string xTBName, string ColName)
        {
            try
            {
                List<string> Lst = new List<string>();
                // The table and column names go into the SQL text exactly as given, so they must
                // be valid identifiers; only the first column is read from each row.
                SqlCommand DBComm = new SqlCommand("SELECT DISTINCT(" + ColName + ")  FROM  [dbo].[" + xTBName + "] ", DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = DBComm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A NULL value becomes an empty string. DISTINCT runs before trimming, so
                        // " A" and "A" are separate rows in SQL but both end up in the list as
                        // "A".
                        Lst.Add(dr[0].ToString().Trim());
                    }
                }
                return Lst;
            }
            catch
            {
                // An empty list can mean either no rows or a failure; the two cannot be told
                // apart.
                return new List<string>();
            }
        }

        public static List<string> ExeGetDistList(SqlConnection DBConn, string xTBName, string ColName1, string ColValue1, string ColName2)
        {
            try
            {
                List<string> Lst = new List<string>();
                // Only ColValue1 is passed as a parameter; ColName1, ColName2 and xTBName are
                // spliced into the SQL text.
                SqlCommand DBComm = new SqlCommand("SELECT DISTINCT(" + ColName2 + ")  FROM  [dbo].[" + xTBName + "] WHERE " + ColName1 + " = @ColValue1", DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                // A null ColValue1 is sent as an empty string, so it matches rows holding "" and
                // never rows holding NULL.
                DBComm.Parameters.AddWithValue("@ColValue1", (object)ColValue1 ?? "");
                using (SqlDataReader dr = DBComm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Lst.Add(dr[0].ToString().Trim());
                    }
                }
                return Lst;
            }
            catch
            {
                return new List<string>();
            }
        }
    }
}
