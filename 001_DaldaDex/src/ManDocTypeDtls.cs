/*
 * Stores and edits per-document-type settings as key/value rows in dbo.PTM_ManDocTypeDtls, each
 * tagged with a type such as "DocList" or "SetStatus" and a 3- or 6-character document type ID.
 * The read path loads rows into ManDocTypeDtl objects. A lookup for a 6-character ID falls back to
 * its 3-character prefix, and then to built-in defaults. The editing path fills the active
 * worksheet of a DevExpress workbook with one label/value pair per row (xPopWS_*), then reads the
 * same eight rows back (xSaveWS_*) and replaces the stored set. Every public method catches its
 * own exceptions and reports failure only through an empty list or a false return.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DaldaDex
{
    public class ManDocTypeDtls
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null stays null and concatenates as an empty string.
        /// </summary>
        private static string xSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads every row of the table regardless of type or ID; xDeleteGarbage uses it to find
        /// detail sets whose document type no longer exists.
        /// </summary>
        public static List<ManDocTypeDtl> DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<ManDocTypeDtl> L = new List<ManDocTypeDtl>();

                string SQL = "SELECT * FROM dbo.PTM_ManDocTypeDtls ";
                SqlCommand cmd = new SqlCommand(SQL, DBConn);
                cmd.CommandType = CommandType.Text;

                using (SqlDataReader DataReader = cmd.ExecuteReader())
                {
                    using (DataTable dataTable = new DataTable())
                    {
                        // DataTable.Load drains the reader first, so the reader is finished before
                        // any row is converted.
                        dataTable.Load(DataReader);
                        foreach (DataRow row in dataTable.Rows)
                        {
                            ManDocTypeDtl NewValue = new ManDocTypeDtl();
                            // ToString on a DBNull cell yields an empty string, and Trim strips
                            // any padding the column stores.
                            NewValue.xType = row["xType"].ToString().Trim();
                            NewValue.xDocTypeID = row["xDocTypeID"].ToString().Trim();
                            NewValue.xKey = row["xKey"].ToString().Trim();
                            // A NULL or non-numeric xSeqNo throws here, and the catch below then
                            // discards every row already read.
                            NewValue.xSeqNo = Convert.ToInt32(row["xSeqNo"]);
                            NewValue.xValue = row["xValue"].ToString().Trim();
                            L.Add(NewValue);
                        }
                    }
                }
                return L;
            }
            catch
            {
                // Any failure, such as a renamed column or a closed connection, yields an empty
                // list, never a partial one.
                return new List<ManDocTypeDtl>();
            }
        }

        /// <summary>
        /// Returns the stored set for one type and ID, or a fallback when none is stored, so the
        /// worksheet editors always get keys to show when a default exists.
        /// </summary>
        public static List<ManDocTypeDtl> DownLoad(SqlConnection DBConn, string xType, string xDocTypeID3or6)
        {
            try
            {
                List<ManDocTypeDtl> L = new List<ManDocTypeDtl>();

                string SQL = "SELECT * FROM dbo.PTM_ManDocTypeDtls WHERE xType = @xType AND  xDocTypeID = @xDocTypeID ";
                SqlCommand cmd = new SqlCommand(SQL, DBConn);
                cmd.CommandType = CommandType.Text;
                // A null argument is sent as an empty string, which matches no real ID, so the
                // query returns no rows.
                cmd.Parameters.AddWithValue("@xType", xType ?? "");
                cmd.Parameters.AddWithValue("@xDocTypeID", xDocTypeID3or6 ?? "");

                using (SqlDataReader DataReader = cmd.ExecuteReader())
                {
                    using (DataTable dataTable = new DataTable())
                    {
                        dataTable.Load(DataReader);
                        foreach (DataRow row in dataTable.Rows)
                        {
                            ManDocTypeDtl NewValue = new ManDocTypeDtl();
                            NewValue.xType = row["xType"].ToString().Trim();
                            NewValue.xDocTypeID = row["xDocTypeID"].ToString().Trim();
                            NewValue.xKey = row["xKey"].ToString().Trim();
                            NewValue.xSeqNo = Convert.ToInt32(row["xSeqNo"]);
                            NewValue.xValue = row["xValue"].ToString().Trim();
                            L.Add(NewValue);
                        }
                    }
                }
                // Example: for "ABC123" with no rows, the method queries "ABC". If that also finds
                // nothing and xType is "DocList", it returns the DocList defaults carrying ID
                // "ABC" rather than "ABC123".
                if (L.Count == 0)
                {
                    // A null ID throws here; the catch turns that into an empty list.
                    if (xDocTypeID3or6.Length == 6)
                    {
                        // The recursive call handles the 3-character case, including the defaults,
                        // so the chain stops after one step.
                        L = DownLoad(DBConn, xType, xDocTypeID3or6.Substring(0, 3));
                    }
                    else if (xDocTypeID3or6.Length == 3)
                    {
                        // Types other than DocList and SetStatus get no defaults and return the
                        // empty list.
                        if (xType == "DocList")
                        {
                            L = xGetDefaultDocList(xDocTypeID3or6);
                        }
                        else if (xType == "SetStatus")
                        {
                            L = xGetDefaultSetStatus(xDocTypeID3or6);
                        }
                    }
                }
                return L;
            }
            catch
            {
                return new List<ManDocTypeDtl>();
            }
        }

        /// <summary>
        /// Replaces the stored set for one type and ID. The delete runs first so the insert does
        /// not add duplicate keys next to the old ones. Both steps run in one transaction, so a
        /// failed insert keeps the old set.
        /// </summary>
        public static void UpLoadBy3or6(SqlConnection DBConn, string xType, List<ManDocTypeDtl> xLst, string xDocTypeID)
        {
            try
            {
                string SQL = "DELETE FROM dbo.PTM_ManDocTypeDtls WHERE xType ='" + xSqlText(xType) + "' AND xDocTypeID = '" + xSqlText(xDocTypeID) + "' ";
                // The transaction is opened with a separate statement, so it spans the later
                // statements only while DBConn stays open on the same session.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, SQL, false);
                // ActualDBUpLoad runs inside the open transaction, and its result decides whether
                // the delete and inserts are kept together or undone together.
                CQSQL.ExeNonQuery(DBConn, ActualDBUpLoad(DBConn, xLst) ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch { }
        }

        /// <summary>
        /// Inserts the list with multi-row INSERT statements of at most 100 rows each. It returns
        /// false on the first statement CQSQL reports as failed, leaving earlier batches in place
        /// unless the caller rolls back. An empty list sends nothing and returns true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ManDocTypeDtl> xLst)
        {
            try
            {
                int CurIdx = 0;
                int CurPage = 0;
                do
                {
                    bool bSomeOneAvail = false;
                    StringBuilder SQLbulk = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // Example with 250 items: page 0 covers indexes 0–99, page 1 covers
                        // 100–199, page 2 covers 200–249. CurIdx ends at 299, which stops the
                        // loop.
                        CurIdx = CurPage * 100 + i;
                        if (CurIdx < xLst.Count)
                        {
                            // Each tuple starts with a comma so batches join without tracking the
                            // first entry; xSeqNo is an int and is written unquoted.
                            SQLbulk.Append(",('" + xSqlText(xLst[CurIdx].xType) + "','" + xSqlText(xLst[CurIdx].xDocTypeID) + "','" + xSqlText(xLst[CurIdx].xKey) + "','" + xSqlText(xLst[CurIdx].xValue) + "'," + xLst[CurIdx].xSeqNo.ToString() + ")");
                            bSomeOneAvail = true;
                        }
                    }
                    // Advancing the page after the inner loop is what ends the do/while: CurIdx
                    // ends at 99, 199, 299 and so on, and the loop stops once that passes the list
                    // size.
                    CurPage++;

                    // With exactly 100 items, page 1 adds nothing, and this check keeps an empty
                    // INSERT from being sent.
                    if (bSomeOneAvail)
                    {
                        // Substring(1) removes the leading comma of the first tuple. A batch of
                        // 100 stays below SQL Server's limit of 1000 rows per VALUES list.
                        string SQL = "INSERT INTO dbo.PTM_ManDocTypeDtls (xType,xDocTypeID,xKey,xValue,xSeqNo) VALUES " + SQLbulk.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, SQL, false)) { return false; }
                    }
                } while (CurIdx < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads column B of rows 0–7 of the active sheet into the eight DocList keys and replaces
        /// the stored set for this type and ID. The row order must match xPopWS_DocList.
        /// </summary>
        public static void xSaveWS_DocList(SqlConnection DBConn, string xType, string xDocTypeID3or6, IWorkbook xWB)
        {
            try
            {
                List<ManDocTypeDtl> xLst = new List<ManDocTypeDtl>();
                // BeginUpdate is matched by EndUpdate in the finally block, so the workbook leaves
                // update mode even when reading a cell throws.
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                string value = ws.Rows[0][1].Value.ToString();
                // The xCode and xName entries are saved with the fixed texts "Code" and "Name",
                // whatever is in their cells.
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xCode", "Code", 0));

                value = ws.Rows[1][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xName", "Name", 0));

                value = ws.Rows[2][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xNo", value, 0));

                value = ws.Rows[3][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV1", value, 0));

                value = ws.Rows[4][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV2", value, 0));

                value = ws.Rows[5][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV3", value, 0));

                value = ws.Rows[6][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV4", value, 0));

                value = ws.Rows[7][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV5", value, 0));

                // All eight entries are built before any database call, so a worksheet error means
                // nothing is deleted or written.
                UpLoadBy3or6(DBConn, xType, xLst, xDocTypeID3or6);

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Runs on every path, including the early returns above.
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Reads column B of rows 0–7 into keys xV1 to xV8 and replaces the stored SetStatus set.
        /// Row N holds xV(N+1), as xPopWS_SetStatus writes it.
        /// </summary>
        public static void xSaveWS_SetStatus(SqlConnection DBConn, string xType, string xDocTypeID3or6, IWorkbook xWB)
        {
            try
            {
                List<ManDocTypeDtl> xLst = new List<ManDocTypeDtl>();
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                string value = ws.Rows[0][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV1", value, 0));

                value = ws.Rows[1][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV2", value, 0));

                value = ws.Rows[2][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV3", value, 0));

                value = ws.Rows[3][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV4", value, 0));

                value = ws.Rows[4][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV5", value, 0));

                value = ws.Rows[5][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV6", value, 0));

                value = ws.Rows[6][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV7", value, 0));

                value = ws.Rows[7][1].Value.ToString();
                xLst.Add(new ManDocTypeDtl(xType, xDocTypeID3or6, "xV8", value, 0));

                // Saves keys xV1–xV8 only, so the stored set replaces any default xCode, xName or
                // xNo entries.
                UpLoadBy3or6(DBConn, xType, xLst, xDocTypeID3or6);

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
        /// Removes the set for one type and ID only; other types under the same ID stay, and the
        /// result of CQSQL is not reported.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xType, string xDocTypeID)
        {
            try
            {
                string SQL = "DELETE FROM dbo.PTM_ManDocTypeDtls WHERE xType = '" + xSqlText(xType) + "' AND xDocTypeID = '" + xSqlText(xDocTypeID) + "' ";
                CQSQL.ExeNonQuery(DBConn, SQL, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes the rows for an ID under every type and returns whether CQSQL reported success;
        /// xDeleteGarbage stops on a false return.
        /// </summary>
        public static bool DeleteByDocTypeID(SqlConnection DBConn, string xDocTypeID)
        {
            try
            {
                string SQL = "DELETE FROM dbo.PTM_ManDocTypeDtls WHERE  xDocTypeID = '" + xSqlText(xDocTypeID) + "' ";
                return CQSQL.ExeNonQuery(DBConn, SQL, false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the same delete as DeleteByDocTypeID: all types for the given ID.
        /// </summary>
        public static bool xDBDeleteByID(SqlConnection dbConn, string xDocTypeID3or6)
        {
            try
            {
                string SQL = "DELETE FROM dbo.PTM_ManDocTypeDtls WHERE xDocTypeID = '" + xSqlText(xDocTypeID3or6) + "'   ";
                return CQSQL.ExeNonQuery(dbConn, SQL, false);
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Removes every row of the table, for every type and ID.
        /// </summary>
        public static bool xDBDeleteAll(SqlConnection dbConn)
        {
            try
            {
                string SQL = "DELETE FROM dbo.PTM_ManDocTypeDtls  ";
                return CQSQL.ExeNonQuery(dbConn, SQL, false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes detail sets whose ID has no matching 3- or 6-character document type. It returns
        /// false at the first failed delete; sets deleted before that stay deleted.
        /// </summary>
        public static bool xDeleteGarbage(SqlConnection DBCQConn)
        {
            try
            {
                // A 3-character detail ID is checked only against 3-character type IDs, and a
                // 6-character one only against 6-character IDs, so the two lengths never match
                // each other.
                List<string> xDocTypes = ManDocTypes.DownLoad3And6(DBCQConn).Select(p => p.xID).ToList();
                List<string> xLstDocId3 = xDocTypes.FindAll(p => p.Length == 3);
                List<string> xLstDocId6 = xDocTypes.FindAll(p => p.Length == 6);

                // If this read fails, it returns an empty list and nothing is deleted. If the type
                // list above is empty, every 3- and 6-character detail set counts as garbage.
                List<ManDocTypeDtl> xLst = ManDocTypeDtls.DownLoad(DBCQConn);

                // Example: with types {"ABC","ABC123"} and detail IDs {"ABC","XYZ","ABC999"}, this
                // pass selects "XYZ" and the next selects "ABC999". Distinct means each ID is
                // deleted once, and IDs of other lengths are never touched.
                List<string> xGarbageID = xLst.FindAll(p => p.xDocTypeID.Length == 3).FindAll(p => !xLstDocId3.Contains(p.xDocTypeID)).Select(p => p.xDocTypeID).Distinct().ToList();
                for (int i = 0; i < xGarbageID.Count; i++)
                {
                    if (!ManDocTypeDtls.DeleteByDocTypeID(DBCQConn, xGarbageID[i]))
                    {
                        return false;
                    }
                }

                xGarbageID = xLst.FindAll(p => p.xDocTypeID.Length == 6).FindAll(p => !xLstDocId6.Contains(p.xDocTypeID)).Select(p => p.xDocTypeID).Distinct().ToList();
                for (int i = 0; i < xGarbageID.Count; i++)
                {
                    if (!ManDocTypeDtls.DeleteByDocTypeID(DBCQConn, xGarbageID[i]))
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

        /// <summary>
        /// Built-in DocList set used when nothing is stored for the ID or its prefix; its keys and
        /// order match the rows of xPopWS_DocList.
        /// </summary>
        private static List<ManDocTypeDtl> xGetDefaultDocList(string xDocTypeID3or6)
        {
            try
            {
                return new List<ManDocTypeDtl>()
                {
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xCode", "Code",0),
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xName", "Name",0),
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xNo", "No",0),
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xV1", "Col1",0),
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xV2", "Col2",0),
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xV3", "Col3",0),
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xV4", "Col4",0),
                    new ManDocTypeDtl("DocList",xDocTypeID3or6,"xV5", "Col5",0),
                };
            }
            catch
            {
                return new List<ManDocTypeDtl>();
            }
        }

        /// <summary>
        /// Built-in SetStatus set with keys xCode, xName, xNo and xV1–xV5. xPopWS_SetStatus looks
        /// up xV1–xV8, so with these defaults rows V6–V8 show their label text.
        /// </summary>
        private static List<ManDocTypeDtl> xGetDefaultSetStatus(string xDocTypeID3or6)
        {
            try
            {
                return new List<ManDocTypeDtl>()
                {
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xCode", "Code",0),
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xName", "Name",0),
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xNo", "No",0),
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xV1", "Col1",0),
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xV2", "Col2",0),
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xV3", "Col3",0),
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xV4", "Col4",0),
                    new ManDocTypeDtl("SetStatus",xDocTypeID3or6,"xV5", "Col5",0),
                };
            }
            catch
            {
                return new List<ManDocTypeDtl>();
            }
        }

        /// <summary>
        /// Writes eight label/value rows to the active sheet: the label in column A and the stored
        /// value in column B, in the order xSaveWS_DocList reads them back.
        /// </summary>
        public static void xPopWS_DocList(List<ManDocTypeDtl> xLst, string xDocTypeID6, IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                // Clearing the used range first removes anything beyond the eight rows that an
                // earlier fill or the user left.
                ws.GetUsedRange().Clear();

                // Find returns the first entry with the key; when the key is missing, the cell
                // shows the label text as its value.
                ManDocTypeDtl F = xLst.Find(p => p.xKey == "xCode");

                ws.Rows[0][0].Value = "Code";
                if (F == null)
                {
                    ws.Rows[0][1].Value = "Code";
                }
                else
                {
                    ws.Rows[0][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xName");

                ws.Rows[1][0].Value = "Name";
                if (F == null)
                {
                    ws.Rows[1][1].Value = "Name";
                }
                else
                {
                    ws.Rows[1][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xNo");

                ws.Rows[2][0].Value = "No";
                if (F == null)
                {
                    ws.Rows[2][1].Value = "No";
                }
                else
                {
                    ws.Rows[2][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV1");

                ws.Rows[3][0].Value = "V1";
                if (F == null)
                {
                    ws.Rows[3][1].Value = "V1";
                }
                else
                {
                    ws.Rows[3][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV2");

                ws.Rows[4][0].Value = "V2";
                if (F == null)
                {
                    ws.Rows[4][1].Value = "V2";
                }
                else
                {
                    ws.Rows[4][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV3");

                ws.Rows[5][0].Value = "V3";
                if (F == null)
                {
                    ws.Rows[5][1].Value = "V3";
                }
                else
                {
                    ws.Rows[5][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV4");

                ws.Rows[6][0].Value = "V4";
                if (F == null)
                {
                    ws.Rows[6][1].Value = "V4";
                }
                else
                {
                    ws.Rows[6][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV5");

                ws.Rows[7][0].Value = "V5";
                if (F == null)
                {
                    ws.Rows[7][1].Value = "V5";
                }
                else
                {
                    ws.Rows[7][1].Value = F.xValue;
                }

                // Widens column B, where the values are edited.
                ws.Columns[1].Width = 300;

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
        /// Writes keys xV1–xV8 to rows 0–7, label in column A and value in column B, matching the
        /// rows xSaveWS_SetStatus reads.
        /// </summary>
        public static void xPopWS_SetStatus(List<ManDocTypeDtl> xLst, string xDocTypeID6, IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();

                ManDocTypeDtl F = xLst.Find(p => p.xKey == "xV1");

                ws.Rows[0][0].Value = "V1";
                if (F == null)
                {
                    ws.Rows[0][1].Value = "V1";
                }
                else
                {
                    ws.Rows[0][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV2");

                ws.Rows[1][0].Value = "V2";
                if (F == null)
                {
                    ws.Rows[1][1].Value = "V2";
                }
                else
                {
                    ws.Rows[1][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV3");

                ws.Rows[2][0].Value = "V3";
                if (F == null)
                {
                    ws.Rows[2][1].Value = "V3";
                }
                else
                {
                    ws.Rows[2][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV4");

                ws.Rows[3][0].Value = "V4";
                if (F == null)
                {
                    ws.Rows[3][1].Value = "V4";
                }
                else
                {
                    ws.Rows[3][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV5");

                ws.Rows[4][0].Value = "V5";
                if (F == null)
                {
                    ws.Rows[4][1].Value = "V5";
                }
                else
                {
                    ws.Rows[4][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV6");

                ws.Rows[5][0].Value = "V6";
                if (F == null)
                {
                    ws.Rows[5][1].Value = "V6";
                }
                else
                {
                    ws.Rows[5][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV7");

                ws.Rows[6][0].Value = "V7";
                if (F == null)
                {
                    ws.Rows[6][1].Value = "V7";
                }
                else
                {
                    ws.Rows[6][1].Value = F.xValue;
                }

                F = xLst.Find(p => p.xKey == "xV8");

                ws.Rows[7][0].Value = "V8";
                if (F == null)
                {
                    ws.Rows[7][1].Value = "V8";
                }
                else
                {
                    ws.Rows[7][1].Value = F.xValue;
                }

                ws.Columns[1].Width = 300;

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Runs even when filling a cell throws, so the workbook always leaves update mode.
                xWB.EndUpdate();
            }
        }
    }
}
