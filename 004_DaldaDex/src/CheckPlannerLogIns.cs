/*
 * Registers the current user's session through stored procedures and clears a set of xDel_ tables.
 * The login, logout and forced-logout calls each send the user name from
 * GVar.ConnString.mUserName, the local time and the machine name. The liveness check sends only
 * the user name and machine. The login and liveness calls read output parameters to learn whether
 * another user holds the session and report that user's name through an out argument. The stored
 * procedures decide what is recorded; this code only passes values in and reads results back.
 */
using CQBClasses;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace DaldaDex
{
    public class CheckPlannerLogIns
    {
        #region LOGIN

        public static bool RegisterLogIn(SqlConnection DBCQConn, out string xCurUserIfAny)
        {
            xCurUserIfAny = "";
            try
            {
                SqlCommand DBComm = new SqlCommand("dbo.xLogIN", DBCQConn);
                DBComm.CommandType = CommandType.StoredProcedure;

                DBComm.Parameters.Add(new SqlParameter("@xUserIn", GVar.ConnString.mUserName));
                // Local time is sent as 14 digits, year first on a 24-hour clock, with no
                // separators.
                DBComm.Parameters.Add(new SqlParameter("@xDateTime", System.DateTime.Now.ToString("yyyyMMddHHmmss")));
                DBComm.Parameters.Add(new SqlParameter("@MachineID", System.Environment.MachineName));
                // The output is declared as VarChar(100); the procedure fills it with the name of
                // any user it finds already logged in.
                SqlParameter parameter = DBComm.Parameters.Add("@xCurUserIfAny", SqlDbType.VarChar, 100);
                DBComm.Parameters["@xCurUserIfAny"].Direction = ParameterDirection.Output;


                DBComm.ExecuteNonQuery();


                // An output the procedure never set comes back as DBNull, whose text is "", so it
                // counts as a free session and the login succeeds, as do "-" and null.
                if (parameter.Value == null || (parameter.Value.ToString() == "") || (parameter.Value.ToString() == "-"))
                {
                    return true;
                }
                else
                {
                    // Finding our own name means the session is already ours, so the login still
                    // succeeds.
                    if (GVar.ConnString.mUserName == parameter.Value.ToString())
                    {
                        return true;
                    }
                    else
                    {
                        // Only this path fills xCurUserIfAny, which is how a caller tells "someone
                        // else is logged in" apart from an error: both return false, but an error
                        // leaves the string empty.
                        xCurUserIfAny = parameter.Value.ToString();
                        return false;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                // Errors are always shown here, unlike RegisterLogOut, which fails silently.
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return false;
            }
        }

        public static bool RegisterLogOut(SqlConnection DBCQConn)
        {
            try
            {
                SqlCommand DBComm = new SqlCommand("dbo.xLogOut", DBCQConn);
                DBComm.CommandType = CommandType.StoredProcedure;
                DBComm.Parameters.Add(new SqlParameter("@xUserIn", GVar.ConnString.mUserName));
                DBComm.Parameters.Add(new SqlParameter("@xDateTime", System.DateTime.Now.ToString("yyyyMMddHHmmss")));
                DBComm.Parameters.Add(new SqlParameter("@MachineID", System.Environment.MachineName));
                DBComm.ExecuteNonQuery();


                return true;
            }
            catch (System.Exception)
            {
                // Any failure during logout is swallowed without a message; only the false return
                // reports it.
                return false;
            }
        }

        public static bool ForceLogOut(SqlConnection DBCQConn)
        {
            try
            {
                SqlCommand DBComm = new SqlCommand("dbo.xForceLogOut", DBCQConn);
                DBComm.CommandType = CommandType.StoredProcedure;
                DBComm.Parameters.Add(new SqlParameter("@xUserIn", GVar.ConnString.mUserName));
                DBComm.Parameters.Add(new SqlParameter("@xDateTime", System.DateTime.Now.ToString("yyyyMMddHHmmss")));
                DBComm.Parameters.Add(new SqlParameter("@MachineID", System.Environment.MachineName));
                DBComm.ExecuteNonQuery();

                return true;
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return false;
            }
        }

        public static bool LogInIsAlive(SqlConnection DBCQConn, out string xUserOut)
        {
            xUserOut = "";
            try
            {
                SqlCommand DBComm = new SqlCommand("dbo.xLogInIsAlive", DBCQConn);
                DBComm.CommandType = CommandType.StoredProcedure;

                DBComm.Parameters.Add(new SqlParameter("@xUserIn", GVar.ConnString.mUserName));
                DBComm.Parameters.Add(new SqlParameter("@MachineID", System.Environment.MachineName));

                SqlParameter DBPxUserIsAlive = new SqlParameter();
                DBPxUserIsAlive.ParameterName = "@xUserIsAlive";
                // Setting an int value before execution makes SqlClient infer an Int type, because
                // the parameter's type is never declared.
                DBPxUserIsAlive.Value = 0;
                DBPxUserIsAlive.Direction = ParameterDirection.Output;
                DBComm.Parameters.Add(DBPxUserIsAlive);

                SqlParameter DBPXUserOut = new SqlParameter("@xUserOut", SqlDbType.VarChar, 100);
                DBPXUserOut.Direction = ParameterDirection.Output;
                DBComm.Parameters.Add(DBPXUserOut);

                DBComm.ExecuteNonQuery();
                // Any positive value means alive. If the procedure leaves the value as DBNull, the
                // conversion throws and the catch returns false.
                if (System.Convert.ToInt32(DBPxUserIsAlive.Value) > 0)
                {
                    return true;
                }
                else
                {
                    // DBNull becomes "", so a false result with an empty user name looks the same
                    // whether no holder was found or the call failed.
                    xUserOut = DBPXUserOut.Value.ToString();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public static void Delete_Tables_MB(SqlConnection dbConn)
        {
            try
            {
                // Each table name is "xDel_" plus an xV2 value, so an xV2 of "Items" gives DELETE
                // FROM xDel_Items;. An exception ends the loop early and is swallowed.
                var L = TBStrs.GetTables_MB().Select(p => p.xV2).ToList();
                for (int i = 0; i < L.Count; i++)
                {
                    string strSql = "DELETE FROM  xDel_" + L[i]  + ";";
                    DBFunctions.ExeNonQuery(dbConn, strSql, false);
                }
            }
            catch
            {
            }
        }


        #endregion



    }
}
