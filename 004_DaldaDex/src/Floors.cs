/*
 * Keeps an in-memory list of building floors and syncs it with the dbo.PTM_PrjBldFloors table, a
 * tree view and a DevExpress worksheet. DownLoadAll fills the shared static list mLst from the
 * table, and the lookup, node and sheet methods read only that list, so they find nothing until
 * DownLoadAll or SaveWS has filled it. SaveWS rebuilds one building's floors from the worksheet
 * into mLst. The upload methods then delete the matching table rows and reinsert them from mLst
 * through ActualDBUpLoad. A floor's building is the first three characters of its xId9, and most
 * filters and deletes key on that prefix. Failures are caught inside each method and turn into
 * false, an empty result or no action.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevClasses;
using DevEXPClasses;
using SPWCommonUtilities;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
   
    public class Floors
    {
        #region "var"
        protected static string mTBName = "PTM_PrjBldFloors";

        /// <summary>
        /// Shared cache of every loaded floor for the whole process. DownLoadAll replaces it,
        /// SaveWS and xDeleteById9 edit it, and the upload methods write from it, so edits made
        /// here reach the table only through an upload call.
        /// </summary>
        static List<Floor> mLst = new List<Floor>();

        #endregion
        #region "SQL Based"

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. Level
        /// 'A' becomes Level ''A''. A null stays null, and once it is concatenated into the query
        /// it adds nothing, so it ends up as an empty literal.
        /// </summary>
        private static string SqlStr(string xVal)
        {
            return xVal == null ? null : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given floors with up to 100 rows per INSERT statement. Every row is stamped
        /// with the current user id and with one timestamp taken at the start, so all batches of a
        /// call share it. Nothing is deleted here, so callers clear the matching rows first.
        /// Returns true after the last batch, or false on any exception, in which case batches
        /// already sent stay in the table.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<Floor> xLst)
        {
            try
            {
                int k = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                int iRowToProcess = 0; 
                // Trace with 200 floors: pass k=0 takes rows 0-99 and ends with iRowToProcess at
                // 99. Pass k=1 takes rows 100-199 and ends at 199, which is still below 200, so
                // pass k=2 runs, finds no row, skips the insert and ends at 299, which stops the
                // loop. An empty list makes one pass with no insert.
                do 
                {
                    bool bNow = false;
                    StringBuilder sBuilder = new StringBuilder();

                    for (int TI = 0; TI < 100; TI++)
                    {
                        iRowToProcess = k * 100 + TI;
                        if (iRowToProcess < xLst.Count)
                        {
                            // Each row becomes ,('id','name','desc',seq,'user','stamp'), with
                            // SeqNo written unquoted as a number.
                            sBuilder.Append(",('" + SqlStr(xLst[iRowToProcess].xId9) + "'," +
                                  "'" + SqlStr(xLst[iRowToProcess].xName) + "'," +
                                  "'" + SqlStr(xLst[iRowToProcess].xDesc) + "'," +
                                   xLst[iRowToProcess].SeqNo.ToString() + "," +
                                  "'" + SqlStr(GVar.ConnString.UserID) + "'," +
                                  "'" + xTimeStamp + "')");
                            // Marks that this pass holds at least one row, so a pass that is
                            // entirely past the end sends no empty INSERT.
                            bNow = true;
                        }
                    }
                    k = k + 1;
                    if (bNow)
                    {
                        // Substring(1) drops the leading comma of the first row group.
                        string myExecStr = "INSERT INTO dbo.PTM_PrjBldFloors (xId9,xName,xDesc,SeqNo,xUserId,xTimeStamp) VALUES" + sBuilder.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, myExecStr, false);
                    }
                } while (iRowToProcess < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Replaces one floor's table row with its cached copy. It deletes the row by xId9, returns
        /// false if that delete reports failure, and then reinserts the cached floor found by exact
        /// id.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID9 )
        {
            try
            {
                if (!CQBClasses.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldFloors WHERE xId9 = '" + SqlStr(xID9) + "' ", false))
                {
                    return false;
                }

                Floor xObj = mLst.Find(p => p.xId9 == xID9);
                return ActualDBUpLoad(DBConn, new List<Floor>()   { xObj });


            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces every table row of one building, matched by the first three characters of xId9,
        /// with that building's cached floors. A cached floor whose xId9 is shorter than three
        /// characters makes Substring throw, and the method returns false.
        /// </summary>
        public static bool  UpLoadByBuilding(SqlConnection DBConn, string xID3)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldFloors WHERE LEFT(xId9,3) = '" + SqlStr(xID3) + "'", false);
                List<Floor> xLst = mLst.FindAll(p => p.xId9.Substring(0,3)  == xID3);

                return ActualDBUpLoad(DBConn, xLst);
                
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole table and reinserts every cached floor, so the table ends up matching
        /// mLst. If mLst is empty, the table is left empty.
        /// </summary>
        public static bool UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldFloors", false);

                return ActualDBUpLoad(DBConn, mLst);
                

            }
            catch
            {
                return false;
            }

        }

        public static bool UpLoadForBuildingID3(SqlConnection DBConn, string xBuildingID3)
        {
            try
            {

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads every remaining row of the reader into new Floor objects, trimming the text fields
        /// and parsing SeqNo from its text form. Any failure, such as a null or non-numeric SeqNo,
        /// returns an empty list and drops the rows already read. The caller owns and closes the
        /// reader.
        /// </summary>
        public static List<Floor> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<Floor> xLst = new List<Floor>();
                while (oReader.Read())
                {
                    Floor xObj = new Floor();
                    xObj.xId9 = oReader["xId9"].ToString().Trim(); 
                    xObj.xName = oReader["xName"].ToString().Trim();
                    xObj.xDesc = oReader["xDesc"].ToString().Trim();
                    xObj.SeqNo = Convert.ToInt32(oReader["SeqNo"].ToString().Trim());
                    xLst.Add(xObj);
                    
                }
                return xLst;
            }
            catch (Exception ex)
            {
                return new List<Floor> ();
            }
        }

        /// <summary>
        /// Reloads the cache from the table. The cache is cleared before the query runs, so a
        /// failed query is swallowed and leaves the cache empty rather than still holding the old
        /// floors.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand SQLCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBldFloors ", DBConn);
                SQLCmd.CommandType = CommandType.Text;
                // The using block closes the reader even when reading fails, which frees the
                // connection for the next command.
                using (SqlDataReader oReader = SQLCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                
            }
            catch 
            {
            }

        }

        public static void DownLoadByAln(SqlConnection DBConn)
        {
            
        }


        #endregion 
        /// <summary>
        /// Copies back the rows from xDel_PTM_PrjBldFloors that have the given deletion timestamp. It
        /// returns the result of ExeNonQuery, and false on an exception.
        /// </summary>
        public static  bool Recover(SqlConnection DBConn, string  xDelTimeStamp)
        {
            string myExecStr;
            try
            {
                myExecStr = "INSERT INTO dbo.PTM_PrjBldFloors" +
                             " (xId9,xName,xDesc,SeqNo,xUserId,xTimeStamp)" +
                             "SELECT " +
                               "xId9,xName,xDesc,SeqNo,xUserId,xTimeStamp" +
                               " FROM dbo.xDel_PTM_PrjBldFloors" +
                             " WHERE DelTimeStamp = '" + SqlStr(xDelTimeStamp)  + "'";
                    
                
                // The cache is not updated here, so recovered floors appear in the lookup methods
                // only after DownLoadAll reloads it.
                return CQSQL.ExeNonQuery(DBConn,myExecStr, false);
            }
            catch (Exception ex)
            {
                
                return false;
            }
        }

        /// <summary>
        /// Deletes a building's floors from the table by the three-character prefix of xId9. It
        /// leaves the cache and any dependent rows as they are, and errors are swallowed.
        /// </summary>
        internal static void xDeleteForBuildingID3(SqlConnection DBConn, string xBuildingID3)
        {
            try
            {
                CQBClasses.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldFloors WHERE  LEFT(xId9,3) = '" + SqlStr(xBuildingID3) + "' ", false);
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Deletes one floor everywhere: its table row, then its cache entry, then its dependent
        /// rows through xDeleteDependancy. If any step throws, the later steps are skipped.
        /// </summary>
        internal static void xDeleteById9(SqlConnection DBConn, string xStId9)
        {
            try
            {
                CQBClasses.CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBldFloors WHERE   xId9 = '" + SqlStr(xStId9) + "' ", false);
                mLst.RemoveAll(p => p.xId9 == xStId9);
                xDeleteDependancy(DBConn, xStId9);
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Removes rows tied to the floor id through StQuants and then Tasks. If the first call
        /// throws, the second is skipped.
        /// </summary>
        private static void  xDeleteDependancy(SqlConnection DBConn,string xID)
        {
            try
            {
                StQuants.xDelAllForStr(DBConn, xID);
                Tasks.xDelAllForSTIDSel(DBConn, xID);
                
            }
            catch (Exception ex)
            {
            }
        }

        

        //Files
       

        internal static bool WriteToFile(string WFID3, bool xOpen)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "352_Floors_" + WorkFronts.xGetNameByID(WFID3) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                StringBuilder xStBd = new StringBuilder();
                xStBd.AppendLine("BuildingType,CH,Name,Desc,KMFrom,KMTo");

                return true;

            }
            catch
            {
                return false;
            }
            
        }

        public static bool xReadFile(SqlConnection DBConn,string WFID3, string xFileName)
        {
            try
            {
                StreamReader myFile = new StreamReader(xFileName);
                List<Floor> myLst = new List<Floor>();
                List<string> myErr = new List<string>();

                string myLine;
                myLine = myFile.ReadLine();
                if (myLine == null)
                {
                    return false;
                }

                string myName;
                string myKMFromStr;
                string myKMToStr;
                string myDestCHStr;
                string myBuildingType;
                string myDesc;
                double myKMFrom = 0;
                double myKMTo = 0;

                double myDestCH = 0;

                myLine = myFile.ReadLine();
                if (myLine == null)
                {
                    return false;
                }

                do
                {
                    string[] myVwLn = myLine.Split(',');
                    if (myVwLn.Length > 5)
                    {
                        myBuildingType = myVwLn[0].Trim();

                        myKMFromStr = myVwLn[1].Trim().Replace("(", "").Replace(")", "");
                        myName = myVwLn[2].Trim();

                        myDesc = myVwLn[3].Trim();
                        myKMToStr = myVwLn[4].Trim().Replace("(", "").Replace(")", "");
                        myDestCHStr = myVwLn[5].Trim().Replace("(", "").Replace(")", "");

                        string xID;
                        if (Buildings.xGetIDFromName(myBuildingType,out xID))
                        {
                            if (!BaseCHS.CheckKMStr(WFID3, myKMFromStr))
                            {
                                BaseCHS.AddKMStrIfReqD(DBConn, WFID3, myKMFromStr);
                            }
                            if (!KMs.xCheckKM(WFID3, ref myKMFromStr, out myKMFrom))
                            {
                                return false;
                            }

                            if (!BaseCHS.CheckKMStr(WFID3, myKMToStr))
                            {
                                BaseCHS.AddKMStrIfReqD(DBConn, WFID3, myKMToStr);
                            }
                            if (!KMs.xCheckKM(WFID3, ref myKMToStr, out myKMTo))
                            {
                                return false;
                            }

                            if (!BaseCHS.CheckKMStr(WFID3, myDestCHStr))
                            {
                                BaseCHS.AddKMStrIfReqD(DBConn, WFID3, myDestCHStr);
                            }
                            if (!KMs.xCheckKM(WFID3, ref myDestCHStr, out myDestCH))
                            {
                                return false;
                            }

                            if (myName == "")
                            {
                                myName = myBuildingType + "-" + myKMFromStr;
                            }

                            if (myDesc == "")
                            {
                                myDesc = myName;
                            }

                            if (myLst.Exists(p => p.xName == myName) == false)
                            {

                            }
                        }
                        

                    }
                    myLine = myFile.ReadLine();
                } while (myLine != null);

                myFile.Close();
                for (int j = 0; j < myLst.Count; j++)
                {
                    myLst[j].xId9 = GetNewID(myLst[j].xId9) ;
                    mLst.Add(myLst[j]);
                }

                
                UpLoadByBuilding(DBConn, WFID3);

                return true;
            }
            catch
            {
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }
        #region "GetList"
        public static List<Floor> GetListForItem(string WFID3, string xItemID9)
        {
            try
            {

                List<string> xLstWFId9 = WFItems.GetListByItemID9(WFID3, xItemID9).FindAll(p => p.WFId9.Substring(0, 3) == WFID3).Select(p => p.WFId9).Distinct().ToList();
                List<string> xLstSTID9Sel = STWFs.xGetListByListWFID9(xLstWFId9).Select(p => p.xSTID9).ToList();

                List<Floor> xLstStf = new List<Floor>();

                return xLstStf;
            }
            catch (Exception ex)
            {

                return new List<Floor>();
            }

        }

        
        
        #endregion

        #region "Get"

        /// <summary>
        /// Returns the floor name for an exact id. A null id or an id not in the cache gives "-",
        /// and a lookup that throws gives "".
        /// </summary>
        public static string GetNameByID(string xId)
        {
            try
            {
                if (xId == null)
                {
                    return "-";
                }

                Floor xSt = mLst.Find(p => (p.xId9.Length == xId.Length) && (p.xId9 == xId));
                if (xSt == null)
                {
                    return "-";
                }
                return xSt.xName;

            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns true with the name only when the id is in the cache. Otherwise it returns false
        /// and leaves xName as "".
        /// </summary>
        public static bool GetNameByID(string xID, out string xName)
        {
            xName = "";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }

                Floor xSt = mLst.Find(p => (p.xId9 == xID));
                if (xSt == null)
                {
                    return false;
                }
                xName = xSt.xName;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the building's floors sorted by SeqNo in a new list. An exception, such as a
        /// cached id shorter than three characters, gives an empty list.
        /// </summary>
        public static List<Floor> GetByBuildingID3(string  xBuildingID3)
        {
            try
            {
                List<Floor> xLst =  mLst.FindAll(p => p.xId9.Substring(0,3) == xBuildingID3).OrderBy(p => p.SeqNo).ToList();
                return xLst;

            }
            catch (Exception ex)
            {
                return new List<Floor>();   
            }
        }

        /// <summary>
        /// Returns a new list holding the same Floor objects as the cache. Adding or removing items
        /// in it does not change the cache, but editing a floor does.
        /// </summary>
        public static List<Floor> GetListAll()
        {
            try
            {
                List<Floor> xLst = mLst.ToList();
                return xLst;

            }
            catch (Exception ex)
            {
                return new List<Floor>();
            }
        }

        /// <summary>
        /// Returns every cached floor sorted by SeqNo, across all buildings.
        /// </summary>
        public static List<Floor> GetList(string WFID3)
        {
            try
            {
                List<Floor> xLst = mLst.OrderBy(p => p.SeqNo).ToList();
                return xLst;

            }
            catch (Exception ex)
            {
                return new List<Floor>();
            }
        }

        public static List<Floor> GetListFromIDLst(List<string> xLstID)
        {
            try
            {
                // Filters the cache rather than the id list, so duplicate or unknown ids in xLstID
                // add nothing to the result. A null xLstID throws and gives an empty list.
                List<Floor> xLst = mLst.FindAll(p => xLstID.Contains (p.xId9)).OrderBy(p => p.SeqNo).ToList();
                return xLst;

            }
            catch (Exception ex)
            {
                return new List<Floor> ();
            }
        }

        /// <summary>
        /// Returns true with the cached floor for an exact id. When the id is not cached, xST ends
        /// as null. When xId is null, the lookup throws and xST keeps the blank Floor made at the
        /// start.
        /// </summary>
        public static bool GetByID(string xId, out Floor xST)
        {
            xST = new Floor();
            try
            {
                xST = mLst.Find(p => (p.xId9.Length == xId.Length) && (p.xId9 == xId));
                if (xST == null)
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

        public static bool GetByName(string WFID3,  string xName, out Floor xSt)
        {
            xSt = new Floor();

            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Never returns null: an unknown or null id gives a new blank Floor, so callers must check
        /// its fields rather than test for null.
        /// </summary>
        public static Floor GetByID(string xId)
        {
            try
            {

                Floor myFl = mLst.Find(p => (p.xId9.Length == xId.Length) && (p.xId9 == xId));
                if (myFl == null)
                {
                    return new Floor();
                }
                return myFl;
            }
            catch
            {
                return new Floor();
            }
        }

        /// <summary>
        /// Gives the next id after the highest numeric id under the building prefix, e.g. with
        /// 007101101 and 007101102 present it returns "007101103". The result is padded with
        /// leading zeros to the length of the highest id. With no floors yet it
        /// returns prefix + "101101". It returns "" if any id is not numeric.
        /// </summary>
        private static string GetNewID(string xBuildingID3)
        {
            try
            {
                List<Floor> xLst1 = mLst.FindAll(p => p.xId9.Substring(0,3) == xBuildingID3);
                
                if (xLst1.Count == 0)
                {
                    return xBuildingID3 + "101101";
                }
              
                // Ids are compared as numbers rather than text, so ids of different lengths still
                // rank by value.
                xLst1 = xLst1.OrderBy(p => Convert.ToInt64(p.xId9)).Reverse().ToList();

                return Convert.ToString((Convert.ToInt64(xLst1[0].xId9 )+1)).PadLeft(xLst1[0].xId9.Length, '0');
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Finds the first cached floor whose name equals xName, ignoring case. Only the query is
        /// trimmed, so a stored name with surrounding spaces won't match. With no match or an empty
        /// cache, it returns false and leaves xID as "-9999".
        /// </summary>
        public static bool xGetIDFromName(string xName, out string xID)
        {
            xID = "-9999";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                

                Floor xSt = mLst.Find(p =>  (p.xName.ToLower() == xName.ToLower().Trim()));
                if (xSt == null)
                {
                    return false;
                }
                xID = xSt.xId9;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
        #region "Nodes"

        /// <summary>
        /// Replaces the node's children with one child for each cached floor of the building named
        /// by the node's Name. Each child is keyed by xId9 and shows xName, in cache order rather
        /// than SeqNo order.
        /// </summary>
        public static void xPopNodeLoc(TreeNode xNode3, string WFID3)
        {
            try
            {
                xNode3.Nodes.Clear();
                string xID3 = xNode3.Name;
                List<Floor> myLst = mLst.FindAll(p => p.xId9.Substring(0,3) == xID3);
                for (int i = 0; i < myLst.Count; i++)
                {
                    xNode3.Nodes.Add(myLst[i].xId9, myLst[i].xName);
                }


            }
            catch
            {
            }
        }
        #endregion
        #region "XL"
        
        /// <summary>
        /// Fills the active worksheet with one building's floors. The used range is cleared, row 0
        /// holds bold headers, and each floor takes the next row in SeqNo order. Column 0 holds the
        /// hidden xId9, column 1 the name and column 2 the description, and FloorWFs.xPopRow fills
        /// the rest of the row. SaveWS reads this same layout back.
        /// </summary>
        internal static void xPopWS(IWorkbook xWB, string  xBuildingID3 )
        {
            try
            {
                // BeginUpdate is matched by the EndUpdate in finally, so the workbook resumes
                // updating even when filling fails part way.
                xWB.BeginUpdate();

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle (xWB, "BOLD");
                xWS.FreezeRows(0);

                Row xHdr = xWS.Rows[0];
                xHdr.Style = xWB.Styles["BOLD"];

                xHdr[0].Value = "ID";
                xHdr[1].Value = "Name";
                xHdr[2].Value = "Desc";
                xHdr[3].Value = "Floor Type";
                xHdr[4].Value = "Floor Type";
                
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 600;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 300;

                xHdr.Style = xWB.Styles["BOLD"];

                List<Floor> xLst = mLst.FindAll(p => p.xId9.Substring(0, 3) == xBuildingID3).OrderBy(p => p.SeqNo).ToList();
                for (int j = 0; j < xLst.Count; j++)
                {
                    // Floor j goes to sheet row j+1, just below the header.
                    Row xRow = xWS.Rows[j + 1];
                    xRow[0].Value = xLst[j].xId9;
                    xRow[1].Value = xLst[j].xName;
                    xRow[2].Value = xLst[j].xDesc;

                    List<string> xLstWFId9Sel = WorkFronts.xGet9All("3");
                    FloorWFs.xPopRow(xRow, xLst[j].xId9);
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

        #endregion

        #region "TV"

        /// <summary>
        /// Adds the building's floors to the node in SeqNo order by handing each one to
        /// FloorWFs.xPopNode. Existing children are not cleared first.
        /// </summary>
        internal static void xPopNode(TreeNode xNode3)
        {
            try
            {
                string xBuildingID3 = xNode3.Name;

                List<Floor> xLst = mLst.FindAll(p => p.xId9.Substring(0,3)  == xBuildingID3).OrderBy(p => p.SeqNo).ToList();
                for (int j = 0; j < xLst.Count; j++)
                {
                    List<string> myWorkFrontsLst = WorkFronts.xGet9All("3");
                    FloorWFs.xPopNode(xNode3, xLst[j]);
                    
                }
            }
            catch
            {
            }
        }

        #endregion

        #region "Writing"

        /// <summary>
        /// Rebuilds the selected building's floors from the worksheet and uploads them. The
        /// building's floors are first removed from the cache, then each row below the top of the
        /// used range becomes a new Floor, and finally the building's table rows and its FloorWFs
        /// are replaced. With no node selected, nothing changes.
        /// </summary>
        internal static void SaveWS(SqlConnection DBConn, Worksheet WS, TreeView TV)
        {
            try
            {

                if (TV.SelectedNode  == null)
                {
                    return;
                }
                string xBuildingID3 = TV.SelectedNode.Name ;
                Building xBuilding = Buildings.xGetByID(xBuildingID3);

                
                // Removing the floors before reading the sheet means that floors deleted from the
                // sheet also leave the cache, and the later upload deletes them from the table.
                mLst.RemoveAll(p => p.xId9.Substring(0, 3) == xBuildingID3);

                CellRange xUsed = WS.GetUsedRange();
                int xRightCol = xUsed.RightColumnIndex;
                for (int xRow = xUsed.TopRowIndex + 1; xRow <= xUsed.BottomRowIndex; xRow++)
                {
                    Row xRange = WS.Rows[xRow];
                    Floor xObj = new Floor();

                    // Reading stops at the first row with a blank Name, so any rows after a gap
                    // are ignored.
                    if (xRange[1].Value == null || xRange[1].Value.ToString().Trim() == "")
                    {
                        break;
                    }

                    xObj.xName = xRange[1].Value.ToString();

                    // A blank description is filled with the name, both in the sheet and in the
                    // floor.
                    if (xRange[2].Value == null || xRange[2].Value.ToString().Trim() == "")
                    {
                        xRange[2].Value = xObj.xName;
                    }
                    xObj.xDesc = xRange[2].Value.ToString();
                    
                    // SeqNo is the sheet row index, and the id is built from it, e.g. a building
                    // xId3 of 007 and row 2 give 007000002. Ids are therefore regenerated on every
                    // save, so moving a row changes its floor's id, and the hidden id column is
                    // not read.
                    xObj.SeqNo = xRow;
                    xObj.xId9 = xBuilding.xId3 + xObj.SeqNo.ToString("000000");

                    mLst.Add(xObj);
                    
                    FloorWFs.xSave(xRange, xObj.xId9, xRightCol);
                }

                // The floors are uploaded first, then the FloorWFs for the same building. Both
                // uploads run only if every row was read without error. An earlier exception skips
                // them and leaves the cache holding only the rows read so far.
                UpLoadByBuilding(DBConn, xBuilding.xId3);
                FloorWFs.UpLoadByBuilding(DBConn, xBuilding.xId3);
                
            }
            catch 
            {

            }
        }

        #endregion
    }
}
