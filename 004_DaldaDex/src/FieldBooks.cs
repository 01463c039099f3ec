/*
 * Keeps a shared in-memory list of field-book records and moves it between the application and the
 * dbo.PTM_PrjFieldBook table on a SQL Server connection. DownLoad fills the static list mLst from
 * the table, AddRange replaces or extends it, and xGetList hands out a copy. UpLoadAll writes the
 * list back by deleting every stored row and reinserting in batches of 100 inside one transaction.
 * Other methods query by name and timestamp to fill a TreeView, or to write a stored file's text
 * into the active worksheet of a spreadsheet workbook. Many methods swallow failures and return an
 * empty result or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using CQSQLBase;
using CQBClasses;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Net.Sockets;
 

namespace DaldaDex
{
    public class FieldBooks
    {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example it's becomes it''s.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds one multi-row INSERT per 100 records. For 250 records the passes cover indexes
        /// 0-99, 100-199 and 200-249; on the third pass mRowCounter ends at 299, which is not below
        /// 250, so the loop stops. An empty list runs one pass with no insert and returns true.
        /// Returns false on the first failed batch, and earlier batches stay applied unless the
        /// caller rolls back.
        /// </summary>
        public static  bool ActualDBUpLoad(SqlConnection DBConn, List<FieldBook> xLst)
        {
            try
            {
                int mRowCounter = 0;
                int mRowCounter1 = 0;
                do
                {
   
                    bool xsFlag = false;
                    StringBuilder xStrBuilder = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // mRowCounter is the absolute list index; after the inner loop it holds
                        // batch*100+99, which the while condition tests.
                        mRowCounter = mRowCounter1 * 100 + i;
                        if (mRowCounter < xLst.Count)
                        {
                            xStrBuilder.Append(",('" + SqlText(xLst[mRowCounter].xFBName) + "','" + SqlText(xLst[mRowCounter].xFBFile) + "','" + SqlText(xLst[mRowCounter].xUserID) + "','" + SqlText(xLst[mRowCounter].xTimeStamp) + "')");
                            xsFlag = true;
                        }
                    }
                    mRowCounter1 = mRowCounter1 + 1;
                    // When the count is a multiple of 100, the loop makes one extra pass with no
                    // rows; this flag keeps that pass from sending an INSERT with an empty VALUES
                    // list.
                    if (xsFlag)
                    {
                        // Each row was appended with a leading comma, so Substring(1) drops the
                        // first one.
                        string xSqlStr = "INSERT INTO dbo.PTM_PrjFieldBook (xFBName,xFBFile,xUserID,xTimeStamp) VALUES" + xStrBuilder.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xSqlStr,false)) { return false; }
                    }

                }
                while (mRowCounter < xLst.Count);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads every remaining row from a reader that the caller opened and still owns. It
        /// expects the four named columns and trims each value; a database null becomes an empty
        /// string. Exceptions go back to the caller.
        /// </summary>
        public static List<FieldBook> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<FieldBook> rLst = new List<FieldBook>();
                while (oReader.Read())
                {
                    FieldBook xTemp = new FieldBook();
                    xTemp.xFBName = oReader["xFBName"].ToString().Trim();
                    xTemp.xFBFile = oReader["xFBFile"].ToString().Trim();
                    xTemp.xUserID = oReader["xUserID"].ToString().Trim();
                    xTemp.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                    rLst.Add(xTemp);
                }
                return rLst;
            }
            catch
            {
                throw;
            }
        }



        public static List<FieldBook> DownLoadFBName(SqlConnection DBConn)
        {
            try
            {
                // Fetches only names and timestamps, not file contents, so xFBFile and xUserID
                // stay unset in the returned records.
                SqlCommand cmd = new SqlCommand("SELECT  xFBName, xTimeStamp FROM dbo.PTM_PrjFieldBook ORDER BY xFBName", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    List<FieldBook> rLst = new List<FieldBook>();
                    while (oReader.Read())
                    {
                        FieldBook xTemp = new FieldBook();
                        xTemp.xFBName = oReader["xFBName"].ToString().Trim();
                        xTemp.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();                        
                        rLst.Add(xTemp);
                    }
                    return rLst;
                }
            }
            catch
            {
                // A failure and an empty table both give an empty list, so callers cannot tell
                // them apart.
                return new List<FieldBook>();
            }
        }


        /// <summary>
        /// Deletes every row that matches both the name and the timestamp; a null argument is
        /// matched as an empty string, and any error is ignored.
        /// </summary>
        public static void DeleteFBData(SqlConnection   DBConn          ,
                                        string          xFBName         , 
                                        string          xTimestamp      )
        {
            try
            {
                SqlCommand cmd = new SqlCommand("Delete  FROM dbo.PTM_PrjFieldBook WHERE xFBName = @xFBName AND xTimeStamp = @xTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xFBName", xFBName ?? "");
                cmd.Parameters.AddWithValue("@xTimeStamp", xTimestamp ?? "");
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception)
            {

            }
        }



        /// <summary>
        /// Returns the trimmed file text of the first matching row, or an empty string when nothing
        /// matches or the query fails.
        /// </summary>
        public static string DownLoadFBData(SqlConnection DBConn, string xFBName, string xTimestamp)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT  xFBFile FROM dbo.PTM_PrjFieldBook WHERE xFBName = @xFBName AND xTimeStamp = @xTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xFBName", xFBName ?? "");
                cmd.Parameters.AddWithValue("@xTimeStamp", xTimestamp ?? "");

                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    
                    while (oReader.Read())
                    {
                        FieldBook xTemp = new FieldBook();
                        return oReader["xFBFile"].ToString().Trim();

                    }

                    return "";
                }
            }
            catch
            {
                return "";
            }
        }



        public static List<FieldBook>  DownLoad (  SqlConnection     DBConn)
              
        {
            try
            {

                // SELECT * works here because ActualDBDownLoad reads the columns by name.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjFieldBook ", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    // Replaces the shared list only after every row has been read, so a failed
                    // read leaves mLst as it was even though the caller gets an empty list.
                    mLst = ActualDBDownLoad(oReader);
                }
                return mLst;
            }
            catch
            {
                return new List<FieldBook>();
            }
        }


        public static List<FieldBook> DownLoadTimeStampByFBName(SqlConnection DBConn, string xFBName)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT xTimeStamp  FROM dbo.PTM_PrjFieldBook WHERE xFBName = @xFBName", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@xFBName", xFBName ?? "");
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    List<FieldBook> rLst = new List<FieldBook>();
                    while (oReader.Read())
                    {
                        FieldBook xTemp = new FieldBook();
                        // The name comes from the argument, because the query selects only the
                        // timestamp column.
                        xTemp.xFBName = xFBName;
                        xTemp.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                        rLst.Add(xTemp);
                    }
                    return rLst;
                }
            }
            catch
            {
                return new List<FieldBook>();
            }
        }





        public static void UpLoadAll  (   SqlConnection      DBConn  )

        {
            try
            {
                // The delete and the inserts run in one transaction, so a failed insert keeps the
                // stored rows.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjFieldBook",false);


                bool xDone = ActualDBUpLoad(DBConn, mLst);
                // ActualDBUpLoad catches its own errors and returns false, which routes here to a
                // rollback, so the earlier DELETE is undone as well.
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch (System.Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }







        /// <summary>
        /// A single static list shared by every caller in the process; DownLoad replaces it,
        /// AddRange changes it in place, and UpLoadAll writes it to the table.
        /// </summary>
        private static List<FieldBook> mLst = new List<FieldBook>();
        public static List<FieldBook> xGetList()
        {
            try
            {
                // Returns a new list, so callers can add or remove entries without changing mLst.
                return mLst.ToList();
            }
            catch
            {
                return new List<FieldBook>();
            }
        }



        /// <summary>
        /// Clears the active sheet's used range, then writes line i of the stored text into row i,
        /// one comma-separated piece per cell. For example, "a,b\nc" puts a in A1, b in B1 and c in
        /// A2. No quoting is handled, and empty text leaves one empty cell in A1. The finally block
        /// makes EndUpdate run even if loading fails.
        /// </summary>
        public static void xShowFieldBook (    SqlConnection       DBConn          ,
                                               IWorkbook           xWB             , 
                                               string              xFBName         , 
                                               string              xTimeStamp      )
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet oSheet = xWB.Worksheets.ActiveWorksheet;
                oSheet.GetUsedRange().Clear();
                List<string> xLstRow = (DownLoadFBData(DBConn , xFBName ,xTimeStamp )).Split('\n').ToList();
                for (int i = 0; i < xLstRow.Count; i++)
                {
                    Row xRow = oSheet.Rows[i];
                    List<string> xLstCol = xLstRow[i].Split(',').ToList();
                    for (int j = 0; j < xLstCol.Count; j++)
                    {
                        xRow[j].Value = xLstCol[j];
                    }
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


        /// <summary>
        /// Rebuilds the top level of the tree with one node per stored row. The node key is the
        /// timestamp followed by the name, and the node text is "name : timestamp".
        /// </summary>
        public static void PopTVFieldBook(  SqlConnection    DBConn      ,
                                            TreeView         TV          )
        {
            try
            {
                TV.Nodes.Clear();
                List<FieldBook> xLst = DownLoadFBName(DBConn);

                for (int i = 0; i < xLst.Count; i++)
                {
                    TV.Nodes.Add(xLst[i].xTimeStamp + xLst[i].xFBName, xLst[i].xFBName + " : " + xLst[i].xTimeStamp);
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// Treats the node's Text as the field-book name and adds one child per stored timestamp,
        /// using the timestamp as both key and text. Children are sorted as strings, so they appear
        /// in time order only if the timestamp text sorts that way.
        /// </summary>
        public static void PopTVNodeFieldBook(  SqlConnection    DBConn  ,
                                                TreeNode       xNode3   )
        {
            try
            {
                xNode3.Nodes.Clear();
                string xFBName = xNode3.Text;

                List<FieldBook> xLst = DownLoadTimeStampByFBName(DBConn, xFBName).FindAll(p => p.xFBName == xFBName).OrderBy(p => p.xTimeStamp).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    xNode3.Nodes.Add(xLst[i].xTimeStamp, xLst[i].xTimeStamp);
                }

            }
            catch
            {
            }
        }




        /// <summary>
        /// With xClear true the list is replaced, otherwise records are appended; duplicates are
        /// kept. A null list throws inside AddRange and is swallowed, but by then mLst has already
        /// been cleared if xClear was set.
        /// </summary>
        public static void AddRange(    List<FieldBook>     xLst     ,
                                        bool                xClear   )
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xLst);
            }
            catch
            {
            }
        }

    }
}
