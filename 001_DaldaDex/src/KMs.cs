/*
 * Keeps one shared in-memory list of kilometre entries for several work fronts, keyed by xWFID3,
 * in step with the dbo.PTM_PrjKM1 table, the active worksheet and CSV files. Most editing methods
 * replace the affected entries in mLst, recompute xStartRD and xEndRD through xUpdateRDAll, then
 * delete the matching table rows and reinsert them in batches through ActualDBUpLoad. Kilometre -1
 * holds the stretch before zero; it is written as "-0" with its length and gets negative RD
 * values. The lookup methods convert between "km+metre" text and RD using the stored RD fields, so
 * their answers are only as current as the last RD recomputation. Almost all methods catch their
 * own errors and return a default value or do nothing.
 */
using System;
using CQBClasses;
using System.Data.Common;
using System.IO;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.Spreadsheet;
using System.Text;

namespace DaldaDex
{
    public class KMs
    {
        /// <summary>
        /// Shared store for every work front's entries, changed in place by most methods here.
        /// DownLoadAll assigns a new list object to it, so a caller that kept the old list
        /// reference reads stale entries afterwards.
        /// </summary>
        public static List<KM> mLst = new List<KM>();

        /// <summary>
        /// Copies dbo.PTM_PrjKM into dbo.PTM_PrjKM1 once, giving every copied row the literal
        /// xWFID3 '101'; failures are swallowed, so a caller cannot tell whether the copy ran.
        /// </summary>
        public static void TransferDataToNew(SqlConnection DBConn)
        {
            try
            {
                string SQLStr = "SELECT COUNT(xWFID3) FROM dbo.PTM_PrjKM1";
                // COUNT(xWFID3) skips null values, so the copy is skipped only when the new table
                // already holds a row with a non-null xWFID3.
                if (CQSQL.ExeScaler(DBConn, SQLStr) > 0)
                    return;
                SQLStr = "INSERT INTO dbo.PTM_PrjKM1(xWFID3,xKMNo,xStartMtr,xEndMtr,xStartRD,xEndRD,xUserId,xTimeStamp)";
                SQLStr += " SELECT '101' ,xKMNo,xStartMtr,xEndMtr,xStartRD,xEndRD,xUserId,xTimeStamp FROM dbo.PTM_PrjKM";
                CQSQL.ExeNonQuery(DBConn, SQLStr);
            }
            catch { }
        }

        /// <summary>
        /// Inserts the given entries without deleting anything; every caller here deletes the
        /// matching rows first. Each INSERT carries up to 100 rows of eight parameters, named by
        /// the row's slot in the batch, so a command stays at 800 parameters, under SQL Server's
        /// 2100-parameter limit. Returns false if any step fails.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<KM> xLst)
        {
            try
            {
                bool xOK = true;
                int iCnt = 0;
                int iPos = 0;
                // Built once, so every row of this call carries the same stamp across all batches.
                string DtStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                // iPos counts batches, and after the inner loop iCnt equals iPos*100+99. With 250
                // entries the batches cover 0–99, 100–199 and 200–249, and iCnt ends at 299. With
                // exactly 100 entries a second pass finds no rows and sends nothing. An empty list
                // sends nothing and returns true.
                do
                {
                    bool xExec = false;
                    StringBuilder xStr = new StringBuilder();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = DBConn;
                        for (int i = 0; i < 100; i++)
                        {
                            iCnt = iPos * 100 + i;
                            if (iCnt < xLst.Count)
                            {
                                // Each VALUES group begins with a comma, and Substring(1) below
                                // strips the first one. Values are bound as culture-formatted
                                // strings, and a null xWFID3 or user id becomes an empty string.
                                xStr.Append(",(@w" + i + ",@k" + i + ",@sm" + i + ",@em" + i + ",@sr" + i + ",@er" + i + ",");
                                xStr.Append("@u" + i + ",@t" + i + ")");
                                // A null element throws here, and the outer catch returns false
                                // without sending the remaining batches.
                                cmd.Parameters.AddWithValue("@w" + i, xLst[iCnt].xWFID3 ?? "");
                                cmd.Parameters.AddWithValue("@k" + i, xLst[iCnt].xKMNo.ToString());
                                cmd.Parameters.AddWithValue("@sm" + i, xLst[iCnt].xStartMtr.ToString());
                                cmd.Parameters.AddWithValue("@em" + i, xLst[iCnt].xEndMtr.ToString());
                                cmd.Parameters.AddWithValue("@sr" + i, xLst[iCnt].xStartRD.ToString());
                                cmd.Parameters.AddWithValue("@er" + i, xLst[iCnt].xEndRD.ToString());
                                cmd.Parameters.AddWithValue("@u" + i, GVar.ConnString.UserID ?? "");
                                cmd.Parameters.AddWithValue("@t" + i, DtStamp);
                                xExec = true;
                            }
                        }
                        iPos++;
                        // xExec stays false on a pass that has no rows, so an empty VALUES list is
                        // never executed.
                        if(xExec)
                        {
                            cmd.CommandText = "INSERT INTO dbo.PTM_PrjKM1 (xWFID3,xKMNo,xStartMtr,xEndMtr,xStartRD,xEndRD,xUserId,xTimeStamp) VALUES" + xStr.ToString().Substring(1) ;
                            // A failed batch is skipped and the next batch still runs; the
                            // upload then returns false, as rows are missing from the table.
                            try { cmd.ExecuteNonQuery(); }
                            catch { xOK = false; }
                        }
                    }
                } while (iCnt < xLst.Count);
                return xOK;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces the whole table with mLst. The upload's result is ignored, so a failed batch
        /// leaves fewer rows in the table without notice.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // When the delete reports false, the method stops and nothing is inserted.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjKM1 "))
                    return;
                ActualDBUpLoad(DBConn, mLst);
            }
            catch { }
        }

