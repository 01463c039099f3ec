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
       public static List<DrareRel.MBUser> xLstUsers = new List<DrareRel.MBUser>(); //Data User
       public static List<DrareRel.MBPrjUser> xLstPrjUsers = new List<DrareRel.MBPrjUser>(); //Data User yang lihat prj tertentu        
    }
}
