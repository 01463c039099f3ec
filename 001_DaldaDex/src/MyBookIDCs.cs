/*
 * Keeps a static in-memory list of MBIDC records that mirrors table dbo.PTM_MyBookIDC, and moves
 * that list between the database, comma-separated files, a TreeView and DevExpress spreadsheets.
 * Records form a tree by ID length: 3-, 6-, 9- and 12-character IDs, where a child's ID starts
 * with its parent's ID, so every nesting step here is a FindAll by length and prefix. DownLoad
 * fills the list, and the lookup, tree and sheet methods read it. The import and edit methods
 * change the list and then call UpLoad, which replaces every table row with the list's current
 * contents. A 9-character record's xV11 to xV16 act as column headings for the extra values of its
 * 12-character children, and the file and sheet methods for that level add one column per heading
 * that is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using System.Runtime.CompilerServices;

namespace DaldaDex
{
    /// <summary>
    /// Holds no instance state: every member is static and works on the one shared list mLst, so a
    /// change made through one caller is seen by all others in the process. Within this class the
    /// table is written only by UpLoad and the methods whose names start with DBDelete, and edits
    /// to mLst reach the table only when UpLoad runs.
    /// </summary>
    public class MyBookIDCs
    
    {
        /// <summary>
        /// The working copy of the table's rows. DownLoad, xReadFromFile, AddRange and
        /// xAddDefaultMyBookIDC replace its whole contents, xRead12 replaces the 12-character
        /// records under one parent, and xDelete_Dtl_9 and xSave_Dtl_9 edit one record in place. Of
        /// these, only xReadFromFile, xRead12, xDelete_Dtl_9 and xSave_Dtl_9 go on to write the
        /// result back through UpLoad.
        /// </summary>
        static List<DrareRel.MBIDC> mLst = new List<DrareRel.MBIDC>();
        

        /// <summary>
        /// Adds one named parameter and sends a null value as an empty string instead of DBNull, so
        /// a null field is stored as '' and DownLoad later reads it back as ''. AddWithValue takes
        /// the parameter's SQL type from the value's runtime type, so strings and doubles reach the
        /// server as different types.
        /// </summary>
        private static void xAddParam(SqlCommand sqlComm, string xName, object xValue)
        {
            sqlComm.Parameters.AddWithValue(xName, xValue ?? "");
        }

        /// <summary>
        /// Replaces the whole table with mLst: first it deletes every row, then it inserts the list
        /// in batches of 100 rows. Each row takes 18 parameters, so a batch takes 1800, which stays
        /// under SQL Server's limit of 2100 parameters per command. If an insert fails, the whole
        /// upload is rolled back, so the deleted rows come back, and the error is passed on.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            // Starts as null so the catch can tell when BeginTransaction itself failed before any
            // transaction existed.
            SqlTransaction zTran = null;
            try
            {
                // The delete runs before any insert, and one transaction covers the whole
                // upload. A failure partway through therefore undoes the delete and every batch.
                zTran = DBConn.BeginTransaction();
                using (SqlCommand zDel = new SqlCommand("DELETE FROM dbo.PTM_MyBookIDC", DBConn, zTran))
                {
                    zDel.ExecuteNonQuery();
                }
                // Fact is the absolute index into mLst for the current slot, and N is the number
                // of finished batches. Fact keeps its last value after the for loop, and the
                // do-while test uses it to decide whether rows remain.
                int Fact = 0;
                int N = 0;
                // Trace for 250 records: pass 0 covers indices 0-99, pass 1 covers 100-199, and
                // pass 2 fills 200-249, leaves Fact at 299 and stops. For exactly 200 records a
                // third pass finds no rows and inserts nothing. For an empty list the single pass
                // inserts nothing and the commit leaves the table empty.
                do
                {
                    bool zOK = false;
                    // Collects this batch's VALUES tuples, each one prefixed with a comma that is
                    // later stripped from the first.
                    StringBuilder x = new StringBuilder();
                    // A fresh command per batch lets every batch reuse the names @p0_ID to
                    // @p99_V16 without clashing with the previous batch's parameters.
                    SqlCommand sqlComm = new SqlCommand();
                    for (int i = 0; i < 100; i++)
                    {
                        // Example: batch N = 2 and slot i = 5 give Fact = 205.
                        Fact = N * 100 + i;
                        // Slots past the end of the list are skipped, so the last batch may hold
                        // fewer than 100 tuples.
                        if (Fact < mLst.Count)
                        {
                            // The prefix carries the slot number, so slot 7 yields names such as
                            // @p7_ID and @p7_Rate, which are unique within the command.
                            string zP = "@p" + i.ToString() + "_";
                            // The 18 placeholders must stay in the same order as the column list
                            // built into SQL2 below. A change to one needs the same change to the
                            // other and to the parameters added next.
                            x.Append(",(" +
                                                        zP + "ID" +
                                           "," + zP + "Code" +
                                           "," + zP + "Desc" +
                                           "," + zP + "Name" +

                             "," + zP + "UnitID" +
                             "," + zP + "IDCType" +
                             "," + zP + "IDCTypeValue" +
                             "," + zP + "SeqNo" +
                                          "," + zP + "V1" +
                             "," + zP + "V2" +
                             "," + zP + "V3" +
                             "," + zP + "Rate" +
                             "," + zP + "V11" +
                             "," + zP + "V12" +
                             "," + zP + "V13" +
                             "," + zP + "V14" +
                             "," + zP + "V15" +
                             "," + zP + "V16" +
                             ")");
                            xAddParam(sqlComm, zP + "ID", mLst[Fact].xID);
                            xAddParam(sqlComm, zP + "Code", mLst[Fact].xCode);
                            xAddParam(sqlComm, zP + "Desc", mLst[Fact].xDesc);
                            xAddParam(sqlComm, zP + "Name", mLst[Fact].xName);
                            xAddParam(sqlComm, zP + "UnitID", mLst[Fact].xUnitID);
                            xAddParam(sqlComm, zP + "IDCType", mLst[Fact].xIDCType);
                            // The double and int fields are sent as their ToString text under the
                            // current culture, while xRate below goes as a double.
                            xAddParam(sqlComm, zP + "IDCTypeValue", mLst[Fact].xIDCTypeValue.ToString());
                            xAddParam(sqlComm, zP + "SeqNo", mLst[Fact].xSeqNo.ToString());
                            xAddParam(sqlComm, zP + "V1", mLst[Fact].xV1);
                            xAddParam(sqlComm, zP + "V2", mLst[Fact].xV2);
                            xAddParam(sqlComm, zP + "V3", mLst[Fact].xV3);
                            xAddParam(sqlComm, zP + "Rate", mLst[Fact].xRate);
                            xAddParam(sqlComm, zP + "V11", mLst[Fact].xV11);
                            xAddParam(sqlComm, zP + "V12", mLst[Fact].xV12);
                            xAddParam(sqlComm, zP + "V13", mLst[Fact].xV13);
                            xAddParam(sqlComm, zP + "V14", mLst[Fact].xV14);
                            xAddParam(sqlComm, zP + "V15", mLst[Fact].xV15);
                            xAddParam(sqlComm, zP + "V16", mLst[Fact].xV16);
                            // Marks that the batch has at least one row. Without it, an empty
                            // batch would reach Substring(1) on an empty string and throw.
                            zOK = true;
                        }
                    }
                    // Advanced before the insert, so the next pass starts at index N*100 whether
                    // or not this batch inserted anything.
                    N++;
                    if (zOK)
                    {
                        // Substring(1) removes the leading comma, so two rows produce '
                        // VALUES(@p0_ID,...),(@p1_ID,...)'.
                        string SQL2 = "INSERT INTO dbo.PTM_MyBookIDC" +
                                                                  " (xID" +
                                                                  ",xCode" +
                                                                  ",xDesc" +
                                                                  ",xName" +

                                                                 ",xUnitID" +
                                                                  ",xIDCType" +
                                                                  ",xIDCTypeValue" +
                                                                  ",xSeqNo" +

                                                                 ",xV1" +
                                                                  ",xV2" +
                                                                  ",xV3" +
                             ",xRate" +
                             ",xV11" +
                             ",xV12" +
                             ",xV13" +
                             ",xV14" +
                             ",xV15" +
                             ",xV16" +
                             ")" +
                            " VALUES" + x.ToString().Substring(1);
                        sqlComm.CommandText = SQL2;
                        sqlComm.Connection = DBConn;
                        // The command must join the transaction opened above. SqlClient refuses to
                        // run a command without it on a connection that has a pending local
                        // transaction.
                        sqlComm.Transaction = zTran;
                        sqlComm.ExecuteNonQuery();
                    }
                } while (Fact < mLst.Count);

                // Reached only after the last batch, so the delete and every insert become visible
                // together.
                zTran.Commit();
                return;
            }
            catch
            {
                // Connection is null once the transaction has completed or the server has ended
                // it, and zTran is null when BeginTransaction threw. Rollback is therefore called
                // only while a live transaction remains to undo.
                if (zTran != null && zTran.Connection != null)
                {
                    zTran.Rollback();
                }
                // Rethrows the original exception; xReadFromFile and xRead12 catch it and show its
                // message.
                throw;
            }
        }


        /// <summary>
        /// Builds records from a reader that the caller opened and still owns, using the same
        /// column mapping as DownLoad, and returns them without touching mLst. Any failure while
        /// reading returns a new empty list, so the rows already read are dropped rather than
        /// returned in part.
        /// </summary>
        public static List<DrareRel.MBIDC> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                var zlist = new List<DrareRel.MBIDC>();
                // Holds each optional text column in turn so that an empty value can be skipped.
                string z;
                while (oReader.Read())
                {
                    DrareRel.MBIDC obj = new DrareRel.MBIDC();
                    // Text columns are trimmed, and a NULL column becomes an empty string because
                    // DBNull.Value.ToString() returns one.
                    obj.xID = oReader["xID"].ToString().Trim();
                    obj.xCode = oReader["xCode"].ToString().Trim();
                    obj.xDesc = oReader["xDesc"].ToString().Trim();
                    obj.xName = oReader["xName"].ToString().Trim();

                    obj.xUnitID = oReader["xUnitID"].ToString().Trim();
                    obj.xIDCType = oReader["xIDCType"].ToString().Trim();
                    // These two columns go through text before conversion. A NULL here becomes '',
                    // Convert rejects it, and the catch returns an empty list; parsing uses the
                    // current culture.
                    obj.xIDCTypeValue = Convert.ToDouble(oReader["xIDCTypeValue"].ToString());
                    obj.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    obj.xV1 = oReader["xV1"].ToString().Trim();
                    obj.xV2 = oReader["xV2"].ToString().Trim();
                    obj.xV3 = oReader["xV3"].ToString().Trim();


                    // xV11 to xV16 are set only when the trimmed text is non-empty, so a NULL or
                    // blank column leaves the field at whatever value a new MBIDC already holds.
                    z = oReader["xV11"].ToString().Trim();
                    if (z != null && z != "")
                    {
                        obj.xV11 = z;
                    }
                    z = oReader["xV12"].ToString().Trim();
                    if (z != null && z != "")
                    {
                        obj.xV12 = z;
                    }
                    z = oReader["xV13"].ToString().Trim();
                    if (z != null && z != "")
                    {
                        obj.xV13 = z;
                    }
                    z = oReader["xV14"].ToString().Trim();
                    if (z != null && z != "")
                    {
                        obj.xV14 = z;
                    }
                    z = oReader["xV15"].ToString().Trim();
                    if (z != null && z != "")
                    {
                        obj.xV15 = z;
                    }
                    z = oReader["xV16"].ToString().Trim();
                    if (z != null && z != "")
                    {
                        obj.xV16 = z;
                    }
                    // xRate is the only numeric column with an explicit NULL check; a NULL becomes
                    // 0 instead of ending the read.
                    if (oReader["xRate"] == DBNull.Value)
                    {
                        obj.xRate = 0;
                    }
                    else
                    {
                        obj.xRate = Convert.ToDouble(oReader["xRate"].ToString());
                    }

                    zlist.Add(obj);
                }
                return zlist;
            }
            catch
            {
                return new List<DrareRel.MBIDC>();
            }
        }
        
        
        /// <summary>
        /// Reloads mLst from the table. The list is cleared first, so when a row fails to convert
        /// the list keeps only the rows read before it. The error is shown in a message box and is
        /// not passed to the caller.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                // Rows come back in the database's xID order, and the tree, sheet and file methods
                // keep list order when they walk the hierarchy.
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_MyBookIDC ORDER BY xID", DBConn);
                sqlComm.CommandType = CommandType.Text;
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        string z;
                        DrareRel.MBIDC obj = new DrareRel.MBIDC();
                        obj.xID = oReader["xID"].ToString().Trim();
                        obj.xCode = oReader["xCode"].ToString().Trim();
                        obj.xDesc = oReader["xDesc"].ToString().Trim();
                        obj.xName = oReader["xName"].ToString().Trim();

                        obj.xUnitID = oReader["xUnitID"].ToString().Trim();
                        obj.xIDCType = oReader["xIDCType"].ToString().Trim();
                        // A NULL or non-numeric value in either of these columns throws here and
                        // ends the load at this row.
                        obj.xIDCTypeValue = Convert.ToDouble(oReader["xIDCTypeValue"].ToString());
                        obj.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                        obj.xV1 = oReader["xV1"].ToString().Trim();
                        obj.xV2 = oReader["xV2"].ToString().Trim();
                        obj.xV3 = oReader["xV3"].ToString().Trim();


                        // Blank optional columns are skipped, matching ActualDBDownLoad.
                        z = oReader["xV11"].ToString().Trim();
                        if (z != null && z != "")
                        {
                            obj.xV11 = z;
                        }
                        z = oReader["xV12"].ToString().Trim();
                        if (z != null && z != "")
                        {
                            obj.xV12 = z;
                        }
                        z = oReader["xV13"].ToString().Trim();
                        if (z != null && z != "")
                        {
                            obj.xV13 = z;
                        }
                        z = oReader["xV14"].ToString().Trim();
                        if (z != null && z != "")
                        {
                            obj.xV14 = z;
                        }
                        z = oReader["xV15"].ToString().Trim();
                        if (z != null && z != "")
                        {
                            obj.xV15 = z;
                        }
                        z = oReader["xV16"].ToString().Trim();
                        if (z != null && z != "")
                        {
                            obj.xV16 = z;
                        }
                        // NULL rates load as 0.
                        if (oReader["xRate"] == DBNull.Value)
                        {
                            obj.xRate = 0;
                        }
                        else
                        {
                            obj.xRate = Convert.ToDouble(oReader["xRate"].ToString());
                        }

                        mLst.Add(obj);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Reports the failure to the user and returns normally, so a caller cannot tell
                // from the return whether the list is complete.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Returns the next free 12-character ID under xID9 within xLst, which in xRead12 is the
        /// list being built rather than mLst. Children are found by length 12 and a matching
        /// 9-character prefix and are sorted by numeric value, so the first one is the highest.
        /// Example: with no children, xID9 905108102 gives 905108102101; once that exists, the next
        /// call gives 905108102102. Any exception, such as a non-numeric ID, returns an empty
        /// string.
        /// </summary>
        private static string xGetNewID12(string xID9, List<DrareRel.MBIDC> xLst)
        {
            try
            {
                string xID12;

                List<DrareRel.MBIDC> xLstTimp = xLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderByDescending(p => Convert.ToInt64(p.xID)).ToList();

                if (xLstTimp.Count() == 0)
                {
                    xID12 = xID9 + "101";
                    return xID12;
                }

                xID12 = Convert.ToString(Convert.ToInt64(xLstTimp[0].xID) + 1);
                return xID12;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Finds the first record in list order whose name equals xName, ignoring case. Only xName
        /// is trimmed, not the stored names. Returns '-9999' when the list is empty or nothing
        /// matches, and '999999' when the search throws (for example on a null xName), so the two
        /// values tell 'not found' apart from 'lookup failed'.
        /// </summary>
        public static string xGetIDFromName(string xName)
        {
            try
            {
                if (mLst.Count() == 0)
                {
                    return "-9999";
                }
                DrareRel.MBIDC obj = new DrareRel.MBIDC();
                obj = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());

                if (obj == null)
                {
                    return "-9999";
                }
                return obj.xID;
            }
            catch
            {
                return "999999";
            }
        }

        /// <summary>
        /// Uses the same match as the string overload but reports success through the return value.
        /// xId stays '-9999' on every failure path, including an exception.
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xId)
        {
            xId = "-9999";
            try
            {
                if (mLst.Count() == 0)
                {
                    return false;
                }
                DrareRel.MBIDC obj=new DrareRel.MBIDC();
                obj = mLst.Find(p => p.xName.ToLower() == xName.ToLower().Trim());

                if (obj == null)
                {
                    return false;
                }
                xId = obj.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns one more than the highest xSeqNo currently in mLst, 1 for an empty list, and 0
        /// if anything throws. Example: SeqNos 1 to 118 give 119. It reads mLst as it is at call
        /// time, so it does not see records that a caller has collected but not yet added.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count() == 0)
                {
                    return 1;
                }

                List<DrareRel.MBIDC> Query= mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (Query.Count == 0)
                {
                    return 1;
                }
                int zSeqNo;
                zSeqNo = Query[0].xSeqNo + 1;

                return zSeqNo;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns a new list holding the same record objects as mLst. Adding or removing items
        /// leaves the cache alone, but editing a returned record edits the cached one.
        /// </summary>
        public static List<DrareRel.MBIDC> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<DrareRel.MBIDC>();
            }
        }
        /// <summary>
        /// Gives the same result as xGetList.
        /// </summary>
        public static List<DrareRel.MBIDC> GetList()
        {            
            try
            {
               return mLst.ToList();
            }
            catch
            {
                return new List<DrareRel.MBIDC>();
            }
        }

        /// <summary>
        /// Returns only records with 9-character IDs, in list order. Unlike the other getters it
        /// has no try block, so an exception reaches the caller.
        /// </summary>
        public static List<DrareRel.MBIDC> GetList9()
        {
            return mLst.FindAll(p => p.xID.Length == 9).ToList();
        }

        /// <summary>
        /// Exact, case-sensitive match on xID. When nothing matches, Find returns null and xIDC
        /// ends up null rather than the placeholder created first, so check the return value before
        /// using xIDC.
        /// </summary>
        public static bool xGetByID(string xID, out DrareRel.MBIDC xIDC)
        {
            xIDC = new DrareRel.MBIDC();
            try
            {
                xIDC = mLst.Find(p => p.xID == xID);
                if (xIDC == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Exact, case-sensitive match on xCode, unlike the name lookups above, which ignore case.
        /// The first match in list order wins, and xIDC is null when none is found.
        /// </summary>
        public static bool xGetByCode(string xCode, out DrareRel.MBIDC xIDC)
        {
            xIDC = new DrareRel.MBIDC();
            try
            {
                xIDC = mLst.Find(p => p.xCode == xCode);
                if (xIDC == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Exact, case-sensitive match on xName among records whose IDs are shorter than 12
        /// characters, so 12-character records are never returned; names are not trimmed here.
        /// </summary>
        public static bool xGetByName(string xName, out DrareRel.MBIDC xIDC)
        {
            xIDC = new DrareRel.MBIDC();
            try
            {
                xIDC = mLst.Find(p => p.xID.Length < 12 && p.xName == xName);

                if (xIDC == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Imports records of 3, 6 and 9 characters from a comma-separated file laid out as
        /// xWriteToFile writes it, validates every line, then replaces mLst with the result and
        /// writes it to the table with UpLoad. The first error shows a message and returns false
        /// before mLst is touched. If UpLoad itself fails, mLst has already been replaced while the
        /// table is rolled back. Because the file cannot hold 12-character records, a successful
        /// import drops all of them from both the list and the table.
        /// </summary>
        public static bool xReadFromFile(SqlConnection DBConn, string xFileName)
        {
            // Counts lines of the file for messages: 1 is the header, so the first data line is
            // reported as 2.
            int y = 1;
            try
            {
                StreamReader objReader = new StreamReader(xFileName);
                string sLine = "";
                 // Discards the header line.
                 objReader.ReadLine();
                string[] zTemp;
                List<DrareRel.MBIDC> zLst = new List<DrareRel.MBIDC>();
                
                do
                {
                    y++;
                    sLine = objReader.ReadLine();
                    if (sLine == null)
                    {
                        break;
                    }
                    // Apostrophes are removed, and fields are split on every comma with no
                    // quoting, so a value that contains a comma becomes two fields.
                    sLine = sLine.Replace("'", "");
                    zTemp = sLine.Split(',');

                    // Lines with fewer than 10 fields, including blank lines, are skipped without
                    // a message, and fields after the tenth are ignored.
                    if (zTemp.Count() >= 10)
                    {
                        string xId;
                        string xCode, xName;
                        // Field order is 0 ID, 1 Code, 2 Name, 3 Desc, 4 unit name, 5 type, 6 type
                        // value, 7-9 V1 to V3, the same order as the header that xWriteToFile
                        // writes.
                        string xDesc = zTemp[3];
                        string xUnitID = zTemp[4];
                        string xIDCType = zTemp[5];

                        {
                            xId = zTemp[0];
                            xCode = zTemp[1];
                            xName = zTemp[2];
                            // Only the first character is checked. An empty ID makes Substring
                            // throw, which lands in the catch and shows the exception text.
                            if (xId.Substring(0,1) != "9" ) 
                            {
                                MessageBox.Show("IDC ID Should Start With 901");
                                return false;
                            }
                            // The type column is overwritten for 3- and 6-character IDs, so
                            // whatever the file holds there is ignored.
                            if (xId.Length == 3)
                            {
                                xIDCType = "Group";
                            }
                            else if (xId.Length == 6)
                            {
                                xIDCType = "SubGroup";
                            }
                            else if (xId.Length == 9)
                            {
                                // For 9-character IDs the type must be one of these four exact,
                                // case-sensitive words. Any other value skips the line silently
                                // instead of failing the import.
                                if (xIDCType != "Monthly" && xIDCType != "Percent" && xIDCType != "Lumpsum" && xIDCType != "Misc")
                                {
                                    // continue jumps to the loop test, which passes because sLine
                                    // is not null, so reading goes on with the next line.
                                    continue;
                                }
                            }
                            else 
                            {
                                // Any other length, including 12, stops the whole import.
                                MessageBox.Show("IDC ID Length Should Be 3 or 6 or 9");
                                return false;
                            }



                            string tIDCTypeValue = zTemp[6];
                            double xIDCTypeValue = 0;
                            // An unparsable value leaves xIDCTypeValue at 0 rather than failing,
                            // since TryParse sets its output to 0 on failure.
                            double.TryParse(tIDCTypeValue, out xIDCTypeValue);

                            string xV1 = zTemp[7];                            
                            string xV2 = zTemp[8];
                            string xV3 = zTemp[9];

                            int xSeqNo;
                            // mLst is replaced only after the loop, so every line of one import
                            // gets the same number: one more than the highest xSeqNo in mLst
                            // before the import.
                            xSeqNo = xGetNewSeqNo();


                            // Groups and subgroups keep '-' as their unit. Only 9-character lines
                            // look the unit name up, and the ID that the lookup writes to
                            // xUnitIDID is what gets stored.
                            string xUnitIDID="-";
                            if (xId.Length > 6)
                            {
                                MyBookUnits.xGetIDFromName(xUnitID, out xUnitIDID);  
                            }

                            DrareRel.MBIDC? obj;
                            // Duplicates are checked only against lines already read from this
                            // file, not against mLst. The ID must match exactly, code and name are
                            // compared ignoring case, and the first duplicate aborts with the
                            // line's position in the file.
                            obj = zLst.Find(p => p.xID == xId);
                            if (obj==null)
                            {
                                
                            }
                            else 
                            {
                                MessageBox.Show(y.ToString() + " : Duplicate ID : " + xId);
                                return false;
                            }
                            obj = zLst.Find(p => p.xCode.ToLower() == xCode.ToLower());
                            if (obj==null)
                            {
                                
                            }
                            else 
                            {
                                MessageBox.Show(y.ToString() + " : Duplicate Code : " + xCode);
                                return false;
                            }
                            obj = zLst.Find(p => p.xName.ToLower() == xName.ToLower());
                            if(obj==null)
                            {
                                
                            }
                            else
                            {
                                MessageBox.Show(y.ToString() + " : Duplicate Name : " + xName);
                                return false;
                            }
                            // The file supplies no rate and no xV11 to xV16, so those fields hold
                            // whatever this constructor gives them.
                            DrareRel.MBIDC zIDC = new DrareRel.MBIDC(xId, xCode, xDesc, xName, xUnitIDID, xIDCType, xIDCTypeValue, xSeqNo, xV1, xV2, xV3);
                            zLst.Add(zIDC);
                        }
                    }
                } while (sLine != null);

                // Reached only after every line has passed; the reader is closed before the list
                // is swapped.
                objReader.Close();
                mLst.Clear();
                mLst.AddRange(zLst);
                UpLoad(DBConn);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the 3-, 6- and 9-character records to a comma-separated file in the layout
        /// xReadFromFile expects. The order is depth first: each group, then each of its subgroups,
        /// then that subgroup's entries, all in list order. Records whose parent is missing, and
        /// all 12-character records, are left out. An existing file is deleted first and any
        /// exception is swallowed, so a failed export may leave no file and gives no message.
        /// </summary>
        public static void xWriteToFile(string xFileName, bool xOpen = true)
        {
            try
            {
                if (System.IO.File.Exists(xFileName))
                {
                    System.IO.File.Delete(xFileName);
                }
                string zdata;
                StringBuilder Fdata = new StringBuilder();
                // The header order must match the field indices read in xReadFromFile. The unit
                // column carries the unit's name, which the import turns back into an ID.
                zdata = @"xID,Code,Name,Desc,xUnit,xIDCType,xIDCTypeValue,V1,V2,V3";
                Fdata.AppendLine(zdata);

                List<DrareRel.MBIDC> xLst3 = mLst.FindAll(p => p.xID.Length == 3).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    zdata = xLst3[i].xID + "," + xLst3[i].xCode + "," + xLst3[i].xName + "," + xLst3[i].xDesc + "," +
                    MyBookUnits.xGetNameFromID(xLst3[i].xUnitID) + "," +
                    xLst3[i].xIDCType + "," +
                    xLst3[i].xIDCTypeValue.ToString() + "," +
                    xLst3[i].xV1 + "," +
                    xLst3[i].xV2 + "," +
                    xLst3[i].xV3;
                    Fdata.AppendLine(zdata);
                    // A subgroup belongs to a group when its first three characters equal the
                    // group's ID; for example, 905101 falls under 905.
                    List<DrareRel.MBIDC> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        zdata = xLst6[j].xID + "," + xLst6[j].xCode + "," + xLst6[j].xName + "," + xLst6[j].xDesc + "," +
                        MyBookUnits.xGetNameFromID(xLst6[j].xUnitID) + "," +
                        xLst6[j].xIDCType + "," +
                        xLst6[j].xIDCTypeValue.ToString() + "," +
                        xLst6[j].xV1 + "," +
                        xLst6[j].xV2 + "," +
                        xLst6[j].xV3;
                        Fdata.AppendLine(zdata);
                        // Entries are matched the same way on the first six characters; for
                        // example, 905101101 falls under 905101.
                        List<DrareRel.MBIDC> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            zdata = xLst9[k].xID + "," + xLst9[k].xCode + "," + xLst9[k].xName + "," + xLst9[k].xDesc + "," +
                         MyBookUnits.xGetNameFromID(xLst9[k].xUnitID) + "," +
                         xLst9[k].xIDCType + "," +
                         xLst9[k].xIDCTypeValue.ToString() + "," +
                         xLst9[k].xV1 + "," +
                         xLst9[k].xV2 + "," +
                         xLst9[k].xV3;
                            Fdata.AppendLine(zdata);
                        }
                    }
                }

                // The whole text is built in memory first and written in one call.
                StreamWriter objWriter = new StreamWriter(xFileName);
                objWriter.Write(Fdata);
                objWriter.Close();
                if (xOpen)
                {
                    // UseShellExecute opens the file with the program the system associates with
                    // its extension instead of trying to run the file itself.
                    System.Diagnostics.Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Exports the 12-character children of one 9-character record, ordered by xSeqNo, as a
        /// comma-separated file that xRead12 can read back. The parent's xV11 to xV16 act as extra
        /// column headings: a heading is written only when it is not null, not '-' and not blank,
        /// and each child row adds its own value for that same slot. Example: headings H1, '-', H3
        /// give 'Code,Name,Desc,Rate,H1,H3', and each row adds the child's xV11 and xV13. Returns
        /// false when the parent is missing or anything throws.
        /// </summary>
        public static bool xWrite12(string xIDCID9, string xFileName, bool xOpen = true)
        {
            try
            {
                if (System.IO.File.Exists(xFileName))
                {
                    System.IO.File.Delete(xFileName);
                }
                DrareRel.MBIDC xIDC9;
                xIDC9 = mLst.Find(p => p.xID == xIDCID9);
                if (xIDC9 == null)
                {
                    return false;
                }

                StringBuilder Fdata = new StringBuilder();
                string zdata;

                zdata = "Code,Name,Desc,Rate";

                if (xIDC9.xV11 != null && xIDC9.xV11 != "-" && xIDC9.xV11.Trim() != "")
                {
                    zdata += "," + xIDC9.xV11;
                }

                if (xIDC9.xV12 != null && xIDC9.xV12 != "-" && xIDC9.xV12.Trim() != "")
                {
                    zdata += "," + xIDC9.xV12;
                }
                if (xIDC9.xV13 != null && xIDC9.xV13 != "-" && xIDC9.xV13.Trim() != "")
                {
                    zdata += "," + xIDC9.xV13;
                }
                if (xIDC9.xV14 != null && xIDC9.xV14 != "-" && xIDC9.xV14.Trim() != "")
                {
                    zdata += "," + xIDC9.xV14;
                }
                if (xIDC9.xV15 != null && xIDC9.xV15 != "-" && xIDC9.xV15.Trim() != "")
                {
                    zdata += "," + xIDC9.xV15;
                }
                if (xIDC9.xV16 != null && xIDC9.xV16 != "-" && xIDC9.xV16.Trim() != "")
                {
                    zdata += "," + xIDC9.xV16;
                }

                Fdata.AppendLine(zdata);

                // Children are the 12-character IDs whose first nine characters equal the parent's
                // ID.
                var xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xIDC9.xID);
                xLst12 = xLst12.ToList();
                // Sorting by xSeqNo puts rows in the order in which xRead12 will number them when
                // the file is read back.
                xLst12 = xLst12.OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i <= xLst12.Count() - 1; i++)
                {
                    DrareRel.MBIDC obj = xLst12[i];
                    // The rate is written in the current culture's number format, which xRead12
                    // parses back with double.TryParse under the same culture.
                    zdata = obj.xCode + "," + obj.xName + "," + obj.xDesc + "," + obj.xRate.ToString();

                    if (xIDC9.xV11 != null && xIDC9.xV11 != "-" && xIDC9.xV11.Trim() != "")
                    {
                        zdata += "," + obj.xV11;
                    }

                    if (xIDC9.xV12 != null && xIDC9.xV12 != "-" && xIDC9.xV12.Trim() != "")
                    {
                        zdata += "," + obj.xV12;
                    }
                    if (xIDC9.xV13 != null && xIDC9.xV13 != "-" && xIDC9.xV13.Trim() != "")
                    {
                        zdata += "," + obj.xV13;
                    }
                    if (xIDC9.xV14 != null && xIDC9.xV14 != "-" && xIDC9.xV14.Trim() != "")
                    {
                        zdata += "," + obj.xV14;
                    }
                    if (xIDC9.xV15 != null && xIDC9.xV15 != "-" && xIDC9.xV15.Trim() != "")
                    {
                        zdata += "," + obj.xV15;
                    }
                    if (xIDC9.xV16 != null && xIDC9.xV16 != "-" && xIDC9.xV16.Trim() != "")
                    {
                        zdata += "," + obj.xV16;
                    }

                    Fdata.AppendLine(zdata);
                }


                StreamWriter objWriter = new StreamWriter(xFileName);
                objWriter.Write(Fdata);
                objWriter.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces all 12-character children of one 9-character record with the rows of a
        /// comma-separated file in xWrite12's layout, then writes the whole table with UpLoad. The
        /// header is skipped, and each kept row gets a new ID and sequence number, so IDs restart
        /// at 101 in file order. Nothing changes if the parent is missing, no row qualifies, or a
        /// rate fails to parse; the first bad rate aborts with the line's position in the file.
        /// </summary>
        public static bool xRead12(SqlConnection DBConn, string xIDCID9, string xFileName)
        {
            int y = 1;
            try
            {
                DrareRel.MBIDC xIDC9;
                xIDC9 = mLst.Find(p => p.xID == xIDCID9);
                if (xIDC9 == null)
                {
                    return false;
                }
                // x is the minimum field count a row needs: 4 fixed fields plus the position of
                // the last heading slot that is set. Example: xV11 and xV12 set and the rest '-'
                // give x = 6, so rows need six fields, and fields 4 and 5 fill xV11 and xV12.
                int x = 4;
                if (xIDC9.xV11 != null && xIDC9.xV11 != "-" && xIDC9.xV11.Trim() != "")
                {
                    x = 5;
                }
                if (xIDC9.xV12 != null && xIDC9.xV12 != "-" && xIDC9.xV12.Trim() != "")
                {
                    x = 6;
                }
                if (xIDC9.xV13 != null && xIDC9.xV13 != "-" && xIDC9.xV13.Trim() != "")
                {
                    x = 7;
                }
                if (xIDC9.xV14 != null && xIDC9.xV14 != "-" && xIDC9.xV14.Trim() != "")
                {
                    x = 8;
                }
                if (xIDC9.xV15 != null && xIDC9.xV15 != "-" && xIDC9.xV15.Trim() != "")
                {
                    x = 9;
                }
                if (xIDC9.xV16 != null && xIDC9.xV16 != "-" && xIDC9.xV16.Trim() != "")
                {
                    x = 10;
                }

                StreamReader objReader = new StreamReader(xFileName);
                string sLine = "";
                objReader.ReadLine();
                string[] zTemp;
                int zSeqNo;
                // Taken once; zSeqNo++ below gives each new row the next number. For example, a
                // highest existing xSeqNo of 118 numbers the rows 119, 120 and so on.
                zSeqNo = xGetNewSeqNo();
                List<DrareRel.MBIDC> xLst = new List<DrareRel.MBIDC>();
                do
                {
                    y++;
                    sLine = objReader.ReadLine();
                    if (sLine == null)
                    {
                        break;
                    }
                    sLine = sLine.Replace("'", "");
                    zTemp = sLine.Split(',');

                    // Rows with fewer than x fields are skipped silently, and fields beyond x are
                    // ignored.
                    if (zTemp.Count() >= x)
                    {
                        DrareRel.MBIDC xIDC = new DrareRel.MBIDC();
                        string xCode = zTemp[0];
                        string xName = zTemp[1];
                        string xDesc = zTemp[2];
                        string tRate = zTemp[3].Trim();
                        double xRate = 0;

                        // A rate that does not parse aborts the whole import before mLst changes;
                        // a blank rate counts as invalid.
                        if (!double.TryParse(tRate, out xRate))
                        {
                            System.Windows.Forms.MessageBox.Show(y.ToString() + " : Invalid Rate : " + tRate);
                            return false;
                        }

                        // Passes the list being built, so numbering ignores the old children that
                        // are about to be removed.
                        string xNewID = xGetNewID12(xIDCID9, xLst);

                        xIDC.xID = xNewID;
                        // Fields the file does not carry get fixed values: no unit, type Monthly,
                        // type value 0, and '-' for V1 to V3.
                        xIDC.xUnitID = "-";
                        xIDC.xIDCType = "Monthly";
                        xIDC.xIDCTypeValue = 0;
                        xIDC.xSeqNo = zSeqNo++;


                        xIDC.xCode = xCode;
                        xIDC.xName = xName;
                        xIDC.xDesc = xDesc;
                        xIDC.xRate = xRate;

                        xIDC.xV1 = "-";
                        xIDC.xV2 = "-";
                        xIDC.xV3 = "-";


                        // Extra fields are copied only up to slot x, so slots past the parent's
                        // last set heading keep the default of a new MBIDC.
                        if (x > 4)
                        {
                            xIDC.xV11 = zTemp[4];
                        }
                        if (x > 5)
                        {
                            xIDC.xV12 = zTemp[5];
                        }
                        if (x > 6)
                        {
                            xIDC.xV13 = zTemp[6];
                        }
                        if (x > 7)
                        {
                            xIDC.xV14 = zTemp[7];
                        }
                        if (x > 8)
                        {
                            xIDC.xV15 = zTemp[8];
                        }
                        if (x > 9)
                        {
                            xIDC.xV16 = zTemp[9];
                        }


                        xLst.Add(xIDC);
                    }
                } while (sLine != null);

                objReader.Close();

                // An empty result leaves the existing children in place instead of deleting them.
                if (xLst.Count() == 0)
                {
                    return false;
                }
                // The old children are removed only after every row has been read and validated,
                // so an error earlier in the file leaves the list unchanged.
                mLst.RemoveAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xIDCID9);
                mLst.AddRange(xLst);
                UpLoad(DBConn);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills TV with groups (3-character IDs) and their subgroups (6-character IDs), plus their
        /// 9-character entries when xPop9 is true. Each node's key is the record's ID and its text
        /// is the name, which lets the HighLite methods find nodes by ID. When Monthly is true,
        /// only entries of type Monthly are shown. A subgroup left with no entries is removed when
        /// xPop9 is set, and a group with no subgroups is removed in either mode. An error leaves
        /// the tree partly built.
        /// </summary>
        public static void xPopTV369(TreeView TV, bool xPop9, bool Monthly)
        {
            try
            {
                TV.Nodes.Clear();
                List<DrareRel.MBIDC> xLst3 = mLst.FindAll(p => p.xID.Length == 3).ToList();
                for (int i = 0; i < xLst3.Count(); i++)
                {
                    TreeNode Thd = TV.Nodes.Add(xLst3[i].xID,xLst3[i].xName);
                    List<DrareRel.MBIDC> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).ToList();
                    for (int j = 0; j < xLst6.Count(); j++)
                    {
                        TreeNode Tch = Thd.Nodes.Add(xLst6[j].xID,xLst6[j].xName);
                        if (xPop9)
                        {
                            List<DrareRel.MBIDC> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).ToList();
                            if (Monthly)
                            {
                                xLst9.RemoveAll(p => p.xIDCType != "Monthly");
                            }
                            
                            for (int k = 0; k < xLst9.Count(); k++)
                            {
                                Tch.Nodes.Add(xLst9[k].xID,xLst9[k].xName);
                            }
                            // Pruning happens only inside the xPop9 branch, so with xPop9 false
                            // every subgroup stays.
                            if (Tch.Nodes.Count == 0)
                            {
                                Thd.Nodes.Remove(Tch);
                            }
                        }
                    }
                    // Runs after the subgroup loop and removes groups whose subgroups were all
                    // pruned or that had none.
                    if (Thd.Nodes.Count == 0)
                    {
                        TV.Nodes.Remove(Thd);
                    }
                }
                return;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Lists every subgroup and its 9-character entries on the active sheet, under a bold
        /// header row. Groups get no row of their own: each subgroup row shows 'group name :
        /// subgroup name' on a light gray fill and is followed by its entries. BeginUpdate pairs
        /// with EndUpdate in finally, so the sheet is redrawn once even when an error cuts the fill
        /// short; errors are otherwise swallowed.
        /// </summary>
        public static void xPopWB_ShowAll(IWorkbook  xWB)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                // Clears values from a previous fill so that a shorter list leaves no stale rows.
                WS.GetUsedRange().Clear();
                // Called before the style lookup on the next lines, which reads the BOLD style by
                // name.
                DevExp.CheckWBStyle(xWB, "BOLD");
                WS.FreezeRows(0);
                DevExpress.Spreadsheet.Row R0 = WS.Rows[0];
                R0.Style = xWB.Styles["BOLD"];

                R0[0].Value = "xID";
                R0[1].Value = "Code";
                R0[2].Value = "Name";
                R0[3].Value = "Description";
                R0[4].Value = "Unit";
                R0[5].Value = "IDCType";
                R0[6].Value = "IDCTypeValue";
                R0[7].Value = "V1";
                R0[8].Value = "V2";
                R0[9].Value = "V3";

                // The ID, code and description columns are hidden but still filled, so each row
                // keeps its record's ID.
                WS.Columns[0].Visible = false;
                WS.Columns[1].Visible = false;
                WS.Columns[2].Width = 1000;
                WS.Columns[3].Visible = false;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 300;
                WS.Columns[8].Width = 300;

                WS.FreezePanes(0, 4);
                // Row 0 is the header, and yRow is incremented before each write, so data starts
                // at row 1.
                int yRow = 0;

                List<DrareRel.MBIDC> xLst3 = mLst.FindAll(p => p.xID.Length == 3).ToList();
                for (int i = 0; i < xLst3.Count(); i++)
                {
                    List<DrareRel.MBIDC> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).ToList();
                    for (int j = 0; j < xLst6.Count(); j++)
                    {
                        yRow++;
                        DevExpress.Spreadsheet.Row R = WS.Rows[yRow];
                        R[0].Value = xLst6[j].xID;
                        R[1].Value = xLst6[j].xCode;
                        R[2].Value = xLst3[i].xName + " : " + xLst6[j].xName;
                        R[3].Value = xLst6[j].xDesc;
                        R[4].Value = MyBookUnits.xGetNameFromID(xLst6[j].xUnitID);
                        R[5].Value = xLst6[j].xIDCType;
                        R[6].Value = xLst6[j].xIDCTypeValue;
                        R[7].Value = xLst6[j].xV1;
                        R[8].Value = xLst6[j].xV2;
                        R[9].Value = xLst6[j].xV3;
                        R.Fill.BackgroundColor = Color.LightGray;

                        List<DrareRel.MBIDC> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).ToList();
                        for (int k = 0; k < xLst9.Count(); k++)
                        {
                            yRow++;
                            DevExpress.Spreadsheet.Row R1 = WS.Rows[yRow];
                            R1[0].Value = xLst9[k].xID;
                            R1[1].Value = xLst9[k].xCode;
                            R1[2].Value = xLst9[k].xName;
                            R1[3].Value = xLst9[k].xDesc;
                            R1[4].Value = MyBookUnits.xGetNameFromID(xLst9[k].xUnitID);
                            R1[5].Value = xLst9[k].xIDCType;
                            R1[6].Value = xLst9[k].xIDCTypeValue;
                            R1[7].Value = xLst9[k].xV1;
                            R1[8].Value = xLst9[k].xV2;
                            R1[9].Value = xLst9[k].xV3;
                        }
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Uses the same layout as xPopWB_ShowAll, limited to the subgroups whose first three
        /// characters equal xID3 and their entries; subgroup rows show only their own name.
        /// </summary>
        public static void xPopWB_69(IWorkbook xWB, string xID3)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                WS.FreezeRows(0);

                DevExpress.Spreadsheet.Row R0 = WS.Rows[0];
                R0.Style = xWB.Styles["BOLD"];

                R0[0].Value = "xID";
                R0[1].Value = "Code";
                R0[2].Value = "Name";
                R0[3].Value = "Description";
                R0[4].Value = "Unit";
                R0[5].Value = "IDCType";
                R0[6].Value = "IDCTypeValue";
                R0[7].Value = "V1";
                R0[8].Value = "V2";
                R0[9].Value = "V3";

                WS.FreezePanes(0, 4);
                WS.Columns[0].Visible = false;
                WS.Columns[1].Visible = false;
                WS.Columns[2].Width = 1000;
                WS.Columns[3].Visible = false;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 300;
                WS.Columns[8].Width = 300;

                // An unknown xID3 leaves just the header row.
                List<DrareRel.MBIDC> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).ToList();
                int yRow = 0;
                for (int j = 0; j < xLst6.Count(); j++)
                {
                    yRow++;
                    DevExpress.Spreadsheet.Row R = WS.Rows[yRow];
                    R[0].Value = xLst6[j].xID;
                    R[1].Value = xLst6[j].xCode;
                    R[2].Value = xLst6[j].xName;
                    R[3].Value = xLst6[j].xDesc;
                    R[4].Value = MyBookUnits.xGetNameFromID(xLst6[j].xUnitID);
                    R[5].Value = xLst6[j].xIDCType;
                    R[6].Value = xLst6[j].xIDCTypeValue;
                    R[7].Value = xLst6[j].xV1;
                    R[8].Value = xLst6[j].xV2;
                    R[9].Value = xLst6[j].xV3;
                    R.Fill.BackgroundColor = Color.LightGray;

                    List<DrareRel.MBIDC> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).ToList();
                    for (int k = 0; k < xLst9.Count(); k++)
                    {
                        yRow++;
                        DevExpress.Spreadsheet.Row R1 = WS.Rows[yRow];
                        R1[0].Value = xLst9[k].xID;
                        R1[1].Value = xLst9[k].xCode;
                        R1[2].Value = xLst9[k].xName;
                        R1[3].Value = xLst9[k].xDesc;
                        R1[4].Value = MyBookUnits.xGetNameFromID(xLst9[k].xUnitID);
                        R1[5].Value = xLst9[k].xIDCType;
                        R1[6].Value = xLst9[k].xIDCTypeValue;
                        R1[7].Value = xLst9[k].xV1;
                        R1[8].Value = xLst9[k].xV2;
                        R1[9].Value = xLst9[k].xV3;
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the 9-character entries under one subgroup xID6, with a Rate column at index 5.
        /// Type, type value and V1 to V3 therefore sit one column to the right of where the other
        /// sheet layouts put them.
        /// </summary>
        public static void xPopWB_9(IWorkbook  xWB, string xID6)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");

                WS.FreezeRows(0);

                DevExpress.Spreadsheet.Row R = WS.Rows[0];
                R.Style = xWB.Styles["BOLD"];

                R[0].Value = "xID";
                R[1].Value = "Code";
                R[2].Value = "Name";
                R[3].Value = "Description";
                R[4].Value = "Unit";
                R[5].Value = "Rate";
                R[6].Value = "IDCType";
                R[7].Value = "IDCTypeValue";
                R[8].Value = "V1";
                R[9].Value = "V2";
                R[10].Value = "V3";

                WS.FreezePanes(0, 4);
                WS.Columns[0].Visible = false;
                WS.Columns[1].Visible = false;
                WS.Columns[2].Width = 1000;
                WS.Columns[3].Visible = false;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 300;
                WS.Columns[8].Width = 300;

                // Entries belong to the subgroup when their first six characters equal xID6.
                List<DrareRel.MBIDC> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).ToList();
                int yRow = 0;
                for (int k = 0; k < xLst9.Count(); k++)
                {
                    yRow++;
                    DevExpress.Spreadsheet.Row R1 = WS.Rows[yRow];
                    R1[0].Value = xLst9[k].xID;
                    R1[1].Value = xLst9[k].xCode;
                    R1[2].Value = xLst9[k].xName;
                    R1[3].Value = xLst9[k].xDesc;
                    R1[4].Value = MyBookUnits.xGetNameFromID(xLst9[k].xUnitID);
                    R1[5].Value = xLst9[k].xRate;
                    R1[6].Value = xLst9[k].xIDCType;
                    R1[7].Value = xLst9[k].xIDCTypeValue;
                    R1[8].Value = xLst9[k].xV1;
                    R1[9].Value = xLst9[k].xV2;
                    R1[10].Value = xLst9[k].xV3;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the 12-character children of one 9-character record, with the parent's set
        /// headings as extra columns 5 to 10, one fixed column per slot from xV11 to xV16. A
        /// heading cell is filled when the slot is neither '-' nor empty, while a child's value is
        /// written whenever the parent's slot is not '-'. Rows follow list order, not xSeqNo as in
        /// xWrite12.
        /// </summary>
        public static void xPopWB_12(IWorkbook  xWB, string xID9)
        {
            try
            {                                                          
                // Returns before the sheet is cleared when the parent record is not found.
                DrareRel.MBIDC xIDC9=mLst.Find(p => p.xID == xID9);
                if (xIDC9==null) 
                {
                    return;
                }

                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                WS.FreezeRows(0);

                DevExpress.Spreadsheet.Row R= WS.Rows[0];
                R.Style = xWB.Styles["BOLD"];
                R[0].Value = "xID";
                R[1].Value = "Code";
                R[2].Value = "Name";
                R[3].Value = "Description";
                R[4].Value = "Rate";                

                // Only the ID column is hidden here; code and description stay visible.
                WS.Columns[0].Visible = false;
                WS.Columns[1].Width = 400;
                WS.Columns[2].Width = 800;
                WS.Columns[3].Width = 1000;
                WS.Columns[4].Width = 400;

                // Each slot keeps its own column even when earlier slots are unset. With only xV13
                // set, its heading lands in column 7 and columns 5 and 6 stay empty.
                if (xIDC9.xV11!="-" && xIDC9.xV11 != "")
                {
                    WS.Rows[0][5].Value = xIDC9.xV11;
                }
                if (xIDC9.xV12 != "-" && xIDC9.xV12 != "")
                {
                    WS.Rows[0][6].Value = xIDC9.xV12;
                }
                if (xIDC9.xV13 != "-" && xIDC9.xV13 != "")
                {
                    WS.Rows[0][7].Value = xIDC9.xV13;
                }
                if (xIDC9.xV14 != "-" && xIDC9.xV14 != "")
                {
                    WS.Rows[0][8].Value = xIDC9.xV14;
                }
                if (xIDC9.xV15 != "-" && xIDC9.xV15 != "")
                {
                    WS.Rows[0][9].Value = xIDC9.xV15;
                }
                if (xIDC9.xV16 != "-" && xIDC9.xV16 != "")
                {
                    WS.Rows[0][10].Value = xIDC9.xV16;
                }


                var xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).ToList();
                int yRow = 0;
                for (int k = 0; k <= xLst12.Count() - 1; k++)
                {
                    yRow++;
                    DevExpress.Spreadsheet.Row R1 = WS.Rows[yRow];
                    R1[0].Value = xLst12[k].xID;
                    R1[1].Value = xLst12[k].xCode;
                    R1[2].Value = xLst12[k].xName;
                    R1[3].Value = xLst12[k].xDesc;
                    R1[4].Value = xLst12[k].xRate;
                    if (xIDC9.xV11 != "-")
                    {
                        WS.Rows[yRow][5].Value = xLst12[k].xV11;
                    }
                    if (xIDC9.xV12 != "-")
                    {
                        WS.Rows[yRow][6].Value = xLst12[k].xV12;
                    }
                    if (xIDC9.xV13 != "-")
                    {
                        WS.Rows[yRow][7].Value = xLst12[k].xV13;
                    }
                    if (xIDC9.xV14 != "-")
                    {
                        WS.Rows[yRow][8].Value = xLst12[k].xV14;
                    }
                    if (xIDC9.xV15 != "-")
                    {
                        WS.Rows[yRow][9].Value = xLst12[k].xV15;
                    }
                    if (xIDC9.xV16 != "-")
                    {
                        WS.Rows[yRow][10].Value = xLst12[k].xV16;
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Sets up a two-column form for editing the six heading slots of one 9-character record.
        /// Column A labels rows 0 to 5 as Col1 to Col6, and column B shows xV11 to xV16, left blank
        /// where a slot is '-'. xSave_Dtl_9 reads the same six cells back.
        /// </summary>
        public static void xPopWB_Dtl_9(IWorkbook xWB, string xID9)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                // The sheet is already cleared when an ID of the wrong length makes the method
                // return, so the result is an empty sheet.
                if (xID9.Length != 9)
                {
                    return;
                }
                WS.Rows[0][0].Value = "Col1";
                WS.Rows[1][0].Value = "Col2";
                WS.Rows[2][0].Value = "Col3";
                WS.Rows[3][0].Value = "Col4";
                WS.Rows[4][0].Value = "Col5";
                WS.Rows[5][0].Value = "Col6";

                WS.Columns[0].Width = 300;
                WS.Columns[1].Width = 500;

                // A missing record leaves the labels with no values beside them.
                DrareRel.MBIDC xIDC9 = mLst.Find(p => p.xID == xID9);
                if (xIDC9 == null)
                {
                    return;
                }
                
                if (xIDC9.xV11 != "-")
                {
                    WS.Rows[0][1].Value = xIDC9.xV11;
                }
                if (xIDC9.xV12 != "-")
                {
                    WS.Rows[1][1].Value = xIDC9.xV12;
                }
                if (xIDC9.xV13 != "-")
                {
                    WS.Rows[2][1].Value = xIDC9.xV13;
                }
                if (xIDC9.xV14 != "-")
                {
                    WS.Rows[3][1].Value = xIDC9.xV14;
                }
                if (xIDC9.xV15 != "-")
                {
                    WS.Rows[4][1].Value = xIDC9.xV15;
                }
                if (xIDC9.xV16 != "-")
                {
                    WS.Rows[5][1].Value = xIDC9.xV16;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Deletes one row from the table, and only when its ID is longer than 6 characters, so
        /// groups and subgroups cannot be removed this way. mLst is not changed, so the row comes
        /// back on the next UpLoad unless it is also removed from the list. Errors are swallowed.
        /// </summary>
        public static void DBDeleteByID(SqlConnection DBConn, string xID)
        {
            try
            {
                using (SqlCommand sqlComm = new SqlCommand("DELETE FROM dbo.PTM_MyBookIDC WHERE LEN (xID) > 6 AND xID = @xID ", DBConn))
                {
                    xAddParam(sqlComm, "@xID", xID);
                    sqlComm.ExecuteNonQuery();
                }
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Empties the table through CQSQL.ExeNonQuery without touching mLst; errors are swallowed.
        /// </summary>
        public static void DBDeleteAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookIDC ", false);
            }
            catch
            {
                return;
            }
        }        
        /// <summary>
        /// Deletes the group row whose ID is xID3 together with every descendant, since all of them
        /// share its first three characters. For example, 905 removes 905, 905101, 905101101 and
        /// their 12-character children. mLst is not changed, and errors are swallowed.
        /// </summary>
        public static void DBDelete6(SqlConnection DBConn, string xID3)
        {
            try
            {
                using (SqlCommand sqlComm = new SqlCommand("DELETE FROM dbo.PTM_MyBookIDC WHERE SUBSTRING(xID,1,3) = @xID3 AND LEN (xID) >= 3 ", DBConn))
                {
                    xAddParam(sqlComm, "@xID3", xID3);
                    sqlComm.ExecuteNonQuery();
                }
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Deletes the subgroup row xID6 and every record under it, using the same prefix rule on
        /// six characters. mLst is not changed, and errors are swallowed.
        /// </summary>
        public static void DBDelete9(SqlConnection DBConn, string xID6)
        {
            try
            {
                using (SqlCommand sqlComm = new SqlCommand("DELETE FROM dbo.PTM_MyBookIDC WHERE SUBSTRING(xID,1,6) = @xID6 AND LEN (xID) >= 6 ", DBConn))
                {
                    xAddParam(sqlComm, "@xID6", xID6);
                    sqlComm.ExecuteNonQuery();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Resets all six heading slots of the 9-character record to '-' in mLst and writes the
        /// whole table. The children's own xV11 to xV16 values stay, but xWrite12, xRead12 and
        /// xPopWB_12 stop using those slots once the headings are '-'.
        /// </summary>
        public static void xDelete_Dtl_9(SqlConnection DBConn, string xIDCID9, IWorkbook xWB)
        {
            try
            {
                DrareRel.MBIDC xIDC12=mLst.Find(p => p.xID == xIDCID9);
                if (xIDC12==null)
                {
                    return;
                }
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                xIDC12.xV11 = "-";
                xIDC12.xV12 = "-";
                xIDC12.xV13 = "-";
                xIDC12.xV14 = "-";
                xIDC12.xV15 = "-";
                xIDC12.xV16 = "-";
               			
                // UpLoad rewrites every row, not just the edited one, and any error it raises is
                // swallowed by the catch below.
                UpLoad(DBConn);
                return;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Replaces the contents of mLst with the given records rather than appending to them;
        /// nothing is written to the table.
        /// </summary>
        public static void AddRange(List<DrareRel.MBIDC> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Reads the heading slots of one 9-character record from column B of rows 0 to 5, as laid
        /// out by xPopWB_Dtl_9, then writes the whole table. All six slots are reset to '-' first
        /// and then filled in order, stopping at the first cell that is empty or '-'. Example: B1 =
        /// A, B2 blank, B3 = C stores xV11 = A and leaves the rest '-'. Headings saved here
        /// therefore form an unbroken run from xV11, so xRead12's count of 4 plus the last set slot
        /// equals 4 plus the number of headings xWrite12 writes.
        /// </summary>
        public static void xSave_Dtl_9(SqlConnection DBConn, string xIDCID9, IWorkbook xWB)
        {
            try
            {
                DrareRel.MBIDC xIDC12 = mLst.Find(p => p.xID == xIDCID9);
                if (xIDC12 == null)
                {
                    return;
                }
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                xIDC12.xV11 = "-";
                xIDC12.xV12 = "-";
                xIDC12.xV13 = "-";
                xIDC12.xV14 = "-";
                xIDC12.xV15 = "-";
                xIDC12.xV16 = "-";

                if (WS.Rows[0][1].Value != null &&
                    WS.Rows[0][1].Value.ToString().Trim() != "" &&
                    WS.Rows[0][1].Value.ToString().Trim() != "-")
                {
                    xIDC12.xV11 = WS.Rows[0][1].Value.ToString().Trim();

                    if (WS.Rows[1][1].Value != null &&
                        WS.Rows[1][1].Value.ToString().Trim() != "" &&
                        WS.Rows[1][1].Value.ToString().Trim() != "-")
                    {
                        xIDC12.xV12 = WS.Rows[1][1].Value.ToString().Trim();

                        if (WS.Rows[2][1].Value != null &&
                            WS.Rows[2][1].Value.ToString().Trim() != "" &&
                            WS.Rows[2][1].Value.ToString().Trim() != "-")
                        {
                            xIDC12.xV13 = WS.Rows[2][1].Value.ToString().Trim();

                            if (WS.Rows[3][1].Value != null &&
                                WS.Rows[3][1].Value.ToString().Trim() != "" &&
                                WS.Rows[3][1].Value.ToString().Trim() != "-")
                            {
                                xIDC12.xV14 = WS.Rows[3][1].Value.ToString().Trim();

                                if (WS.Rows[4][1].Value != null &&
                                    WS.Rows[4][1].Value.ToString().Trim() != "" &&
                                    WS.Rows[4][1].Value.ToString().Trim() != "-")
                                {
                                    xIDC12.xV15 = WS.Rows[4][1].Value.ToString().Trim();

                                    if (WS.Rows[5][1].Value != null &&
                                        WS.Rows[5][1].Value.ToString().Trim() != "" &&
                                        WS.Rows[5][1].Value.ToString().Trim() != "-")
                                    {
                                        xIDC12.xV16 = WS.Rows[5][1].Value.ToString().Trim();
                                    }
                                }

                            }
                        }
                    }
                }

                UpLoad(DBConn);
                return;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Clears mLst and fills it with a fixed starter set of 118 records: 9 groups, 30 subgroups
        /// and 79 entries with 9-character IDs, each with a distinct value from 1 to 118 in the
        /// position where xReadFromFile passes xSeqNo. Nothing is written to the table here. The
        /// list is also returned; if an Add throws, the records added so far are returned and mLst
        /// stays empty.
        /// </summary>
        public static List<DrareRel.MBIDC> xAddDefaultMyBookIDC()
        {
            mLst.Clear();
            List<DrareRel.MBIDC> xLst = new List<DrareRel.MBIDC>();

            try
            {
                // Entries come first in this list and groups and subgroups after them. The tree,
                // file and sheet methods keep list order, so 905108102 is shown before 905108101
                // until the list is reloaded from the table.
                xLst.Add(new DrareRel.MBIDC("905108102", "957", "Energy Charge I.E. Electricity Consumed From Out Source Etc.","Energy Charge I.E. Electricity Consumed From Out Source Etc.","100109","Monthly", 0.00,76,"7206000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905109101", "959", "Recruitment Expenses","Recruitment Expenses","100109","Lumpsum", 0.00,77,"7217000140","0","0"));
                xLst.Add(new DrareRel.MBIDC("905110101", "961", "Security Related Expenses (Excluding Crusher)","Security Related Expenses (Excluding Crusher)","100109","Monthly", 0.00,78,"7203008100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111101", "963", "Construction Of Temp. Offices - Store - Kitchen - Mess Guest Houses Etc","Construction Of Temp. Offices - Store - Kitchen - Mess Guest Houses Etc","100109","Lumpsum", 0.00,79,"7204000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111102", "964", "Workshops - Fencing ","Workshops - Fencing ","100109","Lumpsum", 0.00,80,"7204000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111103", "965", "Furniture Items In Office - Guest House Etc","Furniture Items In Office - Guest House Etc","100109","Lumpsum", 0.00,81,"7211000190","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111104", "966", "Home Appliances","Home Appliances","100109","Lumpsum", 0.00,82,"7203000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111105", "967", "Fittings - Fixtures","Fittings - Fixtures","100109","Lumpsum", 0.00,83,"7203000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111106", "968", "Maintenance Of Furniture - Fixtures","Maintenance Of Furniture - Fixtures","100109","Monthly", 0.00,84,"7203000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111107", "969", "Land Purchase","Land Purchase","100109","Lumpsum", 0.00,85,"7214000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111108", "970", "Cost Of Land Rent - Actual Rents Paid House Rent Etc","Cost Of Land Rent - Actual Rents Paid House Rent Etc","100109","Monthly", 0.00,86,"7214000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111109", "971", "House Rent - Office Rent ","House Rent - Office Rent ","100109","Monthly", 0.00,87,"7214000110","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111110", "972", "Dismantling & Refurbish","Dismantling & Refurbish","100109","Lumpsum", 0.00,88,"0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905113101", "974", "Other Local conveyance charges paid","Other Local conveyance charges paid","100109","Monthly", 0.00,89,"7219000130","0","0"));
                xLst.Add(new DrareRel.MBIDC("905113102", "975", "Telephone - Mobile Connections","Telephone - Mobile Connections","100109","Monthly", 0.00,90,"7213000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905113103", "976", "Installations - Instruments - Accessories","Installations - Instruments - Accessories","100109","Lumpsum", 0.00,91,"7213000140","0","0"));
                xLst.Add(new DrareRel.MBIDC("905113104", "977", "Telephone - Mobile Bills - Fax Machine","Telephone - Mobile Bills - Fax Machine","100109","Monthly", 0.00,92,"7213000140","0","0"));
                xLst.Add(new DrareRel.MBIDC("905114101", "979", "Staff Salaries","Staff Salaries","100109","Monthly", 0.00,93,"7207000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905114102", "980", "Operators Or Drivers","Operators Or Drivers","100109","Monthly", 0.00,94,"7207000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905114103", "981", "Benefits To Staff ","Benefits To Staff ","100109","Monthly", 0.00,95,"7207000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905114104", "982", "Incentive","Incentive","100109","Monthly", 0.00,96,"7102013180","0","0"));
                xLst.Add(new DrareRel.MBIDC("905115101", "984", "Training Expense","Training Expense","100109","Lumpsum", 0.00,97,"7217000130","0","0"));
                xLst.Add(new DrareRel.MBIDC("905116101", "986", "Hire Charges - Fuel - Maintenance of LMV - Two Wheeler Vehicles","Hire Charges - Fuel - Maintenance of LMV - Two Wheeler Vehicles","100109","Monthly", 0.00,98,"7102012180","0","0"));
                xLst.Add(new DrareRel.MBIDC("905117101", "988", "Provision of Bore Wells - Tanks","Provision of Bore Wells - Tanks","100109","Lumpsum", 0.00,99,"7204000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905117102", "989", "Pipeline - Access. - Fittings","Pipeline - Access. - Fittings","100109","Lumpsum", 0.00,100,"7001004100","0","0"));
                xLst.Add(new DrareRel.MBIDC("906101101", "992", "Computers- Printers- Plotters Etc.","Computers- Printers- Plotters Etc.","100109","Lumpsum", 0.00,101,"7203007100","0","0"));
                xLst.Add(new DrareRel.MBIDC("906102101", "994", "Network Installation - Maintenance","Network Installation - Maintenance","100109","Lumpsum", 0.00,102,"7203007100","0","0"));
                xLst.Add(new DrareRel.MBIDC("906103101", "996", "Software Hardware Etc.","Software Hardware Etc.","100109","Monthly", 0.00,103,"7203007100","0","0"));
                xLst.Add(new DrareRel.MBIDC("907101101", "999", "Material Unloading At Site","Material Unloading At Site","100109","Monthly", 0.00,104,"7102008180","0","0"));
                xLst.Add(new DrareRel.MBIDC("907101102", "1000", "General Plant And Machinery","General Plant And Machinery","100109","Monthly", 0.00,105,"7102008180","0","0"));
                xLst.Add(new DrareRel.MBIDC("907101103", "1001", "Misc Expense","Misc Expense","100109","Monthly", 0.00,106,"7102008180","0","0"));
                xLst.Add(new DrareRel.MBIDC("907102101", "1003", "Plant Foundation - Erection Etc","Plant Foundation - Erection Etc","100109","Lumpsum", 0.00,107,"7204000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("907102102", "1004", "Wet Mix Macadam Plant","Wet Mix Macadam Plant","100109","Lumpsum", 0.00,108,"7204000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("907102103", "1005", "Hot Mix Plant","Hot Mix Plant","100109","Lumpsum", 0.00,109,"7204000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("907103101", "1007", "Tools - Tackles","Tools - Tackles","100109","Monthly", 0.00,110,"7203006190","0","0"));
                xLst.Add(new DrareRel.MBIDC("907103102", "1008", "Work Shop Expense","Work Shop Expense","100109","Monthly", 0.00,111,"7203006190","0","0"));
                xLst.Add(new DrareRel.MBIDC("908101101", "1011", "Scrap Sale Income","Scrap Sale Income","100109","Monthly", 0.00,112,"6300000010","0","0"));
                xLst.Add(new DrareRel.MBIDC("908102101", "1013", "Cost Of All Staging Materials Like Special Shuttering - Wooden","Cost Of All Staging Materials Like Special Shuttering - Wooden","100109","Monthly", 0.00,113,"9420000000","0","0"));
                xLst.Add(new DrareRel.MBIDC("908102102", "1014", "10% charge of total purchase cost","10% charge of total purchase cost","100109","Monthly", 0.00,114,"9470000000","0","0"));
                xLst.Add(new DrareRel.MBIDC("908104101", "1017", "Heavy Machinery Transportation Charges At Site","Heavy Machinery Transportation Charges At Site","100109","Monthly", 0.00,115,"7102008100","0","0"));
                xLst.Add(new DrareRel.MBIDC("908104102", "1018", "Transportation Expenses (From Old Project To New Project)","Transportation Expenses (From Old Project To New Project)","100109","Monthly", 0.00,116,"7102008100","0","0"));
                xLst.Add(new DrareRel.MBIDC("909101101", "1021", "Materials - Works Testing  Charges","Materials - Works Testing  Charges","100109","Monthly", 0.00,117,"7104000120","0","0"));
                xLst.Add(new DrareRel.MBIDC("909101102", "1022", "Laboratory Related Expenses","Laboratory Related Expenses","100109","Lumpsum", 0.00,118,"7102004180","0","0"));
                // Groups and subgroups have an empty type, while the 9-character entries use
                // Monthly, Lumpsum or Percent, types that xReadFromFile accepts.
                xLst.Add(new DrareRel.MBIDC("901", "901", "IDC-All", "IDC-All", "100109", "", 0.00,1,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("902", "910", "IDC-DSN", "IDC-DSN", "100109", "", 0.00,2,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("903", "915", "IDC-EHS", "IDC-EHS", "100109", "", 0.00,3,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("904", "920", "IDC-Fl", "IDC-Fl", "100109", "", 0.00,4,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905", "930", "IDC-HR", "IDC-HR", "100109", "", 0.00,5,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("906", "990", "IDC-IT", "IDC-IT", "100109", "", 0.00,6,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("907", "997", "IDC-P-M", "IDC-P-M", "100109", "", 0.00,7,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("908", "1009", "IDC-PROC", "IDC-PROC", "100109", "", 0.00,8,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("909", "1019", "IDC-QLT", "IDC-QLT", "100109", "", 0.00,9,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101", "902", "IDC-All-PROF-CHRG", "IDC-All-PROF-CHRG", "100109", "", 0.00,10,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("902101", "911", "DESIGN", "DESIGN", "100109", "", 0.00,11,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("903101", "916", "EHS", "EHS", "100109", "", 0.00,12,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101", "921", "IDC-FI-TAX", "IDC-FI-TAX", "100109", "", 0.00,13,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905101", "931", "HR-CONT-INSUR", "HR-CONT-INSUR", "100109", "", 0.00,14,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905102", "935", "HR-LABOUR", "HR-LABOUR", "100109", "", 0.00,15,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905103", "939", "HR-MEETING", "HR-MEETING", "100109", "", 0.00,16,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905104", "942", "HR-MESS-KIRNA", "HR-MESS-KIRNA", "100109", "", 0.00,17,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905105", "944", "HR-MESS-LPG-F", "HR-MESS-LPG-F", "100109", "", 0.00,18,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905106", "946", "HR-MESS-UTEN", "HR-MESS-UTEN", "100109", "", 0.00,19,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905107", "949", "HR-OFFICE-EXP", "HR-OFFICE-EXP", "100109", "", 0.00,20,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905108", "955", "HR-POWER-EXP", "HR-POWER-EXP", "100109", "", 0.00,21,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905109", "958", "HR-RECRUT-EXP", "HR-RECRUT-EXP", "100109", "", 0.00,22,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905110", "960", "HR-SECURITY", "HR-SECURITY", "100109", "", 0.00,23,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905111", "962", "HR-SITE-EST", "HR-SITE-EST", "100109", "", 0.00,24,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905113", "973", "HR-STAFF-EXP", "HR-STAFF-EXP", "100109", "", 0.00,25,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905114", "978", "HR-STAFF-SALB", "HR-STAFF-SALB", "100109", "", 0.00,26,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905115", "983", "HR-TRAINING", "HR-TRAINING", "100109", "", 0.00,27,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905116", "985", "HR-UTLTY-VHCL", "HR-UTLTY-VHCL", "100109", "", 0.00,28,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("905117", "987", "HR-WDIS", "HR-WDIS", "100109", "", 0.00,29,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("906101", "991", "Hardware", "Hardware", "100109", "", 0.00,30,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("906102", "993", "Network", "Network", "100109", "", 0.00,31,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("906103", "995", "Software", "Software", "100109", "", 0.00,32,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("907101", "998", "CART", "CART", "100109", "", 0.00,33,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("907102", "1002", "PLNT-FDN", "PLNT-FDN", "100109", "", 0.00,34,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("907103", "1006", "WORKSHOP", "WORKSHOP", "100109", "", 0.00,35,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("908101", "1010", "SCRP-SAL", "SCRP-SAL", "100109", "", 0.00,36,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("908102", "1012", "SGST", "SGST", "100109", "", 0.00,37,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("908104", "1016", "SITE-EST", "SITE-EST", "100109", "", 0.00,38,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("909101", "1020", "QUALITY", "QUALITY", "100109", "", 0.00,39,"-0","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101101", "903", "Labour License - BOCW", "Labour License - BOCW", "100109", "Monthly", 0.00,40,"7203005180","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101102", "904", "Legal Advisory Fees - Documents Vetting General", "Legal Advisory Fees - Documents Vetting General", "100109", "Lumpsum", 0.00,41,"7203005180","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101103", "905", "Legal Advocate Fees - Expert Opinion ", "Legal Advocate Fees - Expert Opinion ", "100109", "Lumpsum", 0.00,42,"7203005180","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101104", "906", "Sales Tax Purpose - Advocate Fees", "Sales Tax Purpose - Advocate Fees", "100109", "Lumpsum", 0.00,43,"7203005180","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101105", "907", "Legal - Documentation Charges - Consultant Charges", "Legal - Documentation Charges - Consultant Charges", "100109", "Lumpsum", 0.00,44,"7203005180","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101106", "908", "Professional-Technical-Other Fees", "Professional-Technical-Other Fees", "100109", "Lumpsum", 0.00,45,"7203005180","0","0"));
                xLst.Add(new DrareRel.MBIDC("901101107", "909", "Stamp - Notary Expenses", "Stamp - Notary Expenses", "100109", "Lumpsum", 0.00,46,"7203005180","0","0"));
                xLst.Add(new DrareRel.MBIDC("902101101", "912", "Survey Instrument Expenses", "Survey Instrument Expenses", "100109", "Lumpsum", 0.00,47,"7103000150","0","0"));
                xLst.Add(new DrareRel.MBIDC("903101101", "917", "Pollution NOC Etc", "Pollution NOC Etc", "100109", "Lumpsum", 0.00,48,"7217000150","0","0"));
                xLst.Add(new DrareRel.MBIDC("903101102", "918", "Safety Related Materials - PPC S", "Safety Related Materials - PPC S", "100109", "Monthly", 0.00,49,"7217000150","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101101", "922", "Labour Cess", "Labour Cess", "100109", "Percent", 0.00,50,"7103000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101102", "923", "Income Tax", "Income Tax", "100109", "Percent", 0.00,51,"9460000000","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101103", "924", "GST", "GST", "100109", "Percent", 0.00,52,"7103000190","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101104", "925", "Interest On Mobilization Advance", "Interest On Mobilization Advance", "100109", "Percent", 0.00,53,"7305000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101105", "926", "Bank Charges - Financial Documents", "Bank Charges - Financial Documents", "100109", "Monthly", 0.00,54,"7301000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101106", "927", "DD-NEFT-RTGS-Other Such Charges", "DD-NEFT-RTGS-Other Such Charges", "100109", "Monthly", 0.00,55,"7301000120","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101107", "928", "Bank Guarantee Charges", "Bank Guarantee Charges", "100109", "Monthly", 0.00,56,"7301000110","0","0"));
                xLst.Add(new DrareRel.MBIDC("904101108", "929", "Ho Expenses", "Ho Expenses", "100109", "Percent", 0.00,57,"9440000000","0","0"));
                xLst.Add(new DrareRel.MBIDC("905101101", "932", "Insurance Cost For Buildings - Temporary Structure", "Insurance Cost For Buildings - Temporary Structure", "100109", "Lumpsum", 0.00,58,"7218000110","0","0"));
                xLst.Add(new DrareRel.MBIDC("905101102", "933", "Insurance Cost For Car Policy - Claims Expenses", "Insurance Cost For Car Policy - Claims Expenses", "100109", "Lumpsum", 0.00,59,"7218000110","0","0"));
                xLst.Add(new DrareRel.MBIDC("905101103", "934", "Insurance Cost For Workmen Compensation", "Insurance Cost For Workmen Compensation", "100109", "Lumpsum", 0.00,60,"7207000250","0","0"));
                xLst.Add(new DrareRel.MBIDC("905102101", "936", "Card Holder Helper", "Card Holder Helper", "100109", "Monthly", 0.00,61,"7103000130","0","0"));
                xLst.Add(new DrareRel.MBIDC("905102102", "937", "Local Misc. Site Labour", "Local Misc. Site Labour", "100109", "Monthly", 0.00,62,"7103000130","0","0"));
                xLst.Add(new DrareRel.MBIDC("905102103", "938", "Benefits To Labour", "Benefits To Labour", "100109", "Monthly", 0.00,63,"7103000130","0","0"));
                xLst.Add(new DrareRel.MBIDC("905103101", "940", "Hotel Boarding - Loadging Expense", "Hotel Boarding - Loadging Expense", "100109", "Monthly", 0.00,64,"7219000110","0","0"));
                xLst.Add(new DrareRel.MBIDC("905103102", "941", "Travelling Expense", "Travelling Expense", "100109", "Monthly", 0.00,65,"7219000130","0","0"));
                xLst.Add(new DrareRel.MBIDC("905104101", "943", "Kirana Vegetable Milk Out Side Lunch Etc", "Kirana Vegetable Milk Out Side Lunch Etc", "100109", "Monthly", 0.00,66,"7203009100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905105101", "945", "LPG  Firewood Etc.", "LPG Firewood  Etc.", "100109", "Monthly", 0.00,67,"7203009100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905106101", "947", "Utensil-Mixer Etc.", "Utensil-Mixer Etc.", "100109", "Monthly", 0.00,68,"7203009100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905106102", "948", "Chapati Maker Machine", "Chapati Maker Machine", "100109", "Lumpsum", 0.00,69,"7203009100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905107101", "950", "Office And Other Stationery", "Office And Other Stationery", "100109", "Monthly", 0.00,70,"7213000130","0","0"));
                xLst.Add(new DrareRel.MBIDC("905107102", "951", "Printing - Papers-Postage-Courier Charges Etc", "Printing - Papers-Postage-Courier Charges Etc", "100109", "Monthly", 0.00,71,"7213000120","0","0"));
                xLst.Add(new DrareRel.MBIDC("905107103", "952", "Expenses On Staff Welfare - Pooja - Celebration", "Expenses On Staff Welfare - Pooja - Celebration", "100109", "Monthly", 0.00,72,"7211000220","0","0"));
                xLst.Add(new DrareRel.MBIDC("905107104", "953", "Staff Entertainment - Function At Site", "Staff Entertainment - Function At Site", "100109", "Monthly", 0.00,73,"7213000110","0","0"));
                xLst.Add(new DrareRel.MBIDC("905107105", "954", "Medical - Hospitalization At Site", "Medical - Hospitalization At Site", "100109", "Monthly", 0.00,74,"7217000100","0","0"));
                xLst.Add(new DrareRel.MBIDC("905108101", "956", "Electrical Installations At Site - Camp - Temporary Structures", "Electrical Installations At Site - Camp - Temporary Structures", "100109", "Lumpsum", 0.00,75,"7102007100","0","0"));
                mLst.AddRange(xLst);
            }
            catch
            {
                return xLst;
            }
            return xLst;
        }

        /// <summary>
        /// Marks in the tree every 9-character entry whose first heading slot is set: its group and
        /// subgroup nodes are expanded and its own node turns blue, each found by the ID keys that
        /// xPopTV369 assigns. Missing nodes, such as entries hidden by the Monthly filter, are
        /// skipped. Then, for a 9-character xIDCID9, that node is selected. A null xV11 makes the
        /// filter throw before any node changes, and that error is swallowed.
        /// </summary>
        public static void HighLite9ForDetails(TreeView TV, string xIDCID9)
        {
            try
            {
                List<DrareRel.MBIDC> zLst = mLst.FindAll(p => p.xID.Length == 9 && (p.xV11 != "-" && p.xV11.Trim() != ""));
                for (int i = 0; i <= zLst.Count() - 1; i++)
                {
                    string zIDC = zLst[i].xID;
                    // The string indexer returns null for an absent key, so each level is checked
                    // before it is used.
                    TreeNode zroot = TV.Nodes[zIDC.Substring(0, 3)];
                    if (zroot != null)
                    {
                        zroot.Expand();
                        TreeNode zlevel3 = zroot.Nodes[zIDC.Substring(0, 6)];
                        if (zlevel3 != null)
                        {
                            zlevel3.Expand();
                            TreeNode zlevel6 = zlevel3.Nodes[zIDC];
                            if (zlevel6 != null)
                            {
                                zlevel6.ForeColor = Color.Blue;
                            }
                        }
                    }
                }
                if (xIDCID9.Length == 9)
                {
                    // This chain has no null checks; if any level is missing, the exception goes
                    // to the catch and nothing is selected.
                    TV.SelectedNode = TV.Nodes[xIDCID9.Substring(0, 3)].Nodes[xIDCID9.Substring(0, 6)].Nodes[xIDCID9];
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Applies the same marking as HighLite9ForDetails, but to every 9-character parent that
        /// has at least one 12-character child. Distinct keeps a parent with many children from
        /// being processed more than once.
        /// </summary>
        public static void HighLite9For12(TreeView TV, string xIDCID9)
        {
            try
            {
                // Parent IDs are taken as the first nine characters of each 12-character ID.
                List<string> xLst = mLst.FindAll(p => p.xID.Length == 12).Select(p => p.xID.Substring(0, 9)).Distinct().ToList();
                for (int i = 0; i < xLst.Count(); i++)
                {
                    string zIDC = xLst[i];
                    TreeNode zroot = TV.Nodes[zIDC.Substring(0, 3)];
                    if (zroot != null)
                    {
                        zroot.Expand();
                        TreeNode zlevel3 = zroot.Nodes[zIDC.Substring(0, 6)];
                        if (zlevel3 != null)
                        {
                            zlevel3.Expand();
                            TreeNode zlevel6 = zlevel3.Nodes[zIDC];
                            if (zlevel6 != null)
                            {
                                zlevel6.ForeColor = Color.Blue;
                            }
                        }
                    }
                }
                if (xIDCID9.Length == 9)
                {
                    TV.SelectedNode = TV.Nodes[xIDCID9.Substring(0, 3)].Nodes[xIDCID9.Substring(0, 6)].Nodes[xIDCID9];
                }
            }
            catch
            {
                return;
            }
        }
    }
}
