/*
 * Keeps one shared in-memory list of CH/N/E entries and moves it between four places: the
 * dbo.PTM_PrjCHNE table, CSV files, a spreadsheet worksheet and nearest-point lookups. The replace
 * paths delete the table rows first and then insert mLst in batches through ActualDBUpLoad.
 * DownLoadAll does the reverse, swapping mLst for whatever ActualDBDownLoad reads. The file and
 * worksheet methods only read mLst, except xReadFile, which rebuilds it and then replaces the
 * table. Most methods catch their own exceptions, so callers see a message box, a false result or
 * an empty list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

using DevExpress.Spreadsheet;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace DaldaDex
{
    public class ChNEs
    {
        /// <summary>
        /// Shared by every method below; UpLoadAll assigns the caller's list here instead of
        /// copying it, so later changes through either reference affect both.
        /// </summary>
        private static List<CQBClasses.ChNE> mLst = new List<CQBClasses.ChNE>();
        /// <summary>
        /// Inserts rows without deleting first, so on its own it appends to the table. Any error is
        /// shown in a message box, and batches already executed stay inserted.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.ChNE> xLst)
        {
            try
            {
                // i is the absolute list index and h the batch number; i keeps its last value
                // after the inner loop, and the do-while uses it to decide whether another batch
                // is needed.
                int i = 0;
                int h = 0;
                // Every row in one call gets the same timestamp and user, taken once before the
                // first batch.
                string CurTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                string CurUser = Convert.ToString(CQBClasses.GVar.ConnString.UserID) ?? "";
                do
                {
                    bool OK = false;
                    StringBuilder str = new StringBuilder();
                    using (SqlCommand Cmd = new SqlCommand())
                    {
                        // Each batch holds at most 100 rows of 6 parameters, so one statement
                        // carries at most 600 parameters. Example with 250 items: batches cover
                        // indexes 0-99, 100-199 and 200-249, leaving i at 99, 199 and 299, and the
                        // loop stops after the third.
                        for (int j = 0; j < 100; j++)
                        {
                            i = (h * 100) + j;
                            if (i < xLst.Count)
                            {
                                // Parameter names reuse j, which runs 0-99 in every batch; that
                                // works because each batch builds a fresh SqlCommand.
                                str.Append(",(@CH" + j + ",@N" + j + ",@E" + j + ",@R" + j + ",@U" + j + ",@T" + j + ")");
                                Cmd.Parameters.AddWithValue("@CH" + j, xLst[i].CH ?? "");
                                Cmd.Parameters.AddWithValue("@N" + j, xLst[i].N);
                                Cmd.Parameters.AddWithValue("@E" + j, xLst[i].E);
                                Cmd.Parameters.AddWithValue("@R" + j, xLst[i].xRemark ?? "");
                                Cmd.Parameters.AddWithValue("@U" + j, CurUser);
                                Cmd.Parameters.AddWithValue("@T" + j, CurTime);
                                OK = true;
                            }
                        }
                        h++;
                        // OK stays false when a pass adds no rows. That happens for an empty list,
                        // and also when the count is an exact multiple of 100: with 100 items the
                        // second pass covers indexes 100-199, finds none and executes nothing.
                        if (OK)
                        {
                            // Substring(1) drops the leading comma of the first "(...)" group.
                            string SQLStr = "INSERT INTO dbo.PTM_PrjCHNE (CH,N,E,xRemark,xUserId,xTimeStamp) VALUES" + str.ToString().Substring(1);

                            Cmd.CommandText = SQLStr;
                            Cmd.Connection = DBConn;
                            Cmd.ExecuteNonQuery();
                        }
                    }
                } while (i < xLst.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Replaces the whole table with xLst: delete all rows, make xLst the shared list, then
        /// insert it.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn, List<CQBClasses.ChNE> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjCHNE", false);
                mLst = xLst;
                ActualDBUpLoad(DBConn, mLst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends mLst to the table without deleting existing rows.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                ActualDBUpLoad(DBConn, mLst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static List<CQBClasses.ChNE> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.ChNE> tLst = new List<CQBClasses.ChNE>();
                while (oReader.Read())
                {
                    CQBClasses.ChNE temp = new CQBClasses.ChNE();

                    temp.CH = oReader["CH"].ToString();
                    temp.N = Convert.ToDouble(oReader["N"].ToString());
                    temp.E = Convert.ToDouble(oReader["E"].ToString());
                    temp.xRemark = oReader["xRemark"].ToString();
                    tLst.Add(temp);
                }
                return tLst;
            }
            catch
            {
                return new List<CQBClasses.ChNE>();
            }
        }

        /// <summary>
        /// mLst is cleared before the query runs, so if the query throws, the list stays empty and
        /// the error is silently ignored.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjCHNE", DBConn);
                Cmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = Cmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Changes only the in-memory list; nothing is written to the database.
        /// </summary>
        public static void AddRange(List<CQBClasses.ChNE> xLst, bool xClear)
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

        /// <summary>
        /// Replaces the list, and when a connection is given, also replaces the table contents.
        /// UpLoad catches its own errors, so a failed insert shows a message but still lets this
        /// method return true.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<CQBClasses.ChNE> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn != null)
                {
                    string SQLStr = "DELETE dbo.PTM_PrjCHNE ";

                    CQSQL.ExeNonQuery(DBConn, SQLStr, false);
                    UpLoad(DBConn);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Writes the file into the GVar.Path.DataFile folder under a name stamped to the second,
        /// so repeated exports within one second reuse the same file name.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string strFileName = CQBClasses.GVar.Path.DataFile + "205" + "_CHNE- " + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                string strData = "";
                StringBuilder sb = new StringBuilder();
                strData = "CH,N,E,xRemark";
                sb.AppendLine(strData);
                if (mLst.Count > 0)
                {
                    for (int i = 0; i < mLst.Count; i++)
                    {
                        string T_CH = mLst[i].CH;
                        // A CH starting with "-0" is wrapped in parentheses; xReadFile strips them
                        // again, so the text survives a round trip.
                        if (T_CH.StartsWith("-0")) { T_CH = "(" + T_CH + ")"; }

                        // N and E use the invariant culture to match xReadFile. The remark is
                        // written unescaped, so any comma in it splits into extra fields when read
                        // back.
                        strData = T_CH + "," + mLst[i].N.ToString(CultureInfo.InvariantCulture) + "," + mLst[i].E.ToString(CultureInfo.InvariantCulture) + "," + mLst[i].xRemark;
                        sb.AppendLine(strData);
                    }
                }
                StreamWriter outfile = new StreamWriter(strFileName);
                outfile.Write(sb);
                outfile.Close();
                outfile.Dispose();
                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(strFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only if the whole file was read and the upload was reached. On error it
        /// shows a message, and mLst and the table keep their previous contents.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                int AcLine = 0;
                StreamReader reader = new StreamReader(xFileName);
                string line = "";

                string[] strRead;
                List<CQBClasses.ChNE> xLst = new List<CQBClasses.ChNE>();

                // Skips the header line written by xWriteToFile.
                reader.ReadLine();
                do
                {
                    AcLine++;
                    line = reader.ReadLine();
                    if (line == null) { break; }

                    strRead = line.Split(',');
                    // Lines with fewer than three fields, or where N or E don't parse, are skipped
                    // silently. Only the fourth field becomes the remark; any fields after it are
                    // ignored.
                    if (strRead.Count() >= 3) 
                    {
                        CQBClasses.ChNE T1 = new CQBClasses.ChNE();
                        T1.CH = strRead[0].Replace("(", "").Replace(")", "");
                        if (double.TryParse(strRead[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out T1.N) && double.TryParse(strRead[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out T1.E))
                        {
                            if (strRead.Length > 3)
                            {
                                T1.xRemark = strRead[3];
                            }
                            xLst.Add(T1);
                        }
                    }
                } while (line != null);
                reader.Close();

                mLst.Clear();
                mLst.AddRange(xLst);
                // Replaces every row in dbo.PTM_PrjCHNE with the rows just read.
                UpLoadAll(DBConn, mLst);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Overwrites the active worksheet with a header row and then one row per entry (CH, N, E,
        /// without remarks). EndUpdate runs in finally, so the workbook leaves update mode even
        /// when filling fails.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet ActiveWS = xWB.Worksheets.ActiveWorksheet;
                Row rw;
                rw = ActiveWS.Rows[0]; rw.Font.Bold = true;
                ActiveWS.GetUsedRange().Clear();
                ActiveWS.FreezeRows(0);

                rw[0].Value = "CH"; rw[1].Value = "N"; rw[2].Value = "E";
                for (int i = 0; i < mLst.Count; i++)
                {
                    rw = ActiveWS.Rows[i + 1];
                    rw[0].Value = mLst[i].CH;
                    rw[1].Value = mLst[i].N;
                    rw[2].Value = mLst[i].E;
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
        /// Returns a new list, so callers can add or remove entries without touching mLst; the
        /// entries themselves are still shared.
        /// </summary>
        public static List<CQBClasses.ChNE> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.ChNE>();
            }
        }


        /// <summary>
        /// Finds the nearest entry by comparing squared distances; that gives the same order as
        /// true distance without a square root. The strict comparison keeps the earlier entry on
        /// ties. Example: for (0,0), entries (3,4) and (5,0) both give 25 and the first wins, while
        /// (1,1) gives 2 and replaces it. An empty list, or any error, returns a new default ChNE.
        /// </summary>
        public static CQBClasses.ChNE GetNearestCH(double xN, double xE)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return new CQBClasses.ChNE();
                }
                CQBClasses.ChNE rCh = mLst[0];

                double tN1 = mLst[0].N;
                double tE1 = mLst[0].E;
                double minD = (tN1 - xN) * (tN1 - xN) + (tE1 - xE) * (tE1 - xE);
                double minD2 = 0;
                for (int i = 1; i < mLst.Count; i++)
                {
                    tN1 = mLst[i].N;
                    tE1 = mLst[i].E;
                    minD2 = (tN1 - xN) * (tN1 - xN) + (tE1 - xE) * (tE1 - xE);
                    if (minD > minD2)
                    {
                        minD = minD2;
                        rCh = mLst[i];
                    }
                }
                return rCh;
            }
            catch (Exception)
            {
                return new CQBClasses.ChNE();
            }
        }



    }
}
