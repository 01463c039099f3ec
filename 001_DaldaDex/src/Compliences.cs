/*
 * Keeps a static in-memory cache of Compliance records that mirrors dbo.PTM_PrjCompliance. Each
 * record's 12-character xID12 starts with the 9-character id of the item it belongs to, and most
 * methods select records by that prefix. Data enters the cache from the table (DownLoad,
 * DownLoadBy9), from a CSV file (xReadFile) or from a caller's list (AddRange). It leaves through
 * whole-table or per-item rewrites in a transaction, single-record replacement, a spreadsheet
 * (xSave, popWS), a CSV export or a tree view. Errors are caught in every method; only DownLoad
 * and DownLoadBy9 show them to the user.
 */
using CQBClasses;
using DevExpress.XtraTreeList;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class Compliences
    {
        /// <summary>
        /// Single cache shared by every method of the class. xReadFile and AddRange replace its
        /// contents, DownLoadBy9 replaces one item's records, and xUpdate edits records in place.
        /// </summary>
        private static List<Compliance> mLst = new List<Compliance>();

        /// <summary>
        /// Runs one text command with the given parameters on the caller's connection. Any
        /// exception becomes false, so callers only learn that it failed.
        /// </summary>
        private static bool ExeNonQueryParams(SqlConnection DBConn, string xCmdStr, List<SqlParameter> xParams)
        {
            try
            {
                using (SqlCommand oCmd = new SqlCommand(xCmdStr, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddRange(xParams.ToArray());
                    oCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the list in batches of up to 100 rows, seven parameters per row, one multi-row
        /// INSERT per batch. For 150 rows, batch 0 sends indexes 0–99 and batch 1 sends 100–149. An
        /// empty list sends nothing and returns true, and the first failing batch returns false.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<Compliance> xLst)
        {
            try
            {
                int I = 0;
                int j = 0;
                // One timestamp is shared by every row of this call.
                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xRecCommit = false;
                    System.Text.StringBuilder sb = new();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        I = j * 100 + i;
                        if (I < xLst.Count)
                        {
                            // Parameter names restart at 0 in each batch. The leading comma is
                            // removed by Substring(1) when the command text is built.
                            sb.Append(",(@id" + i + ",@d" + i + ",@t" + i + ",@v" + i + ",@n" + i + ",@u" + i + ",@s" + i + ")");
                            xParams.Add(new SqlParameter("@id" + i, xLst[I].xID12 ?? ""));
                            xParams.Add(new SqlParameter("@d" + i, xLst[I].xDesc ?? ""));
                            xParams.Add(new SqlParameter("@t" + i, xLst[I].xType ?? ""));
                            xParams.Add(new SqlParameter("@v" + i, xLst[I].xTypeValue ?? ""));
                            xParams.Add(new SqlParameter("@n" + i, xLst[I].xSeqNo));
                            xParams.Add(new SqlParameter("@u" + i, "" + GVar.ConnString.UserID));
                            xParams.Add(new SqlParameter("@s" + i, mTimeStamp));
                            xRecCommit = true;
                        }
                    }
                    j = j + 1;
                    if (xRecCommit == true)
                    {
                        string xCmdStr = "INSERT INTO dbo.PTM_PrjCompliance (xID12,xDesc,xType,xTypeValue,xSeqNo,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        // A failed batch stops the upload and the method returns false.
                        if (!ExeNonQueryParams(DBConn, xCmdStr, xParams)) return false;
                    }
                } while (I < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one Compliance per remaining reader row with trimmed text and xSeqNo parsed as an
        /// int. A DBNull or non-numeric xSeqNo throws, and the catch then discards every row read
        /// so far.
        /// </summary>
        public static List<Compliance> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<Compliance> xLst = new List<Compliance>();
                while (oReader.Read())
                {
                    Compliance xT = new Compliance();
                    xT.xID12 = oReader["xID12"].ToString().Trim();
                    xT.xDesc = oReader["xDesc"].ToString().Trim();
                    xT.xType = oReader["xType"].ToString().Trim();
                    xT.xTypeValue = oReader["xTypeValue"].ToString().Trim();
                    xT.xSeqNo=Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xLst.Add(xT);
                }
                return xLst;
            }
            catch
            {
                return new List<Compliance>();
            }
        }

        /// <summary>
        /// Replaces one record by id: a delete followed by a one-row insert. The delete's result is
        /// ignored, and the two steps are not in a transaction, so a failed insert leaves the
        /// record deleted.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, Compliance xNew)
        {
            try
            {
                ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjCompliance WHERE xID12 = @xID12", new List<SqlParameter>() { new SqlParameter("@xID12", xNew.xID12 ?? "") });
                List<Compliance> xLst = new List<Compliance>() { xNew };
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }

        public static bool UpLoad12ByID9(SqlConnection DBConn,string xID9,List<Compliance> xLst)
        {
            try
            {
                // Deletes only the 12-character ids under this item, then inserts the given list.
                // The insert is skipped when the delete fails, and both are rolled back when
                // either fails.
                if (!ExeNonQueryParams(DBConn, "BEGIN TRANSACTION", new List<SqlParameter>())) return false;
                // The LEN check limits the delete to 12-character ids, so the 9-character prefix
                // cannot match longer or shorter ids.
                if (ExeNonQueryParams(DBConn, "DELETE FROM dbo.PTM_PrjCompliance WHERE LEN(xID12) = 12 AND LEFT (xID12,9)= @xID9", new List<SqlParameter>() { new SqlParameter("@xID9", xID9 ?? "") }) && ActualDBUpLoad(DBConn, xLst))
                    return ExeNonQueryParams(DBConn, "COMMIT TRANSACTION", new List<SqlParameter>());
                ExeNonQueryParams(DBConn, "ROLLBACK TRANSACTION", new List<SqlParameter>());
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the whole table from the cache in one transaction. It returns true only when
        /// the delete, every insert batch and the commit succeed; otherwise the rollback restores
        /// the previous rows.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, "BEGIN TRANSACTION", new List<SqlParameter>())) return false;
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjCompliance", false) && ActualDBUpLoad(DBConn, mLst))
                    return ExeNonQueryParams(DBConn, "COMMIT TRANSACTION", new List<SqlParameter>());
                ExeNonQueryParams(DBConn, "ROLLBACK TRANSACTION", new List<SqlParameter>());
                return false;
            }
            catch
            {
                return false;
            }
        }

        public static bool DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Cleared before the query, so a failure leaves the cache empty and shows the
                // error message.
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjCompliance", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Refreshes the cached entries for this item and returns them to the caller.
        /// </summary>
        public static List<Compliance> DownLoadBy9(SqlConnection DBConn,string xID9)
        {
            try
            {
                List<Compliance> xLst=new List<Compliance>();
                // SQL LEFT takes the first nine characters of any id length here, unlike the
                // 12-character filter used by the delete in UpLoad12ByID9.
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjCompliance WHERE LEFT(xID12,9)=@xID9", DBConn);
                oCmd.CommandType = CommandType.Text;
                oCmd.Parameters.AddWithValue("@xID9", xID9 ?? "");
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(oReader);
                }
                // The guard skips null or short ids, which Substring would reject. The cache is
                // changed only after the reader finished, so a failed query leaves it untouched.
                mLst.RemoveAll(p => p.xID12 != null && p.xID12.Length >= 9 && p.xID12.Substring(0, 9) == xID9);
                mLst.AddRange(xLst);
                return xLst;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return new List<Compliance>();
            }
        }

        /// <summary>
        /// Proposes the next id under a prefix from the cache: the largest numeric 12-character id
        /// plus one, or the prefix followed by "101" when none exists. For prefix 123456789 with
        /// 123456789105 cached, it returns 123456789106. A null id in the cache makes the filter
        /// throw, and the result is an empty string.
        /// </summary>
        private static string GetNewID(string xID9)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return xID9+"101";
                }
                List<Compliance> xLst=mLst.FindAll(p=> { return (p.xID12.Length == 12) && (p.xID12.Substring(0, 9)== xID9); }).OrderByDescending(p=> { return Convert.ToInt64(p.xID12); }).ToList();
                if(xLst.Count==0) return xID9 + "101";
                return (Convert.ToInt64(xLst[0].xID12) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the highest xSeqNo among the prefix's 12-character ids plus one, 100001 when
        /// there are none, and 0 if the search throws.
        /// </summary>
        private static int GetNewxSeqNo(string xID9)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 100001;
                }
                List<Compliance> xLst = mLst.FindAll(p => { return (p.xID12.Length == 12) && (p.xID12.Substring(0, 9) == xID9); }).OrderByDescending(p => { return Convert.ToInt64(p.xSeqNo); }).ToList();
                if (xLst.Count == 0) return 100001;
                return xLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        public static List<Compliance> GetList12FromID9(string xID9)
        {
            try
            {
                // Records come back ordered by xSeqNo, which sets the display order in the tree
                // and the spreadsheet.
                return mLst.FindAll(p => { return (p.xID12.Length == 12) && (p.xID12.Substring(0, 9) == xID9); }).OrderBy(p => {return p.xSeqNo; }).ToList();
            }
            catch
            {
                return new List<Compliance>();
            }
        }

        /// <summary>
        /// Returns "-" for an empty cache, a null id, an unknown id or an error, so callers always
        /// receive a printable string.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                if (xID == null) return "-";
                Compliance F = new Compliance();
                F = mLst.Find(p => { return p.xID12 == xID; });
                if (F == null) return "-";
                return F.xDesc;
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// The description match ignores case, and only the search text is trimmed. When nothing
        /// matches, xT ends as null and the method returns false. If the search throws, xT keeps
        /// the empty object created first.
        /// </summary>
        public static bool xGetByName(string xComplience,out Compliance xT)
        {
            xT= new Compliance();
            try
            {
                xT = mLst.Find(p => { return p.xDesc.ToLower() == xComplience.ToLower().Trim(); });
                if(xT == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as xGetByName, applied to the id: case-insensitive, with only the argument
        /// trimmed.
        /// </summary>
        public static bool xGetByID(string xID12,out Compliance xT)
        {
            xT = new Compliance();
            try
            {
                xT = mLst.Find(p => { return p.xID12.ToLower() == xID12.ToLower().Trim(); });
                if (xT == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static List<Compliance> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<Compliance>();
            }
        }

        /// <summary>
        /// A null connection updates only the cache. Otherwise the whole table is rewritten from
        /// the new list.
        /// </summary>
        public static void AddRange(List<Compliance> xLst, SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) return;
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The description comparison is exact and case-sensitive, unlike xGetByName.
        /// </summary>
        public static bool xExists(string xDesc)
        {
            try
            {
                return mLst.Exists(p=> { return p.xDesc == xDesc; });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the worksheet from row 1 to the last used row, since row 0 is the header, and
        /// replaces the item's records in the database. The cache is not changed here; popWS
        /// re-reads it through DownLoadBy9.
        /// </summary>
        public static void xSave(SqlConnection DBConn, string xID9, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                List<string> xTypes=PhaseDetails.xGetListPhaseType();
                List<Compliance> xLst=new List <Compliance>();
                // Ids start at the prefix followed by 001. xID9 must be numeric, or long.Parse
                // throws and nothing is saved.
                long xID12Seq9 = long.Parse(xID9.ToString()+"001");
                int I = WS.GetUsedRange().BottomRowIndex;
                for (int i = 1; i <= I;i++)
                {
                    DevExpress.Spreadsheet.Row SSR = WS.Rows[i];
                    Compliance xT = new Compliance();
                    // The id counter advances before the blank check, so a blank row uses up its
                    // id. If row 1 is blank and row 2 holds text, row 2 gets the prefix followed
                    // by 002. Beyond 999 rows the increment carries into the first nine digits.
                    xT.xID12 = (xID12Seq9++).ToString();
                    xT.xSeqNo = i;
                    var xDesc = SSR[0].Value.ToString().Trim();
                    if (xDesc == "") continue;
                    xT.xDesc = xDesc;
                    xT.xType = SSR[1].Value.ToString();
                    // A type outside PhaseDetails.xGetListPhaseType is stored as "Text".
                    if (!xTypes.Contains(xT.xType))
                    {
                        xT.xType = "Text";
                    }
                    // For RPro types, column 2 holds a processor name that is stored as its id. If
                    // the name is not found, the type falls back to "Text".
                    if (xT.xType.StartsWith("RPro"))
                    {
                        if (SSs.xSSExist(SSR[2].Value.ToString(), "Processor"))
                        {
                            SSs.GetIDFromName("Processor", SSR[2].Value.ToString(), out xT.xTypeValue);
                        }
                        else
                        {
                            xT.xType = "Text";
                        }
                    }
                    xLst.Add(xT);
                }
                UpLoad12ByID9(DBConn, xID9, xLst);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Find returns the cached object itself, so the new description is written into the cache
        /// before UpLoadSingle replaces the database row. An empty description stops before any
        /// change.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn,string xID,string xRFIDesc)
        {
            try
            {
                Compliance xT = mLst.Find(p => { return p.xID12 == xID; });
                if (xT == null) return;
                xT.xID12 = xID;
                if (xRFIDesc == "")
                {
                    MessageBox.Show("Please Give Complience");
                    return;
                }
                xT.xDesc = xRFIDesc;
                UpLoadSingle(DBConn, xT);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resources.IPopTV builds the first levels of the tree. Each third-level node's Name is
        /// then used as the 9-character prefix, and its records are added as children keyed by
        /// xID12.
        /// </summary>
        public static void xPopTV12(TreeView TV,string xFlagLinOrNonLin)
        {
            try
            {
                Resources.IPopTV(TV, xFlagLinOrNonLin, false);
                foreach (TreeNode nd0 in TV.Nodes)
                {
                    foreach(TreeNode nd1 in nd0.Nodes)
                    {
                        foreach (TreeNode nd in nd1.Nodes)
                        {
                            List<CQBClasses.Compliance> xLstCompl;
                            xLstCompl = Compliences.GetList12FromID9(nd.Name);
                            foreach (CQBClasses.Compliance xT in xLstCompl)
                            {
                                nd.Nodes.Add(xT.xID12, xT.xDesc);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public static void popWS(SqlConnection DBConn,DevExpress.Spreadsheet.IWorkbook WB,string xID)
        {
            // Paired with EndUpdate in the finally block, so the workbook leaves update mode even
            // when loading fails.
            WB.BeginUpdate();
            try
            {
                // Also refreshes the cache for this item as a side effect of DownLoadBy9.
                List<Compliance> xLst = DownLoadBy9(DBConn, xID);
                DevExpress.Spreadsheet.Worksheet WS=WB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.RangeExtensions.Clear(WS.GetUsedRange());
                DevExpress.Spreadsheet.Row SSHeaderRow = WS.Rows[0];
                WS.FreezeRows(0);
                SSHeaderRow[0].Value = "Complience Description";
                SSHeaderRow[1].Value = "Type";
                SSHeaderRow[2].Value = "TypeValue";
                WS.Columns[0].Width = 1000;
                int I = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    I++;
                    WS.Rows[I][0].Value = xLst[i].xDesc;
                    WS.Rows[I][1].Value = xLst[i].xType;
                    // Turns the stored id back into a name, the reverse of the lookup in xSave, so
                    // the sheet can be edited and saved again.
                    WS.Rows[I][2].Value = SSs.GetNameFromID(xLst[i].xTypeValue);
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                WB.EndUpdate();
            }
        }

        /// <summary>
        /// Writes every cached record as CSV, one line per record, under the third-level resource
        /// whose id is its prefix. The ItemCode column holds that resource's name, the form
        /// xReadFile expects. The file name carries the current time, and with xOpen the file is
        /// opened in its default application.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string path = GVar.Path.DataFile + "226_Compliences- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                string xRecordLine = "";
                System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
                sb2.AppendLine("ItemCode,Complience,xType,xValue");
                List<Resource> xLstCompts = Resources.xGetList3();
                for (int i = 0; i < xLstCompts.Count; i++)
                {
                    List<Resource> xLstLTs = Resources.xGetList6(xLstCompts[i].xID);
                    for (int j = 0; j < xLstLTs.Count; j++)
                    {
                        List<Resource> xLstNLTs = Resources.xGetList9(xLstLTs[j].xID);
                        for (int k = 0; k < xLstNLTs.Count; k++)
                        {
                            List<Compliance> xLstCompls = mLst.FindAll(p => { return p.xID12.Substring(0, 9) == xLstNLTs[k].xID; });
                            for (int l = 0; l < xLstCompls.Count; l++)
                            {
                                xRecordLine = xLstNLTs[k].xName + "," + xLstCompls[l].xDesc+","+xLstCompls[l].xType+","+xLstCompls[l].xTypeValue;
                                sb2.AppendLine(xRecordLine);
                            }
                        }
                    }
                }
                System.IO.StreamWriter sw = new System.IO.StreamWriter(path);
                sw.Write(sb2);
                sw.Close();
                sw.Dispose();
                if (xOpen == true)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a CSV in the layout of xWriteToFile and then replaces both the cache and the whole
        /// table with its contents. Records of items missing from the file are removed. LineNo is
        /// the 1-based data line being read: after a header and three data lines it ends at 4,
        /// because the final null read also counts.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, string xPhId6, out int LineNo)
        {
            LineNo = 0;
            try
            {
                System.IO.StreamReader xSR = new System.IO.StreamReader(xFileName);
                string xRecordLine = "";
                string[] xData;
                List<Compliance> xLstTU = new List<Compliance>();
                List<Compliance> xLst = new List<Compliance>();
                xSR.ReadLine(); //Read Header
                do
                {
                    LineNo += 1;
                    xRecordLine = xSR.ReadLine();
                    if (xRecordLine == null)
                    {
                        break;
                    }
                    xData = xRecordLine.Split(',');
                    // Lines with fewer than four fields are skipped, and fields after the fourth
                    // are ignored.
                    if (xData.Count() >= 4)
                    {
                        var xRequirment = xData[0];
                        var xComp = xData[1];
                        var xType = xData[2];
                        var xValue = xData[3];
                        // The item name from the file is held temporarily in the id slot and
                        // grouped by it below.
                        xLstTU.Add(new Compliance(xRequirment,xComp,xType,xValue,0));
                    }
                }
                while (xRecordLine != null);
                List<string> xLstItems = xLstTU.Select(p => p.xID12).Distinct().ToList(); //Different 9-Digits Company Requirment
                for (int i = 0; i < xLstItems.Count;i++)
                {
                    string xID9;
                    // Names that Resources cannot resolve are dropped with all their lines. Each
                    // resolved item numbers its ids from its prefix followed by 001 and its xSeqNo
                    // from 0 in file order.
                    if (Resources.xGetIDFromName(xLstItems[i],out xID9))
                    {
                        long xSeq = Convert.ToInt64(xID9.ToString() + "001");
                        var lTU = xLstTU.FindAll(p => { return p.xID12 == xLstItems[i]; });
                        for (int j = 0; j < lTU.Count; j++)
                        {
                            xLst.Add(new Compliance(xSeq++.ToString(),lTU[j].xDesc,lTU[j].xType,lTU[j].xTypeValue,j));
                        }
                    }
                }
                xSR.Close();
                mLst.Clear();
                mLst.AddRange(xLst);
                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fixed list of the type names this class knows; xSave checks types against
        /// PhaseDetails.xGetListPhaseType instead.
        /// </summary>
        public static List<string> xGetListPhaseType()
        {
            try
            {
                return new List<string> { "Text", "Number", "Date", "Time", "RPro SS", "RProC SS", "HeaderText"};
            }
            catch
            {
                return new List<string>();
            }
        }


    }
}
