/*
 * Stores and retrieves document files in dbo.PTM_ManDocs, where each row ties an xID12 and a file
 * name to the file bytes in xDocData, along with type, timestamp, user and revision fields. List
 * queries select only the mColName columns and map them to ManDoc objects, filtered by a three-,
 * six- or nine-character prefix of xID12, while DownLoadSingle fetches one row's bytes and writes
 * them to disk. The delete methods null xDocData before deleting the matching rows. xGetDocMaxID12
 * derives the next xID12 under a nine-character prefix from a stored procedure, and PopTLForRel
 * joins types, documents, statuses and relations into a two-level TreeList.
 */
using Microsoft.Data.SqlClient;
using System.IO;
using CQBClasses;
using System.Data;
using System.Windows.Forms;
using DaldaDex;


namespace DaldaDex
{
    public class ManDocs
    {
        /// <summary>
        /// Leaves out xDocData, so list queries return metadata without the stored bytes; every
        /// name here must match a row[...] lookup in the loaders below.
        /// </summary>
        static string mColName = " xDocType, xID12, xFileName, xTimeStamp, xUserName, xRevisionNo ";
        /// <summary>
        /// Doubles single quotes for values spliced into quoted SQL literals; null stays null and
        /// concatenates as an empty literal.
        /// </summary>
        private static string xEsc(string s)
        {
            return s?.Replace("'", "''");
        }
        public static bool UpLoadSingle1(string xGrFolderName, string xFolderName, string xFullFileName)
        {
            try
            {
                return true;
            }
            catch { return false; }
        }
        public static bool UpLoadSingle(SqlConnection DBCQConn,string xID9,string  xFullFileName , string xRevisionNo)
        {
            try
            {
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Only the file-name part of xFileName is used in the lookup, so dir1\x.pdf and dir2\x.pdf
        /// fetch the same row. Errors, including a NULL xDocData whose DBNull fails the byte[]
        /// cast, are shown in a MessageBox rather than thrown.
        /// </summary>
        public static void DownLoadSingle(SqlConnection dbConn, string xID12, String xFileName)
        {
            try
            {
                // A bare file name yields an empty directory string, which CreateDirectory
                // rejects, so the catch reports the error and nothing is written.
                string p = Path.GetDirectoryName(xFileName);
                //Directory Create If Not Exists
                if (!System.IO.Directory.Exists(p))
                {
                    System.IO.Directory.CreateDirectory(p);
                }

                //If File Exists , Ask to Overwrite or Not
                if (System.IO.File.Exists(xFileName))
                {
                    // Answering No keeps the old file and skips the download.
                    if (System.Windows.Forms.MessageBox.Show("File Already Exists , Do You Wish To DownLoad ? ", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // From here on the old file is gone, so if the query then finds no row, no
                        // file is left at that path.
                        System.IO.File.Delete(xFileName);
                    }
                    else
                    {
                        return;
                    }
                }
                using (SqlCommand cmd = new SqlCommand("SELECT xDocData "
                                                     + " FROM dbo.PTM_ManDocs "
                                                     + " WHERE xID12 = @xID12 "
                                                     + " AND xFileName = @xFileName "
                                                       , dbConn))
                {
                    cmd.Parameters.AddWithValue("@xID12", xID12 ?? "");
                    cmd.Parameters.AddWithValue("@xFileName", Path.GetFileName(xFileName) ?? "");
                    using (SqlDataReader rd = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        // Only the first matching row is written; with no match nothing is
                        // created.
                        if (rd.Read())
                        {
                            byte[] x = (byte[])rd.GetValue(0);
                            // Any old file was deleted above, so OpenOrCreate starts an empty
                            // file and no stale tail stays after the stored bytes.
                            using (System.IO.FileStream fs = new System.IO.FileStream(xFileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                            {
                                using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs))
                                {
                                    bw.Write(x);
                                    bw.Close();
                                }
                            }
                        }
                        rd.Close();
                    }
                }
            }
            catch (Exception e) { System.Windows.Forms.MessageBox.Show(e.Message); }
        }
        /// <summary>
        /// Picks the prefix length from the argument's length, e.g. ABC123 (six characters)
        /// compares LEFT(xID12,6). Any other length leaves the query text empty, ExecuteReader
        /// throws, and the catch returns an empty list. A null argument fails the same way at
        /// Length.
        /// </summary>
        public static List<ManDoc> DLLstByID3or6or9(SqlConnection DBConn, string xID3or6or9)
        {
            try
            {
                List<ManDoc> xList = new List<ManDoc>();
                string xQS = "";
                if (xID3or6or9.Length == 3)
                {
                    xQS = "SELECT " + mColName + " FROM dbo.PTM_ManDocs WHERE LEFT(xID12,3) = @xID ";
                }
                else if (xID3or6or9.Length == 6)
                {
                    xQS = "SELECT " + mColName + " FROM dbo.PTM_ManDocs WHERE LEFT(xID12,6) = @xID ";
                }
                else if (xID3or6or9.Length == 9)
                {
                    xQS = "SELECT " + mColName + " FROM dbo.PTM_ManDocs WHERE LEFT(xID12,9) = @xID ";
                }
                SqlCommand cmd = new SqlCommand(xQS, DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xID", xID3or6or9);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(dr);
                        foreach (DataRow row in dt.Rows)
                        {
                            ManDoc oT = new ManDoc();
                            oT.xID12 = row["xID12"].ToString().Trim();
                            oT.xDocType = row["xDocType"].ToString().Trim();
                            oT.xFileName = row["xFileName"].ToString().Trim();
                            oT.xTimeStamp = row["xTimeStamp"].ToString().Trim();
                            oT.xUserName = row["xUserName"].ToString().Trim();
                            oT.xRevisionNo = row["xRevisionNo"].ToString().Trim();
                            xList.Add(oT);
                        }
                    }
                }
                return xList;
            }
            catch { return new List<ManDoc>(); }
        }
        public static List<ManDoc> DLLstByAll(SqlConnection DBConn)
        {
            try
            {
                List<ManDoc> xList = new List<ManDoc>();
                SqlCommand cmd = new SqlCommand("SELECT " + mColName + " FROM dbo.PTM_ManDocs  "
                                    , DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    using (DataTable dt = new DataTable())
                    {
                        dt.Load(dr);
                        foreach (DataRow row in dt.Rows)
                        {
                            ManDoc oT = new ManDoc();
                            oT.xID12 = row["xID12"].ToString().Trim();
                            oT.xDocType = row["xDocType"].ToString().Trim();
                            oT.xFileName = row["xFileName"].ToString().Trim();
                            oT.xTimeStamp = row["xTimeStamp"].ToString().Trim();
                            oT.xUserName = row["xUserName"].ToString().Trim();
                            oT.xRevisionNo = row["xRevisionNo"].ToString().Trim();
                            xList.Add(oT);
                        }
                    }
                }
                return xList;
            }
            catch { return new List<ManDoc>(); }
        }
        /// <summary>
        /// Clears xDocData on every row under the six-character prefix and then deletes those rows.
        /// The delete runs only when CQSQL reports that the update succeeded; otherwise the rows
        /// stay and false is returned. xDelByID9, xDelByID12 and xDBDeleteAll use the same two-step
        /// order.
        /// </summary>
        public static bool xDelByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_ManDocs SET xDocData =  NULL WHERE LEFT(xID12,6) = '" + xEsc(xID6) + "'", false))
                {
                    return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocs WHERE LEFT(xID12,6) = '" + xEsc(xID6) + "' ", false);
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Same two steps on the first nine characters, e.g. ABCDEFGHI removes both ABCDEFGHI001
        /// and ABCDEFGHI002.
        /// </summary>
        public static bool xDelByID9(SqlConnection DBConn, string xID9)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_ManDocs SET xDocData =  NULL WHERE LEFT(xID12,9) = '" + xEsc(xID9) + "'", false))
                {
                    return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocs WHERE LEFT(xID12,9) = '" + xEsc(xID9) + "' ", false);
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Same two steps on an exact xID12, removing every row with that ID whatever its
        /// xFileName.
        /// </summary>
        public static bool xDelByID12(SqlConnection DBConn, string xID12)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_ManDocs SET xDocData =  NULL WHERE xID12 = '" + xEsc(xID12) + "'", false))
                {
                    return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocs WHERE xID12 = '" + xEsc(xID12) + "' ", false);
                }
                return false;
            }
            catch { return false; }
        }
        public static bool xDBDeleteAll(SqlConnection DBConn)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_ManDocs SET xDocData =  NULL ", false))
                {
                    return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ManDocs  ", false);
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Removes file rows whose first nine xID12 characters match no ID from
        /// ManDocTypes.DownLoad9, stopping at the first xDelByID12 that reports false. No Distinct
        /// is applied, so an ID with several rows is passed once per row and later calls run after
        /// its rows are already gone. A failed DLLstByAll yields an empty list, so nothing is
        /// deleted and true is returned.
        /// </summary>
        public static bool xDeleteGarbage(SqlConnection DBCQConn)
        {
            try
            {
                List<string> xLstDocId9 = ManDocTypes.DownLoad9(DBCQConn).Select(p => p.xID).ToList();
                List<string> xF = ManDocs.DLLstByAll(DBCQConn).Select(p => p.xID12).ToList().FindAll(p => !xLstDocId9.Contains(p.Substring(0, 9)));
                for (int i = 0; i < xF.Count; i++)
                {
                    if (!ManDocs.xDelByID12(DBCQConn, xF[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool xGetDocMaxID12(SqlConnection DBCQConn, string xID9, out string xID12)
        {
            xID12 = "-";
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.xGetDocMaxID12", DBCQConn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@xID9", xID9));
                SqlParameter P = new SqlParameter("@xxID12", SqlDbType.Int);
                P.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(P);
                cmd.ExecuteNonQuery();

                // For non-negative values this passes only for 100 to 999, since an Int carries no
                // leading zeros. A value of 7 fails, and so does a NULL, whose DBNull prints as an
                // empty string.
                if (P.Value.ToString().Length != 3)
                {
                    MessageBox.Show("Error");
                    return false;
                }
                xID12 = xID9 + (Convert.ToInt32(P.Value) + 1).ToString();
                // Returns true once xID12 is set.
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills TL for the six-character prefix xID6 with one root node per document type and a
        /// child per document whose first nine xID12 characters equal that type's ID. All five
        /// lists are loaded before TL is touched. Any exception, such as a non-numeric status
        /// timestamp or an xID12 shorter than nine characters, ends the fill and shows the message.
        /// </summary>
        public static void PopTLForRel(SqlConnection DBCQConn, string xID6, DevExpress.XtraTreeList.TreeList TL)
        {
            try
            {
                List<ManDocType> xLst9 = ManDocTypes.DLLst9ByID6(DBCQConn, xID6);
                List<ManDoc> xDocs = ManDocs.DLLstByID3or6or9(DBCQConn, xID6);
                List<ManDocStatus> xSS = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);
                List<string> xRelID12 = ManDocRels.xDownLoadByID6(DBCQConn, xID6).Select(p => p.xDocID12).ToList();
                List<ManDocStatusType> xST = ManDocStatusTypes.DownLoad(DBCQConn);
                // Columns are rebuilt on every call, so the node values below go by position: ID,
                // file name, status, release.
                TL.BeginUpdate();
                TL.Columns.Clear();
                DevExpress.XtraTreeList.Columns.TreeListColumn f0 = TL.Columns.Add();
                f0.Name = "xID";
                f0.Caption = "xID";
                f0.VisibleIndex = 0;
                f0.Visible = false;

                DevExpress.XtraTreeList.Columns.TreeListColumn f1 = TL.Columns.Add();
                f1.Caption = "FileName - > Actual File";
                f1.Name = "xFileName";
                f1.VisibleIndex = 1;
                f1.OptionsColumn.AllowEdit = false;
                f1.Width = 600;

                DevExpress.XtraTreeList.Columns.TreeListColumn f2 = TL.Columns.Add();
                f2.Caption = "Status";
                f2.Name = "Status";
                f2.VisibleIndex = 2;
                f2.OptionsColumn.AllowEdit = false;
                f2.Width = 300;

                DevExpress.XtraTreeList.Columns.TreeListColumn f3 = TL.Columns.Add();
                f3.Caption = "Release";
                f3.Name = "xRelease";
                f3.VisibleIndex = 3;
                f3.OptionsColumn.AllowEdit = false;
                f3.Width = 300;
                TL.EndUpdate();

                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int i = 0; i < xLst9.Count; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode pn = null;
                    // Type nodes are roots with a null parent and supply only three values, so the
                    // type name sits in the file-name column and the Release cell stays empty.
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = TL.AppendNode(new object[] { xLst9[i].xID, xLst9[i].xName, "-" }, pn);
                    List<ManDoc> xLstDocs12 = xDocs.FindAll(p => p.xID12.Substring(0, 9) == xLst9[i].xID);
                    for (int j = 0; j < xLstDocs12.Count; j++)
                    {
                        List<ManDocStatus> xT = xSS.FindAll(p => p.xDocID12 == xLstDocs12[j].xID12);
                        string xStatusType = "-";
                        if (xT.Count > 0)
                        {
                            // Timestamps are compared as numbers: of 20 and 100 the status with
                            // 100 comes first, where a string sort would put 20 first. The first
                            // entry after this descending sort is the latest status.
                            xT = xT.OrderByDescending(p => Convert.ToInt64(p.xTimestamp)).ToList();
                            ManDocStatus xTop = xT.First();
                            // A status type ID with no match in xST leaves the column at "-", the
                            // same as a document with no status.
                            ManDocStatusType? xSTop = xST.Find(p => p.xID == xTop.xStatusTypeID);
                            if (xSTop != null)
                            {
                                xStatusType = xSTop.xName;
                            }
                        }

                        string xrel = "";
                        // Shows Yes when this exact xID12 is among the relations under the prefix;
                        // a failed relation read leaves every document blank.
                        if (xRelID12.Contains(xLstDocs12[j].xID12))
                        {
                            xrel = "Yes";
                        }
                        TL.AppendNode(new object[] { xLstDocs12[j].xID12, xLstDocs12[j].xFileName, xStatusType, xrel }, n);
                    }
                }
                TL.EndUnboundLoad();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
