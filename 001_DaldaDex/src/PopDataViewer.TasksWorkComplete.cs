/*
 * Loads one of two SQL Server tables into a DevExpress worksheet: PopTask dumps every row of
 * dbo.PTM_PrjTask1 and PopWorkComplete every row of dbo.PTM_PrjWorkComplete. Each method first
 * refreshes static lookup collections (Resources, WorkFronts, Structures, and Phases for tasks)
 * from the same connection. It then reads all rows into a list and closes the reader. Only after
 * that does it rewrite the sheet inside a BeginUpdate/EndUpdate pair. Row 0 gets header text and
 * each record takes the next row, with some ID columns followed by a looked-up name, or a red "-"
 * when the lookup fails.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Rebuilds mWS as a flat 36-column table of tasks. The sheet is cleared first, so a second
        /// call replaces the previous content rather than appending to it. DBConn must be usable
        /// for the lookup downloads and for ExecuteReader.
        /// </summary>
        public static void PopTask(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // These four downloads come before anything else, because the write loop below
                // resolves phase, resource, work-front and structure names through these same
                // classes.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);
                // All rows are collected here first, so the reader is disposed before any
                // worksheet work starts.
                System.Collections.Generic.List<CQBClasses.Task> List = new System.Collections.Generic.List<CQBClasses.Task>();
                SqlCommand dbcmd;
                // With SELECT *, columns are fetched by name below. A name absent from the result
                // makes the reader indexer throw IndexOutOfRangeException, which ends the method
                // through the catch.
                dbcmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTask1", DBConn);
                dbcmd.CommandType = CommandType.Text;
                using (SqlDataReader dbRead = dbcmd.ExecuteReader())
                {
                    while (dbRead.Read())
                    {
                        CQBClasses.Task ta = new CQBClasses.Task();
                        // For text columns, a SQL NULL arrives as DBNull.Value, which is not null,
                        // so the branch runs. DBNull.ToString() then yields an empty string, which
                        // is what the Task field receives.
                        if (dbRead["xID"] != null)
                        {
                            ta.xID = dbRead["xID"].ToString();
                        }
                        if (dbRead["xPhaseID"] != null)
                        {
                            ta.xPhaseID = dbRead["xPhaseID"].ToString();
                        }
                        if (dbRead["xWFID9"] != null)
                        {
                            ta.xWFID9 = dbRead["xWFID9"].ToString();
                        }
                        if (dbRead["xItemID"] != null)
                        {
                            ta.xItemID = dbRead["xItemID"].ToString();
                        }
                        if (dbRead["xDateFrom"] != null)
                        {
                            ta.xDateFrom = dbRead["xDateFrom"].ToString();
                        }
                        if (dbRead["xDateTo"] != null)
                        {
                            ta.xDateTo = dbRead["xDateTo"].ToString();
                        }
                        if (dbRead["xRDFrom"] != DBNull.Value)
                        {
                            ta.xRDFrom = Convert.ToDouble(dbRead["xRDFrom"].ToString());
                        }
                        if (dbRead["xRDTo"] != DBNull.Value)
                        {
                            ta.xRDTo = Convert.ToDouble(dbRead["xRDTo"].ToString());
                        }
                        if (dbRead["xKMtrFrom"] != null)
                        {
                            ta.xKMtrFrom = dbRead["xKMtrFrom"].ToString();
                        }
                        if (dbRead["xKMtrTo"] != null)
                        {
                            ta.xKMtrTo = dbRead["xKMtrTo"].ToString();
                        }
                        if (dbRead["xQuantity"] != DBNull.Value)
                        {
                            ta.xQuantity = Convert.ToDouble(dbRead["xQuantity"].ToString());
                        }
                        if (dbRead["xAQuantity"] != DBNull.Value)
                        {
                            ta.xAQuantity = Convert.ToDouble(dbRead["xAQuantity"].ToString());
                        }
                        if (dbRead["xCompositionName"] != null)
                        {
                            ta.xCompositionName = dbRead["xCompositionName"].ToString();
                        }
                        if (dbRead["xSTId"] != null)
                        {
                            ta.xSTId = dbRead["xSTId"].ToString();
                        }
                        if (dbRead["xL"] != DBNull.Value)
                        {
                            ta.xL = Convert.ToDouble(dbRead["xL"].ToString());
                        }
                        if (dbRead["xW"] != DBNull.Value)
                        {
                            ta.xW = Convert.ToDouble(dbRead["xW"].ToString());
                        }
                        if (dbRead["xD"] != DBNull.Value)
                        {
                            ta.xD = Convert.ToDouble(dbRead["xD"].ToString());
                        }
                        if (dbRead["xNo"] != DBNull.Value)
                        {
                            ta.xNo = Convert.ToDouble(dbRead["xNo"].ToString());
                        }
                        if (dbRead["xUserId"] != null)
                        {
                            ta.xUserId = dbRead["xUserId"].ToString();
                        }
                        if (dbRead["xRemark"] != null)
                        {
                            ta.xRemark = dbRead["xRemark"].ToString();
                        }
                        if (dbRead["xIsComplete"] != DBNull.Value)
                        {
                            // A bit column's ToString gives "True" or "False", which
                            // Convert.ToBoolean parses. Any other text throws FormatException and
                            // ends the method through the catch.
                            ta.xIsComplete = Convert.ToBoolean(dbRead["xIsComplete"].ToString());
                        }
                        if (dbRead["V1"] != null)
                        {
                            ta.V1 = dbRead["V1"].ToString();
                        }
                        if (dbRead["V2"] != null)
                        {
                            ta.V2 = dbRead["V2"].ToString();
                        }
                        if (dbRead["V3"] != null)
                        {
                            ta.V3 = dbRead["V3"].ToString();
                        }
                        if (dbRead["V4"] != null)
                        {
                            ta.V4 = dbRead["V4"].ToString();
                        }
                        if (dbRead["V5"] != null)
                        {
                            ta.V5 = dbRead["V5"].ToString();
                        }
                        if (dbRead["V6"] != null)
                        {
                            ta.V6 = dbRead["V6"].ToString();
                        }
                        if (dbRead["V7"] != null)
                        {
                            ta.V7 = dbRead["V7"].ToString();
                        }
                        if (dbRead["V8"] != null)
                        {
                            ta.V8 = dbRead["V8"].ToString();
                        }
                        if (dbRead["V9"] != null)
                        {
                            ta.V9 = dbRead["V9"].ToString();
                        }
                        if (dbRead["xTimeStamp"] != null)
                        {
                            ta.xTimeStamp = dbRead["xTimeStamp"].ToString();
                        }
                        List.Add(ta);
                    }
                }// using sqlDataReader
                // r is the worksheet row index; row 0 is the header, so it starts at 0 and is
                // incremented before each record.
                int r = 0;
                // Suspends layout and redraw while many cells change; the matching EndUpdate is in
                // finally so it runs on every exit path.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes old values and cell formatting. Without it, rows
                // from a longer earlier result, or red fonts left by an earlier failed lookup,
                // would remain.
                mWS.GetUsedRange().Clear();
                // Header text goes in row 0, and these column indices must stay in step with the
                // indices written in the loop below.
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "xPhaseID";
                row[2].Value = "xPhaseName";
                row[3].Value = "xWFID9";
                row[4].Value = "xWFName";
                row[5].Value = "xItemID";
                row[6].Value = "xItemName";
                row[7].Value = "xDateFrom";
                row[8].Value = "xDateTo";
                row[9].Value = "xRDFrom";
                row[10].Value = "xRDTo";
                row[11].Value = "xKMtrFrom";
                row[12].Value = "xKMtrTo";
                row[13].Value = "xQuantity";
                row[14].Value = "xAQuantity";
                row[15].Value = "xCompositionName";
                row[16].Value = "xCTId";
                row[17].Value = "xSTId";
                row[18].Value = "xSTName";
                row[19].Value = "xL";
                row[20].Value = "xW";
                row[21].Value = "xD";
                row[22].Value = "xNo";
                row[23].Value = "xUserId";
                row[24].Value = "xRemark";
                row[25].Value = "xIsComplete";
                row[26].Value = "V1";
                row[27].Value = "V2";
                row[28].Value = "V3";
                row[29].Value = "V4";
                row[30].Value = "V5";
                row[31].Value = "V6";
                row[32].Value = "V7";
                row[33].Value = "V8";
                row[34].Value = "V9";
                row[35].Value = "xTimeStamp";
                // Argument 0 freezes up to the first row, so the header stays in view while
                // scrolling.
                mWS.FreezeRows(0);
                for (int i = 0; i < List.Count; i++)
                {
                    // Record i lands on sheet row i + 1; for example, the third task (i = 2) is
                    // written to mWS.Rows[3].
                    r++;
                    row = mWS.Rows[r];
                    row[0].Value = List[i].xID;
                    row[1].Value = List[i].xPhaseID;
                    // The object created here is replaced by the out argument. On a false return,
                    // the cell shows "-" in red so unresolved phase IDs stand out.
                    Phase ooPh = new Phase();
                    if (Phases.xGetByID(List[i].xPhaseID, out ooPh) == true)
                    {
                        row[2].Value = ooPh.xName;
                    }
                    else
                    {
                        row[2].Value = "-";
                        row[2].Font.Color = Color.Red;
                    }
                    // Same lookup pattern for the work front: the ID goes in column 3 and its
                    // name, or a red "-", in column 4.
                    row[3].Value = List[i].xWFID9;
                    WorkFront owf = new WorkFront();
                    if (WorkFronts.xGetByID(List[i].xWFID9, out owf) == true)
                    {
                        row[4].Value = owf.xName;
                    }
                    else
                    {
                        row[4].Value = "-";
                        row[4].Font.Color = Color.Red;
                    }
                    // Resource lookup by item ID fills column 6, with the same red "-" marker when
                    // nothing matches.
                    row[5].Value = List[i].xItemID;
                    CQBClasses.Resource oitm = new CQBClasses.Resource();
                    if (Resources.xGetByID(List[i].xItemID, out oitm) == true)
                    {
                        row[6].Value = oitm.xName;
                    }
                    else
                    {
                        row[6].Value = "-";
                        row[6].Font.Color = Color.Red;
                    }
                    row[7].Value = List[i].xDateFrom;
                    row[8].Value = List[i].xDateTo;
                    // Numeric fields are stored as numbers, so the spreadsheet can sort and sum
                    // them; the date and kilometre fields are written as the text read from the
                    // reader.
                    row[9].Value = List[i].xRDFrom;
                    row[10].Value = List[i].xRDTo;
                    row[11].Value = List[i].xKMtrFrom;
                    row[12].Value = List[i].xKMtrTo;
                    row[13].Value = List[i].xQuantity;
                    row[14].Value = List[i].xAQuantity;
                    row[15].Value = List[i].xCompositionName;
                    row[17].Value = List[i].xSTId;
                    // Structures uses GetByID rather than xGetByID, but the out/bool pattern and
                    // the red "-" fallback are the same.
                    Structure oStrs = new Structure();
                    if (Structures.GetByID(List[i].xSTId, out oStrs) == true)
                    {
                        row[18].Value = oStrs.xName;
                    }
                    else
                    {
                        row[18].Value = "-";
                        row[18].Font.Color = Color.Red;
                    }
                    row[19].Value = List[i].xL;
                    row[20].Value = List[i].xW;
                    row[21].Value = List[i].xD;
                    row[22].Value = List[i].xNo;
                    row[23].Value = List[i].xUserId;
                    row[24].Value = List[i].xRemark;
                    // The bool is stored as a spreadsheet boolean value, shown as TRUE or FALSE.
                    row[25].Value = List[i].xIsComplete;
                    row[26].Value = List[i].V1;
                    row[27].Value = List[i].V2;
                    row[28].Value = List[i].V3;
                    row[29].Value = List[i].V4;
                    row[30].Value = List[i].V5;
                    row[31].Value = List[i].V6;
                    row[32].Value = List[i].V7;
                    row[33].Value = List[i].V8;
                    row[34].Value = List[i].V9;
                    row[35].Value = List[i].xTimeStamp;
                }
                
            }
            catch
            {
                // Any exception from the downloads, reader, conversions or cell writes ends the
                // method with no message. Rows already written stay on the sheet.
                return;
            }
            finally
            {
                // Runs after normal completion, after the early return in catch, and after any
                // exception, so the document always resumes drawing.
                SpSh.Document.EndUpdate();
                
            }
        }

        /// <summary>
        /// Rebuilds mWS as a 19-column table of work-complete rows. It follows the same
        /// read-then-write order as PopTask, but with no phase lookup, and a failure is reported in
        /// a message box.
        /// </summary>
        public static void PopWorkComplete(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Loaded before the loop, which resolves structure, resource and work-front names
                // through these classes. Phases are not needed here.
                Structures.DownLoadByAln(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                System.Collections.Generic.List<WorkComplete> List = new System.Collections.Generic.List<WorkComplete>();
                SqlCommand dbcmd;
                // Columns are again fetched by name from SELECT *, so a renamed column surfaces as
                // an exception shown by the catch below.
                dbcmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWorkComplete", DBConn);
                dbcmd.CommandType = CommandType.Text;
                using (SqlDataReader dbRead = dbcmd.ExecuteReader())
                {
                    while (dbRead.Read())
                    {
                        WorkComplete wc = new WorkComplete();
                        // A SQL NULL in a text column is DBNull.Value, so these branches run and
                        // store DBNull.ToString(), an empty string.
                        if (dbRead["xID"] != null)
                        {
                            wc.xID = dbRead["xID"].ToString();
                        }
                        if (dbRead["xMonth"] != null)
                        {
                            wc.xMonth = dbRead["xMonth"].ToString();
                        }
                        if (dbRead["xWFID9"] != null)
                        {
                            wc.xWFID9 = dbRead["xWFID9"].ToString();
                        }
                        if (dbRead["xItemID"] != null)
                        {
                            wc.xItemID = dbRead["xItemID"].ToString();
                        }
                        // Numeric fields are skipped on DBNull, leaving the WorkComplete default.
                        // Other values are parsed from their culture-formatted text, so 0.75
                        // converts back to 0.75.
                        if (dbRead["xRDFrom"] != DBNull.Value)
                        {
                            wc.xRDFrom = Convert.ToDouble(dbRead["xRDFrom"].ToString());
                        }
                        if (dbRead["xRDTo"] != DBNull.Value)
                        {
                            wc.xRDTo = Convert.ToDouble(dbRead["xRDTo"].ToString());
                        }
                        if (dbRead["xKMtrFrom"] != null)
                        {
                            wc.xKMtrFrom = dbRead["xKMtrFrom"].ToString();
                        }
                        if (dbRead["xKMtrTo"] != null)
                        {
                            wc.xKMtrTo = dbRead["xKMtrTo"].ToString();
                        }
                        // xPCComplete is copied as stored; no scaling is applied, so a stored 75
                        // stays 75 on the sheet.
                        if (dbRead["xPCComplete"] != DBNull.Value)
                        {
                            wc.xPCComplete = Convert.ToDouble(dbRead["xPCComplete"].ToString());
                        }
                        if (dbRead["xSTId"] != null)
                        {
                            wc.xSTId = dbRead["xSTId"].ToString();
                        }
                        if (dbRead["xV1"] != null)
                        {
                            wc.xV1 = dbRead["xV1"].ToString();
                        }
                        if (dbRead["xV2"] != null)
                        {
                            wc.xV2 = dbRead["xV2"].ToString();
                        }
                        if (dbRead["xV3"] != null)
                        {
                            wc.xV3 = dbRead["xV3"].ToString();
                        }
                        if (dbRead["xV4"] != null)
                        {
                            wc.xV4 = dbRead["xV4"].ToString();
                        }
                        if (dbRead["xV5"] != null)
                        {
                            wc.xV5 = dbRead["xV5"].ToString();
                        }
                        if (dbRead["xRemark"] != null)
                        {
                            wc.xRemark = dbRead["xRemark"].ToString();
                        }
                        List.Add(wc);
                    }
                }// using sqlDataReader
                // Header occupies row 0; data rows start at index 1 after the first increment.
                int r = 0;
                SpSh.Document.BeginUpdate();
                // Clearing removes both values and formatting left by a previous fill, including
                // red "-" markers and rows beyond the new row count.
                mWS.GetUsedRange().Clear();
                // Header labels here must match the column indices written in the loop; some
                // labels differ from the field names, such as "Month" and "xST Name".
                Row row = mWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "Month";
                row[2].Value = "xWFID9";
                row[3].Value = "xWF";
                row[4].Value = "xItemID";
                row[5].Value = "xItem";
                row[6].Value = "xRDFrom";
                row[7].Value = "xRDTo";
                row[8].Value = "xKMtrFrom";
                row[9].Value = "xKMtrTo";             
                row[10].Value = "xPCComplete";
                row[11].Value = "xSTId";
                row[12].Value = "xST Name";
                row[13].Value = "xV1";
                row[14].Value = "xV2";
                row[15].Value = "xV3";
                row[16].Value = "xV4";
                row[17].Value = "xV5";
                row[18].Value = "xRemark";                
                // Keeps row 0 frozen at the top while scrolling.
                mWS.FreezeRows(0);
                for (int i = 0; i < List.Count; i++)
                {
                    // Record i goes to sheet row i + 1; for example, with 5 records, the last one
                    // (i = 4) lands on mWS.Rows[5].
                    r++;
                    row = mWS.Rows[r];
                    row[0].Value = List[i].xID;
                    row[1].Value = List[i].xMonth;
                    row[2].Value = List[i].xWFID9;
                    // The out argument replaces this instance. When no work front matches xWFID9,
                    // column 3 shows a red "-" instead of a name.
                    WorkFront wf = new WorkFront();
                    if (WorkFronts.xGetByID(List[i].xWFID9, out wf) == true)
                    {
                        row[3].Value = wf.xName;
                    }
                    else
                    {
                        row[3].Value = "-";
                        row[3].Font.Color = Color.Red;
                    }
                    row[4].Value = List[i].xItemID;
                    // Item lookup fills column 5 with the resource name, or a red "-" when the ID
                    // is not found.
                    CQBClasses.Resource itm = new CQBClasses.Resource();
                    if (Resources.xGetByID(List[i].xItemID, out itm) == true)
                    {
                        row[5].Value = itm.xName;
                    }
                    else
                    {
                        row[5].Value = "-";
                        row[5].Font.Color = Color.Red;
                    }
                    row[6].Value = List[i].xRDFrom;
                    row[7].Value = List[i].xRDTo;
                    row[8].Value = List[i].xKMtrFrom;
                    row[9].Value = List[i].xKMtrTo;
                    row[10].Value = List[i].xPCComplete;
                    row[11].Value = List[i].xSTId;
                    // Structure name goes in column 12, next to its ID in column 11, with the same
                    // red fallback.
                    Structure s = new Structure();
                    if (Structures.GetByID(List[i].xSTId, out s) == true)
                    {
                        row[12].Value = s.xName;
                    }
                    else
                    {
                        row[12].Value = "-";
                        row[12].Font.Color = Color.Red;
                    }
                    row[13].Value = List[i].xV1;
                    row[14].Value = List[i].xV2;
                    row[15].Value = List[i].xV3;
                    row[16].Value = List[i].xV4;
                    row[17].Value = List[i].xV5;
                    row[18].Value = List[i].xRemark;
                }
                
            }
            catch (Exception ex)
            {
                // Unlike PopTask, failures here are shown to the user by message text. The sheet
                // keeps whatever rows were written before the exception.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Always pairs the BeginUpdate above, including after the return in catch, so the
                // spreadsheet control resumes redrawing.
                SpSh.Document.EndUpdate();
                
            }
        }
    }

}
