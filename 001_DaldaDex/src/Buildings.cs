/*
 * Keeps one shared in-memory list of buildings in sync with a SQL Server table, a CSV file and
 * WinForms controls. Every method is static and reads or changes the same list. Edits from the
 * form change the list first and then push the changed rows to the table. Whole-table uploads
 * delete every row and re-insert the list in batches of 100. Loading from the table, a CSV file or
 * a caller's list replaces the whole list. Most methods catch every exception and return false, an
 * empty value or nothing instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;
using System.IO;
using CQBClasses;

namespace DaldaDex
{
    public class Buildings
    {
        /// <summary>
        /// Shared cache of every building. Lookups, the TreeView and the combo box all read from
        /// it, and uploads write it to the table.
        /// </summary>
        private static List<Building> mLst = new List<Building>();
        /// <summary>
        /// Table the SQL statements target, and also the base of the deleted-rows table name used
        /// by Recover.
        /// </summary>
        protected static string mTBName = "PTM_PrjBuilding";

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value stays null, and concatenation then yields an empty
        /// literal.
        /// </summary>
        private static string SqlText(string xValue)
        {  //Escape quotes for a SQL literal
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a value in quotes only when it holds a comma or a double quote, and doubles the
        /// inner quotes, e.g. 5" Block becomes "5"" Block".
        /// </summary>
        private static string CsvField(string xValue)
        {  //Quote a CSV field when needed
            if (xValue == null) return "";
            if (xValue.IndexOfAny(new char[] { ',', '"' }) < 0) return xValue;
            return "\"" + xValue.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Reverses CsvField. A quote opens a quoted field only at the start of a field, and inside
        /// it a doubled quote yields one quote, e.g. 1,"a,b",c gives ["1", "a,b", "c"]. An empty
        /// line gives one empty field.
        /// </summary>
        private static string[] CsvSplit(string xLine)
        {  //Split a CSV line, keeping quoted fields whole
            List<string> xFields = new List<string>(); StringBuilder xCur = new StringBuilder(); bool xInQ = false;
            for (int i = 0; i < xLine.Length; i++)
            {
                char c = xLine[i];
                if (xInQ)
                {
                    if (c == '"' && i + 1 < xLine.Length && xLine[i + 1] == '"') { xCur.Append('"'); i++; }
                    else if (c == '"') { xInQ = false; }
                    else { xCur.Append(c); }
                }
                else if (c == '"' && xCur.Length == 0) { xInQ = true; }
                else if (c == ',') { xFields.Add(xCur.ToString()); xCur.Clear(); }
                else { xCur.Append(c); }
            }
            // Adds the last field, because no comma follows it.
            xFields.Add(xCur.ToString());
            return xFields.ToArray();
        }

        public static bool UpLoadAll(SqlConnection DBConn) //Upload Whole List to DataBase
        {
            try
            {
                // The table is emptied before the rows are re-inserted, so the table ends up
                // matching mLst. The delete and the inserts run in one transaction, so a failed
                // insert keeps the stored rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + mTBName, false);

                bool xDone = ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch { return false; }
        }

        public static bool UpLoadSingle(SqlConnection DBConn, string xId3)
        {
            try
            {
                // Removes the existing row first so that the re-insert below does not duplicate
                // it.
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + mTBName + " WHERE xId3 = '" + SqlText(xId3) + "' ", false) == false) { return false; }
                // Find returns null when no building has this id; ActualDBUpLoad then throws on
                // it, catches that and returns false after the row has been deleted.
                Building T = mLst.Find(p => p.xId3 == xId3);

                return ActualDBUpLoad(DBConn, new List<Building>() { T });
            }
            catch { return false; }
        }

        /// <summary>
        /// Builds multi-row INSERT statements of up to 100 rows each. Every row is stamped with the
        /// current user ID and one shared timestamp. It returns false as soon as one statement
        /// fails.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<Building> xLst)
        {  //Post Whatever list is sent //The actual DB Upload
            try
            {
                StringBuilder Val1;
                int qty = 0, qrun = 0; string mDateString = System.DateTime.Now.ToString("yyyyMMddHHmmss");


                do
                {
                    Val1 = new StringBuilder();
                    for (int i1 = 0; i1 < 100; i1++)
                    {
                        // Index of the row across batches. For 250 rows, the batches cover 0 to
                        // 99, 100 to 199 and 200 to 249. The loop then stops, because qty reached
                        // 299.
                        qty = (qrun * 100) + i1;
                        if (qty < xLst.Count)
                            Val1.Append(",('" + SqlText(xLst[qty].xId3) +
                                  "','" + SqlText(xLst[qty].xCode) + "','" + SqlText(xLst[qty].xName) + "','" + SqlText(xLst[qty].xDesc) +
                               "'," + xLst[qty].xSeqNo.ToString() +
                               ",'" + SqlText(GVar.ConnString.UserID) + "','" + mDateString + "')");
                    }
                    qrun++;
                    // With exactly 100 rows, a second pass runs with nothing to append. This check
                    // skips an empty INSERT. An empty list returns true without sending anything.
                    if (Val1.Length > 0)
                    {
                        // Substring(1) drops the comma that leads the first row's values.
                        string SQLst1 = "INSERT INTO dbo." + mTBName + " (xId3,xCode,xName,xDesc,xSeqNo,xUserId,xTimeStamp) VALUES" + (Val1.ToString().Substring(1));

                        if (!CQSQL.ExeNonQuery(DBConn, SQLst1, false)) { return false; }
                    }
                }
                while (qty < xLst.Count);

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads every row into new Building objects, trimming the strings and parsing xSeqNo as an
        /// int. Any failure discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<Building> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<Building> Lst = new List<Building>();
                while (oReader.Read())
                {
                    Building T = new Building();

                    T.xId3 = oReader["xId3"].ToString().Trim();
                    T.xCode = oReader["xCode"].ToString().Trim();
                    T.xName = oReader["xName"].ToString().Trim();
                    T.xDesc = oReader["xDesc"].ToString().Trim();
                    T.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    Lst.Add(T);
                }
                return Lst;
            }
            catch { return new List<Building>(); }
        }

        public static void DownLoadAll(SqlConnection DBConn)  //Get Main List from the Database 
        {
            try
            {
                using SqlCommand Selectcmd = new SqlCommand(("SELECT * FROM dbo." + mTBName), DBConn);
                Selectcmd.CommandType = CommandType.Text;

                using SqlDataReader oReader = Selectcmd.ExecuteReader();
                // Runs only after ExecuteReader succeeds. A failure while reading rows leaves mLst
                // empty, because ActualDBDownLoad returns an empty list.
                mLst.Clear();
                // mLst is replaced only after a successful read. If the query fails, mLst keeps
                // its previous contents.
                mLst = ActualDBDownLoad(oReader);
            }
            catch { }
        }

        /// <summary>
        /// Copies back rows from the xDel_ table whose DelTimeStamp matches. mLst is not changed,
        /// so a DownLoadAll is needed to see them.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string SQLstr = " INSERT INTO dbo." + mTBName +
                                " (xId3,xCode,xName,xDesc,xSeqNo,xUserId,xTimeStamp)" +
                                " SELECT xId3,xCode,xName,xDesc,xSeqNo,xUserId,xTimeStamp" +
                                " FROM dbo.xDel_" + mTBName +
                                " WHERE DelTimeStamp = '" + SqlText(xDelTimeStamp) + "'";

                return CQSQL.ExeNonQuery(DBConn, SQLstr, false);
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces the cache with the caller's list. A null connection keeps the change in memory
        /// only; otherwise the table is rewritten to match.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<Building> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if (DBConn == null) { return; }
                UpLoadAll(DBConn);
            }
            catch { }
        }

        ////TV and txtBox related
        public static void xAddClick(SqlConnection DBConn, TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDesc)
        //xPopTV, xValidate
        {
            try
            {
                // Name and code are required, and an empty description takes the name.
                if (txtName.Text.Trim() == "") { MessageBox.Show("InValid Name"); return; }
                if (txtCode.Text.Trim() == "") { MessageBox.Show("InValid Code"); return; }
                if (txtDesc.Text.Trim() == "") { txtDesc.Text = txtName.Text.Trim(); }

                Building NewT = new Building();
                NewT.xId3 = xGetNewID3();
                NewT.xCode = txtCode.Text.Trim();
                NewT.xName = txtName.Text.Trim();
                NewT.xDesc = txtDesc.Text.Trim();
                NewT.xSeqNo = xGetNewSeqNo();

                // Must run before the Add, because the duplicate checks compare against mLst and
                // would otherwise match the new item itself.
                if (!xValidate(NewT)) { return; }

                // Adding first matters, because UpLoadSingle looks the building up in mLst by id.
                mLst.Add(NewT);     //UpLoad
                UpLoadSingle(DBConn, NewT.xId3);
                xPopTV(TV);

                // Works because xPopTV keys each node by its xId3.
                TV.SelectedNode = TV.Nodes[NewT.xId3];
            }
            catch { }
        }

        /// <summary>
        /// Changes the cached building in place and rewrites its row. An unknown id does nothing.
        /// xSeqNo is kept, and no duplicate check runs.
        /// </summary>
        public static void xUpDate(SqlConnection DBConn, string xId3, string xCode, string xName, string xDesc)
        {
            try
            {
                int index = mLst.FindIndex(p => p.xId3 == xId3);
                if (index == -1) return;

                mLst[index].xCode = xCode;
                mLst[index].xName = xName;
                mLst[index].xDesc = xDesc;

                UpLoadSingle(DBConn, xId3);
            }
            catch { }
        }

        public static void xUpdateClick(SqlConnection DBConn, TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDesc)
        {
            try
            {
                // Unlike add, only the name is required here; the code may be blank.
                if (TV.SelectedNode == null) return; //Not Selected 
                if (txtName.Text.Trim() == "") { MessageBox.Show("InValid Name"); return; }
                if (txtDesc.Text.Trim() == "") { txtDesc.Text = txtName.Text.Trim(); }

                string xId3 = TV.SelectedNode.Name;

                xUpDate(DBConn, xId3, txtCode.Text.Trim(), txtName.Text.Trim(), txtDesc.Text.Trim());
                xPopTV(TV);

                TV.SelectedNode = TV.Nodes[xId3];
            }
            catch { }
        }

        public static void xDeleteClick(SqlConnection DBConn, TreeView TV)    //xDelete
        { //Delete
            try
            {
                if (TV.SelectedNode == null) return;

                string xID3 = TV.SelectedNode.Name;

                // Removes the row from the table and then from the cache. The TreeView is not
                // changed here.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + mTBName + " WHERE xId3 = '" + SqlText(xID3) + "' ", false);

                mLst.RemoveAll(p => p.xId3 == xID3);
            }
            catch { }
        }

        public static void xDeleteAllClick(SqlConnection DBConn)    //xDeleteall
        { //Delete
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + mTBName, false);
                mLst.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the nodes in xSeqNo order, with xId3 as each node's key and the name as its
        /// text.
        /// </summary>
        public static void xPopTV(TreeView TV)
        { //Pop TV
            try
            {
                TV.Nodes.Clear();
                List<Building> T = Enumerable.ToList(mLst.OrderBy(p => p.xSeqNo));
                for (int x = 0; x < T.Count; x++)
                {
                    TV.Nodes.Add(T[x].xId3, T[x].xName);
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the text boxes from the building whose id is the selected node's key.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDesc)
        {  //Pop In Reverse
            try
            {
                if (TV.SelectedNode == null) return;
                string xID3 = TV.SelectedNode.Name;

                Building T = mLst.Find(p => p.xId3 == xID3);
                if (T == null) return;

                txtCode.Text = T.xCode;
                txtName.Text = T.xName;
                txtDesc.Text = T.xDesc;
            }
            catch { }
        }

        /// <summary>
        /// Renumbers the buildings from 0 in their current order, e.g. seqs 3, 7, 9 become 0, 1, 2.
        /// The sorted list holds the same objects as mLst, so the cache changes too, and the table
        /// is then rewritten.
        /// </summary>
        public static void xReOrderSeqNo(SqlConnection DBConn)
        { //ReOrder SeqNo
            try
            {
                List<Building> T = Enumerable.ToList(mLst.OrderBy(p => p.xSeqNo));
                for (int x = 0; x < T.Count; x++)
                {
                    T[x].xSeqNo = x;
                }
                UpLoadAll(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Swaps the selected building's xSeqNo with its neighbour among the ids of three
        /// characters, then rewrites the table and rebuilds the tree.
        /// </summary>
        public static void xMoveUpOrDown3(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                string sCode = TV.SelectedNode.Name;
                List<Building> T = new List<Building>();

                if (sCode.Length != 3) return; //Not Level3 - ILLEGAL

                T = mLst.FindAll(p => p.xId3.Length == 3);  //All Level3         

                if (T.Count < 2) return;   //NoChange

                T = Enumerable.ToList(T.OrderBy(p => Convert.ToInt32(p.xSeqNo)));

                //Check if there are duplicates of xSeqNo
                if (Enumerable.Count(T) != Enumerable.Count(Enumerable.Distinct(Enumerable.Select(T, p => p.xSeqNo))))
                {
                    for (int x = 0; x < T.Count; x++)
                    {
                        T[x].xSeqNo = x;
                    }
                }

                // Reversing makes the previous element the next-higher xSeqNo, so the same swap
                // loop also moves an item down.
                if (!MoveUp) { T.Reverse(); }
                if (T[0].xId3 == sCode) { return; } //Selected is already at Top                   

                for (int x = 1; x < T.Count; x++)
                {
                    if (T[x].xId3 == sCode)
                    {
                        // Trace for moving up with A=0, B=1, C=2 and C selected: C takes 1 and B
                        // takes 2, so C now sorts before B.
                        int temp = T[x].xSeqNo; T[x].xSeqNo = T[x - 1].xSeqNo; T[x - 1].xSeqNo = temp;
                    }
                }

                UpLoadAll(DBConn);
                xPopTV(TV);
                PTMFunctions.SelectNode(TV, sCode, false);
            }
            catch { }
        }

        public static bool WritetoFile(bool xOpenFile)
        {
            try
            {
                // The timestamp in the name makes each export a new file.
                string xFileName = GVar.Path.DataFile + "351_Building-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(xFileName)) File.Delete(xFileName);

                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine("xId3,Code,Name,Desc,xSeqNo");

                for (int i = 0; i < mLst.Count; i++)
                {
                    // Fields holding a comma or quote are quoted, so the columns stay in place on
                    // import.
                    xSB.AppendLine(CsvField(mLst[i].xId3) + "," + CsvField(mLst[i].xCode) + "," + CsvField(mLst[i].xName) + "," + CsvField(mLst[i].xDesc) + "," + mLst[i].xSeqNo.ToString());
                }

                StreamWriter xTW = new StreamWriter(xFileName);
                xTW.Write(xSB);
                xTW.Close();

                // Opens the file with its associated program through the shell.
                if (xOpenFile) { Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true }); }
                return true;
            }
            catch (Exception asdf)
            {
                MessageBox.Show(asdf.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with the file's rows and rewrites the table. A line needs at least
        /// four fields. The file's xSeqNo column is ignored, and numbers are assigned in file
        /// order.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader xSR = new StreamReader(xFileName);
                mLst.Clear(); string xRead = "";

                do
                {
                    xRead = xSR.ReadLine();
                    if (xRead == null) { break; }
                    string[] xArr = CsvSplit(xRead);
                    if (xArr.Length > 3)
                    {
                        Building xT = new Building();

                        xT.xId3 = xArr[0].Trim();
                        xT.xCode = xArr[1].Trim();
                        xT.xName = xArr[2].Trim();
                        xT.xDesc = xArr[3].Trim();
                        xT.xSeqNo = xGetNewSeqNo();

                        // Rows are checked against those already read, so a later duplicate code
                        // or name is dropped. The header line fails the numeric id check and is
                        // skipped. True is returned even when rows were dropped.
                        if (xValidate(xT)) { mLst.Add(xT); } //UpLoad to DB - Single or UpLoadAll at the end.
                    }

                } while (xRead != null);
                xSR.Close();
                UpLoadAll(DBConn);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Accepts only numeric ids from 100 to 999, and codes and names not already in mLst,
        /// compared without case. A duplicate shows a message; a bad id fails silently.
        /// </summary>
        private static bool xValidate(Building xT)
        {  //Validate
            try
            {
                if (Int32.TryParse(xT.xId3, out _) == false) { return false; }
                if (Convert.ToInt32(xT.xId3) < 100 || Convert.ToInt32(xT.xId3) > 999) { return false; }

                //Check for duplicates in code & name
                if (mLst.Exists(p => p.xCode.ToLower() == xT.xCode.ToLower()))
                {
                    MessageBox.Show("Duplicate Code");
                    return false;
                }
                if (mLst.Exists(p => p.xName.ToLower() == xT.xName.ToLower()))
                {
                    MessageBox.Show("Duplicate Name");
                    return false;
                }

                return true;
            }
            catch { return false; }
        }

        public static string xGetNameFromID(string xId3)
        {  //Get Name
            try
            {
                // "-" means no building has this id.
                if (mLst.Count == 0) return "-";
                Building T = mLst.Find(p => p.xId3 == xId3);
                if (T == null) return "-";

                return T.xName;
            }
            catch { return "-"; }
        }

        public static Building xGetByID(string xId3)
        {  //Get
            try
            {
                return mLst.Find(p => p.xId3 == xId3);
            }
            catch { return new Building(); }
        }

        /// <summary>
        /// Only the search name is trimmed before the case-insensitive match. When nothing matches,
        /// the method returns false and xID stays "-999999".
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {  //Get
            xID = "-999999";
            try
            {
                if (mLst.Count == 0) return false;
                Building xT = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());
                if (xT == null) return false;

                xID = xT.xId3;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// True means the search ran. xT is null when no id matches.
        /// </summary>
        public static bool xGetByID(string xId3, out Building xT)
        {  //Get
            xT = new Building();
            try
            {
                xT = mLst.Find(p => p.xId3 == xId3);
                return true;
            }
            catch { return false; }
        }

        public static List<Building> xGetList()
        {  //Get List
            try
            {
                // ToList returns a new list, so callers can add or remove items without changing
                // mLst. The Building objects themselves are shared.
                return Enumerable.ToList(mLst);
            }
            catch { return new List<Building>(); }
        }

        public static List<Building> xGetLstFromLstID(List<string> xLst)
        {
            try
            {
                return Enumerable.ToList(mLst.FindAll(p => xLst.Contains(p.xId3)));
            }
            catch { return new List<Building>(); }
        }

        /// <summary>
        /// Returns the highest numeric id of three characters plus one, e.g. 201 and 305 give
        /// "306". With none it returns "201". An id of 999 gives "1000", which xValidate rejects. A
        /// non-numeric id gives "".
        /// </summary>
        public static string xGetNewID3()
        {  //Get New Id3
            try
            {
                List<Building> T = Enumerable.ToList(Enumerable.OrderByDescending(mLst.FindAll
                                               (p => p.xId3.Length == 3), p => p.xId3));


                if (T.Count == 0) return "201";

                T = Enumerable.ToList(Enumerable.OrderByDescending(T, p => Convert.ToInt32(p.xId3)));

                return (Convert.ToString(Convert.ToInt32(T[0].xId3) + 1));
            }
            catch { return ""; }
        }

        /// <summary>
        /// Returns the highest xSeqNo plus one, or 1 when the list is empty. It returns 0 if an
        /// error occurs.
        /// </summary>
        public static int xGetNewSeqNo()
        {//Get New SeqNo
            try
            {
                if (mLst.Count == 0) { return 1; }
                List<Building> T = Enumerable.ToList(Enumerable.OrderByDescending(mLst, p => p.xSeqNo));
                if (T.Count == 0) { return 1; }

                return T[0].xSeqNo + 1;
            }
            catch { return 0; }
        }

        //Manual
        public static bool xExists(string xBuilding)
        {
            try
            {
                // Matches the name exactly, with case, unlike the case-insensitive checks in
                // xValidate.
                return mLst.Exists(p => p.xName == xBuilding);
            }
            catch { return false; }
        }

        public static void PopCmbAln(ComboBox cmb)
        {
            try
            {
                // Each item is a KeyValuePair, so the combo box shows the name (Value) and returns
                // the id (Key).
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                List<Building> T = Enumerable.ToList(Enumerable.OrderBy(mLst, p => p.xSeqNo));

                for (int x = 0; x < T.Count; x++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(T[x].xId3, T[x].xName));
                }
            }
            catch { }
        }
    }
}
