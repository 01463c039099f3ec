/*
 * Keeps a static in-memory list of structures and synchronises it with the table
 * dbo.PTM_PrjStructure1; each structure has an ID, a work front, a name, a chainage range, a KM
 * string and a description. The DownLoad methods fill the list from the database, and the add,
 * delete and import methods change it. The UpLoad methods then delete the matching database rows
 * and reinsert them from the list in parameterised batches. Most lookups and writes are scoped by
 * the global gCur.WFID3, so callers must set it before calling them. The remaining methods export
 * the list to CSV, read it back from CSV, and fill tree views and DevExpress worksheets from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using static DaldaDex.BaseCHS;

namespace DaldaDex
{
   public class Structures
    {
       /// <summary>
       /// Shared cache behind every method in the class; a structure is identified by the pair
       /// (xWFID3, xId9), and the first three characters of xId9 are the structure type ID used by
       /// the type filters.
       /// </summary>
       private static List<Structure> mLst=new List<Structure>();

       /// <summary>
       /// Runs one parameterised text command and reports success as a bool; any exception, whether
       /// from opening the connection or executing the command, is swallowed and turns into false,
       /// so callers only learn that a step failed.
       /// </summary>
       private static bool xExeNonQuery(SqlConnection DBConn, string xCMD, params SqlParameter[] xParams)
       {
           try
           {
               // A closed connection is opened here and left open afterwards, so later calls on
               // the same connection skip this step.
               if (DBConn.State != ConnectionState.Open) DBConn.Open();
               using (SqlCommand cmd = new SqlCommand(xCMD, DBConn))
               {
                   cmd.CommandType = CommandType.Text;
                   cmd.Parameters.AddRange(xParams);
                   cmd.ExecuteNonQuery();
               }
               return true;
           }
           catch
           {
               return false;
           }
       }

       public static void TransferDataToNew(SqlConnection DBConn)
       {
           try
           {
               // Runs only while the new table is empty: any row with a non-null xWFID3 makes the
               // method return without copying anything.
               string xCMD = "SELECT COUNT(xWFID3) FROM dbo.PTM_PrjStructure1";
               if (CQSQL.ExeScaler(DBConn, xCMD) > 0) return;
               xCMD = "INSERT INTO dbo.PTM_PrjStructure1(xId,xWFID3,xName,xRD0From,xRD0To,xKMtr,xDesc,xUserId,xTimeStamp)";
               // Every copied row gets the literal '101' as its xWFID3, whatever work front it had
               // in the source table; the other columns are copied as they are.
               xCMD += " SELECT xId,'101',xName,xRD0From,xRD0To,xKMtr,xDesc,xUserId,xTimeStamp FROM dbo.PTM_PrjStructure";
               CQSQL.ExeNonQuery(DBConn, xCMD);
           }
           catch
           {

           }
       }
       #region UpLoad

       /// <summary>
       /// Inserts the given structures in multi-row INSERT batches of up to 100 rows, each row
       /// carrying nine parameters, so a command holds at most 900 parameters, below SQL Server's
       /// limit of 2100 per command; it returns true only when every batch succeeded.
       /// </summary>
       public static bool ActualDBUpLoad(SqlConnection DBConn, List<Structure> xLst)
       {
           try
           {
               int iCount = 0;
               int k = 0;
               bool xOK = true;
               // One timestamp is taken before the loop, so all rows of this upload share the same
               // xTimeStamp even when they span several batches.
               string DT_Banco = DateTime.Now.ToString("yyyyMMddHHmmss");
               // Trace for 250 rows: pass k=0 adds rows 0–99 and ends with iCount 99; pass k=1
               // ends with 199; pass k=2 adds rows 200–249 and ends with 299, which stops the
               // loop. With exactly 100 rows a second pass adds nothing, so flag stays false and
               // no command runs. An empty list gives one empty pass and returns true.
               do
               {
                   bool flag = false;
                   StringBuilder st = new StringBuilder();
                   List<SqlParameter> xParams = new List<SqlParameter>();

                   for (int j = 0; j <= 99; j++)
                   {
                       // iCount is the index into xLst for slot j of batch k, and its final value
                       // of k*100+99 is what the loop condition tests.
                       iCount = k * 100 + j;
                       if (iCount < xLst.Count)
                       {
                           // The slot suffix keeps parameter names unique inside one command; it
                           // restarts at _0 in every batch because each batch builds a new
                           // command.
                           string n = "_" + j;
                           st.Append(",(@Id" + n + ",@WF" + n + ",@Name" + n + ",@From" + n + ",@To" + n + ",@KM" + n + ",@Desc" + n + ",@User" + n + ",@TS" + n + ")");
                           xParams.Add(new SqlParameter("@Id" + n, xLst[iCount].xId9 ?? ""));
                           xParams.Add(new SqlParameter("@WF" + n, xLst[iCount].xWFID3 ?? ""));
                           xParams.Add(new SqlParameter("@Name" + n, xLst[iCount].xName ?? ""));
                           // The chainage values are sent as strings formatted with the invariant
                           // culture, so the decimal separator does not depend on the client.
                           xParams.Add(new SqlParameter("@From" + n, xLst[iCount].xRD0From.ToString(CultureInfo.InvariantCulture)));
                           xParams.Add(new SqlParameter("@To" + n, xLst[iCount].xRD0To.ToString(CultureInfo.InvariantCulture)));
                           xParams.Add(new SqlParameter("@KM" + n, xLst[iCount].xKMtr ?? ""));
                           xParams.Add(new SqlParameter("@Desc" + n, xLst[iCount].xDesc ?? ""));
                           // The user column is filled from the connection settings for every row,
                           // not from the structure.
                           xParams.Add(new SqlParameter("@User" + n, GVar.ConnString.UserID ?? ""));
                           xParams.Add(new SqlParameter("@TS" + n, DT_Banco));
                           flag = true;
                       }
                   }
                   k++;
                   if (flag)
                   {
                       // Substring(1) drops the comma that starts the first VALUES tuple, because
                       // each tuple is appended with a leading comma.
                       string xCMD = "INSERT INTO dbo.PTM_PrjStructure1 (xId,xWFID3,xName,xRD0From,xRD0To,xKMtr,xDesc,xUserId,xTimeStamp) VALUES" + st.ToString().Substring(1);
                       // A failed batch makes the method return false; later batches still go.
                       if (!xExeNonQuery(DBConn, xCMD, xParams.ToArray())) xOK = false;
                   }
               } while (iCount < xLst.Count);
               return xOK;
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// Replaces one database row with the cached version: it deletes the row for gCur.WFID3 and
       /// xID9, then inserts the list entry with the same keys.
       /// </summary>
       public static bool UpLoadSingle(SqlConnection DBConn,string xID9)
       {
           try
           {
               if (xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStructure1 WHERE xWFID3 = @WFID3 AND xId = @Id ", new SqlParameter("@WFID3", gCur.WFID3 ?? ""), new SqlParameter("@Id", xID9 ?? "")))   //Check And Delete
               {
                   // When no cached entry matches, xTemp is null and ActualDBUpLoad fails while
                   // reading its fields, so the method returns false after the delete has already
                   // run.
                   Structure xTemp = mLst.Find(p => (p.xWFID3 == gCur.WFID3 && p.xId9 == xID9));
                   return ActualDBUpLoad(DBConn, new List<Structure>() { xTemp });
               }
               else
                   return false;
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// Rewrites all rows of the current work front; the result of the delete is not checked, so
       /// the insert is attempted even when the delete failed.
       /// </summary>
       public static bool UpLoadByAln(SqlConnection DBConn)
       {
           try
           {
               xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStructure1 WHERE xWFID3 = @WFID3", new SqlParameter("@WFID3", gCur.WFID3 ?? ""));      //Delete From Aln
               return ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xWFID3 == gCur.WFID3));
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// Empties the whole table and reinserts the entire cache, covering every work front, not
       /// just gCur.WFID3.
       /// </summary>
       public static bool UpLoadAllAln(SqlConnection DBConn)
       {
           try
           {
               CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStructure1");      //Delete From Aln
               return ActualDBUpLoad(DBConn, mLst);
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// The type filter matches LEFT(xId,3) in SQL and Substring(0, 3) in memory, so the same set
       /// of rows is deleted and then reinserted for the current work front.
       /// </summary>
       public static bool UpLoadForSTTypeID3(SqlConnection DBConn, string xSTTypeID3)
       {
           try
           {
               xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStructure1 WHERE xWFID3 = @WFID3 AND LEFT(xId,3) = @STType ", new SqlParameter("@WFID3", gCur.WFID3 ?? ""), new SqlParameter("@STType", xSTTypeID3 ?? ""));      //Delete From Aln
               List<Structure> xLst = mLst.FindAll(p => p.xWFID3 == gCur.WFID3 && p.xId9.Substring(0, 3) == xSTTypeID3);
               return ActualDBUpLoad(DBConn, xLst);
           }
           catch
           {
               return false;
           }
       }

       #endregion UpLoad

       #region DownLoad

       /// <summary>
       /// Builds a new Structure for each reader row, trimming the text columns; xUserId and
       /// xTimeStamp are not read back.
       /// </summary>
       public static List<Structure> ActualDBDownLoad(SqlDataReader oReader)
       {
           try
           {
               List<Structure> Temp = new List<Structure>();
               while (oReader.Read())
               {
                   Structure xTemp = new Structure();
                   xTemp.xId9 = oReader["xId"].ToString().Trim();
                   xTemp.xWFID3 = oReader["xWFID3"].ToString().Trim();
                   xTemp.xName = oReader["xName"].ToString().Trim();
                   // The chainage is parsed from its text form with the invariant culture, to
                   // match how ActualDBUpLoad writes it, or else with the current culture.
                   xTemp.xRD0From = xParseCH(oReader["xRD0From"]);
                   xTemp.xRD0To = xParseCH(oReader["xRD0To"]);
                   xTemp.xKMtr = oReader["xKMtr"].ToString().Trim();
                   xTemp.xDesc = oReader["xDesc"].ToString().Trim();
                   Temp.Add(xTemp);
               }
               return Temp;
           }
           catch
           {
               // An exception on any row discards the rows already read, so the caller receives an
               // empty list rather than a partial one.
               return new List<Structure>();
           }
       }
       /// <summary>
       /// Reads a chainage written with the invariant culture, or with the current culture.
       /// </summary>
       private static double xParseCH(object xVal)
       {
           double d;
           string s = xVal.ToString();
           // Under a current culture that uses a comma as the decimal separator, "12.5" is
           // accepted here as 12.5, while "12,5" fails this invariant parse and falls through to
           // the current-culture conversion, which also yields 12.5.
           if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
           return Convert.ToDouble(s);
       }
       public static void DownLoadAll(SqlConnection DBConn)
       {
           try
           {
               // The cache is cleared before the query runs, so a failed query leaves it empty.
               mLst.Clear();
               SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjStructure1 ", DBConn);
               cmd.CommandType = CommandType.Text;
               // ExecuteReader needs an already open connection; unlike xExeNonQuery, this method
               // does not open it, and the resulting exception is swallowed.
               using (SqlDataReader oReader = cmd.ExecuteReader())
               {
                   mLst.AddRange(ActualDBDownLoad(oReader));
               }
           }
           catch
           {

           }
       }
       /// <summary>
       /// Refreshes only the current work front: its cached entries are removed first, then
       /// replaced by the database rows for gCur.WFID3, while entries of other work fronts stay as
       /// they are.
       /// </summary>
       public static void DownLoadByAln(SqlConnection DBConn)
       {
           try
           {
               mLst.RemoveAll(p => p.xWFID3 == gCur.WFID3);
               SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjStructure1 WHERE xWFID3 = @WFID3", DBConn);
               cmd.CommandType = CommandType.Text;
               cmd.Parameters.Add(new SqlParameter("@WFID3", gCur.WFID3 ?? ""));
               using (SqlDataReader oReader = cmd.ExecuteReader())
               {
                   mLst.AddRange(ActualDBDownLoad(oReader));
               }
           }
           catch
           {

           }
       }

       #endregion DownLoad

       #region Recover

       /// <summary>
       /// Copies back into the live table every row of xDel_PTM_PrjStructure deleted at the given
       /// DelTimeStamp; the cache is not updated, so a DownLoad call is needed before the restored
       /// rows appear in lookups.
       /// </summary>
       public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
       {
           try
           {
               string xCMD = "INSERT INTO dbo.PTM_PrjStructure1 (xId,xWFID3,xName,xRD0From,xRD0To,xKMtr,xDesc,xUserId,xTimeStamp) " +
                                  "SELECT xId,xWFID3,xName,xRD0From,xRD0To,xKMtr,xDesc,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjStructure " +
                                   "WHERE DelTimeStamp = @DelTimeStamp";
               return xExeNonQuery(DBConn, xCMD, new SqlParameter("@DelTimeStamp", xDelTimeStamp ?? ""));
           }
           catch
           {
               return false;
           }
       }
       #endregion
       #region Add 

       /// <summary>
       /// Merges structures grouped by work front into the cache; structures whose xWFID3 is not in
       /// WorkFronts.xGetList3 are never added.
       /// </summary>
       public static bool AddRange(SqlConnection DBConn, List<Structure> xLst, bool xClear)
       {
           try
           {
               if (xClear) mLst.Clear();
               List<WorkFront> xLstAln3 = WorkFronts.xGetList3();
               for (int j = 0; j < xLstAln3.Count; j++)
               {
                   string xAln = xLstAln3[j].xID;
                   // gCur.WFID3 is changed as a side effect and keeps the last work front's ID
                   // after the loop ends.
                   gCur.WFID3 = xAln;
                   List<Structure> xLstStr = xLst.FindAll(p => p.xWFID3 == xLstAln3[j].xID);
                   List<string> xStrKMs = new List<string>();
                   foreach (Structure t in xLstStr)
                   {
                       // KM strings that CheckKMStr rejects are collected and handed to
                       // AddKMStrIfReqD in one call per work front.
                       if (!BaseCHS.CheckKMStr(xAln, t.xKMtr)) xStrKMs.Add(t.xKMtr);
                   }
                   mLst.AddRange(xLstStr);
                   BaseCHS.AddKMStrIfReqD(DBConn, xAln, xStrKMs);


                   // Each pass empties the whole table and uploads the entire cache again, so
                   // after the last pass the table mirrors the full cache.
                   UpLoadAllAln(DBConn);
               }
               return true;
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// Adds or replaces one structure in the current work front and returns its final ID, or an
       /// empty string on an exception.
       /// </summary>
       internal static string xAdd(SqlConnection DBConn, Structure xTemp)
       {
           try
           {
               int i = mLst.FindIndex(p => p.xWFID3 == gCur.WFID3 && p.xId9 == xTemp.xId9);                    //Find Index For the STId 
               if (i == -1)                                                                                    //New Id
               {
                   // For a new structure the caller's xId9 only needs its first three characters,
                   // the type ID; the stored ID comes from GetNewID for that type.
                   xTemp.xId9 = GetNewID(xTemp.xId9.Substring(0, 3)).ToString();
               }
               else                                                                                            //No Issue Modification
               {
                   // An existing entry keeps its ID, and the old object is replaced by xTemp at
                   // the end of the list.
                   xTemp.xId9 = mLst[i].xId9;
                   mLst.RemoveAt(i);
               }
               mLst.Add(xTemp);
               // The upload result is not checked, so the ID is returned even when the database
               // write failed.
               UpLoadSingle(DBConn, xTemp.xId9);
               return xTemp.xId9;
           }
           catch
           {
               return string.Empty;
           }
       }

       #endregion
       #region Delete

       /// <summary>
       /// Removes every structure of the given type in the current work front, first from the table
       /// and then from the cache.
       /// </summary>
       internal static void xDeleteForSTTypeID3(SqlConnection DBConn, string xSTTYpeID3)
       {
           try
           {
               string xCMD = "DELETE FROM dbo.PTM_PrjStructure1 WHERE xWFID3 = @WFID3 AND LEFT(xId,3) = @STType ";
               xExeNonQuery(DBConn, xCMD, new SqlParameter("@WFID3", gCur.WFID3 ?? ""), new SqlParameter("@STType", xSTTYpeID3 ?? ""));
               mLst.RemoveAll(p => p.xWFID3 == gCur.WFID3 && p.xId9.Substring(0, 3) == xSTTYpeID3);
           }
           catch
           {

           }
       }

       internal static void xDeleteById9(SqlConnection DBConn, string xStId9)
       {
           try
           {
               string xCMD = "DELETE FROM dbo.PTM_PrjStructure1 WHERE  xWFID3 = @WFID3 AND  xId = @Id ";
               xExeNonQuery(DBConn, xCMD, new SqlParameter("@WFID3", gCur.WFID3 ?? ""), new SqlParameter("@Id", xStId9 ?? ""));
               //Remove From List
               mLst.RemoveAll(p => p.xWFID3 == gCur.WFID3 && p.xId9 == xStId9);     //Delete For Structure ID
               // After the structure itself is removed, its quantities and task links are deleted
               // through StQuants and Tasks.
               xDeleteDependancy(DBConn, xStId9);
           }
           catch
           {

           }
       }

       private static void xDeleteDependancy(SqlConnection DBConn, string xID)
       {
           try
           {
               StQuants.xDelAllForStr(DBConn, xID);
               Tasks.xDelAllForSTIDSel(DBConn, xID);
           }
           catch
           {

           }
       }

       public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
       {
       }
       #endregion

       /// <summary>
       /// Exports the whole cache to a new CSV file whose name carries a timestamp to the second;
       /// its column order is the one xReadAllFromFile expects.
       /// </summary>
       internal static bool WriteAllToFile()
       {
           try
           {
               string xFileName = GVar.Path.DataFile + "252_StrLoc_All_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
               // A second export within the same second gets the same name and replaces the
               // earlier file.
               if (File.Exists(xFileName)) File.Delete(xFileName);
               StringBuilder sb = new StringBuilder();
               sb.AppendLine("Aln,STType,CH,Name,Desc,KMFrom,KMTo");
               // Work fronts are written in ascending ID order; structures within one work front
               // keep their cache order.
               List<string> xLstWF3 = mLst.Select(p => p.xWFID3).Distinct().OrderBy(p => p).ToList();
               for (int j = 0; j < xLstWF3.Count; j++)
               {
                   WorkFront xTVAln = new WorkFront();
                   // Structures whose work front ID is not found by xGetByID are left out of the
                   // export.
                   if (WorkFronts.xGetByID(xLstWF3[j], out xTVAln))
                   {
                       List<Structure> xlstStr = mLst.FindAll(p => p.xWFID3 == xLstWF3[j]);
                       for (int i = 0; i < xlstStr.Count; i++)
                       {
                           string xSTTypeName = STTypes.xGetNameFromID(xlstStr[i].xId9.Substring(0, 3));
                           string xStr = xlstStr[i].xKMtr;
                           string xFcL = KMs.xGetKMtrFromRD(xLstWF3[j], xlstStr[i].xRD0From);
                           string xToL = KMs.xGetKMtrFromRD(xLstWF3[j], xlstStr[i].xRD0To);
                           // KM strings starting with "-0" are wrapped in parentheses; both
                           // readers strip "(" and ")", so the value reads back unchanged.
                           if (xFcL.StartsWith("-0")) xFcL = "(" + xFcL + ")";
                           if (xToL.StartsWith("-0")) xToL = "(" + xToL + ")";
                           if (xStr.StartsWith("-0")) xStr = "(" + xStr + ")";
                           // Fields are joined without quoting and the readers split on every
                           // comma, so a name or description that contains a comma comes back with
                           // its columns shifted.
                           sb.AppendLine(xTVAln.xName + "," + xSTTypeName + "," + xStr + "," + xlstStr[i].xName + "," + xlstStr[i].xDesc + "," + xFcL + "," + xToL);
                       }
                   }
               }
               StreamWriter os = new StreamWriter(xFileName);
               os.Write(sb);
               os.Close();
               return true;
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// Same export as WriteAllToFile, but for one work front and without the Aln column, which
       /// is the layout xReadFile reads; the file name includes the work front's name.
       /// </summary>
       internal static bool WriteToFile(string WFID3,bool xOpen)
       {
           try
           {
               string xFileName = GVar.Path.DataFile + "252_StrLoc_"+WorkFronts.xGetNameByID(WFID3)+"_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
               if (File.Exists(xFileName)) File.Delete(xFileName);
               StringBuilder sb = new StringBuilder();
               sb.AppendLine("STType,CH,Name,Desc,KMFrom,KMTo");
               List<Structure> xlstStr = mLst.FindAll(p => p.xWFID3 == WFID3);
               for (int i = 0; i < xlstStr.Count; i++)
               {
                   string xSTTypeName = STTypes.xGetNameFromID(xlstStr[i].xId9.Substring(0, 3));
                   string xStr = xlstStr[i].xKMtr;
                   string xFcL = KMs.xGetKMtrFromRD(WFID3, xlstStr[i].xRD0From);
                   string xToL = KMs.xGetKMtrFromRD(WFID3, xlstStr[i].xRD0To);
                   if (xFcL.StartsWith("-0")) xFcL = "(" + xFcL + ")";
                   if (xToL.StartsWith("-0")) xToL = "(" + xToL + ")";
                   if (xStr.StartsWith("-0")) xStr = "(" + xStr + ")";
                   sb.AppendLine(xSTTypeName + "," + xStr + "," + xlstStr[i].xName + "," + xlstStr[i].xDesc + "," + xFcL + "," + xToL);
               }
               StreamWriter os = new StreamWriter(xFileName);
               os.Write(sb);
               os.Close();
               // With xOpen set, the file is opened in its associated program through the shell.
               if (xOpen) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
               return true;
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// Imports the all-work-front CSV and then replaces the entire cache and the entire table
       /// with its contents.
       /// </summary>
       public static bool xReadAllFromFile(SqlConnection DBConn, string xFileName)
       {
           try
           {
               StreamReader sr = new StreamReader(xFileName);
               List<Structure> xLst = new List<Structure>();
               WorkFront WF3 = new WorkFront();
               // The first line is treated as a header and skipped; an empty file returns false
               // before anything changes.
               string l = sr.ReadLine();
               if (l == null) return false;
               string xKM = "", xFromKM = "", xToKM = "", xSTType = "", xName = "", xDesc = "";
               double D, xFromChL, xToChL;
               do
               {
                   l = sr.ReadLine();
                   if (l == null) break;
                   string[] X = l.Split(',');
                   // Rows with fewer than seven fields, or with an unknown work front or type
                   // name, are skipped without notice.
                   if (X.Length > 6)
                   {
                       if (WorkFronts.xGetByName(X[0].Trim(), out WF3))
                       {
                           xSTType = X[1].Trim();
                           xKM = X[2].Trim().Replace("(", "").Replace(")", "");
                           xName = X[3].Trim();
                           xDesc = X[4].Trim();
                           xFromKM = X[5].Trim().Replace("(", "").Replace(")", "");
                           xToKM = X[6].Trim().Replace("(", "").Replace(")", "");
                           string xSTTYpeID3 = "";
                           if (STTypes.xGetIDFromName(xSTType, out xSTTYpeID3))
                           {
                               // An unknown KM string is registered first, so that xCheckKM can
                               // then accept it and turn it into a chainage; xCheckKM can also
                               // rewrite the string through ref.
                               if (!BaseCHS.CheckKMStr(WF3.xID, xKM)) BaseCHS.AddKMStrIfReqD(DBConn, WF3.xID, xKM);
                               // A row is kept only when all three KM values pass xCheckKM; a
                               // failing value skips just that row.
                               if (KMs.xCheckKM(WF3.xID, ref xKM, out D))
                               {
                                   if (!BaseCHS.CheckKMStr(WF3.xID, xFromKM)) BaseCHS.AddKMStrIfReqD(DBConn, WF3.xID, xFromKM);
                                   if (KMs.xCheckKM(WF3.xID, ref xFromKM, out xFromChL))
                                   {
                                       if (!BaseCHS.CheckKMStr(WF3.xID, xToKM)) BaseCHS.AddKMStrIfReqD(DBConn, WF3.xID, xToKM);
                                       if (KMs.xCheckKM(WF3.xID, ref xToKM, out xToChL))
                                       {
                                           // Defaults: a missing name becomes type name, dash and
                                           // KM, and a missing description copies the name.
                                           if (xName == "") xName = xSTType + "-" + xKM;
                                           if (xDesc == "") xDesc = xName;
                                           // The first row wins on a duplicate; a name repeated in
                                           // any work front of the file, or a repeated work front,
                                           // type and KM, is dropped. Until IDs are assigned, xId9
                                           // holds the type ID, which is why it is compared with
                                           // xSTTYpeID3.
                                           if (!xLst.Exists(p => p.xName == xName) && !xLst.Exists(p => p.xWFID3 == WF3.xID && p.xId9 == xSTTYpeID3 && p.xKMtr == xKM))
                                               xLst.Add(new Structure(WF3.xID, xSTTYpeID3, xName, xKM, xDesc, xFromChL, xToChL));
                                       }
                                   }
                               }
                           }
                       }
                   }
               } while (l != null);
               sr.Close();
               // The whole cache is cleared, so structures of work fronts missing from the file
               // are dropped from the cache and, after UpLoadAllAln, from the table.
               mLst.Clear();
               for (int j = 0; j < xLst.Count; j++)
               {
                   // IDs are numbered per type against the growing cache; two imported structures
                   // of one type get the type ID followed by "101101", then the next integer above
                   // it ("101102").
                   xLst[j].xId9 = GetNewID(xLst[j].xId9);
                   mLst.Add(xLst[j]);
               }
               UpLoadAllAln(DBConn);
               return true;
           }
           catch
           {
               // Any exception, including a missing or unreadable file, shows a message box with
               // the file name and returns false.
               MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information); return false;
           }
       }

       /// <summary>
       /// Imports a one-work-front CSV into WFID3, replacing only that work front's structures.
       /// </summary>
       public static bool xReadFile(SqlConnection DBConn, string WFID3, string xFileName)
       {
           try
           {
               StreamReader sr = new StreamReader(xFileName);
               List<Structure> xLst = new List<Structure>();

               string l = sr.ReadLine();
               if (l == null) return false;
               string xKM = "", xFromKM = "", xToKM = "", xSTType = "", xName = "", xDesc = "";
               double D, xFromChL, xToChL;
               l = sr.ReadLine();
               if (l == null) return false;
               do
               {
                   string[] X = l.Split(',');
                   if (X.Length > 5)
                   {
                       xSTType = X[0].Trim();
                       xKM = X[1].Trim().Replace("(", "").Replace(")", "");
                       xName = X[2].Trim();
                       xDesc = X[3].Trim();
                       xFromKM = X[4].Trim().Replace("(", "").Replace(")", "");
                       xToKM = X[5].Trim().Replace("(", "").Replace(")", "");
                       string xSTTYpeID3 = "";
                       if (STTypes.xGetIDFromName(xSTType, out xSTTYpeID3))
                       {
                           if (!BaseCHS.CheckKMStr(WFID3, xKM)) BaseCHS.AddKMStrIfReqD(DBConn, WFID3, xKM);
                           // Unlike xReadAllFromFile, one bad KM value aborts the whole import and
                           // returns false with the cache untouched, although KM strings
                           // registered for earlier rows stay registered.
                           if (!KMs.xCheckKM(WFID3, ref xKM, out D)) return false;
                           if (!BaseCHS.CheckKMStr(WFID3, xFromKM)) BaseCHS.AddKMStrIfReqD(DBConn, WFID3, xFromKM);
                           if (!KMs.xCheckKM(WFID3, ref xFromKM, out xFromChL)) return false;
                           if (!BaseCHS.CheckKMStr(WFID3, xToKM)) BaseCHS.AddKMStrIfReqD(DBConn, WFID3, xToKM);
                           if (!KMs.xCheckKM(WFID3, ref xToKM, out xToChL)) return false;
                           if (xName == "") xName = xSTType + "-" + xKM;
                           if (xDesc == "") xDesc = xName;
                           // Without a work front column, duplicates are checked only by name, or
                           // by type together with KM, within this file.
                           if (!xLst.Exists(p => p.xName == xName) && !xLst.Exists(p => p.xId9 == xSTTYpeID3 && p.xKMtr == xKM))
                               xLst.Add(new Structure(WFID3, xSTTYpeID3, xName, xKM, xDesc, xFromChL, xToChL));
                       }
                   }
                   l = sr.ReadLine();
               } while (l != null);
               sr.Close();
               // New IDs continue from the highest existing ID of each type in the cache, because
               // structures of other work fronts are still in it.
               mLst.RemoveAll(p => p.xWFID3 == WFID3);
               for (int j = 0; j < xLst.Count; j++)
               {
                   xLst[j].xId9 = GetNewID(xLst[j].xId9);
                   mLst.Add(xLst[j]);
               }
               // UpLoadByAln writes the rows of gCur.WFID3, so the table receives this import only
               // when gCur.WFID3 equals WFID3.
               UpLoadByAln(DBConn);
               return true;
           }
           catch
           {
               MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information); return false;
           }
       }

       /// <summary>
       /// Checks that a task's structure ID refers to a cached structure; if it does not, the ID is
       /// set to "-" and the method returns false.
       /// </summary>
       public static bool AssignSTIdToTask(Task xTask)
       {
           try
           {
               // Tasks whose item ID does not start with "2" are left unchanged and count as
               // valid.
               if (xTask.xItemID.Substring(0, 1) != "2") return true;
               Structure xST = new Structure();
               if (GetByID(xTask.xSTId, out xST))
               {
                   xTask.xSTId = xST.xId9;
                   return true;
               }
               else                                  //Does not exist hence clear all info
               {
                   xTask.xSTId = "-";
                   return false;
               }
           }
           catch
           {
               return false;
           }
       }

       public static bool NameExists(string WFID3, string xName)
       {
           try
           {
               // Matches the current work front gCur.WFID3 and the exact, case-sensitive name.
               return mLst.Exists(p => p.xWFID3 == gCur.WFID3 && p.xName == xName);
           }
           catch
           {
               return false;
           }
       }
       public static bool ExistsID(string xId9)
       {
           try
           {
               // Matches the ID within the current work front gCur.WFID3 only.
               return mLst.Exists(p => p.xWFID3 == gCur.WFID3 && p.xId9 == xId9);
           }
           catch
           {
               return false;
           }
       }

       /// <summary>
       /// Returns the structures of WFID3 that overlap the chainage range; only those lying wholly
       /// at or before xCHFrom, or wholly at or after xCHTo, are removed.
       /// </summary>
       public static List<Structure> xGetSTRInCHRange(string WFID3,double xCHFrom,double xCHTo)
       {
           try
           {
               List<Structure> xLstSTR = mLst.FindAll(p => p.xWFID3 == WFID3).ToList();
               if (xLstSTR.Count == 0) return new List<Structure>();                                //Emprt Location Definition Nothing To Report                         
               // Example for the range 100–200: a structure from 50 to 100 is removed, 50 to 150
               // is kept, 200 to 250 is removed, and 150 to 250 is kept; both ends are tested, so
               // From and To may come in either order.
               xLstSTR.RemoveAll(p => p.xRD0From <= xCHFrom && p.xRD0To <= xCHFrom);
               xLstSTR.RemoveAll(p => p.xRD0From >= xCHTo && p.xRD0To >= xCHTo);
               return xLstSTR;
           }
           catch
           {
               return new List<Structure>();
           }
       }

       public static List<string> GetLstIdByKMList(string WFID3, List <string> xLstSTRKM)
       {
           try
           {
               // KM strings must match exactly; a KM string that no structure has is simply not in
               // the result.
               return mLst.FindAll(p => p.xWFID3 == WFID3 && xLstSTRKM.Contains(p.xKMtr)).Select(p => p.xId9).ToList();
           }
           catch
           {
               return new List<string>();
           }
       }

       public static List<Structure> GetListForItem(string WFID3, string xItemID9)
       {
           try
           {
               // Keeps the item's work-front entries whose 9-character ID starts with WFID3, each
               // counted once.
               List<string> xLstAlnID9 = WFItems.GetListByItemID9(WFID3, xItemID9).FindAll(p => p.WFId9.Substring(0, 3) == WFID3).Select(p => p.WFId9).Distinct().ToList();
               // STWFs maps those entries to the linked structure IDs, which then select cached
               // structures, sorted by start chainage.
               List<string> xLstSTID = STWFs.xGetListByListWFID9(xLstAlnID9).Select(p => p.xSTID9).ToList();
               return mLst.FindAll(p => xLstSTID.Contains(p.xId9)).OrderBy(p => p.xRD0From).ToList(); 
           }
           catch
           {
               return new List<Structure>();
           }
       }

       public static string GetNameByID(string xId)
       {
           try
           {
               // A null ID and an unknown ID both give "-", while an exception gives an empty
               // string; the search covers all work fronts and returns the first match.
               if (xId == null) return "-";
               Structure st=mLst.Find(p => p.xId9.Length == xId.Length && p.xId9 == xId);
               if (st == null) return "-";
               return st.xName;
           }
           catch
           {
               return "";
           }
       }
       public static bool GetNameByID(string xID,out string xName)
       {
           xName = "";
           try
           {
               // An empty cache and an unknown ID both return false with xName left as an empty
               // string.
               if (mLst.Count == 0) return false;
               Structure xTemp = mLst.Find(p => p.xId9 == xID);
               if (xTemp == null) return false;
               xName = xTemp.xName; return true;
           }
           catch
           {
               return false;
           }
       }
       internal static string GetIDByName(string WFID3, string xName)
       {
           try
           {
               // Exact, case-sensitive name match within WFID3; an empty string means not found.
               Structure xTemp = mLst.Find(p => p.xWFID3 == WFID3 && p.xName == xName);
               if (xTemp == null) return "";
               return xTemp.xId9;
           }
           catch
           {
               return "";
           }
       }
       public static bool xGetIDFromName(string WFID3, string xName, out string xID)
       {
           xID = "-9999";
           try
           {
               if (mLst.Count == 0) return false;
               // The comparison ignores case, and only the searched name is trimmed; on failure
               // xID keeps "-9999".
               Structure xTemp = mLst.Find(p => p.xWFID3 == WFID3 && p.xName.ToLower() == xName.ToLower().Trim());
               if (xTemp == null) return false;
               xID = xTemp.xId9; return true;
           }
           catch
           {
               return false;
           }
       }

       public static List<Structure> xGetLstFromIDLst(List<string> xLstId)
       {
           try
           {
               // Returns the cached structures whose IDs are in the list, ordered by start
               // chainage.
               return mLst.FindAll(p => xLstId.Contains(p.xId9)).OrderBy((p => p.xRD0From)).ToList().OrderBy((p => p.xRD0From)).ToList();
           }
           catch
           {
               return new List<Structure>();
           }
       }

       public static List<Structure> GetBySTTypeID3(string xSTTYpeID3,string WFID3)
       {
           try
           {
               return mLst.FindAll(p => p.xWFID3 == WFID3 && p.xId9.Substring(0,3) == xSTTYpeID3).OrderBy(p => p.xRD0From).ToList();
           }
           catch
           {
               return new List<Structure>();
           }
       }

       public static List<Structure> GetListAll()
       {
           try
           {
               // The returned list is new, but it holds the same Structure objects, so changing
               // one changes the cached entry.
               return mLst.ToList();
           }
           catch
           {
               return new List<Structure>();
           }
       }
       public static List<Structure> GetList(string WFID3)
       {
           try
           {
               // Structures of one work front ordered by start chainage; the list is new, the
               // objects are shared with the cache.
               return mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xRD0From).ToList();
           }
           catch
           {
               return new List<Structure>();
           }
       }
       public static List<Structure> GetListFromIDLst(List<string> xLstID)
       {
           try
           {
               return mLst.FindAll(p => xLstID.Contains(p.xId9)).OrderBy(p => p.xRD0From).ToList();
           }
           catch
           {
               return new List<Structure>();
           }
       }
       public static bool GetByID(string xId, out Structure xST)
       {
           xST = new Structure();
           try
           {
               // When nothing matches, Find sets xST to null, replacing the empty Structure
               // created above. A null xId throws before that assignment, so xST then stays the
               // empty Structure.
               xST = mLst.Find(p => p.xId9.Length == xId.Length && p.xId9 == xId);
               if (xST == null) return false;
               return true;
           }
           catch
           {
               return false;
           }
       }
       public static bool GetByName(string WFID3, string xName, out Structure xSt)
       {
           xSt = new Structure();
           try
           {
               List<Structure> Temp = mLst.FindAll(p => p.xWFID3 == WFID3 && p.xKMtr == xName);           //Search For STKM
               // A KM string that exactly one structure has wins; if several structures share it
               // or none has it, the lookup falls back to the name. When both fail, xSt is null.
               if (Temp.Count == 1)
               {
                   xSt = Temp[0]; return true;
               }
               xSt = mLst.Find(p => p.xWFID3 == WFID3 && p.xName == xName);
               if (xSt == null) return false;
               return true;
           }
           catch
           {
               return false;
           }
       }
       /// <summary>
       /// Never returns null; an unknown or null ID yields a new empty Structure.
       /// </summary>
       public static Structure GetByID(string xId)
       {
           try
           {
               Structure xST = mLst.Find(p => p.xId9.Length == xId.Length && p.xId9 == xId);
               if (xST == null)
                   return new Structure();
               else
                   return xST;
           }
           catch
           {
               return new Structure();
           }
       }

       private static string GetNewID(string xSTTYpeID3)
       {

           try
           {
               // The type filter covers every work front, so IDs stay unique per type across work
               // fronts.
               List<Structure> xLst = mLst.FindAll(p => p.xId9.Substring(0, 3) == xSTTYpeID3);
               if (xLst.Count == 0) return xSTTYpeID3 + "101101";
               else
               {
                   // IDs are compared as integers. Example: with "…101105" as the highest ID of
                   // its type, the result is "…101106". An ID that does not parse makes Convert
                   // throw, and the method returns an empty string.
                   xLst = xLst.OrderBy(p => Convert.ToInt64(p.xId9)).Reverse().ToList();
                   return Convert.ToString(Convert.ToInt64(xLst[0].xId9) + 1);
               }
           }
           catch
           {
               return "";
           }
       }

       #region TV

       /// <summary>
       /// Builds three levels: work fronts keyed by their ID, each with one child per structure
       /// type keyed by type ID, each listing its structures keyed by xId9.
       /// </summary>
       public static void xPopTVSTTypeAndLoc(TreeView TV)
       {
           try
           {
               TV.Nodes.Clear();
               List<STType> xLst = STTypes.xGetList();
               List<WorkFront> xLstAln3 = WorkFronts.xGetList3();
               for (int j = 0; j < xLstAln3.Count; j++)
               {
                   TreeNode xALN = TV.Nodes.Add(xLstAln3[j].xID, xLstAln3[j].xName);
                   for (int i = 0; i < xLst.Count; i++)
                   {
                       xPopNodeLoc(xALN.Nodes.Add(xLst[i].xID, xLst[i].xName), xLstAln3[j].xID);
                   }
               }
           }
           catch
           {
           }
       }

       public static void xPopNodeLoc(TreeNode xNode3, string WFID3)
       {
           try
           {
               xNode3.Nodes.Clear();
               // The node's Name, its key, is taken as the type ID, so the parent must be added
               // with the type ID as its key, as xPopTVSTTypeAndLoc does.
               string xID3 = xNode3.Name;
               List<Structure> xLst = mLst.FindAll(p => p.xWFID3 == WFID3 && p.xId9.Substring(0, 3) == xID3);
               for (int i = 0; i < xLst.Count; i++)
               {
                   xNode3.Nodes.Add(xLst[i].xId9, xLst[i].xName);
               }
           }
           catch
           {
           }
       }

       #endregion

       #region Invalid Structure

       private static void PopInValidStructure(Worksheet xWS, List<Structure> xLst, string xRemark)
       {
           try
           {
               // Writing starts on the first row below the sheet's used range, so repeated calls
               // append groups one after another with their remark in column 6.
               int i = xWS.GetUsedRange().BottomRowIndex + 1;
               for (int j = 0; j < xLst.Count; j++)
               {
                   Row xRW = xWS.Rows[i + j];
                   xRW[0].Value = xLst[j].xId9; xRW[1].Value = xLst[j].xName;
                   xRW[2].Value = xLst[j].xRD0From; xRW[3].Value = xLst[j].xRD0To;
                   xRW[4].Value = xLst[j].xKMtr; xRW[5].Value = xLst[j].xDesc;
                   xRW[6].Value = xRemark;
               }
           }
           catch
           {
           }

       }

       #endregion
       public static void xPopTVstr(string xItemID9,string xWFID3,TreeView TV)
       {
           try
           {
               List<WFItem> xLstAlnID = WFItems.GetListByItemID9(xWFID3, xItemID9);
               // Only the item's work-front entries whose ID starts with xWFID3 are used; link
               // entries whose structure ID is not cached add no node.
               List<string> xLstLoc9 = xLstAlnID.Select(p => p.WFId9).ToList().FindAll(p => p.Substring(0, 3) == xWFID3);
               List<STWF> xLstSTWF = STWFs.xGetListByListWFID9(xLstLoc9);
               TV.Nodes.Clear();
               for (int i = 0; i < xLstSTWF.Count; i++)
               {
                   Structure xTemp = new Structure();
                   if (GetByID(xLstSTWF[i].xSTID9, out xTemp))
                       TV.Nodes.Add(xTemp.xId9, xTemp.xName);
               }
           }
           catch
           {
           }
       }
       #region Print
       internal static void xPopWS(string WFID3, IWorkbook xWB, string xSTTypeID3)
       {
           try
           {
               // The matching EndUpdate sits in finally, so the workbook leaves update mode even
               // when filling fails.
               xWB.BeginUpdate();
               Worksheet WS = xWB.Worksheets.ActiveWorksheet;
               WS.GetUsedRange().Clear();
               DevExp.CheckWBStyle(xWB, "BOLD");
               WS.FreezeRows(0);
               Row xRW = WS.Rows[0];
               xRW.Style = xWB.Styles["BOLD"];
               xRW[0].Value = "ID";
               xRW[1].Value = "CH";
               xRW[2].Value = "Name";
               xRW[3].Value = "Description";
               xRW[4].Value = "KM ";
               xRW[5].Value = "KM To";
               // Column 0 holds the structure ID for code that reads the sheet and is hidden from
               // the user.
               WS.Columns[0].Visible = false;
               WS.Columns[1].Width = 300;
               WS.Columns[2].Width = 600;
               WS.Columns[3].Width = 600;
               WS.Columns[4].Width = 300;
               WS.Columns[5].Width = 300;
               xRW.Style = xWB.Styles["BOLD"];
               List<Structure> xLstSTR = mLst.FindAll(p => p.xWFID3 == WFID3 && p.xId9.Substring(0, 3) == xSTTypeID3).OrderBy(p => p.xRD0From).ToList();
               for (int i = 0; i < xLstSTR.Count; i++)
               {
                   xRW = WS.Rows[i + 1];
                   xRW[0].Value = xLstSTR[i].xId9;              //SS        ST ID
                   xRW[1].Value = xLstSTR[i].xKMtr;             //SR        STR KM
                   xRW[2].Value = xLstSTR[i].xName;             //SS        STR Name
                   xRW[3].Value = xLstSTR[i].xDesc;             //SS        STR Desc
                   // The KM columns are derived from the stored chainages through KMs, while
                   // column 1 shows the stored KM string.
                   xRW[4].Value = KMs.xGetKMtrFromRD(WFID3, xLstSTR[i].xRD0From);
                   xRW[5].Value = KMs.xGetKMtrFromRD(WFID3, xLstSTR[i].xRD0To);
               }
           }
           catch
           {

           }
           finally
           {
               xWB.EndUpdate();
           }
       }

       internal static void xPopWSStrWFBySTTypeID3(IWorkbook xWB, string xSTTypeID3, string WFID3)
       {
           try
           {
               xWB.BeginUpdate();
               Worksheet WS = xWB.Worksheets.ActiveWorksheet;
               WS.GetUsedRange().Clear();
               DevExp.CheckWBStyle(xWB, "BOLD");
               WS.Rows[0].Style = xWB.Styles["BOLD"];
               WS.FreezeRows(0);
               Row xRW;
               xRW = WS.Rows[0];
               xRW[0].Value = "Id";
               xRW[1].Value = "Structure Name";
               List<Structure> xLstSTR = GetBySTTypeID3(xSTTypeID3, WFID3).OrderBy(p => p.xRD0From).ToList();
               int wfColFrom = 0, ii = 0;
               for (int i = 0; i < xLstSTR.Count; i++)
               {
                   List<STWF> xLstSTWF = STWFs.xGetListByStID9(WFID3, xLstSTR[i].xId9);
                   // The header gets one "WF" column per link, widened as soon as a structure with
                   // more links appears; with at most three links, columns 2 to 4 are labelled.
                   if (xLstSTWF.Count > wfColFrom) { for (int j = wfColFrom; j < xLstSTWF.Count; j++) { xRW = WS.Rows[0]; xRW[j + 2].Value = "WF"; } wfColFrom = xLstSTWF.Count; }
                   ii++;
                   xRW = WS.Rows[ii];
                   xRW[0].Value = xLstSTR[i].xId9;
                   xRW[1].Value = xLstSTR[i].xName;
                   for (int j = 0; j < xLstSTWF.Count; j++)
                   {
                       WorkFront xTemp = new WorkFront();
                       // Links whose work front is not found leave their cell empty, so later
                       // names stay in their own columns.
                       if (WorkFronts.xGetByID(xLstSTWF[j].xWFID9, out xTemp)) { xRW[j + 2].Value = xTemp.xName; }
                   }
               }
               if (wfColFrom > 0) WS.Rows[0][wfColFrom + 1].Value = "WF";
               wfColFrom = wfColFrom + 2;
               // Column widths are set for the ID and name columns plus all WF columns; with three
               // WF columns, columns 0 to 4 get width 500 and column 0 is then hidden.
               for (int j = 0; j < wfColFrom; j++) WS.Columns[j].Width = 500;
               WS.Columns[0].Visible = false;
           }
           catch
           {

           }
           finally
           {
               xWB.EndUpdate();
           }
       }
       #endregion
   }


}
