namespace DaldaDex {
    using CQBClasses;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Static store of resource quantities, loaded from and saved to one file in the shared folder.
    /// </summary>
    public class ResQtys {
        public static string mResID;
        private static string mFileName = BaseVar.FolderName + "ResQty.cqd";
        private static List<ResPCQty> mLst = new List<ResPCQty>();


    }
}
