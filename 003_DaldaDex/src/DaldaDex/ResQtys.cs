/*
 * Holds one static list of ResPCQty records, shared by all callers, and stores it as XML in
 * ResQty.cqd under BaseVar.FolderName. xDeserialize replaces the list from that file, and
 * xSerialize writes it back.
 */
namespace DaldaDex {
    using CQBClasses;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class ResQtys {
        public static string mResID;
        private static string mFileName = BaseVar.FolderName + "ResQty.cqd";
        private static List<ResPCQty> mLst = new List<ResPCQty>();

        /// <summary>
        /// Save failures are reported to the user in a message box.
        /// </summary>
        internal static void xSerialize() {
            if (!BaseFunctions.xXmlSerialize(mLst, mFileName))
                MessageBox.Show("Quantities could not be saved.");
        }

        public static void xDeserialize() {
            mLst = new List<ResPCQty>();
            mLst = (List<ResPCQty>)BaseFunctions.xXmlDeserialize(mLst, mFileName);
            // A null result from the load becomes an empty list, so the list is not left null.
            if (mLst == null) mLst = new List<ResPCQty>();
        }
    }
}
