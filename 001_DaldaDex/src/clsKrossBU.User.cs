using System.Collections.Generic;

namespace DaldaDex
{
    //Kumpulan User Login 
    internal class BUUserLogins
    {
       /// <summary>
       /// Static fields, so all code in the assembly reads and changes one shared copy of these
       /// lists.
       /// </summary>
       public static List<CQBClasses.MBUser> xLstUsers = new List<CQBClasses.MBUser>(); //Data User
       public static List<CQBClasses.MBPrjUser> xLstPrjUsers = new List<CQBClasses.MBPrjUser>(); //Data User yang lihat prj tertentu        
    }
}
