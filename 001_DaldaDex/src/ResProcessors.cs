/*
 * Keeps the rows of table dbo.PTM_PrjResProcessor in the shared list mLst and moves them between
 * that list, the database, tree views, DevExpress sheets, a TreeList and CSV files. Each row ties
 * a processor to a resource, composition, planning month, execution month and quantity. Reads go
 * through ActualDBDownLoad, and several download methods swap the matching slice of mLst for the
 * rows just read. Uploads delete a slice in the table and reinsert the same slice of mLst through
 * ActualDBUpLoad, so mLst must be edited before the upload is called. Most methods catch every
 * exception and report failure only as false, an empty list or a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    /// <summary>
    /// Every member is static and mLst is the only state, so all callers share one cache of rows,
    /// and a download made for one screen changes what another screen sees next.
    /// </summary>
    public class ResProcessors
    {
        /// <summary>
        /// In-memory rows of the table. DownLoad fills it completely, while DL_PlanMonth,
        /// DownLoad_By_Proc and DownLoad_MoRes_Comp each replace one slice. xReadFile and xSave
        /// rewrite a slice and then upload it. Nothing here stops two entries from sharing a key,
        /// and the uploads insert every matching entry exactly as stored.
        /// </summary>
        static public List<ResProcMap> mLst = new();


        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so a'b
        /// becomes a''b. A null input returns null, and string concatenation then turns that null
        /// into an empty literal ''.
        /// </summary>
        private static string xSqlStr(string xVal)
        {
            return xVal?.Replace("'", "''");
        }


        /// <summary>
        /// Writes the rows as multi-row INSERT statements of at most 100 rows each. Example with
        /// 250 rows: batches cover indexes 0-99, 100-199 and 200-249. After the third batch xIdx is
        /// 299, which is not below 250, so the loop ends. An empty list runs one pass, appends
        /// nothing, sends no statement and exits because xIdx is 99. A batch the database refuses,
        /// or any exception, returns false.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ResProcMap> xLst)
        {
            try
            {
                int i;
                int xIdx = 0;
                int j = 0;
                // One timestamp is taken per call, so every row inserted by this call, across all
                // batches, carries the same xTimeStamp.
                string tRtS = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool Go_xStrSql = false;
                    System.Text.StringBuilder xSBuilder = new(); xSBuilder.Clear();
                    for (i = 0; i <= 99; i++)
                    {
                        // The row index is derived from the batch number j and the slot i. With j
                        // = 2 and i = 49 it is 249, the last row of a 250-row list. Slots past the
                        // end still advance xIdx, and the loop condition below depends on that.
                        xIdx = j * 100 + i;
                        if (xIdx < xLst.Count)
                        {
                            // Each row adds a leading comma and a parenthesised tuple in the same
                            // column order as the INSERT list. The quantity uses the invariant
                            // culture so 2.5 is written as 2.5. A culture-formatted 2,5 would
                            // split into two values and break the column count.
                            xSBuilder.Append(",('" + xSqlStr(xLst[xIdx].xID) + "','" + xSqlStr(xLst[xIdx].xMonthPlan) + "','" + xSqlStr(xLst[xIdx].xMonthExec) + "','" + xSqlStr(xLst[xIdx].xProcessorID) + "','" + xSqlStr(xLst[xIdx].xResID) +
                                                        "','" + xSqlStr(xLst[xIdx].xComp) + "'," + xLst[xIdx].xQty.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'" + xSqlStr(xLst[xIdx].xRemark) + "','" + GVar.ConnString.UserID + "','" + tRtS + "')");
                            // Set only when this batch holds at least one row, so a pass that
                            // starts past the end of the list sends no empty VALUES statement.
                            Go_xStrSql = true;
                        }
                    }
                    j++;
                    if (Go_xStrSql)
                    {
                        // Substring(1) drops the comma in front of the first tuple, which leaves
                        // ",(a),(b)" as "(a),(b)".
                        string xStrSql = "INSERT INTO dbo.PTM_PrjResProcessor (xID,xMonthPlan,xMonthExec,xProcessorID,xResID,xComp,xQty,xRemark,xUserId,xTimeStamp) VALUES" +
xSBuilder.ToString().Substring(1);
                        // A refused batch ends the call at once. Earlier batches were already
                        // sent, so the callers' transaction rollback is what undoes them.
                        if (!CQSQL.ExeNonQuery(DBConn, xStrSql, false)) { return false; }
                    }
                } while (xIdx < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the in-memory list. The DELETE runs first and has no
        /// filter; the DELETE and the inserts run in one transaction, so an upload that fails
        /// afterwards keeps the stored rows.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The outcome of BEGIN and DELETE is not checked here. Only the result of
                // ActualDBUpLoad decides between COMMIT and ROLLBACK.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResProcessor", false);
                // The whole of mLst is sent, so anything not loaded into mLst before this call
                // disappears from the table once the transaction commits.
                bool xDone = ActualDBUpLoad(DBConn, ResProcessors.mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {

            }


        }

        /// <summary>
        /// Replaces only the rows of one planning month, in the database, with the rows of that
        /// month held in mLst. The DELETE and the inserts run in one transaction, so a refused
        /// insert keeps the month's stored rows and returns false.
        /// </summary>
        public static bool UpLoad_Month(SqlConnection DBConn, string xMonthPlan)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // The delete key must match the FindAll filter below. Otherwise the table would
                // keep or lose rows that mLst does not resend.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = '" + xSqlStr(xMonthPlan) + "'", false);
                // Only entries whose xMonthPlan equals the argument exactly, compared
                // case-sensitively as a string, are reinserted. An empty month slice deletes the
                // stored month and commits with nothing inserted.
                List<ResProcMap> xxLst = mLst.FindAll(p => p.xMonthPlan == xMonthPlan);
                bool xDone = ActualDBUpLoad(DBConn, xxLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the single row with this xID. If the DELETE reports failure, nothing is
        /// inserted. The DELETE and the insert run in one transaction, so a refused insert keeps
        /// the stored row.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // A DELETE that reports failure rolls back straight away, so the lookup and insert
                // that follow never run.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResProcessor WHERE xID = '" + xSqlStr(xID) + "' ", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return; }
                // If no entry in mLst has this xID, Find gives null. ActualDBUpLoad then throws
                // inside its own catch and returns false, and the DELETE is rolled back. With
                // duplicate xIDs only the first entry is reinserted.
                ResProcMap xRes = mLst.Find(p => p.xID == xID);
                bool xDone = ActualDBUpLoad(DBConn, new List<ResProcMap> { xRes });
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Replaces every row of one planning month, resource and composition. Used after editing
        /// that slice in the sheet, with mLst already updated by the caller. The DELETE and the
        /// inserts run in one transaction, so a refused insert keeps the stored slice and returns
        /// false.
        /// </summary>
        public static bool UpLoad_MoRes_Comp(SqlConnection DBConn, string xMonthPlan, string xResID9, string xComp)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan ='" + xSqlStr(xMonthPlan) + "' AND xResID = '" + xSqlStr(xResID9) + "' AND xComp = '" + xSqlStr(xComp) + "' ", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; }
                // The same three keys as the DELETE above, so the table slice is replaced by
                // exactly the cached slice. The caller, for example xSave, must already have
                // rebuilt that slice in mLst.
                List<ResProcMap> xxLst = mLst.FindAll(p => p.xMonthPlan == xMonthPlan && p.xResID == xResID9 && p.xComp == xComp);
                bool xDone = ActualDBUpLoad(DBConn, xxLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }



        }

        /// <summary>
        /// Turns each reader row into a ResProcMap with trimmed text fields. xQty is parsed from
        /// the column's text with the current culture. Any failure, such as a NULL or unparsable
        /// quantity, drops the rows already read and returns an empty list. The reader is only
        /// advanced here; closing it is left to the caller.
        /// </summary>
        public static List<ResProcMap> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ResProcMap> xLst = new();
                while (oReader.Read())
                {
                    ResProcMap Entry = new();
                    // Columns are read by name, so every query passed in must return xID,
                    // xMonthPlan, xMonthExec, xProcessorID, xResID, xComp, xQty and xRemark.
                    Entry.xID = oReader["xID"].ToString().Trim();
                    Entry.xMonthPlan = oReader["xMonthPlan"].ToString().Trim();
                    Entry.xMonthExec = oReader["xMonthExec"].ToString().Trim();
                    Entry.xProcessorID = oReader["xProcessorID"].ToString().Trim();
                    Entry.xResID = oReader["xResID"].ToString().Trim();
                    Entry.xComp = oReader["xComp"].ToString().Trim();
                    Entry.xQty = Convert.ToDouble(oReader["xQty"].ToString()); ;
                    Entry.xRemark = (oReader["xRemark"].ToString()).Trim();
                    xLst.Add(Entry);
                }
                return xLst;
            }
            catch
            {
                return new List<ResProcMap> { };
            }
        }

        /// <summary>
        /// Reloads one planning month into mLst and returns the rows read. The month's cached rows
        /// are removed before the query runs, so a failing query leaves mLst without that month and
        /// returns an empty list.
        /// </summary>
        public static List<ResProcMap> DL_PlanMonth(SqlConnection DBConn, string xPlanMonth)
        {
            try
            {
                // Removing from the list
                mLst.RemoveAll(p => p.xMonthPlan == xPlanMonth);
                string xStrSql = "SELECT * FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = @xMonthPlan";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    // A null month is sent as an empty string so the parameter always has a value.
                    // The query then matches only rows whose month is empty.
                    xCmnd.Parameters.AddWithValue("@xMonthPlan", xPlanMonth ?? "");
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    List<ResProcMap> xxLst = ActualDBDownLoad(oReader);
                    mLst.AddRange(xxLst);
                    return xxLst;
                }

            }
            catch
            {
                return new List<ResProcMap> { };
            }


        }




        /// <summary>
        /// Returns every stored row of one processor across all months and refreshes that
        /// processor's slice of mLst. The old slice is removed only after the read succeeds, so a
        /// failed query leaves mLst as it was.
        /// </summary>
        public static List<ResProcMap> DownLoad_By_Proc(SqlConnection DBConn, string xProcID)
        {
            try
            {

                string xStrSql = "SELECT * FROM dbo.PTM_PrjResProcessor WHERE xProcessorID = @xProcessorID";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    xCmnd.Parameters.AddWithValue("@xProcessorID", xProcID ?? "");
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    List<ResProcMap> xxLst = ActualDBDownLoad(oReader);
                    // Removing from the list
                    mLst.RemoveAll(p => p.xProcessorID == xProcID);
                    mLst.AddRange(xxLst);
                    return xxLst;
                }

            }
            catch
            {
                return new List<ResProcMap> { };
            }

        }



        /// <summary>
        /// Replaces mLst with the full table. mLst is cleared first, so a failed query leaves it
        /// empty and no error is reported.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string xStrSql = "SELECT * FROM dbo.PTM_PrjResProcessor ";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
            }

            catch
            {
            }

        }


        public static List<ResProcMap> DownLoad_By_LstRes(SqlConnection DBConn, List<string> xLstResID)
        {
            try
            {
                string xStr = ""; for (int i = 0; i < xLstResID.Count; i++) { xStr = xStr + ",@xResID" + i.ToString(); }
                string xStrSql = "SELECT * FROM dbo.PTM_PrjResProcessor WHERE xResID IN (" + xStr.Substring(1) + ")";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    for (int i = 0; i < xLstResID.Count; i++)
                    {
                        xCmnd.Parameters.AddWithValue("@xResID" + i.ToString(), xLstResID[i] ?? "");
                    }
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    {
                        return ActualDBDownLoad(oReader);
                    }
                }
            }

            catch
            {
                return new List<ResProcMap> { };
            }
        }


        /// <summary>
        /// Lists each processor ID that appears anywhere in the table, trimmed. These IDs are the
        /// source for the processor tree.
        /// </summary>
        public static List<string> DL_DistProcAll(SqlConnection DBConn)
        {
            try
            {
                List<string> xLst = new();
                string xStrSql = "SELECT DISTINCT(xProcessorID) FROM dbo.PTM_PrjResProcessor ";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    while (oReader.Read())
                    {
                        xLst.Add(oReader["xProcessorID"].ToString().Trim());
                    }
                }
                return xLst;
            }

            catch
            {
                return new List<string> { };
            }
        }

        /// <summary>
        /// Same as DL_DistProcAll but limited to one planning month.
        /// </summary>
        public static List<string> DL_DistProcMonthPlan(SqlConnection DBConn, string xMonthPlan)
        {
            try
            {
                List<string> xLst = new();
                string xStrSql = "SELECT DISTINCT(xProcessorID) FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = @xMonthPlan";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    xCmnd.Parameters.AddWithValue("@xMonthPlan", xMonthPlan ?? "");
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    while (oReader.Read())
                    {
                        xLst.Add(oReader["xProcessorID"].ToString().Trim());
                    }
                }
                return xLst;
            }

            catch
            {
                return new List<string> { };
            }
        }

        /// <summary>
        /// Limited to one planning month and one execution month together. A null for either value
        /// is sent as an empty string.
        /// </summary>
        public static List<string> DL_DistProcMonthPlanMonthExec(SqlConnection DBConn, string xMonthPlan, string xMonthExec)
        {
            try
            {
                List<string> xLst = new();
                string xStrSql = "SELECT DISTINCT(xProcessorID) FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = @xMonthPlan AND xMonthExec = @xMonthExec";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    xCmnd.Parameters.AddWithValue("@xMonthPlan", xMonthPlan ?? "");
                    xCmnd.Parameters.AddWithValue("@xMonthExec", xMonthExec ?? "");
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    while (oReader.Read())
                    {
                        xLst.Add(oReader["xProcessorID"].ToString().Trim());
                    }
                }
                return xLst;
            }

            catch
            {
                return new List<string> { };
            }
        }




        /// <summary>
        /// Reads the rows for one planning month and one processor into a new list and leaves mLst
        /// unchanged.
        /// </summary>
        public static List<ResProcMap> DownLoad_ByMonth_Proc(SqlConnection DBConn, string xMonthPlan, string xProcID9)
        {
            try
            {
                List<ResProcMap> xxLst = new();
                string xStrSql = "SELECT * FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = @xMonthPlan AND xProcessorID = @xProcessorID ";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    xCmnd.Parameters.AddWithValue("@xMonthPlan", xMonthPlan ?? "");
                    xCmnd.Parameters.AddWithValue("@xProcessorID", xProcID9 ?? "");
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    {
                        xxLst.AddRange(ActualDBDownLoad(oReader));
                    }
                }
                return xxLst;
            }
            catch
            {
                return new List<ResProcMap> { };
            }
        }





        public static List<ResProcMap> DownLoad_By_PlanMonth_ExecMonth_LstProc(SqlConnection DBConn, string xMonthPlan, string xExecuMonth, List<string> xLstProc)
        {
            try
            {
                List<ResProcMap> xxLst = new();
                string xStr = "";
                for (int i = 0; i < xLstProc.Count; i++) { xStr = xStr + ",@xProcessorID" + i.ToString(); }
                string xStrSql = "SELECT * FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = @xMonthPlan AND xMonthExec = @xMonthExec AND xProcessorID IN (" + xStr.Substring(1) + ")";


                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    xCmnd.Parameters.AddWithValue("@xMonthPlan", xMonthPlan ?? "");
                    xCmnd.Parameters.AddWithValue("@xMonthExec", xExecuMonth ?? "");
                    for (int i = 0; i < xLstProc.Count; i++)
                    {
                        xCmnd.Parameters.AddWithValue("@xProcessorID" + i.ToString(), xLstProc[i] ?? "");
                    }
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    {
                        xxLst.AddRange(ActualDBDownLoad(oReader));
                    }
                }
                return xxLst;
            }
            catch
            {
                return new List<ResProcMap> { };
            }
        }


        // For Oraganizing in a monthplan and resource
        public static List<ResProcMap> DownLoad_MoRes_Comp(SqlConnection DBConn, string xMonthPlan, string xResID9, string xComp)
        {
            try
            {
                // Removing from the list
                mLst.RemoveAll(p => p.xMonthPlan == xMonthPlan && p.xResID == xResID9 && p.xComp == xComp);
                string xStrSql = "SELECT * FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = @xMonthPlan AND xResID = @xResID AND xComp = @xComp";
                SqlCommand xCmnd = new(xStrSql, DBConn);
                {
                    xCmnd.CommandType = System.Data.CommandType.Text;
                    xCmnd.Parameters.AddWithValue("@xMonthPlan", xMonthPlan ?? "");
                    xCmnd.Parameters.AddWithValue("@xResID", xResID9 ?? "");
                    xCmnd.Parameters.AddWithValue("@xComp", xComp ?? "");
                    using SqlDataReader oReader = xCmnd.ExecuteReader();
                    mLst.AddRange(ActualDBDownLoad(oReader));
                    return mLst.FindAll(p => p.xMonthPlan == xMonthPlan && p.xResID == xResID9 && p.xComp == xComp);
                }
            }
            catch
            {
                return new List<ResProcMap> { };
            }
        }


        /// <summary>
        /// Builds a three-level tree from processor IDs grouped by prefix. For example, IDs
        /// 101001001 and 101001002 fall under the group 101001, which falls under 101. Each node is
        /// keyed by ID and labelled with the catalogue name. A level only shows entries that also
        /// exist in the matching Processors list, so an ID without a catalogue parent is left out.
        /// </summary>
        public static bool xPopProcessorAllMonths(SqlConnection DBConn, TreeView TVProc)
        {
            try
            {
                TVProc.Nodes.Clear();
                List<string> xLstProcID9 = DL_DistProcAll(DBConn);
                // Substring(0, 6) and Substring(0, 3) throw on an ID shorter than six characters.
                // The catch then returns false with the tree cleared and empty.
                List<string> xLstProcID6 = xLstProcID9.Select(p => p.Substring(0, 6)).Distinct().ToList();
                List<string> xLstProcID3 = xLstProcID6.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<Processor> xLst3 = Processors.xGetList3();
                xLst3.RemoveAll(p => !xLstProcID3.Contains(p.xID));
                List<Processor> xLst6 = Processors.xGetList6(); xLst6.RemoveAll(p => !xLstProcID6.Contains(p.xID));
                List<Processor> xLst9 = Processors.xGetList9(); xLst9.RemoveAll(p => !xLstProcID9.Contains(p.xID));

                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode xNode = TVProc.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    // Children are found again by prefix match, so the order of the nodes follows
                    // the Processors lists, not the order of the database rows.
                    List<Processor> xxLst6 = xLst6.FindAll(p => p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xxLst6.Count; j++)
                    {
                        System.Windows.Forms.TreeNode xNode1 = xNode.Nodes.Add(xxLst6[j].xID, xxLst6[j].xName);
                        List<Processor> xxLst9 = xLst9.FindAll(p => p.xID.Substring(0, 6) == xxLst6[j].xID);
                        for (int k = 0; k < xxLst9.Count; k++)
                        {
                            xNode1.Nodes.Add(xxLst9[k].xID, xxLst9[k].xName);
                        }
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
        /// Fills the tree from mLst alone, with no database call. Each resource of the processor
        /// becomes a node keyed by its ID, and each distinct composition of that resource becomes a
        /// child whose key and text are both the composition. Resources unknown to Resources are
        /// skipped along with their compositions.
        /// </summary>
        public static bool xPopResForProc(string xProcID, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<ResProcMap> xxLst = mLst.FindAll(p => p.xProcessorID == xProcID);
                List<string> xLstRes = xxLst.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    Resource xRes = new();
                    if (Resources.xGetByID(xLstRes[i], out xRes))
                    {
                        System.Windows.Forms.TreeNode xNode = TV.Nodes.Add(xRes.xID, xRes.xName);
                        List<string> xLstComp = xxLst.FindAll(p => p.xResID == xLstRes[i]).Select(p => p.xComp).Distinct().ToList();
                        for (int j = 0; j < xLstComp.Count; j++)
                        {
                            xNode.Nodes.Add(xLstComp[j], xLstComp[j]);
                        }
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
        /// Lists the component resources that the processor's parent resources are built from, one
        /// flat node per component. The DownLoad_By_Proc call also refreshes that processor's slice
        /// of mLst as a side effect.
        /// </summary>
        public static bool xPopCResForProc(SqlConnection DBConn, string xProcID, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<ResProcMap> xxLst = DownLoad_By_Proc(DBConn, xProcID);
                List<string> xLstPRes = xxLst.Select(p => p.xResID).Distinct().ToList();
                List<string> xLstCRes = ResCompositions.xGetLstCResForLstPRes(xLstPRes);
                for (int j = 0; j < xLstCRes.Count; j++)
                {
                    TV.Nodes.Add(xLstCRes[j], Resources.xGetNameFromID(xLstCRes[j]));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Works the other way round: finds the parent resources that use this component, then
        /// lists the processors that handle any of them. When there are no parents, the download
        /// returns an empty list and the tree is left empty with a result of true.
        /// </summary>
        public static bool xPopProcForCRes(SqlConnection DBConn, string xCResID, TreeView TV)
        {
            try
            {
                List<ResComposition> xxLstComp = ResCompositions.xGetPResList(xCResID);
                List<string> xLstPRes = xxLstComp.Select(p => p.xPResID).Distinct().ToList();
                TV.Nodes.Clear();
                List<ResProcMap> xxLst = DownLoad_By_LstRes(DBConn, xLstPRes);
                List<string> xLstProcID = xxLst.Select(p => p.xProcessorID).Distinct().ToList();
                for (int j = 0; j < xLstProcID.Count; j++)
                {
                    TV.Nodes.Add(xLstProcID[j], Processors.xGetNameFromID(xLstProcID[j]));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        // This function use to refresh Processor Tree View //
        public static bool xPopProcessorByMonthPlan(SqlConnection DBConn, string xMonthPlan, TreeView TVProc)
        {
            try
            {
                TVProc.Nodes.Clear();
                List<string> xLstProcID9 = DL_DistProcMonthPlan(DBConn, xMonthPlan);
                List<string> xLstProcID6 = xLstProcID9.Select(p => p.Substring(0, 6)).Distinct().ToList();
                List<string> xLstProcID3 = xLstProcID6.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<Processor> xLst3 = Processors.xGetList3(); xLst3.RemoveAll(p => !xLstProcID3.Contains(p.xID));
                List<Processor> xLst6 = Processors.xGetList6(); xLst6.RemoveAll(p => !xLstProcID6.Contains(p.xID));
                List<Processor> xLst9 = Processors.xGetList9(); xLst9.RemoveAll(p => !xLstProcID9.Contains(p.xID));

                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode xNode = TVProc.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Processor> xxLst6 = xLst6.FindAll(p => p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xxLst6.Count; j++)
                    {
                        System.Windows.Forms.TreeNode xNode1 = xNode.Nodes.Add(xxLst6[j].xID, xxLst6[j].xName);
                        List<Processor> xxLst9 = xLst9.FindAll(p => p.xID.Substring(0, 6) == xxLst6[j].xID);
                        for (int k = 0; k < xxLst9.Count; k++)
                        {
                            xNode1.Nodes.Add(xxLst9[k].xID, xxLst9[k].xName);
                        }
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
        /// Same three-level build, restricted to rows that match both the planning month and the
        /// execution month.
        /// </summary>
        public static bool xPopProcessorByMonthPlanMonthExec(SqlConnection DBConn, string xMonthPlan, string xMonthExec, TreeView TVProc)
        {
            try
            {
                TVProc.Nodes.Clear();
                List<string> xLstProcID9 = DL_DistProcMonthPlanMonthExec(DBConn, xMonthPlan, xMonthExec);
                List<string> xLstProcID6 = xLstProcID9.Select(p => p.Substring(0, 6)).Distinct().ToList();
                List<string> xLstProcID3 = xLstProcID6.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<Processor> xLst3 = Processors.xGetList3(); xLst3.RemoveAll(p => !xLstProcID3.Contains(p.xID));
                List<Processor> xLst6 = Processors.xGetList6(); xLst6.RemoveAll(p => !xLstProcID6.Contains(p.xID));
                List<Processor> xLst9 = Processors.xGetList9(); xLst9.RemoveAll(p => !xLstProcID9.Contains(p.xID));

                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode xNode = TVProc.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Processor> xxLst6 = xLst6.FindAll(p => p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xxLst6.Count; j++)
                    {
                        System.Windows.Forms.TreeNode xNode1 = xNode.Nodes.Add(xxLst6[j].xID, xxLst6[j].xName);
                        List<Processor> xxLst9 = xLst9.FindAll(p => p.xID.Substring(0, 6) == xxLst6[j].xID);
                        for (int k = 0; k < xxLst9.Count; k++)
                        {
                            xNode1.Nodes.Add(xxLst9[k].xID, xxLst9[k].xName);
                        }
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
        /// Writes one sheet row per stored row of the processor for the planning month: header in
        /// row 0, data from row 1, sorted by execution month as a string. Resource IDs are shown as
        /// names. The used range is cleared first, so stale rows do not remain. EndUpdate runs in
        /// finally to match BeginUpdate on every path.
        /// </summary>
        public static bool xPopResProcV(SqlConnection DBConn, string xMonthPlan, string xProcID9, IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row xR = xWS.Rows[0]; xR.Style = xWB.Styles["BOLD"];
                xR[0].Value = "Month";
                xR[1].Value = "Resource";
                xR[2].Value = "Composition";
                xR[3].Value = "Quantity";
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 800;
                xWS.Columns[2].Width = 500;
                xWS.Columns[3].Width = 300;



                int xRow = 0;
                List<ResProcMap> xxLst = DownLoad_ByMonth_Proc(DBConn, xMonthPlan, xProcID9).OrderBy(p => p.xMonthExec).ToList();
                for (int i = 0; i < xxLst.Count; i++)
                {
                    xRow++;
                    xR = xWS.Rows[xRow];
                    xR[0].Value = xxLst[i].xMonthExec;
                    xR[1].Value = Resources.xGetNameFromID(xxLst[i].xResID);
                    xR[2].Value = xxLst[i].xComp;
                    xR[3].Value = xxLst[i].xQty;

                }
                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                xWB.EndUpdate();

            }

        }

        /// <summary>
        /// Shows one resource and composition, chosen in the tree, as one row per execution month
        /// and consumer composition, with quantities from ResQtyMos. Column 0 names the processor
        /// assigned in mLst for that month. xSave reads this same layout back: processor name,
        /// month label and quantity.
        /// </summary>
        public static void PopSpShProcClubbed(SqlConnection DBConn, IWorkbook xWB, TreeView TVProcRes, string xMonthPlan)
        {
            try
            {
                string xResID9 = "";
                string xComp = "";

                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The sheet is cleared before the selection is checked, so an unusable selection
                // leaves it blank.
                xWS.GetUsedRange().Clear();

                // Selection rules: below level 2 nothing is shown. A level-2 node stands for its
                // single child composition and is refused when it has more than one child; with no
                // child, Nodes[0] throws and the message box shows the error. A deeper node is the
                // composition, and its parent is the resource.
                if ((TVProcRes.SelectedNode == null) || (TVProcRes.SelectedNode.Level < 2))
                {
                    return;
                }
                if (TVProcRes.SelectedNode.Level == 2)
                {
                    if (TVProcRes.SelectedNode.Nodes.Count > 1)
                    {
                        return;
                    }
                    xResID9 = TVProcRes.SelectedNode.Name;
                    xComp = TVProcRes.SelectedNode.Nodes[0].Name;
                }
                else
                {
                    xResID9 = TVProcRes.SelectedNode.Parent.Name;
                    xComp = TVProcRes.SelectedNode.Name;
                }
                Resource xRes = new();
                if (!Resources.xGetByID(xResID9, out xRes))
                    return;
                string xU = Units.xGetNameFromID(xRes.xUnitID);
                Row xR = xWS.Rows[0];
                xR[0].Value = "Processor";
                xR[1].Value = "Month";
                xR[2].Value = "Quantity (" + xU + ")";
                xWS.Columns[0].Width = 1000;
                xWS.Columns[1].Width = 400;
                xWS.Columns[2].Width = 400;
                DevExp.CheckWBStyle(xWB, "BOLD");
                xR.Style = xWB.Styles["BOLD"];

                List<ResQtyMo> xxLst = ResQtyMos.GetListByResIdComp(xMonthPlan, xResID9, xComp).OrderBy(p => p.MonthExec).ToList();
                int t = 1;
                List<string> xLstMonths = xxLst.Select(p => p.MonthExec).Distinct().ToList();
                xLstMonths.Sort();
                // Also refreshes this slice of mLst from the database, so the processor names
                // shown, and any later xSave, start from the stored state.
                List<ResProcMap> xxLstM = DownLoad_MoRes_Comp(DBConn, xMonthPlan, xResID9, xComp);
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    List<ResQtyMo> xyLst = xxLst.FindAll(p => p.MonthExec == xLstMonths[i]);
                    List<string> xLstComp = xyLst.Select(p => p.CComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; j++)
                    {
                        List<ResQtyMo> xzLst = xyLst.FindAll(p => p.CComp == xLstComp[j]);
                        xR = xWS.Rows[t++];
                        // The month label is built from the first six characters of the month
                        // value: the CalenderDays name for characters 4 and 5, a dash, then
                        // characters 0 to 3. For a value starting 202405, that is the name for 05
                        // followed by -2024.
                        string xMonth = CalenderDays.xGetMonthFromID(xLstMonths[i].Substring(4, 2)) + "-" + xLstMonths[i].Substring(0, 4);
                        xR[1].Value = xMonth;
                        // Quantities of every entry with the same month and consumer composition
                        // are added, then rounded to one decimal place.
                        xR[2].Value = Math.Round(xzLst.Sum(p => p.CQty), 1);
                        // Only the first assignment for the month is used, whatever the consumer
                        // composition. When no assignment exists, the processor cell is left empty
                        // for the user to fill in.
                        ResProcMap xxRes = xxLstM.Find(p => p.xMonthExec == xLstMonths[i].Substring(0, 6));
                        if (xxRes != null)
                            xR[0].Value = Processors.xGetNameFromID(xxRes.xProcessorID);

                    }
                }
                return;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        // All Resources and Component //
        public static void PopSpShProcDetails(string xPlanMonth, IWorkbook xWB, TreeView TVProcRes)
        {
            try
            {
                string xResID9 = "";
                string xComp = "";

                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();

                if ((TVProcRes.SelectedNode == null) || (TVProcRes.SelectedNode.Level < 2))
                {
                    return;
                }
                if (TVProcRes.SelectedNode.Level == 2)
                {
                    if (TVProcRes.SelectedNode.Nodes.Count > 1)
                    {
                        return;
                    }
                    xResID9 = TVProcRes.SelectedNode.Name;
                    xComp = TVProcRes.SelectedNode.Nodes[0].Name;
                }
                else
                {
                    xResID9 = TVProcRes.SelectedNode.Parent.Name;
                    xComp = TVProcRes.SelectedNode.Name;
                }
                Resource xRes = new();
                if (!Resources.xGetByID(xResID9, out xRes))
                    return;
                string xU = Units.xGetNameFromID(xRes.xUnitID);

                Row xR = xWS.Rows[0];
                xR[0].Value = "Processor";
                xR[1].Value = "Month";
                xR[2].Value = "Quantity (" + xU + ")";
                xR[3].Value = "Parent Resource";
                xR[4].Value = "Parent Composition";
                xR[5].Value = "Main Item";
                xR[6].Value = "Item Composition";
                DevExp.CheckWBStyle(xWB, "BOLD");
                xR.Style = xWB.Styles["BOLD"];

                List<ResQtyMo> xxLst = ResQtyMos.GetListByResIdComp(xPlanMonth, xResID9, xComp).OrderBy(p => p.MonthExec).ToList();
                // UpdateResNames is called before the loop so that columns 3 to 6 get whatever
                // values it returns.
                xxLst = ResQtyMos.UpdateResNames(xxLst);
                for (int i = 0; i < xxLst.Count; i++)
                {
                    int xRow = i + 1;
                    xR = xWS.Rows[xRow];
                    string xRepMonth0 = xxLst[i].MonthExec;
                    // Month label built the same way as in PopSpShProcClubbed: month name from
                    // characters 4 and 5, a dash, then the year from characters 0 to 3.
                    string xRM = CalenderDays.xGetMonthFromID(xRepMonth0.Substring(4, 2)) + "-" + xRepMonth0.Substring(0, 4);
                    xR[1].Value = xRM;
                    xR[2].Value = Math.Round(xxLst[i].CQty, 2);
                    xR[3].Value = xxLst[i].PRes;
                    xR[4].Value = xxLst[i].PComp;
                    xR[5].Value = xxLst[i].MRes;
                    xR[6].Value = xxLst[i].MComp;
                }
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 500;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 500;
                xWS.Columns[6].Width = 300;
                return;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }



        // Horizaontal
        public static bool xPopResProcH(SqlConnection DBConn, string xMonthPlan, string xProcID9, IWorkbook xWB)
        {
            try
            {
                string[] xStr2 = { "BOLD", "BLUE" };
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, xStr2.ToList());
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();

                xWS.FreezeRows(0);
                Row xR = xWS.Rows[0];
                xR.Style = xWB.Styles["BOLD"];
                xR[0].Value = "Resource";
                xR[1].Value = "Composition";
                xR[2].Value = "Unit";
                xWS.Columns[0].Width = 800;
                xWS.Columns[1].Width = 500;
                xWS.DefaultColumnWidth = 300;
                List<ResQty> xxLstRes = new();

                List<string> xLstMonths = CalenderDays.xGetMonths();
                // Month k goes into column k + 3, after the Resource, Composition and Unit
                // columns. A month that DBToDashMonth cannot convert gets no header, but its data
                // column is still used.
                int xMonth_Offset = 3;
                string xDash;
                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    if (CalenderDays.DBToDashMonth(xLstMonths[i], out xDash))
                    {
                        xR[i + xMonth_Offset].Value = xDash;
                    }
                }

                // Get all resources for this procesor, any month
                int xRow = 0;
                List<ResProcMap> xxLst = DownLoad_ByMonth_Proc(DBConn, xMonthPlan, xProcID9).OrderBy(p => p.xMonthExec).ToList();
                List<string> xLstRes = xxLst.Select(p => p.xResID).Distinct().ToList();

                List<ResQtyMo> xxLstResMo = new();
                // Iterate each resource in the list
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    List<ResProcMap> xxRes = xxLst.FindAll(p => p.xResID == xLstRes[i]);
                    List<string> xLstComp = xxRes.Select(p => p.xComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; j++)
                    {
                        List<ResProcMap> xxxRes = xxRes.FindAll(p => p.xComp == xLstComp[j]);
                        xRow++;
                        // The row is taken even when the resource lookup below fails, so an
                        // unknown resource leaves a blank line in the sheet.
                        xR = xWS.Rows[xRow];
                        Resource xRes1 = new();
                        if (Resources.xGetByID(xLstRes[i], out xRes1))
                        {
                            xR[0].Value = xRes1.xName;
                            xR[1].Value = xLstComp[j];
                            xR[2].Value = Units.xGetNameFromID(xRes1.xUnitID);
                            for (int k = 0; k < xLstMonths.Count; k++)
                            {
                                List<ResProcMap> xyRes = xxxRes.FindAll(p => p.xMonthExec == xLstMonths[k]);
                                // Months are compared as numbers, so months before the planning
                                // month stay blank. With plan month 202404, month 202403 is
                                // skipped, while 202404 and later are written, including zeros. A
                                // month string that is not numeric throws, and the method returns
                                // false.
                                if (Convert.ToDouble(xLstMonths[k]) >= Convert.ToDouble(xMonthPlan))
                                {
                                    double xqty = Math.Round(xyRes.Select(p => p.xQty).Sum(), 2);
                                    xR[k + xMonth_Offset].Value = xqty;
                                    xxLstResMo.Add(new ResQtyMo(xMonthPlan, xLstMonths[k], xProcID9, xLstRes[i], xLstComp[j], xqty));
                                    // Each written quantity, including zero, is passed to
                                    // CalcResQty. Its results feed the second block below.
                                    xxLstRes.AddRange(CalcResQty.xFromResIdAndComp(xLstRes[i], xLstComp[j], xLstMonths[k], xqty));
                                }
                            }
                        }
                    }
                }
                xLstRes = xxLstRes.Select(p => p.xResID).Distinct().ToList();

                for (int i = 0; i < xLstRes.Count; i++)
                {
                    // The second block groups the derived quantities by resource and composition
                    // name, then adds xQuantity per month, matching xDate against the month
                    // strings.
                    List<ResQty> xxxRes = xxLstRes.FindAll(p => p.xResID == xLstRes[i]);
                    List<string> xLstComp = xxxRes.Select(p => p.xCompName).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; j++)
                    {
                        // All records for this resource and this composition
                        List<ResQty> xxxxRes = xxxRes.FindAll(p => p.xCompName == xLstComp[j]);
                        xRow++;
                        xR = xWS.Rows[xRow];
                        xR.Style = xWB.Styles["BLUE"];

                        Resource xRes1 = new();
                        if (Resources.xGetByID(xLstRes[i], out xRes1))
                        {
                            xR[0].Value = xRes1.xName;
                            xR[1].Value = xLstComp[j];
                            xR[2].Value = Units.xGetNameFromID(xRes1.xUnitID);
                            // Now checking each month within Month in horizontl sequence
                            for (int k = 0; k < xLstMonths.Count; k++)
                            {
                                List<ResQty> xyRes = xxxxRes.FindAll(p => p.xDate == xLstMonths[k]);
                                if (Convert.ToDouble(xLstMonths[k]) >= Convert.ToDouble(xMonthPlan))
                                {
                                    double xqty = Math.Round(xyRes.Select(p => p.xQuantity).Sum(), 2);
                                    xR[k + xMonth_Offset].Value = xqty;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                xWB.EndUpdate();

            }

        }





        // Refreshing Performance based on Tree
        public static bool xPopProForPerformance(SqlConnection DBConn, string xMonthPlan, string xExecuMonth, IWorkbook xWB, List<string> xLstProcs)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.FreezeRows(0);

                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.Columns[1].Width = 500;
                xWS.Columns[2].Width = 500;
                xWS.Columns[6].Width = 500;

                xWS.DefaultColumnWidth = 300;
                Row xR = xWS.Rows[0];
                xR[0].Value = "Performence";
                xR[1].Value = "Processor";
                xR[2].Value = "P.Resource";
                xR[3].Value = "P.Comp";
                xR[4].Value = "P.Quantity";
                xR[5].Value = "P.Unit";
                xR[6].Value = "C.Resource";
                xR[7].Value = "C.Quantity";
                xR[8].Value = "C.Unit";

                int xRow = 0;
                List<ResProcMap> xxLst = DownLoad_By_PlanMonth_ExecMonth_LstProc(DBConn, xMonthPlan, xExecuMonth, xLstProcs);

                List<string> xLstProcID9 = xxLst.Select(p => p.xProcessorID).Distinct().ToList();
                List<string> xLstProcID6 = xLstProcID9.Select(p => p.Substring(0, 6)).Distinct().ToList();
                List<string> xLstProcID3 = xLstProcID6.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<Processor> xLst3 = Processors.xGetList3(); xLst3.RemoveAll(p => !xLstProcID3.Contains(p.xID));
                List<Processor> xLstP6 = Processors.xGetList6(); xLstP6.RemoveAll(p => !xLstProcID6.Contains(p.xID));
                List<Processor> xLst9 = Processors.xGetList9(); xLst9.RemoveAll(p => !xLstProcID9.Contains(p.xID));

                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<Processor> xxLst6 = xLstP6.FindAll(p => p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xxLst6.Count; j++)
                    {
                        List<Processor> xzLst9 = xLst9.FindAll(p => p.xID.Substring(0, 6) == xxLst6[j].xID);
                        for (int k = 0; k < xzLst9.Count; k++)
                        {
                            List<ResProcMap> xLstP = xxLst.FindAll(p => p.xProcessorID == xzLst9[k].xID);

                            // xRow is shared by reference, so each processor's rows continue
                            // directly below the previous processor's rows. The boolean result is
                            // not checked, so one processor's failure does not stop the others.
                            xPopProForPerformance1(xWS, xzLst9[k], xLstP, ref xRow);
                        }
                    }
                }

                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                xWB.EndUpdate();

            }

        }
        /// <summary>
        /// For each distinct resource and composition of one processor, it writes rows after xRowNo
        /// and leaves xRowNo on the last row written. It increments before each write, so a caller
        /// starting at 0 fills from row 1. Only the first matching map entry gives the quantity,
        /// even if there are duplicates.
        /// </summary>
        public static bool xPopProForPerformance1(Worksheet xWS, Processor xP, List<ResProcMap> xLst, ref int xRowNo)
        {
            try
            {
                List<string> xLstRes = xLst.Select(p => p.xResID).Distinct().ToList();
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    List<string> xLstComp = xLst.FindAll(p => p.xResID == xLstRes[i]).Select(p => p.xComp).Distinct().ToList();
                    for (int j = 0; j < xLstComp.Count; j++)
                    {
                        ResProcMap xxLst = xLst.Find(p => p.xResID == xLstRes[i] && p.xComp == xLstComp[j]);

                        Resource xRes = new();
                        if (Resources.xGetByID(xLstRes[i], out xRes))
                        {
                            // Compositions named exactly "Direct" get a single row with the
                            // component columns blank. Any other composition expands into its
                            // components.
                            if (xLstComp[j] == "Direct")
                            {
                                xRowNo++;
                                Row xR = xWS.Rows[xRowNo];
                                xR[0].Value = "";
                                xR[1].Value = xP.xName;
                                xR[2].Value = xRes.xName;
                                xR[3].Value = xLstComp[j];
                                xR[4].Value = xxLst.xQty;
                                xR[5].Value = Units.xGetNameFromID(xRes.xUnitID);
                                xR[6].Value = "";
                                xR[7].Value = "";
                                xR[8].Value = "";
                            }
                            else
                            {
                                // Components with a quantity of zero or less are left out, and so
                                // are components whose resource cannot be found.
                                List<ResComposition> xLstComposition = ResCompositions.xGetCompForRes(xLstRes[i], xLstComp[j]).FindAll(p => p.xQuantity > 0);
                                for (int ii = 0; ii < xLstComposition.Count; ii++)
                                {
                                    Resource xCRes = new();
                                    if (Resources.xGetByID(xLstComposition[ii].xCResID, out xCRes))
                                    {
                                        xRowNo++;
                                        Row xR = xWS.Rows[xRowNo];
                                        xR[0].Value = "";
                                        xR[1].Value = xP.xName;
                                        xR[2].Value = xRes.xName;
                                        xR[3].Value = xLstComp[j];
                                        xR[4].Value = xxLst.xQty;
                                        xR[5].Value = Units.xGetNameFromID(xRes.xUnitID);
                                        xR[6].Value = xCRes.xName;
                                        // Component quantity is the parent quantity times the
                                        // component quantity, the coefficient and the wastage
                                        // factor, rounded to two decimals. For example, 10 × 2 ×
                                        // 1.5 × 1.05 = 31.5.
                                        xR[7].Value = Math.Round(xxLst.xQty * xLstComposition[ii].xQuantity * xLstComposition[ii].xMFCoeff * xLstComposition[ii].xMFWastage, 2);
                                        xR[8].Value = Units.xGetNameFromID(xCRes.xUnitID);


                                    }
                                }
                            }

                        }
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
        /// TreeList version of the performance view. The columns are rebuilt, with column 0 kept
        /// hidden at zero width. Each map entry becomes a root node, since the parent is null, and
        /// its components become its children. Unlike the sheet version, node quantities are the
        /// raw stored and component values, converted with the current culture.
        /// </summary>
        public static bool xPopProForPerformance(SqlConnection DBConn, string xMonthPlan, string xExecuMonth, DevExpress.XtraTreeList.TreeList TL, List<string> xLstProcs)
        {
            try
            {
                TL.BeginUpdate();
                TL.Columns.Clear();

                DevExpress.XtraTreeList.Columns.TreeListColumn TLC0 = TL.Columns.Add(); TLC0.Caption = "Performance"; TLC0.VisibleIndex = 0; TLC0.Width = 0; TLC0.Visible = false;
                DevExpress.XtraTreeList.Columns.TreeListColumn TLC1 = TL.Columns.Add(); TLC1.Caption = "Processor"; TLC1.VisibleIndex = 1; TLC1.OptionsColumn.AllowEdit = false;
                DevExpress.XtraTreeList.Columns.TreeListColumn TLC2 = TL.Columns.Add(); TLC2.Caption = "Resource"; TLC2.VisibleIndex = 2; TLC2.OptionsColumn.AllowEdit = false;
                DevExpress.XtraTreeList.Columns.TreeListColumn TLC3 = TL.Columns.Add(); TLC3.Caption = "Composition"; TLC3.VisibleIndex = 3; TLC3.OptionsColumn.AllowEdit = false;
                DevExpress.XtraTreeList.Columns.TreeListColumn TLC4 = TL.Columns.Add(); TLC4.Caption = "Quantity"; TLC4.VisibleIndex = 4; TLC4.OptionsColumn.AllowEdit = false;
                DevExpress.XtraTreeList.Columns.TreeListColumn TLC5 = TL.Columns.Add(); TLC5.Caption = "Unit"; TLC5.VisibleIndex = 5; TLC5.OptionsColumn.AllowEdit = false;

                TL.EndUpdate();

                List<ResProcMap> xxLst = DownLoad_By_PlanMonth_ExecMonth_LstProc(DBConn, xMonthPlan, xExecuMonth, xLstProcs);

                List<string> xLstProcID9 = xxLst.Select(p => p.xProcessorID).Distinct().ToList();
                List<string> xLstProcID6 = xLstProcID9.Select(p => p.Substring(0, 6)).Distinct().ToList();
                List<string> xLstProcID3 = xLstProcID6.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<Processor> xLst3 = Processors.xGetList3(); xLst3.RemoveAll(p => !xLstProcID3.Contains(p.xID));
                List<Processor> xLstP6 = Processors.xGetList6(); xLstP6.RemoveAll(p => !xLstProcID6.Contains(p.xID));
                List<Processor> xLst9 = Processors.xGetList9(); xLst9.RemoveAll(p => !xLstProcID9.Contains(p.xID));

                TL.BeginUnboundLoad();
                TL.Nodes.Clear();
                DevExpress.XtraTreeList.Nodes.TreeListNode xNode0 = null;
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<Processor> xxLst6 = xLstP6.FindAll(p => p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xxLst6.Count; j++)
                    {
                        List<Processor> xzLst9 = xLst9.FindAll(p => p.xID.Substring(0, 6) == xxLst6[j].xID);
                        for (int k = 0; k < xzLst9.Count; k++)
                        {
                            List<ResProcMap> xLst1 = xxLst.FindAll(p => p.xProcessorID == xzLst9[k].xID);
                            for (int Idx = 0; Idx < xLst1.Count; Idx++)
                            {
                                // Handles each resource once, at its first position. For entries
                                // [R1/A, R2/B, R1/C], index 0 handles both R1 entries, index 1
                                // handles R2, and index 2 is skipped because FindIndex returns 0.
                                if (xLst1.FindIndex(p => p.xResID == xLst1[Idx].xResID) != Idx)
                                    continue;
                                Resource xRes = new();
                                if (Resources.xGetByID(xLst1[Idx].xResID, out xRes))
                                {
                                    List<ResProcMap> xLst2 = xLst1.FindAll(p => p.xResID == xLst1[Idx].xResID);
                                    for (int ii = 0; ii < xLst2.Count; ii++)
                                    {
                                        // One root node per map entry, so two entries with the
                                        // same resource and composition give two separate nodes.
                                        DevExpress.XtraTreeList.Nodes.TreeListNode xNode = TL.AppendNode(new object[] { "", xzLst9[k].xName, xRes.xName, xLst2[ii].xComp, xLst2[ii].xQty.ToString() }, xNode0);
                                        xPopProForPerformance1(TL, xNode, xzLst9[k], xRes.xID, xLst2[ii].xComp);
                                    }
                                }
                            }
                        }
                    }
                }
                TL.EndUnboundLoad();
                return true;

            }
            catch
            {
                return false;
            }


        }



        /// <summary>
        /// Adds child nodes under xNode0, one for each component of the parent resource and
        /// composition with a quantity above zero. Components whose resource cannot be found are
        /// skipped. The xP parameter is not read.
        /// </summary>
        public static bool xPopProForPerformance1(DevExpress.XtraTreeList.TreeList TL, DevExpress.XtraTreeList.Nodes.TreeListNode xNode0, Processor xP, string xPRes, string xPComp)
        {
            try
            {
                List<ResComposition> xLstComposition = ResCompositions.xGetCompForRes(xPRes, xPComp).FindAll(p => p.xQuantity > 0);
                for (int ii = 0; ii < xLstComposition.Count; ii++)
                {
                    Resource xCRes = new();
                    if (Resources.xGetByID(xLstComposition[ii].xCResID, out xCRes))
                    {
                        TL.AppendNode(new object[] { "", "", xCRes.xName, xLstComposition[ii].xCCompName, xLstComposition[ii].xQuantity.ToString() }, xNode0);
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
        /// Distinct processor IDs from the cache only, in order of first appearance, with no
        /// database call.
        /// </summary>
        public static List<string> xGetDistProcAll()
        {
            try
            {
                return mLst.Select(p => p.xProcessorID).Distinct().ToList();
            }
            catch
            {
                return new List<string> { };
            }


        }

        /// <summary>
        /// Returns a separate list, so adding or removing items in it leaves mLst unchanged.
        /// </summary>
        public static List<ResProcMap> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<ResProcMap> { };
            }


        }




        // For Writing CSV File //
        public static bool WriteFile(SqlConnection DBConn, string xMonthPlan, bool xOpen)
        {
            try
            {
                // The file name combines the data folder, the prefix 302_, the planning month, the
                // text _ProcAssign- and the current time, so repeated exports do not overwrite
                // each other.
                string xFileName = GVar.Path.DataFile + "302_" + xMonthPlan + "_ProcAssign-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<ResProcMap> xLst = DL_PlanMonth(DBConn, xMonthPlan);
                System.Text.StringBuilder sCSV = new(); sCSV.Clear();
                sCSV.AppendLine("Processor,ExecMonth,Resource,Composition,Quantity");
                List<string> xFutureMonths = CalenderDays.xGetFutureMonths(xMonthPlan);
                List<string> xLstProc = xLst.Select(p => p.xProcessorID).Distinct().ToList();
                for (int i = 0; i < xLstProc.Count; i++)
                {
                    Processor xxP = new();
                    if (Processors.xGetByID(xLstProc[i], out xxP))
                    {
                        List<ResProcMap> xxLst = xLst.FindAll(p => p.xProcessorID == xLstProc[i]);


                        // Only execution months returned by xGetFutureMonths are written. Rows for
                        // other months, and for processors or resources unknown to the catalogues,
                        // are left out of the file.
                        for (int j = 0; j < xFutureMonths.Count; j++)
                        {
                            List<ResProcMap> xyLst = xxLst.FindAll(p => p.xMonthExec == xFutureMonths[j]);
                            List<string> xLstRes = xyLst.Select(p => p.xResID).Distinct().ToList();
                            for (int k = 0; k < xLstRes.Count; k++)
                            {
                                Resource xxR = new();
                                if (Resources.xGetByID(xLstRes[k], out xxR))
                                {
                                    List<ResProcMap> xzLst = xyLst.FindAll(p => p.xResID == xLstRes[k]);
                                    List<string> xLstComp = xzLst.Select(p => p.xComp).Distinct().ToList();
                                    for (int l = 0; l < xLstComp.Count; l++)
                                    {
                                        List<ResProcMap> xaLst = xzLst.FindAll(p => p.xComp == xLstComp[l]);
                                        for (int m = 0; m < xaLst.Count; m++)
                                        {
                                            // Fields are joined with plain commas and the quantity
                                            // uses the current culture's format.
                                            sCSV.AppendLine(xxP.xName + "," + xFutureMonths[j] + "," + xxR.xName + "," + xLstComp[l] + "," + xaLst[m].xQty.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                System.IO.StreamWriter xWriter = new(xFileName);
                xWriter.Write(sCSV);
                xWriter.Close();
                if (xOpen)
                {
                    // With UseShellExecute the file opens in whatever program the system links to
                    // .csv files.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;

            }
        }

        // Reading File //
        public static bool xReadFile(SqlConnection DBConn, IWorkbook xWB, string xMonthPlan)
        {
            try
            {

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                int xLastRow = xWS.GetUsedRange().BottomRowIndex;
                List<ResProcMap> xLst = new();
                List<string> xFutureMonths = CalenderDays.xGetFutureMonths(xMonthPlan);
                double xQty = 0;
                for (int i = 1; i <= xLastRow; i++)
                {
                    CellRange xCR = xWS.Rows[i];
                    Processor xP = new();
                    Resource xR = new();
                    if (Processors.xGetByName(xCR[0].Value.ToString(), out xP) && xFutureMonths.Contains(xCR[1].Value.ToString()) && Resources.xGetByName(xCR[2].Value.ToString(), out xR) && double.TryParse(xCR[4].Value.ToString(), out xQty))
                    {
                        // The row index becomes xID, so a file read twice gives the same IDs, such
                        // as "5" for row 5.
                        xLst.Add(new ResProcMap(i.ToString(), xMonthPlan, xCR[1].Value.ToString(), xP.xID, xR.xID, xCR[3].Value.ToString(), xQty, xCR[5].Value.ToString()));
                    }
                }
                // The month's cached rows are replaced even if no sheet row passed the checks. In
                // that case UpLoad_Month deletes the stored month and commits an empty result.
                mLst.RemoveAll(p => p.xMonthPlan == xMonthPlan);
                mLst.AddRange(xLst);
                return UpLoad_Month(DBConn, xMonthPlan);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes one planning month from mLst and from the table. The two are separate steps with
        /// no transaction, and the DELETE's result is not part of the return value: true means only
        /// that no exception was thrown.
        /// </summary>
        public static bool DeleteAll(SqlConnection DBConn, string xMonthPlan)
        {
            try
            {
                mLst.RemoveAll(p => p.xMonthPlan == xMonthPlan);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = '" + xSqlStr(xMonthPlan) + "'", false);
                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }





        // To save All performance of a Resource and Send to Database
        public static bool xSave(SqlConnection DBConn, TreeView TVMonthPlan, TreeView TVRes, Worksheet xWS)
        {
            try
            {
                string xResID9 = "";
                string xComp = "";
                if (TVMonthPlan.SelectedNode == null)
                {
                    return false;
                }
                string xMonthPlan = TVMonthPlan.SelectedNode.Name;
                if ((TVRes.SelectedNode == null) || (TVRes.SelectedNode.Level < 2))
                {
                    System.Windows.Forms.MessageBox.Show("Select Resource");
                    return false;
                }
                if (TVRes.SelectedNode.Level == 2)
                {
                    if (TVRes.SelectedNode.Nodes.Count > 1)
                    {
                        return false;
                    }
                    xResID9 = TVRes.SelectedNode.Name;
                    xComp = TVRes.SelectedNode.Nodes[0].Name;
                }
                else
                {
                    xResID9 = TVRes.SelectedNode.Parent.Name;
                    xComp = TVRes.SelectedNode.Name;
                }
                // The slice is removed before the sheet is parsed, so an exception from here up to
                // the upload leaves it missing from mLst while the table still holds it.
                mLst.RemoveAll(p => p.xMonthPlan == xMonthPlan && p.xResID == xResID9 && p.xComp == xComp);
                int xLastRow = xWS.GetUsedRange().BottomRowIndex;
                // Starts at row 0. The header row is dropped because its text does not resolve as
                // a processor name, and rows without a processor name, month or quantity are
                // dropped the same way.
                for (int i = 0; i <= xLastRow; i++)
                {
                    Row xR = xWS.Rows[i];
                    Processor xP = new();
                    if (Processors.xGetByName(xR[0].Value.ToString(), out xP))
                    {
                        ResProcMap xEntry = new();
                        xEntry.xProcessorID = xP.xID;
                        xEntry.xResID = xResID9;
                        xEntry.xComp = xComp;
                        // xID and xRemark are not set for these entries.
                        xEntry.xMonthPlan = TVMonthPlan.SelectedNode.Name;
                        string xMonth = "-";
                        // Converts the dash label written by PopSpShProcClubbed back into the
                        // stored month form. Rows whose label does not convert are skipped.
                        if (CalenderDays.DashToDBMonth(xR[1].Value.ToString(), out xMonth))
                        {
                            xEntry.xMonthExec = xMonth;
                            double xQty = 0;
                            if (double.TryParse(xR[2].Value.ToString(), out xQty))
                            {
                                xEntry.xQty = xQty;
                                mLst.Add(xEntry);
                            }
                        }
                    }
                }
                return UpLoad_MoRes_Comp(DBConn, xMonthPlan, xResID9, xComp);
            }
            catch
            {
                return false;
            }

        }




        /// <summary>
        /// Checks the cache only. Names are first turned into IDs, and the result is true if any
        /// entry has that processor, resource and exact composition.
        /// </summary>
        public static bool xValidateProcResComp(string ProcName, string ResName, string Comp)
        {
            try
            {
                string ProcId = Processors.xGetIDFromName(ProcName);
                string ResId = Resources.xGetIDFromName(ResName);
                return mLst.Exists(p => p.xProcessorID == ProcId && p.xResID == ResId && p.xComp == Comp);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with the given rows. A null connection keeps the change in memory
        /// only. Otherwise UpLoad rewrites the whole table from mLst. Passing mLst itself leaves it
        /// empty, because it is cleared before it is copied.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<ResProcMap> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            if (DBConn == null)
                return;
            UpLoad(DBConn);
        }

    }
}
