/*
 * Moves the resource hierarchy between the shared in-memory list and CSV files, and reorders
 * entries within it. Resource IDs are 3, 6, 9 or 12 characters long, and each ID starts with its
 * parent's ID, so the code finds children by length and prefix. Export walks the list group by
 * group. Import rebuilds one group from a file, uploads it and reloads it. The capacity file pair
 * writes 9-level rows as name, capacity and distance columns and reads that same column order
 * back. The move methods swap sequence numbers between neighbouring siblings, upload the parent's
 * children and rebuild the tree view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class MyBookResS
    {
        /// <summary>
        /// Shared store for every resource level, used by all the static methods of this partial
        /// class. Edits made here only reach the database through the upload calls.
        /// </summary>
        static List<Resource> mLst = new List<Resource>();
        /// <summary>
        /// Writes a four-level CSV in tree order: each top-level item from xGetList3, then its
        /// 6-char children, each with its 9-char children, each with its 12-char children. Any
        /// exception ends the method silently, so a failed export leaves no message.
        /// </summary>
        public static void xWriteAllToFile(string xFileName, bool xOpen = true)
        {
            try
            {
                StringBuilder strB = new StringBuilder();
                // Deleting first means the StreamWriter below always starts a fresh file rather
                // than relying on its overwrite.
                if (File.Exists(xFileName)) { File.Delete(xFileName); }
                List<Resource> xLst = xGetList3();
                string x;
                x = "xID,Code,Name,Desc,Unit,Rate";
                strB.AppendLine(x);
                for (int iC = 0; iC < xLst.Count; iC++)
                {
                    string xID3 = xLst[iC].xID;
                    // Top-level rows carry "-" in the Unit and Rate columns because no unit or
                    // rate is written for them.
                    x = xLst[iC].xID + "," + xLst[iC].xCode + "," + xLst[iC].xName + "," + xLst[iC].xDescription + ",-,-";
                    strB.AppendLine(x);
                    // Children are found by exact length plus parent prefix. For example, "101004"
                    // is listed under "101" but "101004007" is not, since its length is 9. Sorting
                    // by xSeqNo makes the file follow the user's chosen order.
                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
                    for (int i = 0; i < xLst6.Count; i++)
                    {
                        x = xLst6[i].xID + "," + xLst6[i].xCode + "," + xLst6[i].xName + "," + xLst6[i].xDescription + "," + MyBookUnits.xGetNameFromID(xLst6[i].xUnitID) + "," + xLst6[i].xRate.ToString();
                        strB.AppendLine(x);
                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int j = 0; j < xLst9.Count; j++)
                        {
                            // The unit name is looked up once per 9-level row because its 12-level
                            // rows below reuse it instead of their own xUnitID.
                            string xUnit12 = MyBookUnits.xGetNameFromID(xLst9[j].xUnitID);
                            x = xLst9[j].xID + "," + xLst9[j].xCode + "," + xLst9[j].xName + "," + xLst9[j].xDescription + "," + xUnit12 + "," + xLst9[j].xRate.ToString();
                            strB.AppendLine(x);
                            // Only 12-level rows whose xAUorBrand is "B" are exported, and they
                            // keep the order FindAll returns rather than being sorted by xSeqNo.
                            List<Resource> xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[j].xID && p.xAUorBrand == "B");
                            for (int k = 0; k < xLst12.Count; k++)
                            {
                                x = xLst12[k].xID + "," + xLst12[k].xCode + "," + xLst12[k].xName + "," + xLst12[k].xDescription + "," + xUnit12 + "," + xLst12[k].xRate.ToString();
                                strB.AppendLine(x);
                            }
                        }
                    }
                }
                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(strB.ToString());
                sw.Close();
                if (xOpen)
                {
                    // UseShellExecute hands the path to the shell, so the CSV opens in whatever
                    // program is associated with the extension.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch { }
        }
        /// <summary>
        /// Replaces every descendant of group xID3 with the rows of a CSV laid out like
        /// xWriteAllToFile's output. It returns false on the first invalid row, and LineNo then
        /// holds that row's 1-based file line. The rules checked are: the unit exists; the ID, code
        /// and name are not already in mLst; and the trimmed ID length is 6, 9 or 12.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn, string xFileName, string xID3, out int LineNo)
        {
            LineNo = 1;
            try
            {
                StreamReader sr = new StreamReader(xFileName);
                string x = "";
                bool quit = false;
                string[] xText;
                // This first reader is only used to read one line. The rows are read from the
                // second reader opened below.
                x = sr.ReadLine();

                xDeleteDependancy(xID3);
                // Only descendants are dropped here; the 3-char group row itself (length 3) stays
                // in mLst.
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);

                sr = new StreamReader(xFileName);
                LineNo = 1;
                // Accepted rows get consecutive sequence numbers in file order, so the third
                // accepted row gets 100002. Rows of different levels share one counter.
                int xID6SeqNo = 100000;
                sr.ReadLine();
                do
                {
                    LineNo = LineNo + 1;
                    x = sr.ReadLine();
                    if (x == null) { break; }
                    xText = x.Split(',');
                    // Lines with fewer than six comma-separated fields, such as blank lines, are
                    // skipped silently and do not stop the import.
                    if (xText.Count() > 5)
                    {
                        // Apostrophes in the first six fields become spaces before any check runs,
                        // so the uniqueness checks compare the altered text.
                        xText[0] = xText[0].Replace("'", " ");
                        xText[1] = xText[1].Replace("'", " ");
                        xText[2] = xText[2].Replace("'", " ");
                        xText[3] = xText[3].Replace("'", " ");
                        xText[4] = xText[4].Replace("'", " ");
                        xText[5] = xText[5].Replace("'", " ");

                        if (!MyBookUnits.xIsUnitNameExits(xText[4]))
                        {
                            MessageBox.Show("Invalid Unit : " + xText[4] + " : LineNo : "+ LineNo.ToString());
                            quit = true; break;
                        }
                        // The duplicate check compares the untrimmed ID, while the length check
                        // below uses the trimmed ID.
                        if (mLst.Exists(p => p.xID == xText[0]))
                        {
                            MessageBox.Show("ID Already Exists : " + xText[0]);
                            quit = true; break;
                        }
                        int xLen = xText[0].Trim().Length;
                        if (xLen != 6 && xLen != 9 && xLen != 12  )
                        {
                            MessageBox.Show("Invalid ID Length : " + xText[0]);
                            quit = true; break;
                        }
                        if (mLst.Exists(p => p.xCode == xText[1]))
                        {
                            MessageBox.Show("Code Already Exists : " + xText[1]);
                            quit = true; break;
                        }
                        if (mLst.Exists(p => p.xName == xText[2]))
                        {
                            MessageBox.Show("Name Already Exists : " + xText[2]);
                            quit = true; break;
                        }

                        // The post-increment passes the current counter value and then advances it
                        // for the next accepted row.
                        xAdd(xText[0], xText[1], xText[2], xText[3], xText[4], xText[5], xID6SeqNo++);
                    }
                } while (x != null);
                sr.Close();
                if (quit)
                {
                    // A bad row puts the group back as stored, since nothing was written.
                    DownLoadGrp(DBConn, xID3, false);
                    // After the reload, any in-memory changes from the rows read so far are
                    // replaced by the stored group.
                    return false;
                }
                // Collects every entry whose first three characters match the group, including the
                // group row itself, so the upload covers the whole subtree.
                List<Resource> xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == xID3).ToList();
                UpLoadByID3(DBConn, xLst, xID3);
                // Reloading after the upload makes mLst match what the database now holds for the
                // group.
                DownLoadGrp(DBConn, xID3, false);
                return true;
            }
            catch (Exception excpt)
            {
                MessageBox.Show(excpt.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads name, capacity and distance rows (the layout xWriteFileForCapacity writes) and
        /// applies them to resources matched by exact trimmed name. It then uploads the whole list
        /// once. Unknown names only raise a message and reading continues. Any exception, including
        /// an empty file, skips the upload without a message.
        /// </summary>
        public static void xReadFileCapacity(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                Double xCapacity = 0;
                Double xMTDist = 0;
                // The header is read only to move past it. On an empty file ReadLine returns null
                // and Trim throws, which the catch swallows.
                String xHeader = sr.ReadLine().Trim();
                while (sr.EndOfStream == false)
                {
                    String[] xLSplit = sr.ReadLine().Trim().Split(',');
                    // Lines with fewer than three fields, such as blank lines, are ignored. Extra
                    // fields beyond the third are not read.
                    if (xLSplit.Length >= 3)
                    {
                        Resource xRes = new Resource();
                        if (xGetByName(xLSplit[0].Trim(), out xRes) == false)
                        {
                            MessageBox.Show("InValid Resource Name" + xLSplit[0].Trim());
                        }
                        else
                        {
                            // TryParse writes 0 when a value is not numeric. For example, "abc"
                            // gives a capacity of 0 rather than keeping the previous row's value.
                            Double.TryParse(xLSplit[1].Trim(), out xCapacity);
                            Double.TryParse(xLSplit[2].Trim(), out xMTDist);
                            // Every resource matched in the file is also marked for rounding,
                            // whatever its values.
                            xRes.xRoundOff = true;
                            xRes.xCapacity = xCapacity;
                            xRes.xMTDist = xMTDist;
                        }
                    }
                }
                UpLoadAll(DBConn);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Exports capacity and distance for 9-level resources in a scope chosen by xID036's shape:
        /// "-" selects all of them, a 3-char ID selects those under that group, and a 6-char ID
        /// selects those under that item. Any other length produces a file with only the header.
        /// </summary>
        public static void xWriteFileForCapacity(string xID036, bool xOpen=true)
        {
            try
            {
                Resource xRes = xGetByID(xID036, "-");
                // The timestamp runs to the second, so each export normally gets a new file name.
                // The delete below only matters for two exports in the same second.
                string xFilePath = GVar.Path.Drive + @"MyBook\ResCapacity-" + xRes.xName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(xFilePath)) { File.Delete(xFilePath); }

                StringBuilder strB = new StringBuilder();

                strB.AppendLine("Resource,Capacity,Club Distance");
                List<Resource> xRes6 = new List<Resource>();

                if (xID036 == "-")
                {
                    // IDs are sorted as numbers rather than as strings. Because every ID in the
                    // list has the same length, the order is the same as string order; for
                    // example, 101001002 comes before 101001010.
                    xRes6 = mLst.FindAll(p => p.xID.Length == 9).OrderBy(p => Convert.ToInt64(p.xID)).ToList();
                }
                else if (xID036.Length == 3)
                {
                    xRes6 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0,3) == xID036).OrderBy(p => Convert.ToInt64(p.xID)).ToList();
                }
                else if (xID036.Length == 6)
                {
                    xRes6 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID036).OrderBy(p => Convert.ToInt64(p.xID)).ToList();
                }
                for (int i = 0; i < xRes6.Count; i++)
                {
                    // The column order matches what xReadFileCapacity reads, so an edited export
                    // can be read straight back in.
                    String xText = xRes6[i].xName + "," + xRes6[i].xCapacity + "," + xRes6[i].xMTDist;
                    strB.AppendLine(xText);
                }
                StreamWriter File1 = new StreamWriter(xFilePath);
                File1.Write(strB);
                File1.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFilePath) { UseShellExecute = true });
                }

            }
            catch { }
        }
        /// <summary>
        /// Moves the selected 12-level node one place up or down among the children of its 9-level
        /// parent by swapping sequence numbers with its neighbour. The parent's children are then
        /// uploaded and the tree is rebuilt. Nothing changes when the selection is missing, the
        /// selection is not at tree depth 3, the parent has fewer than two children, or the node is
        /// already at the end it is moving toward.
        /// </summary>
        public static void UpOrDown12(SqlConnection DBConn, String xResGrId, TreeView TV, bool MoveUp)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }
            if (TV.SelectedNode.Level != 3)
            {
                return;
            }
            string xID = TV.SelectedNode.Name;
            List<Resource> xList12 = new List<Resource>();
            if (xID.Length != 12) { return; }
            xList12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID.Substring(0, 9));
            if (xList12.Count < 2) { return; }
            xList12 = xList12.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
            // Reversing for a downward move lets the same loop treat "previous in the list" as
            // "next below". For example, with sequences A=1, B=2 and C=3, moving B down reverses
            // the list to C, B, A and swaps B with C, leaving B=3 and C=2.
            if (MoveUp == false)
            {
                xList12.Reverse();
            }
            if (xList12[0].xID == xID) { return; }
            for (int i = 1; i < xList12.Count; i++)
            {
                if (xList12[i].xID == xID)
                {
                    int xSeqNo = xList12[i].xSeqNo;
                    xList12[i].xSeqNo = xList12[i - 1].xSeqNo;
                    xList12[i - 1].xSeqNo = xSeqNo;
                }
            }
            // Only the children of this one 9-level parent are uploaded, because only their
            // sequence numbers changed.
            UpLoad12(DBConn, xID.Substring(0, 9));
            xPopTVAll(TV, "B");
            // Reselecting chains key lookups from the group down. It expects xPopTVAll to key each
            // node by its ID at every level, or the chain hits a missing node.
            TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID.Substring(0, 9)].Nodes[xID];
        }
        /// <summary>
        /// Same swap-and-upload step as UpOrDown12, applied to a 9-level node among the children of
        /// its 6-level parent. The selection must be at tree depth 2.
        /// </summary>
        public static void UpOrDown9(SqlConnection DBConn, String xResGrId, TreeView TV, bool MoveUp)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }
            if (TV.SelectedNode.Level != 2)
            {
                return;
            }
            string xID = TV.SelectedNode.Name;
            List<Resource> xList9 = new List<Resource>();
            if (xID.Length != 9) { return; }
            xList9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID.Substring(0, 6));
            if (xList9.Count < 2) { return; }
            // Order by sequence number so that list neighbours are display neighbours before the
            // swap.
            xList9 = xList9.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
            if (MoveUp == false)
            {
                xList9.Reverse();
            }
            if (xList9[0].xID == xID) { return; }
            for (int i = 1; i < xList9.Count; i++)
            {
                if (xList9[i].xID == xID)
                {
                    int xSeqNo = xList9[i].xSeqNo;
                    xList9[i].xSeqNo = xList9[i - 1].xSeqNo;
                    xList9[i - 1].xSeqNo = xSeqNo;
                }
            }
            UpLoad9(DBConn, xID.Substring(0, 6));
            xPopTVAll(TV, "B");
            TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID];
        }
        /// <summary>
        /// Same swap-and-upload step, applied to a 6-level node among the children of its 3-level
        /// group. The selection must be at tree depth 1.
        /// </summary>
        public static void UpOrDown6(SqlConnection DBConn, String xResGrId, TreeView TV, bool MoveUp)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }
            if (TV.SelectedNode.Level != 1)
            {
                return;
            }
            string xID = TV.SelectedNode.Name;
            List<Resource> xList6 = new List<Resource>();
            if (xID.Length != 6) { return; }
            xList6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3));
            if (xList6.Count < 2) { return; }
            xList6 = xList6.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
            if (MoveUp == false)
            {
                xList6.Reverse();
            }
            if (xList6[0].xID == xID) { return; }
            for (int i = 1; i < xList6.Count; i++)
            {
                if (xList6[i].xID == xID)
                {
                    int xSeqNo = xList6[i].xSeqNo;
                    xList6[i].xSeqNo = xList6[i - 1].xSeqNo;
                    xList6[i - 1].xSeqNo = xSeqNo;
                }
            }
            // The upload is scoped to the group, matching the sibling set whose sequence numbers
            // changed.
            UpLoad6(DBConn, xID.Substring(0, 3));
            xPopTVAll(TV, "B");
            TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
        }

        /// <summary>
        /// Exact, case-sensitive match against names already in memory. The database is not
        /// queried.
        /// </summary>
        public static bool NameExists(string xName)
        {
            return mLst.Exists(p => p.xName == xName);
        }
        /// <summary>
        /// Exact, case-sensitive match against IDs held in mLst.
        /// </summary>
        public static bool IDExists(string xID)
        {
            return mLst.Exists(p => p.xID == xID);
        }
        /// <summary>
        /// Makes sure the top-level row exists for group IDs 101, 103 to 108 and 110 to 114,
        /// creating it both in memory and in the database when absent. Any other ID does nothing.
        /// Repeated calls add nothing once the row exists.
        /// </summary>
        public static void xCheckGroup(string xGroupID, SqlConnection DBConn)
        {
            if (xGroupID == "101")
            {
                if (mLst.Find(p => p.xID == "101") == null)
                {
                    Resource xAdd101 = new Resource("101", "CMAT", "Construction Material", "Construction Material", "0", 0, 1, 0);
                    mLst.Add(xAdd101);
                    // The new row is uploaded on its own, so other unsaved changes in mLst are not
                    // written by this call.
                    UpLoadSingle(DBConn, xAdd101);
                }
            }
            if (xGroupID == "103")
            {
                if (mLst.Find(p => p.xID == "103") == null)
                {
                    Resource xAdd103 = new Resource("103", "MANP", "Manpower", "Manpower", "0", 0, 11, 0);
                    mLst.Add(xAdd103);
                    UpLoadSingle(DBConn, xAdd103);
                }
            }
            if (xGroupID == "104")
            {
                if (mLst.Find(p => p.xID == "104") == null)
                {
                    Resource xAdd104 = new Resource("104", "MACH", "Machinery", "Machinery", "0", 0, 14, 0);
                    mLst.Add(xAdd104);
                    UpLoadSingle(DBConn, xAdd104);
                }
            }
            if (xGroupID == "105")
            {
                if (mLst.Find(p => p.xID == "105") == null)
                {
                    Resource xAdd105 = new Resource("105", "TRAN", "Material Transportation", "Material Transportation", "0", 0, 17, 0);
                    mLst.Add(xAdd105);
                    UpLoadSingle(DBConn, xAdd105);
                }
            }
            if (xGroupID == "106")
            {
                if (mLst.Find(p => p.xID == "106") == null)
                {
                    Resource xAdd106 = new Resource("106", "SERV", "Services", "Services", "0", 0, 21, 0);
                    mLst.Add(xAdd106);
                    UpLoadSingle(DBConn, xAdd106);
                }
            }
            if (xGroupID == "107")
            {
                if (mLst.Find(p => p.xID == "107") == null)
                {
                    Resource xAdd107 = new Resource("107", "Financial", "Financial", "Financial", "0", 0, 22, 0);
                    mLst.Add(xAdd107);
                    UpLoadSingle(DBConn, xAdd107);
                }
            }
            if (xGroupID == "108")
            {
                if (mLst.Find(p => p.xID == "108") == null)
                {
                    Resource xAdd108 = new Resource("108", "B2B", "B2B", "B2B", "0", 0, 23, 0);
                    mLst.Add(xAdd108);
                    UpLoadSingle(DBConn, xAdd108);
                }
            }
            if (xGroupID == "110")
            {
                if (mLst.Find(p => p.xID == "110") == null)
                {
                    Resource xAdd110 = new Resource("110", "FINAL", "Final Res Road", "Final Res Road", "0", 0, 110, 0);
                    mLst.Add(xAdd110);
                    UpLoadSingle(DBConn, xAdd110);
                }
            }
            if (xGroupID == "111")
            {
                if (mLst.Find(p => p.xID == "111") == null)
                {
                    Resource xAdd111 = new Resource("111", "FINAL-Rail", "Final Res Rail", "Final Res Rail", "0", 0, 111, 0);
                    mLst.Add(xAdd111);
                    UpLoadSingle(DBConn, xAdd111);
                }
            }
            if (xGroupID == "112")
            {
                if (mLst.Find(p => p.xID == "112") == null)
                {
                    Resource xAdd112 = new Resource("112", "FINAL-Canal", "Final Res Canal", "Final Res Canal", "0", 0, 112, 0);
                    mLst.Add(xAdd112);
                    UpLoadSingle(DBConn, xAdd112);
                }
            }
            if (xGroupID == "113")
            {
                if (mLst.Find(p => p.xID == "113") == null)
                {
                    Resource xAdd113 = new Resource("113", "FINAL-Energy", "Final Res Energy", "Final Res Energy", "0", 0, 113, 0);
                    mLst.Add(xAdd113);
                    UpLoadSingle(DBConn, xAdd113);
                }
            }
            if (xGroupID == "114")
            {
                if (mLst.Find(p => p.xID == "114") == null)
                {
                    Resource xAdd114 = new Resource("114", "FINAL-Building", "Final Res Building", "Final Res Building", "0", 0, 114, 0);
                    mLst.Add(xAdd114);
                    UpLoadSingle(DBConn, xAdd114);
                }
            }
        }
    }

    /// <summary>
    /// Serializable record pairing a new and an old resource ID and name. The constructor copies
    /// its four arguments into the fields in the same order.
    /// </summary>
    [Serializable]
    public class MyBookResMerge
    {
        public String xNewResID;
        public String xOldResID;
        public String xNewResName;
        public String xOldResName;
        public MyBookResMerge(String xxNewResID, String xxOldResID, String xxNewResName, String xxOldResName)
        {
            xNewResID = xxNewResID;
            xOldResID = xxOldResID;
            xNewResName = xxNewResName;
            xOldResName = xxOldResName;
        }
    }
}
