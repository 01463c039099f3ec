/*
 * Exports and imports the project's work fronts, kilometre posts, base chainages, work-front
 * chainage ranges and units as CSV files. Each export method takes the in-memory list from its
 * collection class, builds comma-separated rows and writes them to a timestamped file under
 * GVar.Path.DataFile; some exports can then open the file. Each import method parses a file and
 * filters rows against the collections already loaded. It then calls an upload overload that
 * deletes the whole matching database table before uploading the new list, and reloads the
 * collection from the database. KM, base-chainage and range imports resolve names and kilometre
 * numbers through WorkFronts and KMs, so their results depend on what those collections hold at
 * call time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraSpreadsheet;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Diagnostics;

namespace DaldaDex
{
    internal partial class ReadWrite
    {
        /// <summary>
        /// Writes the work-front tree parent-first: each 3-character ID, then each 6-character ID
        /// whose first three characters match it, then each 9-character ID whose first six match
        /// that row. IDs of any other length, and children whose parent is absent, are not written.
        /// Top-level rows always get "0" in the type column. Column order is what xWFReadFile
        /// indexes: 0 ID, 1 name, 2 description, 3 xLeft read back as a boolean, 4 type. Any
        /// exception is shown in a message box and returns false.
        /// </summary>
        public static bool xWFWriteFile(bool xOpenFile = true)
        {
            try
            {
                List<WorkFront> xLst = WorkFronts.xGetListAll();
                // The name carries the time to the second, so the delete below only matters when
                // two exports fall within the same second.
                string xFile = GVar.Path.DataFile + "233_WF_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(xFile))
                {
                    System.IO.File.Delete(xFile);
                }
                StringBuilder xStr = new StringBuilder();
                xStr.AppendLine("xID,Name,Desc,xLeft,xType");
                List<WorkFront> xLst3 = xLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xStr.AppendLine(xLst3[i].xID + "," + xLst3[i].xName + "," + xLst3[i].xDesc + "," + xLst3[i].xLeft.ToString() + "," + "0");
                    // FindAll scans the whole list once per parent, so the cost grows with the
                    // number of parents times the list size.
                    List<WorkFront> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xStr.AppendLine(xLst6[j].xID + "," + xLst6[j].xName + "," + xLst6[j].xDesc + "," + xLst6[j].xLeft.ToString() + "," + xLst6[j].xType.ToString());
                        List<WorkFront> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xStr.AppendLine(xLst9[k].xID + "," + xLst9[k].xName + "," + xLst9[k].xDesc + "," + xLst9[k].xLeft.ToString() + "," + xLst9[k].xType.ToString());
                        }
                    }
                }
                StreamWriter xSW = new StreamWriter(xFile);
                xSW.Write(xStr);
                xSW.Close();
                if (xOpenFile)
                {
                    // UseShellExecute = true makes the operating system open the CSV with its
                    // associated program instead of trying to run it as an executable.
                    System.Diagnostics.Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The first line is a header; an empty file returns false. For each later row, column 0
        /// must parse as a long, and the digit count of that number picks the level. Parsing drops
        /// leading zeros, so "012" becomes 12 with two digits, matches no branch and is skipped. A
        /// 6-digit row is added only if its 3-digit parent appeared earlier in the file, and a
        /// 9-digit row needs both ancestors. Rows must therefore come parent-first, which is the
        /// order xWFWriteFile produces. Repeated IDs keep the first row.
        /// </summary>
        public static bool xWFReadFile(Microsoft.Data.SqlClient.SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader xSR = new StreamReader(xFileName);
                List<WorkFront> xLst = new List<WorkFront>();
                string strMaintext = xSR.ReadLine();
                if (strMaintext == null)
                {
                    return false;
                }
                // Order value handed to each accepted work front, starting at 1 and advancing only
                // when a row is added.
                int xCount = 1;

                do
                {
                    strMaintext = xSR.ReadLine();
                    if (strMaintext == null)
                    {
                        break;
                    }
                    string[] xText = strMaintext.Split(',');
                    // Rows with fewer than five fields are skipped, so a comma inside a name or
                    // description shifts later columns rather than being rejected here.
                    if (xText.Length < 5)
                    {
                        continue;
                    }
                    long id = 0;
                    if (!long.TryParse(xText[0], out id))
                    {
                        continue;
                    }
                    if (id.ToString().Length == 3)
                    {
                        WorkFront T = xLst.Find(p => p.xID == id.ToString());
                        if (T == null)
                        {
                            // Convert.ToBoolean accepts "True"/"False" in any case, which is what
                            // bool.ToString wrote on export. Other text throws, the outer catch
                            // shows the error, and nothing is uploaded. Top-level rows ignore
                            // column 4 and store type 0.
                            xLst.Add(new WorkFront(id.ToString(), xText[1], xText[2], xCount++, Convert.ToBoolean(xText[3]), 0));
                        }
                    }
                    else if (id.ToString().Length == 6)
                    {
                        WorkFront T = xLst.Find(p => p.xID == id.ToString().Substring(0, 3));
                        WorkFront T1 = xLst.Find(p => p.xID == id.ToString());
                        if (T != null && T1 == null)
                        {
                            xLst.Add(new WorkFront(id.ToString(), xText[1], xText[2], xCount++, Convert.ToBoolean(xText[3]), Convert.ToInt32(xText[4])));
                        }
                    }
                    else if (id.ToString().Length == 9)
                    {
                        WorkFront T2 = xLst.Find(p => p.xID == id.ToString().Substring(0, 3));
                        WorkFront T3 = xLst.Find(p => p.xID == id.ToString().Substring(0, 6));
                        WorkFront T4 = xLst.Find(p => p.xID == id.ToString());
                        if (T2 != null && T3 != null && T4 == null)
                        {
                            WorkFront xT = new WorkFront(id.ToString(), xText[1], xText[2], xCount++, Convert.ToBoolean(xText[3]), Convert.ToInt32(xText[4]));
                            // Only 9-digit rows pass through ValidateWF. That call cleans the
                            // fields in place and returns false only if it throws.
                            if (ReadWrite.ValidateWF(xT))
                            {
                                xLst.Add(xT);
                            }
                        }
                    }
                } while (strMaintext != null);

                xSR.Close();
                // The table is replaced even if the file yielded no valid rows. The method reports
                // true whatever UpLoadAllAln returns, then reloads the in-memory list.
                UpLoadAllAln(DBConn, xLst);
                WorkFronts.DownLoadAllAln(DBConn);
                return true;
            }
            catch
            {
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Clears the work-front table and uploads the given list. The delete's result is not
        /// checked, so the return value is only the upload's result, or false if an exception
        /// occurs.
        /// </summary>
        public static bool UpLoadAllAln(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Collections.Generic.List<WorkFront> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkFront1 ", false);
                return WorkFronts.ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Passes ID, name and description through xRemoveUnwantedChar1 and writes the cleaned text
        /// back into the object. Lengths over 20, 50 and 500 are only logged; the object is still
        /// accepted, and the method returns true unless something throws.
        /// </summary>
        internal static bool ValidateWF(WorkFront T)
        {
            try
            {
                T.xID = xRemoveUnwantedChar1(T.xID);
                if (T.xID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WFID " + T.xName);
                }
                T.xName = xRemoveUnwantedChar1(T.xName);
                if (T.xName.Length > 50)
                {
                    PTMFunctions.WriteToErrorLog("WFName " + T.xName);
                }
                T.xDesc = xRemoveUnwantedChar1(T.xDesc);
                if (T.xDesc.Length > 500)
                {
                    PTMFunctions.WriteToErrorLog("WFDesc " + T.xName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Groups KM records by top-level work-front ID in order of first appearance and skips
        /// groups whose work front xGetByID cannot find. Each row is the work-front name, the KM
        /// number and a metre value. The file is written without being opened.
        /// </summary>
        public static bool xKMWriteFile()
        {
            try
            {
                List<KM> xLst = KMs.xGetListAll();
                StreamWriter xSW = new StreamWriter(GVar.Path.DataFile + "206_KM_AllAln_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
                xSW.WriteLine("Aln,KMNo,Length" );
                List<string> xLstWF = xLst.Select(p => p.xWFID3).Distinct().ToList();
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    WorkFront T = new WorkFront();
                    if (WorkFronts.xGetByID(xLstWF[i], out T))
                    {
                        List<KM> xLk = xLst.FindAll(p => p.xWFID3 == xLstWF[i]);
                        for (int k = 0; k < xLk.Count; k++)
                        {
                            string xKM = xLk[k].xKMNo.ToString();
                            // KM number -1 stands for the "-0" kilometre. Its row is written as
                            // "'-0" with the absolute start metre, for example start metre -250
                            // becomes "Name,'-0,250". Other kilometres write their end metre, for
                            // example "Name,3,1000".
                            if (xKM == "-1") // -0
                            {
                                xSW.WriteLine( T.xName + ",'-0," + Math.Abs(xLk[k].xStartMtr));
                            }
                            else
                            {
                                xSW.WriteLine(T.xName + "," + xKM + "," + xLk[k].xEndMtr);
                            }
                        }
                    }
                }
                xSW.Close();
                xSW.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Skips the header and ignores rows whose first column names no known work front. A KM or
        /// metre value that fails to parse shows a message and returns false before anything is
        /// uploaded. A repeated work front and KM number pair keeps the first row. After reading,
        /// xUpdateRDAll is called, the table is replaced and reloaded, and the project start and
        /// end RD are refreshed.
        /// </summary>
        public static bool xKMReadFile(Microsoft.Data.SqlClient.SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader aSR = new StreamReader(xFileName);
                string strMaintext = "";
                double xKM = 0, xEndMtr = 0;

                strMaintext = aSR.ReadLine();
                List<KM> xLst = new List<KM>();
                do
                {
                    strMaintext = aSR.ReadLine();
                    if (strMaintext == null)
                    {
                        break;
                    }
                    string[] xText = strMaintext.Split(',');
                    WorkFront WF = new WorkFront();
                    if (WorkFronts.xGetByName(xText[0], out WF))
                    {
                        // "'-0" skips parsing. xKM is then set to KM number -1 for "-0" rows, and
                        // that is the value the duplicate check on the next lines compares
                        // against.
                        if ((xText[1] != "'-0" && !double.TryParse(xText[1], out xKM)))
                        {
                            MessageBox.Show("InValid KM");
                            return false;
                        }
                        if (!double.TryParse(xText[2], out xEndMtr))
                        {
                            MessageBox.Show("InValid Mtr");
                            return false;
                        }
                        // "-0" parses as the double -0.0, which compares equal to 0. Without
                        // forcing -1 here, a "-0" row would collide with a real kilometre 0 in the
                        // duplicate check.
                        if (xText[1] == "-0" || xText[1] == "'-0")
                        {
                            xKM = -1;
                        }
                        if (!xLst.Exists(p => p.xWFID3 == WF.xID && p.xKMNo == xKM))
                        {
                            if (xText[1] == "-0" || xText[1] == "'-0")
                            {
                                // The metre column is negated whatever its sign, so "250" and
                                // "-250" both give -250. This undoes the absolute value written by
                                // xKMWriteFile.
                                var T = new KM(WF.xID, -1, -1 * Math.Abs(xEndMtr), 0);
                                if (ReadWrite.ValidateKMLen(T))
                                {
                                    xLst.Add(T);
                                }
                            }
                            else
                            {
                                var T = new KM(WF.xID, xKM, 0, xEndMtr);
                                if (ReadWrite.ValidateKMLen(T))
                                {
                                    xLst.Add(T);
                                }
                            }
                        }

                    }
                } while (strMaintext != null);
                aSR.Close();
                KMs.xUpdateRDAll();
                bool xOK = UpLoadAll(DBConn, xLst);
                KMs.DownLoadAll(DBConn);
                // Start and end RD are taken for gCur.WFID3, the current work front, not for the
                // work fronts in the file.
                GVar.PTM.Prj.StartRD = KMs.xGetPrjStartRD(gCur.WFID3);
                GVar.PTM.Prj.EndRD = KMs.xGetPrjEndRD(gCur.WFID3);
                return xOK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the other upload overloads, this one stops with false when the delete reports
        /// failure. In that case the old rows stay and nothing is uploaded.
        /// </summary>
        public static bool UpLoadAll(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Collections.Generic.List<DrareRel.KM> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjKM1 ", false))
                {
                    return false;
                }
                return KMs.ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        internal static bool ValidateKMLen(KM T)
        {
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
        /// Groups base chainages by top-level work-front ID and sorts each group by RD, then by KM.
        /// Each row is the name, the chainage label, the KM number, the metre and the RD.
        /// xBaseCHReadFile reads only columns 0, 2 and 3 and recomputes the label and RD.
        /// </summary>
        public static bool xBaseCHWriteFile()
        {
            try
            {
                List<BaseCH> xLst = BaseCHS.xGetListAll();
                string xFileName = GVar.Path.DataFile + "204_BaseCHainages_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder xStr = new StringBuilder();
                xStr.AppendLine("WF" + "," + "KMStr" + "," + "KMNo" + "," + "Mtr" + "," + "RD");
                List<string> xLstWF3 = xLst.Select(p => p.WFID3).Distinct().ToList();

                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    WorkFront T = new WorkFront();
                    if (WorkFronts.xGetByID(xLstWF3[i], out T))
                    {
                        List<BaseCH> xLstH = xLst.FindAll(p => p.WFID3 == xLstWF3[i]).OrderBy(p => p.xRD).ThenBy(p => p.xKM).ToList();
                        for (int j = 0; j < xLstH.Count; j++)
                        {
                            xStr.AppendLine(T.xName + "," + xLstH[j].xKMtr + "," + xLstH[j].xKM.ToString() + "," + xLstH[j].xMTR.ToString() + "," + xLstH[j].xRD.ToString());
                        }
                    }
                }

                StreamWriter xSWAln = new StreamWriter(xFileName);
                xSWAln.Write(xStr);
                xSWAln.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A row needs at least five fields. Its work front must be found by name and have a
        /// 3-character ID, its KM must parse as an int and its metre as a double. Accepted rows go
        /// through xAddSingleRead, and rows it rejects are dropped silently. The BaseCH upload
        /// overload returns nothing, so this method returns true unless an exception is raised.
        /// </summary>
        public static bool xBaseCHReadFile(Microsoft.Data.SqlClient.SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader xFileReader = new StreamReader(xFileName);
                string xStrLine = "";
                string[] xT;
                List<BaseCH> xLst = new List<BaseCH>();
                xFileReader = new System.IO.StreamReader(xFileName);
                xFileReader.ReadLine();
                do
                {
                    xStrLine = xFileReader.ReadLine();
                    if (xStrLine == null)
                    {
                        break;
                    }
                    xT = xStrLine.Split(',');
                    if (xT.Count() <= 4)
                    {
                        continue;
                    }
                    // Apostrophes become spaces, and the Trim calls below remove them, so
                    // text-prefixed cells still match names and parse as numbers.
                    xT[0] = xT[0].Replace("'", " ");
                    xT[1] = xT[1].Replace("'", " ");
                    xT[2] = xT[2].Replace("'", " ");
                    xT[3] = xT[3].Replace("'", " ");
                    xT[4] = xT[4].Replace("'", " ");
                    WorkFront WF = new WorkFront();
                    int xInt;
                    double xX;
                    if (WorkFronts.xGetByName(xT[0].Trim(), out WF) && WF.xID.Length == 3 && int.TryParse(xT[2].Trim(), out xInt) && double.TryParse(xT[3].Trim(), out xX))
                    {
                        xAddSingleRead(xLst, WF.xID, xInt, xX);
                    }

                } while (xStrLine != null);
                
                xFileReader.Close();
                UpLoadAll(DBConn, xLst);
                BaseCHS.DownLoadAll(DBConn);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds one base chainage after checks. A KM of -1 forces the metre negative, and the metre
        /// is rounded to three decimals. The KM must exist for that work front, the metre must lie
        /// strictly between that KM's start and end metre, and an identical entry must not exist.
        /// RD is the KM's start RD plus the metre offset from its start metre. For example, start
        /// RD 2000, start metre 0 and metre 350.5 give 2350.5. A metre equal to either bound, such
        /// as 0 here, is rejected.
        /// </summary>
        public static bool xAddSingleRead(List<BaseCH> xLst, string WFID3, int xKM, double xMTR)
        {
            try
            {
                if (xKM == -1) //-0
                {
                    // For km -1, metre 120 becomes -120. With a start metre of -400 and a start RD
                    // of 0, the RD is 0 + (-120 + 400) = 280.
                    xMTR = -1 * Math.Abs(xMTR);
                }
                xMTR = Math.Round(xMTR, 3);
                KM xT = new KM();
                if (!KMs.xGetByKMNo(WFID3, xKM, out xT))
                {
                    return false;
                }
                if (xMTR <= xT.xStartMtr || xT.xEndMtr <= xMTR)
                {
                    return false;
                }
                if (xLst.Exists(p => p.WFID3 == WFID3 && p.xKM == xKM && p.xMTR == xMTR))
                {
                    return false;
                }
                xAdd(xLst, WFID3, xT.xStartRD + (xMTR - xT.xStartMtr), xKM, xMTR);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds a BaseCH and appends it unless the same work front, KM and metre already exist.
        /// Any exception returns without adding anything.
        /// </summary>
        public static void xAdd(List<BaseCH> xLst, string xWFID3, double xRD, int xKM, double xMTR)
        {
            try
            {
                BaseCH T = new BaseCH();
                if (xLst.Find(p => p.WFID3 == xWFID3 && p.xKM == xKM && p.xMTR == xMTR) != null)
                {
                    return;
                }
                T.xRD = xRD;
                T.xKM = xKM;
                T.xMTR = xMTR;
                T.WFID3 = xWFID3;
                if (xKM >= 0)
                {
                    // "#000.###" pads to three integer digits and keeps up to three decimals: KM 2
                    // with metre 5.25 gives "2+005.25", and metre 350 gives "2+350".
                    T.xKMtr = xKM.ToString() + "+" + xMTR.ToString("#000.###");
                }
                else
                {
                    // Negative KMs are labelled from the absolute metre, so metre -120 gives
                    // "-0+120".
                    T.xKMtr = "-0" + "+" + Math.Abs(xMTR).ToString("#000.###");
                }
                if (ValidateBaseCH(T))
                {
                    xLst.Add(T);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears the base-chainage table and uploads the list. The delete's result is not checked,
        /// and errors appear only as a message box, so callers cannot tell whether the upload
        /// succeeded.
        /// </summary>
        public static void UpLoadAll(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Collections.Generic.List<BaseCH> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjBaseCH1", false);
                BaseCHS.ActualDBUpLoad(DBConn, xLst);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        internal static bool ValidateBaseCH(BaseCH T)
        {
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
        /// Writes chainage ranges for each work front returned by WorkFronts.xGet9All("1"), sorted
        /// by RDFrom. No ID column is written; the reader assigns new IDs.
        /// </summary>
        public static bool xWFCHWriteFile(bool xOpen = true)
        {
            string xFile = GVar.Path.DataFile + "234_AllWFCH_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            try
            {
                List<WFCH> xLst = WFCHs.xGetListAll();
                if (System.IO.File.Exists(xFile))
                {
                    File.Delete(xFile);
                }
                StringBuilder xStr = new StringBuilder();
                // xWFCHReadFile does not skip a header. This row is dropped there only because no
                // work front is found under the name "WorkFront".
                xStr.AppendLine("" + "KMFrom" + "," + "KMTo" + "," + "WorkFront");
                // OrderBy is stable, so ranges with equal RDFrom keep this xId order after the
                // per-work-front sort below.
                xLst = xLst.OrderBy(p => p.xId).ToList();
                List<WorkFront> xDBAlnLst = WorkFronts.xGet9All("1");
                for (int j = 0; j < xDBAlnLst.Count; j++)
                {
                    List<WFCH> xLst2 = xLst.FindAll(p => p.xWFId9 == xDBAlnLst[j].xID).OrderBy(p => p.RDFrom).ToList();
                    for (int i = 0; i < xLst2.Count; i++)
                    {
                        string xStart = xLst2[i].KMtrFrom;
                        string xEnd = xLst2[i].KMtrTo;
                        // Labels starting with "-0" are wrapped in parentheses. xWFCHReadFile
                        // strips every "(" and ")" before using them.
                        if (xStart.StartsWith("-0"))
                        {
                            xStart = "(" + xStart + ")";
                        }
                        if (xEnd.StartsWith("-0"))
                        {
                            xEnd = "(" + xEnd + ")";
                        }
                        xStr.AppendLine(xStart + "," + xEnd + "," + xDBAlnLst[j].xName);
                    }
                }

                StreamWriter xSWAln = new StreamWriter(xFile);
                xSWAln.Write(xStr);
                xSWAln.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads every non-blank line that has at least three fields. Each row's work-front name
        /// becomes a 9-level ID, and its first three characters become the top-level ID used for KM
        /// lookups. A row is skipped if either chainage fails KMs.xCheckKM. If an RD lookup fails
        /// after that check, the whole import returns false without uploading. Once all rows are
        /// read, each work front's ranges, sorted by RDFrom, must pass WFCHs.xCheckLst, or nothing
        /// is uploaded.
        /// </summary>
        public static bool xWFCHReadFile(Microsoft.Data.SqlClient.SqlConnection DBConn, string xFileName)
        {
            
            try
            {
                List<WFCH> xLst = new List<WFCH>();
                StreamReader xFileReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string xStrLine = "";
                string[] xT;
                long xCount = 100001;
                
                while (!xFileReader.EndOfStream)
                {
                    xStrLine = xFileReader.ReadLine().Trim();
                    if (xStrLine == "")
                    {
                        continue;
                    }
                    xT = xStrLine.Split(',');
                    if (xT.Length < 3)
                    {
                        continue;
                    }
                    string KMtrFrom = xT[0].Replace("(", "").Replace(")", "");
                    string KMtrTo = xT[1].Replace("(", "").Replace(")", "");
                    string xAln1 = "-";
                    if (!WorkFronts.xGetIDFromName(xT[2], out xAln1))
                    {
                        continue;
                    }
                    string xWFID3 = xAln1.Substring(0, 3);
                    // gCur.WFID3 is shared state. After the import it holds the top-level ID of
                    // the last row that resolved to a work front.
                    gCur.WFID3 = xWFID3;
                    if (!KMs.xCheckKM(xWFID3, KMtrFrom) || !KMs.xCheckKM(xWFID3, KMtrTo))
                    {
                        continue;
                    }
                    double xStart = 0, xEnd = 0;
                    if (!KMs.xGetRD(xWFID3, KMtrFrom, out xStart))
                    {
                        return false;
                    }
                    if (!KMs.xGetRD(xWFID3, KMtrTo, out xEnd))
                    {
                        return false;
                    }
                    // IDs run 100001, 100002 and so on, one per row that reaches this point,
                    // including a row ValidateWFCH then rejects.
                    WFCH T = new WFCH(KMtrFrom, KMtrTo, xStart, xEnd, "-", xAln1, (xCount++).ToString());
                    if (ReadWrite.ValidateWFCH(T))
                    {
                        xLst.Add(T);
                    }
                }
                var xIDs = xLst.Select(p => p.xWFId9).Distinct().ToList();
                for (int i = 0; i < xIDs.Count; i++)
                {
                    string id = xIDs[i].Substring(0, 3);
                    var xSLst = xLst.FindAll(p => p.xWFId9 == xIDs[i]).OrderBy(p => p.RDFrom).ToList();
                    if (!WFCHs.xCheckLst(id, xSLst))
                    {
                        return false;
                    }
                }
                UpLoad(DBConn, xLst);
                WFCHs.DownLoad(DBConn);
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("Error Data Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }
        /// <summary>
        /// Clears the chainage-range table and returns the upload's result. The delete's result is
        /// not checked.
        /// </summary>
        public static bool UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn, System.Collections.Generic.List<DrareRel.WFCH> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWFCH1", false);
                return WFCHs.ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Cleans ID and both chainage labels in place with xRemoveUnwantedChar1. Labels over 20
        /// characters are only logged; the method returns true unless something throws.
        /// </summary>
        internal static bool ValidateWFCH(WFCH T)
        {
            try
            {
                T.xId = xRemoveUnwantedChar1(T.xId);
                if (T.xId.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WFCHId " + T.xId);
                }
                T.KMtrFrom = xRemoveUnwantedChar1(T.KMtrFrom);
                if (T.KMtrFrom.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WFCHKMFrom " + T.KMtrFrom);
                }
                T.KMtrTo = xRemoveUnwantedChar1(T.KMtrTo);
                if (T.KMtrTo.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WFCHKMTo " + T.KMtrTo);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes units sorted by ID: each 3-character unit followed by the 6-character units
        /// sharing its prefix. Units of other lengths, or without a 3-character parent, are left
        /// out. Errors return false without a message.
        /// </summary>
        public static bool xUnitWriteFile(bool xOpen)
        {
            try
            {
                List<Unit> xDBLst = Units.xGetList();
                string xFileName = GVar.Path.DataFile + "202_Units-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<Unit> xDBLst3 = xDBLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                if (System.IO.File.Exists(xFileName))
                {
                    System.IO.File.Delete(xFileName);
                }
                StringBuilder xStr = new StringBuilder();
                string xStrLine = "xID,Unit,Description";
                xStr.AppendLine(xStrLine);
                if (xDBLst3.Count > 0)
                {
                    for (int i = 0; i < xDBLst3.Count; i++)
                    {
                        xStrLine = xDBLst3[i].xID + "," + xDBLst3[i].xName + "," + xDBLst3[i].xDescription;
                        xStr.AppendLine(xStrLine);
                        List<Unit> xDBLst6 = xDBLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xDBLst3[i].xID).OrderBy(p => p.xID).ToList();
                        for (int j = 0; j < xDBLst6.Count; j++)
                        {
                            xStrLine = xDBLst6[j].xID + "," + xDBLst6[j].xName + "," + xDBLst6[j].xDescription;
                            xStr.AppendLine(xStrLine);
                        }
                    }
                }
                StreamWriter xSWAln = new StreamWriter(xFileName);
                xSWAln.Write(xStr);
                xSWAln.Close();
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
        /// Merges the file into the units already loaded rather than replacing them. Rows are
        /// skipped when the ID already exists or when the name, trimmed and compared
        /// case-insensitively, matches an existing one. Because accepted rows join the same list,
        /// repeats within the file are dropped too. The whole table is then deleted and the merged
        /// list uploaded.
        /// </summary>
        public static bool xUnitReadFile(SqlConnection DBConn,string xFileName)
        {
            try
            {
                StreamReader xFileReader = new StreamReader(xFileName);
                string strMaintext = "";
                List<Unit> xDBLst = Units.xGetList();
                // New units get order values from 100 upward; units already loaded keep their own.
                int xCount = 100;
                xFileReader.ReadLine(); //Remove FileName TITLE
                do
                {
                    strMaintext = xFileReader.ReadLine();
                    if (strMaintext == null)
                    {
                        break;
                    }
                    string[] xt = strMaintext.Split(',');
                    if (xt.Count() <= 2)
                    {
                        continue;
                    }

                    xt[0] = xt[0].Replace("'", " ");
                    xt[1] = xt[1].Replace("'", " ");
                    xt[2] = xt[2].Replace("'", " ");
                    // The ID is compared as text, so leading zeros survive, unlike the numeric
                    // parse in xWFReadFile. A 6-character unit is accepted here without checking
                    // that its parent exists.
                    if (xt[0].Trim().Length != 3 && xt[0].Trim().Length != 6)
                    {
                        continue;
                    }
                    if (xDBLst.Exists(p => p.xID == xt[0].Trim()))
                    {
                        continue;
                    }
                    if (xDBLst.Exists(p => p.xName.Trim().ToLower() == xt[1].Trim().ToLower()))
                    {
                        continue;
                    }
                    Unit T = new Unit(xt[0].Trim(), xt[1], xt[2], xCount++);
                    if (ReadWrite.ValidateUnit(T))
                    {
                        xDBLst.Add(T);
                    }
                } while (strMaintext != null);
                xFileReader.Close();
                bool xOK = UpLoad(DBConn, xDBLst);
                Units.DownLoad(DBConn);
                return xOK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Clears the unit table and returns the upload's result. The delete's result is not
        /// checked.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<Unit> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjUnit", false);
                return Units.ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Cleans ID, name and description in place. Lengths over 20, 50 and 500 are only logged,
        /// and the method returns true unless something throws.
        /// </summary>
        internal static bool ValidateUnit(Unit T)
        {
            try
            {
                T.xID = xRemoveUnwantedChar1(T.xID);
                if (T.xID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("UnitID " + T.xName);
                }
                T.xName = xRemoveUnwantedChar1(T.xName);
                if (T.xName.Length > 50)
                {
                    PTMFunctions.WriteToErrorLog("UnitName " + T.xName);
                }
                T.xDescription = xRemoveUnwantedChar1(T.xDescription);
                if (T.xDescription.Length > 500)
                {
                    PTMFunctions.WriteToErrorLog("UnitDesc " + T.xName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
