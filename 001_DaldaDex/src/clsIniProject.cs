using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public class clsIniProject
    {
        public static bool IniProject()
        {
            // Set Global Project Properties
            ProjectPropertys.xInitialiseGlobalVariable(gCur.WFID3);
            // Set Global Dwg Setups
            DwgSetups.xInitialiseGlobalVariable();
            // Set Global Line Properties
            LineProps.xInitialiseGlobalVariable();
            // This runs after the global setups above, which it may rely on.
            using (var DBConn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj)) { DBConn.Open(); SelLists.xCheckDefaultSelection(DBConn); }

            return true;
        }
    }
}