        /// <summary>
        /// Resynchronises one work front by deleting its rows and reinserting the mLst entries with
        /// the same xWFID3. Rows of other work fronts are left untouched.
        /// </summary>
        public static void UpLoadByAln(SqlConnection DBConn, string WFID3)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("DELETE FROM dbo.PTM_PrjKM1 WHERE xWFID3 = @WFID3", DBConn))
                {
                    cmd.Parameters.AddWithValue("@WFID3", (object)WFID3 ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xWFID3 == WFID3));

            }
            catch { }
        }

        /// <summary>
        /// Rewrites one row, matched on both xWFID3 and an exact double match on xKMNo, from the
        /// current mLst entry.
        /// </summary>
        public static void UpLoadSingleKMNo(SqlConnection DBConn, string WFID3, double xKMNo)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("DELETE FROM dbo.PTM_PrjKM1 WHERE xWFID3 = @WFID3 AND xKMNo = @KMNo ", DBConn))
                {
                    cmd.Parameters.AddWithValue("@WFID3", (object)WFID3 ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@KMNo", xKMNo);
                    cmd.ExecuteNonQuery();
                }
                // When no entry matches, the delete has already run and ActualDBUpLoad receives a
                // null element, so the row ends up removed.
                KM xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xKMNo == xKMNo);
                ActualDBUpLoad(DBConn, new List<KM>() { xKM});
            }
            catch { }
        }

        private static List<KM> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<KM> xLst = new List<KM>();
                while(oReader.Read())
                {
                    KM xKM = new KM();
                    xKM.xWFID3 = oReader["xWFID3"].ToString();
                    xKM.xKMNo = Convert.ToDouble(oReader["xKMNo"].ToString());
                    xKM.xStartMtr = Convert.ToDouble(oReader["xStartMtr"].ToString());
                    xKM.xEndMtr = Convert.ToDouble(oReader["xEndMtr"].ToString());

                    xKM.xStartRD = Convert.ToDouble(oReader["xStartRD"].ToString());
                    xKM.xEndRD = Convert.ToDouble(oReader["xEndRD"].ToString());

                    xLst.Add(xKM);
                }
                return xLst;
            }
            catch { return new List<KM>(); }
        }

        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                // Cleared before the query runs, so a failed query leaves the store empty rather
                // than holding its old entries. Loaded RD values are used as stored and are not
                // recomputed.
                mLst.Clear();
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjKM1", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }

            }
            catch { }
        }

        /// <summary>
        /// Reads the active worksheet into WFID3's entries, then recomputes RD, uploads the work
        /// front and redraws the sheet from the result. Only rows whose first two cells both parse
        /// as numbers are taken, so the header and blank rows drop out. The first row for a
        /// kilometre wins, and later repeats are ignored.
        /// </summary>
        public static void xSave(SqlConnection DBConn,string WFID3, IWorkbook xWB)
        {

            try
            {
                Worksheet oWS = xWB.Worksheets.ActiveWorksheet;
                double xKMno = 0;
                double xLen = 0;
                List<KM> xLst = new List<KM>();

                // BottomRowIndex is zero-based, hence the inclusive bound.
                int iMaxRow = oWS.GetUsedRange().BottomRowIndex;
                for (int i = 0; i <= iMaxRow; i++)
                {
                    Row oRow = oWS.Rows[i];
                    string c0 = oRow[0].Value.ToString();
                    string c1 = oRow[1].Value.ToString();
                    if (double.TryParse(c0, out xKMno) && double.TryParse(c1, out xLen))
                    {
                        if(!xLst.Exists(p=>p.xKMNo == xKMno))
                        {
                            // The cell text "-0" marks the stretch before kilometre zero. It is
                            // stored as kilometre -1 with its length forced negative, so 150 and
                            // -150 both become -150, matching the rows PopSpSh writes.
                            if (c0 == "-0")
                            {
                                xLen = -1 * Math.Abs(xLen);
                                xLst.Add(new KM(WFID3, -1, xLen, 0));
                            }
                            else
                            {
                                xLst.Add(new KM(WFID3, xKMno, 0, xLen));
                            }
                        }

                    }
                }
                // Old entries are dropped only after the whole sheet has been read, so an
                // exception while reading leaves mLst unchanged.
                mLst.RemoveAll(p => p.xWFID3 == WFID3);
                mLst.AddRange(xLst);
                // RD is recomputed for every work front before the upload, so the stored rows
                // carry current RD values.
                xUpdateRDAll();
                UpLoadByAln(DBConn, WFID3);
                PopSpSh(WFID3,xWB);
            }
            catch { }

        }

        /// <summary>
        /// Generates a run of entries: xKMFrom built with xMtFrom and 1000, each kilometre strictly
        /// between built with the two-argument constructor, and xKMTo built with 0 and xMtTo. A
        /// range from 3 to 6 gives kilometres 3, 4, 5 and 6. When xKMTo is at most xKMFrom + 1, the
        /// middle loop adds nothing.
        /// </summary>
        public static bool xAddByRange(SqlConnection DBConn, string WFID3, 
            int xKMFrom, int xMtFrom, int xKMTo, int xMtTo, double xxCHNegative, bool xClear)
        {
            try
            {
                // xClear empties the entries of every work front, not only WFID3. When xClear is
                // false, the new entries are appended to any that WFID3 already has.
                if (xClear)
                    mLst.Clear();
                mLst.Add(new KM(WFID3, xKMFrom, xMtFrom, 1000));
                for (double i = xKMFrom + 1; i < xKMTo; i++)
                    mLst.Add(new KM(WFID3, i));
                mLst.Add(new KM(WFID3, xKMTo, 0, xMtTo));
                if(xxCHNegative > 0)
                    mLst.Add(new KM(WFID3, -1, -1*xxCHNegative, 0));
                xUpdateRDAll();
                // mLst and RD are already updated at this point; a null connection only skips the
                // upload and makes the result false.
                if (DBConn == null)
                    return false;
                UpLoadByAln(DBConn, WFID3);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces every work front's entries with xLst as given, without filtering or
        /// de-duplication, and rewrites the whole table.
        /// </summary>
        public static void AddRangeAll(SqlConnection DBConn, List<KM> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                xUpdateRDAll();
                UpLoadAll(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Replaces only WFID3's entries; entries in xLst that belong to other work fronts are
        /// ignored.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, string WFID3, List<KM> xLst)
        {
            try
            {
                mLst.RemoveAll(p => p.xWFID3 == WFID3);
                mLst.AddRange(xLst.FindAll(p=>p.xWFID3 == WFID3));
                xUpdateRDAll();
                UpLoadByAln(DBConn, WFID3);
            }
            catch { }
        }

        /// <summary>
        /// Sets the metres of one existing entry and rewrites only that row. Nothing happens when
        /// no entry matches WFID3 and KMNo exactly.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn,string WFID3, double KMNo, double StartMtrNew, double EndMtrNew)
        {
            try
            {
                int xPos = mLst.FindIndex(p => p.xWFID3 == WFID3 && p.xKMNo == KMNo);
                if (xPos != -1)
                {
                    mLst[xPos].xStartMtr = StartMtrNew;
                    mLst[xPos].xEndMtr = EndMtrNew;
                    UpLoadSingleKMNo(DBConn, WFID3, KMNo);
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Runs xUpdateRD once for each distinct xWFID3. Returns false only for an empty store or
        /// an exception; a false from one work front's xUpdateRD is not passed on.
        /// </summary>
        public static bool xUpdateRDAll()
        {
            try
            {
                if (mLst.Count == 0)
                    return false;
                List<string> xLstWF = mLst.Select(p => p.xWFID3).Distinct().ToList();
                for (int i = 0; i < xLstWF.Count; i++)
                    xUpdateRD(xLstWF[i]);
                return true;
            }
            catch(Exception ex) { MessageBox.Show(ex.Message);  return false; }
        }


        /// <summary>
        /// Lays the work front's kilometres end to end in kilometre order. From kilometre 0 upward,
        /// each entry adds its xEndMtr, and xStartMtr does not enter the sum. Each missing
        /// kilometre number between entries adds 1000. Kilometre -1 takes its own metres as RD, and
        /// other negative kilometres are skipped. An empty work front throws on xLst[0] and shows a
        /// message box.
        /// </summary>
        public static bool xUpdateRD(string WFID3)
        {
            try
            {
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3);
                xLst = xLst.OrderBy(p => p.xKMNo).ToList();
                double Prv_RD = 0;
                double Cur_RD = xLst[0].xKMNo * 1000 + xLst[0].xEndMtr;
                // PrvKM starts at the lowest kilometre so that the first entry adds no gap.
                double PrvKM = xLst[0].xKMNo;

                for (int i = 0; i < xLst.Count; i++)
                {
                    double KMDiff = 0;

                    // Example with kilometres -1 (metres -150 to 0), 0 and 1 (1000 each) and 3
                    // (600). Kilometre -1 gets RD -150 to 0. Kilometre 0 is 1 after -1, so it adds
                    // no gap and gets 0 to 1000. Kilometre 1 gets 1000 to 2000. Kilometre 3 is 2
                    // after 1, so 1000 is added and it gets 3000 to 3600.
                    if ((xLst[i].xKMNo - PrvKM) > 1)
                        KMDiff = (xLst[i].xKMNo - PrvKM - 1) * 1000;
                    if(xLst[i].xKMNo == -1)
                    {
                        xLst[i].xStartRD = xLst[i].xStartMtr;
                        xLst[i].xEndRD = xLst[i].xEndMtr;
                    }
                    else if (xLst[i].xKMNo >= 0)
                    {
                        Prv_RD += KMDiff;
                        Cur_RD = Prv_RD + xLst[i].xEndMtr;
                        xLst[i].xStartRD = Prv_RD;
                        xLst[i].xEndRD = Cur_RD;
                        Prv_RD = Cur_RD;
                    }
                    else
                        continue;
                 
                    // Only placed entries reach here, so gaps are always measured from the last
                    // kilometre that was placed.
                    PrvKM = xLst[i].xKMNo;
                }
                return true;
            }
            catch(Exception ex) { MessageBox.Show(ex.Message); return false; }
        }

        /// <summary>
        /// Returns a new list sorted by kilometre across all work fronts, so entries from different
        /// work fronts interleave.
        /// </summary>
        public static List<KM> xGetListAll()
        {
            try
            {
                return mLst.OrderBy(p => p.xKMNo).ToList();
            }
            catch { return new List<KM>(); }
        }

        /// <summary>
        /// Uses the same filter and order that PopTV and PopSpSh use.
        /// </summary>
        public static List<KM> xGetListForAln(string WFID3)
        {
            try
            {
                return mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xKMNo).ToList();
            }
            catch { return new List<KM>(); }
        }

        /// <summary>
        /// Matches both keys exactly. On a miss, Find leaves xKM null, replacing the placeholder,
        /// and false is returned.
        /// </summary>
        public static bool xGetByKMNo(string WFID3, double KMNo, out KM xKM)
        {
            xKM = new KM();
            try
            {
                xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xKMNo == KMNo);
                if (xKM == null)
                    return false;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns the lowest kilometre's xStartMtr, not an RD field. For kilometre -1 this equals
        /// its start RD, for example -150; otherwise it is that kilometre's start metre. An unknown
        /// work front gives 0.
        /// </summary>
        public static double xGetPrjStartRD(string WFID3)
        {
            try
            {
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p=>p.xKMNo).ToList();
                if (xLst.Count == 0)
                    return 0;
                return xLst.First().xStartMtr;
            }
            catch { return 0; }
        }
        
        /// <summary>
        /// The highest kilometre's xStartRD plus xEndMtr is the xEndRD that xUpdateRD gives it,
        /// 3600 in that example. An unknown work front makes First throw, and 0 is returned.
        /// </summary>
        public static double xGetPrjEndRD(string WFID3)
        {
            try
            {
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderByDescending(p => p.xKMNo).ToList();
                return xLst.First().xStartRD + xLst.First().xEndMtr;
            }
            catch { return 0; }

        }

        /// <summary>
        /// Kilometre -1 starting at -150 gives "-0+150", and kilometre 5 starting at 200 gives
        /// "5+200". The "000" format pads to three digits and rounds fractions, so 50.6 becomes
        /// "051".
        /// </summary>
        public static string xGetPrjStartKMtr(string WFID3)
        {
            try
            {
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xKMNo).ToList();
                if(xLst.Count == 0)
                    return "0+000";

                if (xLst[0].xKMNo == -1)
                    return "-0+" + Math.Abs(xLst[0].xStartMtr).ToString("000");

                return xLst[0].xKMNo.ToString() + "+" + xLst[0].xStartMtr.ToString("000");
            }
            catch(Exception ) { return "0+000"; }

        }

        /// <summary>
        /// Returns the highest kilometre with its end metres, for example "3+600". An empty work
        /// front gives "0+000", while an exception gives "5+000".
        /// </summary>
        public static string xGetPrjEndKMtr(string WFID3)
        {
            try
            {
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderByDescending(p => p.xKMNo).ToList();
                if (xLst.Count == 0)
                    return  "0+000";
                return xLst.First().xKMNo.ToString() + "+" + xLst.First().xEndMtr.ToString("000");
            }
            catch (Exception) { return "5+000"; }

        }
      
        /// <summary>
        /// Spans from the lowest start RD to the highest end RD, so the pre-zero stretch and gaps
        /// count. In the xUpdateRD example, 3600 - (-150) = 3750.
        /// </summary>
        public static double xGetPrjLength(string WFID3)
        {
            try
            {
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xKMNo).ToList();
                if (xLst.Count == 0)
                    return 0;
                double xStartRD = xLst.First().xStartRD;
                double xEndRD = xLst.Last().xEndRD;
                return xEndRD - xStartRD;
            }
            catch (Exception) { return 0; }
        }
 
        /// <summary>
        /// Writes WFID3's entries in mLst order to a timestamped CSV named with the work front's
        /// name, then opens it with the shell's default program when xOpen is set.
        /// </summary>
        public static bool xWriteToFile(string WFID3, bool xOpen = true)
        {
            try
            {
                string FileName = GVar.Path.DataFile + "206_KM_" + WorkFronts.xGetNameByID(WFID3) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StreamWriter File = new StreamWriter(FileName);
                File.WriteLine("KMNo,Length");
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3);
                for (int i = 0; i < xLst.Count; i++)
                {
                    string KMtr = xLst[i].xKMNo.ToString();
                    // Kilometre -1 is written as '-0 with a positive length, a form xReadFile
                    // accepts. Other kilometres use xEndMtr as the length.
                    if (KMtr == "-1")
                        File.WriteLine("'-0," + Math.Abs(xLst[i].xStartMtr).ToString());
                    else
                        File.WriteLine(KMtr + "," + xLst[i].xEndMtr.ToString());
                }
                File.Close();
                File.Dispose();

                if (xOpen)
                    Process.Start(new ProcessStartInfo(FileName) { UseShellExecute = true });
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces WFID3's entries from a CSV in xWriteToFile's layout, where the first occurrence
        /// of each kilometre wins. Old entries are removed before parsing, so a bad line returns
        /// false with only the lines read so far in mLst and nothing uploaded. On success it
        /// recomputes RD, uploads, calls BaseCHS.xUpdateForKMNo and updates GVar.PTM.Prj.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn,string WFID3, string xFileName)
        {
            try
            {
                StreamReader File = new StreamReader(xFileName);
                mLst.RemoveAll(p => p.xWFID3 == WFID3);

                string xStr = "";
                double xKM = 0;
                double xLen = 0;
                // Discards the header line.
                File.ReadLine();

                do
                {
                    xStr = File.ReadLine();
                    if (xStr != null)
                    {
                        // A line with fewer than two comma-separated fields throws on Rec[1] and
                        // ends in the catch, which returns false.
                        string[] Rec = xStr.Split(',');
                        // A "'-0" line is not parsed; a stretch-before-zero line takes kilometre -1,
                        // the kilometre the duplicate check below compares against.
                        if (Rec[0] != "'-0")
                            if (!double.TryParse(Rec[0], out xKM))
                            {
                                MessageBox.Show("InValid KM");
                                return false;
                            }
                        if (!double.TryParse(Rec[1], out xLen))
                        {
                            MessageBox.Show("InValid Mtr");
                            return false;
                        }
                        if (Rec[0] == "-0" || Rec[0] == "'-0")
                            xKM = -1;

                        if (!mLst.Exists(p => p.xWFID3 == WFID3 && p.xKMNo == xKM))
                        {
                            // Both "-0" and "'-0" become kilometre -1 with a negative length, so
                            // 150 in the file is stored as -150.
                            if (Rec[0] == "-0" || Rec[0] == "'-0")
                            {
                                mLst.Add(new KM(WFID3, -1, -1 * Math.Abs(xLen), 0));
                            }
                            else
                            {
                                mLst.Add(new KM(WFID3, xKM, 0, xLen));
                            }
                        }
                    }
                } while (xStr != null);
                File.Close();
                xUpdateRDAll();
                UpLoadByAln(DBConn, WFID3);
                BaseCHS.xUpdateForKMNo(DBConn, WFID3);
                // Read only after the entries have been rebuilt and RD recomputed.
                GVar.PTM.Prj.StartRD = xGetPrjStartRD(WFID3);
                GVar.PTM.Prj.EndRD = xGetPrjEndRD(WFID3);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Exports every work front to one CSV, with the work front name in the first column and
        /// rows in xWriteToFile's format. The file is not opened afterwards.
        /// </summary>
        public static bool xWriteAllToFile()
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "206_KM_AllAln_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StreamWriter File = new StreamWriter(xFileName);
                File.WriteLine("Aln,KMNo,Length");
                List<string> xLstWF = mLst.Select(p => p.xWFID3).Distinct().ToList();
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    WorkFront xWF = new WorkFront();
                    // Work fronts whose id cannot be resolved are left out of the file.
                    if (WorkFronts.xGetByID(xLstWF[i], out xWF))
                    {
                        List<KM> xLstKM = mLst.FindAll(p => p.xWFID3 == xLstWF[i]);
                        for (int j = 0; j < xLstKM.Count; j++)
                        {
                            string KMtr = xLstKM[j].xKMNo.ToString();
                            if (KMtr == "-1")
                                File.WriteLine(xWF.xName + ",'-0," + Math.Abs(xLstKM[j].xStartMtr).ToString());
                            else
                                File.WriteLine(xWF.xName + "," + KMtr + "," + xLstKM[j].xEndMtr.ToString());
                        }
                    
                    }
                }
                File.Close();
                File.Dispose();
                
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads a file in xWriteAllToFile's layout and replaces all entries with it, then rewrites
        /// the whole table. The project start and end values are taken from gCur.WFID3.
        /// </summary>
        public static bool xReadAllFromFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader File = new StreamReader(xFileName);
                // The store is emptied before parsing, and new entries collect in xLstKM, so a bad
                // line returns false with mLst empty.
                mLst.Clear();

                string xStr = "";
                double xKM = 0;
                double xLen = 0;
                File.ReadLine();
                List<KM> xLstKM = new List<KM>();

                do
                {
                    xStr = File.ReadLine();
                    if (xStr != null)
                    {
                        string[] Rec = xStr.Split(',');
                        WorkFront WF = new WorkFront();
                        // Names are mapped back to ids; a line whose name does not resolve is
                        // skipped silently.
                        if (WorkFronts.xGetByName(Rec[0], out WF))
                        {
                            if (Rec[1] != "'-0")
                                if (!double.TryParse(Rec[1], out xKM))
                                {
                                    MessageBox.Show("InValid KM");
                                    return false;
                                }
                            if (!double.TryParse(Rec[2], out xLen))
                            {
                                MessageBox.Show("InValid Mtr");
                                return false;
                            }
                            if (Rec[1] == "-0" || Rec[1] == "'-0")
                                xKM = -1;

                            // Duplicates are checked within the file's own entries, per work
                            // front, because mLst is already empty.
                            if (!xLstKM.Exists(p => p.xWFID3 == WF.xID && p.xKMNo == xKM))
                            {
                                if (Rec[1] == "-0" || Rec[1] == "'-0")
                                {
                                    xLstKM.Add(new KM(WF.xID, -1, -1 * Math.Abs(xLen), 0));
                                }
                                else
                                {
                                    xLstKM.Add(new KM(WF.xID, xKM, 0, xLen));
                                }
                            }
                        }
 
                    }
                } while (xStr != null);
                File.Close();
                mLst.AddRange(xLstKM);
                xUpdateRDAll();
                UpLoadAll(DBConn);
                GVar.PTM.Prj.StartRD = xGetPrjStartRD(gCur.WFID3);
                GVar.PTM.Prj.EndRD = xGetPrjEndRD(gCur.WFID3);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Adds one node per entry in kilometre order, keyed by the kilometre text and labelled
        /// with its metres, for example "3 ( 0 : 600 ) ".
        /// </summary>
        public static void PopTV(string WFID3, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xKMNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    KM xKM = xLst[i];
                    TV.Nodes.Add(xKM.xKMNo.ToString(), xKM.xKMNo.ToString() + " ( " + xKM.xStartMtr.ToString() + " : " + xKM.xEndMtr.ToString() + " ) ");
                }
            }
            catch { }
        }

        /// <summary>
        /// Redraws the active worksheet with a bold header and one row per WFID3 entry in kilometre
        /// order, in the layout that xSave parses back.
        /// </summary>
        public static void PopSpSh(string WFID3, IWorkbook xWB)
        {
            try
            {
                // Paired with EndUpdate in finally, so the workbook leaves update mode even when
                // filling fails.
                xWB.BeginUpdate();
                Worksheet oWS = xWB.Worksheets.ActiveWorksheet;
                DevExp.CheckWBStyle(xWB, "BOLD");
                // Clearing the used range removes rows left over from a longer previous list.
                oWS.GetUsedRange().Clear();

                Row oRow = oWS.Rows[0];
                oRow[0].Value = "KMtr No";
                oRow[1].Value = "Len (Mt)";
                oRow.Style = xWB.Styles["BOLD"];

                oWS.FreezeRows(0); // Freeze header, row 1
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xKMNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    oRow = oWS.Rows[i + 1];
                    KM xKM = xLst[i];
                    // Kilometre -1 is shown as the text "-0" with a positive length.
                    if (xKM.xKMNo == -1)
                    {
                        oRow[0].Value = "-0";
                        oRow[1].Value = Math.Abs(xKM.xStartMtr);
                    }
                    else
                    {
                        oRow[0].Value = xKM.xKMNo;
                        oRow[1].Value = xKM.xEndMtr;
                    }
                }
                 oWS.Columns[0].Width = 300;
                oWS.Columns[1].Width = 300;
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }

        }

        /// <summary>
        /// Tells whether a "km+metre" string names an existing entry and lies within its xStartMtr
        /// to xEndMtr range, inclusive. For kilometre 3 with metres 0 to 600, "3+250" passes and
        /// "3+700" fails.
        /// </summary>
        public static bool xCheckKM(string WFID3, string KMStr)
        {
            bool xRet = false;
            try
            {
                // Only the first three characters of WFID3 are used for matching.
                if (WFID3.Length > 3) WFID3 = WFID3.Substring(0, 3);
                string[] xData = KMStr.Split('+');
                if (xData.Length != 2)
                    return false;
                // "-0+100" becomes -100 and is checked against kilometre -1's range, for example
                // -150 to 0.
                if (xData[0] == "-0")
                {
                    KM xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xKMNo.ToString() == "-1");
                    if (xKM == null)
                        return false;
                    double xVal = 0;
                    if (!double.TryParse(xData[1], out xVal)) return false;

                    xVal = -1 * xVal;
                    if (xVal < xKM.xStartMtr) return false;
                    if (xVal > xKM.xEndMtr) return false;
                    return true;
                }
                else
                {
                    // The kilometre is matched by its ToString text, so "03+100" finds nothing
                    // while "3+100" matches.
                    KM xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xKMNo.ToString() == xData[0]);
                    if (xKM == null)
                        return false;

                    double xVal = 0;
                    if (!double.TryParse(xData[1], out xVal)) return false;
                    if (xVal < xKM.xStartMtr) return false;
                    if (xVal > xKM.xEndMtr) return false;
                    return true;
                }

            }
            catch { xRet = false; }
            return xRet;
        }

        /// <summary>
        /// Accepts "km+metre" text or a plain number, rewrites KMStr into "km+metre" form and
        /// returns its RD. On failure KMStr is restored to the caller's text.
        /// </summary>
        public static bool xCheckKM(string WFID3, ref string KMStr, out double RD)
        {
            string OldStr = KMStr.ToString();
            RD = 0;
            try
            {
                if (WFID3.Length > 3) WFID3 = WFID3.Substring(0, 3);
                // A negative number is taken as the RD itself and formatted as "-0+NNN" without
                // any lookup.
                if (double.TryParse(KMStr, out RD))
                {
                    if (RD < 0)
                    {
                        KMStr = "-0+" + Math.Abs(RD).ToString("000");
                        return true;
                    }
                    else
                    {
                        // Inserts '+' before the last three characters, so 3250 becomes "3+250".
                        if (KMStr.ToString().Length > 3)
                        {
                            int xLen = KMStr.Length;
                            KMStr = KMStr.Substring(0, xLen - 3) + "+" + KMStr.Substring(xLen - 3);
                        }
                        else
                        {
                            // 250 becomes "0+ 250". The metre part still parses, because
                            // double.TryParse allows leading white space.
                            KMStr = "0+ " + KMStr;
                        }
                        if (xCheckKM(WFID3, KMStr))
                        {
                            // xGetRD receives the shortened WFID3 as well.
                            RD = xGetRD(WFID3, KMStr);
                            return true;
                        }
                        else
                        {

                            KMStr = OldStr;
                            return false;
                        }
                    }
                }
                else
                {
                    if (xCheckKM(WFID3, KMStr))
                    {
                        RD = xGetRD(WFID3, KMStr);
                        return true;
                    }
                    else
                    {
                        KMStr = OldStr;
                        return false;
                    }
                }
            }
            catch
            {
                KMStr = OldStr;
                return false;
            }
        }
        
        /// <summary>
        /// Converts "km+metre" text to the kilometre's xStartRD plus its metres, with metres above
        /// xEndMtr cut down to it. With kilometre 3 at RD 3000 and 600 metres, "3+250" gives 3250
        /// and "3+900" gives 3600. Malformed text or an unknown kilometre returns the lowest start
        /// RD; an unknown work front returns 0.
        /// </summary>
        public static double xGetRD(string WFID3, string KMStr)
        {
            try
            {
                List<KM> xLst = mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xKMNo).ToList();

                if (xLst.Count == 0)
                    return 0;
                double xMinRD = xLst.First().xStartRD;

                string[] xData = KMStr.Split('+');
                if (xData.Length != 2)
                    return xMinRD;
                // A "-0+" string returns minus its metres without looking at any entry.
                if (xData[0] == "-0")
                {
                    double xMt = 0;
                    if (!double.TryParse(xData[1], out xMt)) return xMinRD;

                    return (-1 * Math.Abs(xMt));
                }
                else
                {
                    double xKMNo = 0;
                    if (!double.TryParse(xData[0], out xKMNo)) return xMinRD;

                    KM xKM = xLst.Find(p => p.xKMNo == xKMNo);
                    if (xKM == null)
                        return xMinRD;

                    double xMt = 0;
                    // An unparsable metre part leaves xMt at 0, which gives the kilometre's start
                    // RD.
                    double.TryParse(xData[1], out xMt);

                    if (xMt > xKM.xEndMtr)
                        xMt = xKM.xEndMtr;
                   
                    return xKM.xStartRD + xMt;
                }

            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// xGetRD catches its own errors and returns 0, so failures show up as RD 0 rather than as
        /// false.
        /// </summary>
        public static bool xGetRD(string WFID3, string KMtr, out double RD)
        {
            RD = 0;
            try
            {
                RD = xGetRD(WFID3, KMtr);
                return true;
            }
            catch (Exception) { return false; }

        }

        /// <summary>
        /// Turns RD into "km+metre" text with up to three decimals. Negative RD becomes "-0+" text
        /// before any lookup.
        /// </summary>
        public static string xGetKMtrFromRD(string WFID3, double RD)
        {
            try
            {
                if (RD < 0)
                    return "-0+" + Math.Abs(RD).ToString("000.###");

                // The range is half-open, so a boundary value belongs to the following kilometre:
                // RD 1000 gives "1+000" when kilometre 1 starts there.
                KM xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xStartRD <= RD && RD < p.xEndRD);
                // RD that falls in a gap or at or past the end gives the work front's end text,
                // and an exception gives its start text.
                if (xKM == null)
                    return xGetPrjEndKMtr(WFID3);

                return xKM.xKMNo.ToString() + "+" + (RD - xKM.xStartRD).ToString("000.###");
            }
            catch (Exception) { return xGetPrjStartKMtr(WFID3); }
        }

        /// <summary>
        /// Performs the same lookup with metres rounded to whole numbers, but reports a miss as
        /// false with xKMtr left empty instead of falling back.
        /// </summary>
        public static bool xGetKMtrFromRD(string WFID3, double RD, out string xKMtr)
        {
            xKMtr = "";
            try
            {
                if (RD < 0)
                {
                    xKMtr = "-0+" + Math.Abs(RD).ToString("000");
                    return true;
                }
                KM xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xStartRD <= RD && RD < p.xEndRD);
                if (xKM == null)
                {
                    // A zero-length entry cannot satisfy the half-open test, so it is matched here
                    // by exact equality.
                    xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xStartRD == RD && RD == p.xEndRD);
                    if (xKM == null) return false;
                }

                xKMtr = xKM.xKMNo.ToString() + "+" + (RD - xKM.xStartRD).ToString("000");
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Finds the kilometre in which RD ends. Negative RD gives -1, and an unknown work front
        /// ends in the catch with 0.
        /// </summary>
        public static double xGetKMNoFromEndRD(string WFID3, double xRD)
        {
            try
            {
                if (xRD < 0)
                    return -1;
                // Uses start < RD <= end, so RD 1000 gives kilometre 0, where xGetKMNoFromStartRD
                // gives 1.
                KM xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xStartRD < xRD && xRD <= p.xEndRD);
                if (xKM == null)
                {
                    // The closed range adds RD equal to a start that no entry ends at, such as 0
                    // when kilometre 0 comes first.
                    xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xStartRD <= xRD && xRD <= p.xEndRD);
                    if (xKM == null)
                    {
                        // With no match, the work front's lowest kilometre is returned.
                        return mLst.FindAll(p => p.xWFID3 == WFID3).OrderBy(p => p.xKMNo).First().xKMNo;
                    }
                }
                return xKM.xKMNo;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Lists, without duplicates, the kilometres whose start or end RD lies within [xRDFrom,
        /// xRDTo]. A kilometre with both ends outside the range is not listed: for kilometre 1 at
        /// 1000 to 2000, 1200 to 1800 gives an empty list, while 1500 to 2500 includes 1 through
        /// its end RD.
        /// </summary>
        public static List<double> xGetKMNoLstInRDRange(string WFID3, double xRDFrom, double xRDTo)
        {
            try
            {
                List<KM> xLst;
                xLst = mLst.FindAll(p => p.xWFID3 == WFID3 && xRDFrom <= p.xStartRD && p.xStartRD <= xRDTo);
                xLst.AddRange(mLst.FindAll(p => p.xWFID3 == WFID3 && xRDFrom <= p.xEndRD && p.xEndRD <= xRDTo));
                return xLst.Select(p => p.xKMNo).Distinct().ToList();
            }
            catch(Exception ) { return new List<double>(); }
        }

        /// <summary>
        /// Finds the kilometre in which RD starts, first by start &lt;= RD &lt; end and then by the
        /// closed range, which also matches a last kilometre's end RD. Negative RD gives -1.
        /// </summary>
        public static double xGetKMNoFromStartRD(string WFID3, double xRD)
        {
            try
            {
                if (xRD < 0)
                    return -1;
                KM xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xStartRD <= xRD && xRD < p.xEndRD);
                if (xKM == null)
                {
                    xKM = mLst.Find(p => p.xWFID3 == WFID3 && p.xStartRD <= xRD && xRD <= p.xEndRD);
                    if (xKM == null)
                    {
                        // Returns the first entry of mLst in list order, which can belong to
                        // another work front. An empty store ends in the catch with 0.
                        return mLst[0].xKMNo;
                    }
                }
                return xKM.xKMNo;
            }
            catch { return 0; }
        }
    }
}
