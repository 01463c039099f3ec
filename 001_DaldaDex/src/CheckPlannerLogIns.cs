/*
 * Calls the login-tracking stored procedures dbo.xLogIN, dbo.xLogOut, dbo.xForceLogOut and
 * dbo.xLogInIsAlive, each keyed by the user name in GVar.ConnString.mUserName and by
 * Environment.MachineName; the first three also send the current local time. Answers come back
 * through output parameters and are folded into a bool plus, where relevant, another user's name.
 * Delete_Tables_MB separately empties a set of xDel_ tables named by TBStrs.GetTables_MB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public class CheckPlannerLogIns
    {
        public static bool RegisterLogIn(SqlConnection DBCQConn, out string xCurUserIfAny)
        {
            xCurUserIfAny = "";

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.xLogIN", DBCQConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@xUserIn", CQBClasses.GVar.ConnString.mUserName));
                // The time is sent as a 14-digit local string ordered year, month, day, hour,
                // minute, second, not as a date type.
                cmd.Parameters.Add(new SqlParameter("@xDateTime", DateTime.Now.ToString("yyyyMMddHHmmss")));
                cmd.Parameters.Add(new SqlParameter("@MachineID", Environment.MachineName));
                SqlParameter op1 = cmd.Parameters.Add("@xCurUserIfAny", SqlDbType.VarChar, 100);
                cmd.Parameters["@xCurUserIfAny"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                // A NULL output arrives as DBNull, whose string is "", so it counts as no other
                // user.
                if(op1.Value == null || op1.Value.ToString() == "" || op1.Value.ToString() == "-") return true;

                if(CQBClasses.GVar.ConnString.mUserName == op1.Value.ToString()) return true;

                xCurUserIfAny = op1.Value.ToString();
                return false;
            }
            catch(Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fails silently with false, unlike ForceLogOut, which also shows the error.
        /// </summary>
        public static bool RegisterLogOut(SqlConnection DBCQConn)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.xLogOut", DBCQConn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@xUserIn", CQBClasses.GVar.ConnString.mUserName));
                cmd.Parameters.Add(new SqlParameter("@xDateTime", DateTime.Now.ToString("yyyyMMddHHmmss")));
                cmd.Parameters.Add(new SqlParameter("@MachineID", Environment.MachineName));

                cmd.ExecuteNonQuery();
                return true;
            }
            catch(Exception)  { return false; }
        }

        public static bool ForceLogOut(SqlConnection DBCQConn)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.xForceLogOut", DBCQConn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@xUserIn", CQBClasses.GVar.ConnString.mUserName));
                cmd.Parameters.Add(new SqlParameter("@xDateTime", DateTime.Now.ToString("yyyyMMddHHmmss")));
                cmd.Parameters.Add(new SqlParameter("@MachineID", Environment.MachineName));

                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); return false; }
        }

        public static bool LogInIsAlive(SqlConnection DBCQConn, out string xUserOut)
        {
            xUserOut = "";
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.xLogInIsAlive", DBCQConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@xUserIn", CQBClasses.GVar.ConnString.mUserName));
                cmd.Parameters.Add(new SqlParameter("@MachineID", Environment.MachineName));

                SqlParameter p1 = new SqlParameter();
                p1.ParameterName = "@xUserIsAlive";
                // Giving the output parameter an int value without setting a SqlDbType lets its
                // type be inferred as Int.
                p1.Value         = 0;
                p1.Direction     = ParameterDirection.Output;
                cmd.Parameters.Add(p1);

                SqlParameter op1 = cmd.Parameters.Add("@xUserOut", SqlDbType.VarChar, 100);
                cmd.Parameters["@xUserOut"].Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // A NULL flag makes Convert.ToInt32 throw, so the call ends in the catch and
                // returns false with xUserOut still "".
                if (Convert.ToInt32(p1.Value) > 0)
                    return true;

                xUserOut = op1.Value.ToString();
                return false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Empties the table named xDel_ plus each xV2 value from TBStrs.GetTables_MB, so "ABC"
        /// gives "DELETE FROM  xDel_ABC;". An exception ends the loop silently.
        /// </summary>
        public static void Delete_Tables_MB(SqlConnection dbConn)
        {
            try
            {
                List<string> xLst = TBStrs.GetTables_MB().Select(p => p.xV2).ToList();

                for(int i=0; i < xLst.Count; i++)
                {
                    string xSQL = "DELETE FROM  xDel_" + xLst[i] + ";";
                    DBFunctions.ExeNonQuery(dbConn, xSQL, false);
                }
            }
            catch { }
        }
    }
}
