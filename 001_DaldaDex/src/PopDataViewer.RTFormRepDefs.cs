/*
 * Fills a DevExpress worksheet with the rows of one of two SQL Server tables, dbo.PTM_RTFormDef912
 * or dbo.PTM_RTRepDef1, with one method per table. Each method runs a SELECT * on the caller's
 * connection, copies every record into a list of CQBClasses objects, then clears the sheet, writes
 * a header row at row 0 and writes one record per row below it. The form-definition method first
 * runs the DownLoad calls on Processors, Resources, WorkFronts and SSs. For each coded column it
 * writes a looked-up name beside the code and marks a failed lookup with a red dash. Both methods
 * end quietly on any exception, and a finally block calls EndUpdate.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using System.Xml.Serialization;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Button;
using Keys = System.Windows.Forms.Keys;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Works in two passes: it reads every PTM_RTFormDef912 row into FormDefs, then writes them
        /// out. The reader is therefore closed before any name lookup in the write pass runs.
        /// DBConn must already be open, because the command runs on it directly.
        /// </summary>
        public static void PopRTFormDef912(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // These DownLoad calls run before the sheet or the table is touched. The write
                // pass below resolves names through the same Processors, Resources and SSs
                // classes.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                
                WorkFronts.DownLoadAllAln(DBConn);
                SSs.DownLoad(DBConn);


                int CurrRow = 0;
                // BeginUpdate holds back the control's redrawing until the EndUpdate in the
                // finally block. That block runs on success and also after the catch, so the sheet
                // is released whichever way the method ends.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes old values and formatting. A name cell that gets
                // no lookup in this pass is left blank, not holding text or red colour from an
                // earlier load.
                mWS.GetUsedRange().Clear();
                Row R = mWS.Rows[0];
                // Header labels repeat the table's column names. Columns 3 and 4 get neither a
                // header nor data from this method.
                R[0].Value = "xId"; R[1].Value = "xStyleName"; R[2].Value = "xType";
                R[5].Value = "xItem"; R[6].Value = "xItem Name"; R[7].Value = "xItemComp";
                R[8].Value = "xRes"; R[9].Value = "xRes Name"; R[10].Value = "xResComp";
                R[11].Value = "xProc1"; R[12].Value = "xProc1 Name"; R[13].Value = "xProc2";
                R[14].Value = "xProc2 Name"; R[15].Value = "xProc3"; R[16].Value = "xProc3 Name";
                R[17].Value = "xProc11"; R[18].Value = "xProc11 Name"; R[19].Value = "xProc12";
                R[20].Value = "xProc12 Name"; R[21].Value = "xProc13"; R[22].Value = "xProc13 Name";
                R[23].Value = "xRowSeqNo"; R[24].Value = "xStyleSeqNo";

                // Freezes the top row so the header stays visible while the data rows scroll.
                mWS.FreezeRows(0);
                List<CQBClasses.RTFormDef912> FormDefs = new List<CQBClasses.RTFormDef912>();

                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_RTFormDef912", DBConn)
                {
                    CommandType = CommandType.Text
                };

                // Each record becomes one RTFormDef912. The using block closes the reader even
                // when a conversion inside the loop throws.
                using (SqlDataReader R0 = Cmd.ExecuteReader())
                {
                    while (R0.Read())
                    {
                        CQBClasses.RTFormDef912 FormDef = new CQBClasses.RTFormDef912();
                        // For a SQL NULL the indexer yields DBNull.Value, and DBNull's ToString is
                        // the empty string, so a NULL text column arrives in the object as an
                        // empty string.
                        if (R0["xId"] != null)
                            FormDef.xID = R0["xId"].ToString();
                        if (R0["xStyleName"] != null)
                            FormDef.xStyleName = R0["xStyleName"].ToString();
                        if (R0["xType"] != null)
                            FormDef.xType = R0["xType"].ToString();
                        // The sequence numbers are checked against DBNull. A NULL leaves the field
                        // at the new object's initial value instead of making Convert.ToInt32
                        // throw.
                        if (R0["xRowSeqNo"] != DBNull.Value)
                            FormDef.xRowSeqNo = System.Convert.ToInt32(R0["xRowSeqNo"]);
                        if (R0["xStyleSeqNo"] != DBNull.Value)
                            FormDef.xStyleSeqNo = System.Convert.ToInt32(R0["xStyleSeqNo"]);
                        // Each coded column is trimmed and wrapped in an RTColumn together with
                        // its own column name. For example, " 123 " is stored as "123".
                        if (R0["xItem"] != null)
                            FormDef.xItemID = new CQBClasses.RTColumn(R0["xItem"].ToString().Trim(), "xItem");
                        if (R0["xItemComp"] != null)
                            FormDef.xItemComp = new CQBClasses.RTColumn(R0["xItemComp"].ToString().Trim(), "xItemComp");
                        if (R0["xRes"] != null)
                            FormDef.xResID = new CQBClasses.RTColumn(R0["xRes"].ToString().Trim(), "xRes");
                        if (R0["xResComp"] != null)
                            FormDef.xResComp = new CQBClasses.RTColumn(R0["xResComp"].ToString().Trim(), "xResComp");
                        if (R0["xProc1"] != null)
                            FormDef.xProc1 = new CQBClasses.RTColumn(R0["xProc1"].ToString().Trim(), "xProc1");

                        if (R0["xProc2"] != null)
                            FormDef.xProc2 = new CQBClasses.RTColumn(R0["xProc2"].ToString().Trim(), "xProc2");

                        if (R0["xProc3"] != null)
                            FormDef.xProc3 = new CQBClasses.RTColumn(R0["xProc3"].ToString().Trim(), "xProc3");

                        if (R0["xProc11"] != null)
                            FormDef.xProc11 = new CQBClasses.RTColumn(R0["xProc11"].ToString().Trim(), "xProc11");

                        if (R0["xProc12"] != null)
                            FormDef.xProc12 = new CQBClasses.RTColumn(R0["xProc12"].ToString().Trim(), "xProc12");

                        if (R0["xProc13"] != null)
                            FormDef.xProc13 = new CQBClasses.RTColumn(R0["xProc13"].ToString().Trim(), "xProc13");

                        FormDefs.Add(FormDef);
                    }
                }

                // CurrRow is increased before each write, so record cX lands on sheet row cX + 1.
                // With three records they fill rows 1, 2 and 3 under the header. The order is
                // whatever the reader returns, because the query has no ORDER BY.
                for (int cX = 0; cX < FormDefs.Count; cX++)
                {
                   
                    CurrRow = CurrRow + 1;
                    R = mWS.Rows[CurrRow];
                    R[0].Value = FormDefs[cX].xID;
                    R[1].Value = FormDefs[cX].xStyleName;
                    R[2].Value = FormDefs[cX].xType;
                    // The code always goes into column 5. Its name cell, column 6, is filled only
                    // when xIsAlive is true and is otherwise left blank.
                    R[5].Value = FormDefs[cX].xItemID.xName;

                    if (FormDefs[cX].xItemID.xIsAlive == true)
                    {
                        // The length of the record's own xId chooses the lookup source for every
                        // coded column in the row. Exactly 9 characters uses SSs.GetNameFromID,
                        // and any other length uses Resources here. For example, a 9-character xId
                        // sends the item code to SSs, while an 8-character one sends it to
                        // Resources.
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            // The seed "-" is always overwritten, because an out argument must be
                            // assigned by the callee. The cell therefore shows only what the
                            // lookup hands back.
                            string AType = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xItemID.xName, out AType))
                            {
                                R[6].Value = AType;
                            }
                            else
                            {
                                // A failed lookup writes a dash and turns the cell text red, so an
                                // unresolved code stands out from the resolved names.
                                R[6].Value = "-";
                                R[6].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string Processorss = "-";
                            // Non-9-character ids resolve the item code through Resources, unlike
                            // the process columns further down, which use Processors.
                            if (Resources.xGetNameFromID(FormDefs[cX].xItemID.xName, out Processorss))
                            {
                                R[6].Value = Processorss;
                            }
                            else
                            {
                                R[6].Value = "-";
                                R[6].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }
                    // xItemComp and xResComp, in columns 7 and 10, are copied as they are with no
                    // name lookup.
                    R[7].Value = FormDefs[cX].xItemComp.xName;

                    // The resource code follows the item's pattern: code in column 8, name in
                    // column 9. A 9-character xId uses SSs and any other length uses Resources.
                    R[8].Value = FormDefs[cX].xResID.xName;
                    if (FormDefs[cX].xResID.xIsAlive == true)
                    {
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            string RTyp = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xResID.xName, out RTyp))
                            {
                                R[9].Value = RTyp;
                            }
                            else
                            {
                                R[9].Value = "-"; R[9].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string Rt = "-";
                            if (Resources.xGetNameFromID(FormDefs[cX].xResID.xName, out Rt))
                            {
                                R[9].Value = Rt;
                            }
                            else
                            {
                                R[9].Value = "-";
                                R[9].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }
                    R[10].Value = FormDefs[cX].xResComp.xName;
                    // The six process columns share one layout: the code sits at an odd index from
                    // 11 to 21 and the name goes one column to its right. For ids that are not 9
                    // characters long, the lookup goes to Processors rather than Resources.
                    R[11].Value = FormDefs[cX].xProc1.xName;
                    if (FormDefs[cX].xProc1.xIsAlive == true)
                    {
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            string Ptyp = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xProc1.xName, out Ptyp))
                            {
                                R[12].Value = Ptyp;
                            }
                            else
                            {
                                R[12].Value = "-";
                                R[12].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string Processs = "-";
                            // Processors.xGetNameFromID resolves process codes for ids of any
                            // length other than 9. A false return gives the red dash.
                            if (Processors.xGetNameFromID(FormDefs[cX].xProc1.xName, out Processs))
                            {
                                R[12].Value = Processs;
                            }
                            else
                            {
                                R[12].Value = "-";
                                R[12].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }
                    // xProc2 uses columns 13 and 14 and follows the same rules as xProc1.
                    R[13].Value = FormDefs[cX].xProc2.xName;
                    if (FormDefs[cX].xProc2.xIsAlive == true)
                    {
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            string P2typ = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xProc2.xName, out P2typ))
                            {
                                R[14].Value = P2typ;
                            }
                            else
                            {
                                R[14].Value = "-";
                                R[14].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string Procs = "-";
                            if (Processors.xGetNameFromID(FormDefs[cX].xProc2.xName, out Procs))
                            {
                                R[14].Value = Procs;
                            }
                            else
                            {
                                R[14].Value = "-";
                                R[14].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }
                    // xProc3 uses columns 15 and 16 and follows the same rules as xProc1.
                    R[15].Value = FormDefs[cX].xProc3.xName;
                    if (FormDefs[cX].xProc3.xIsAlive == true)
                    {
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            string P3typ = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xProc3.xName, out P3typ))
                            {
                                R[16].Value = P3typ;
                            }
                            else
                            {
                                R[16].Value = "-";
                                R[16].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string Proces = "-";
                            if (Processors.xGetNameFromID(FormDefs[cX].xProc3.xName, out Proces))
                            {
                                R[16].Value = Proces;
                            }
                            else
                            {
                                R[16].Value = "-";
                                R[16].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }
                    // xProc11 to xProc13 fill columns 17 to 22, split between SSs and Processors
                    // the same way as xProc1 to xProc3.
                    R[17].Value = FormDefs[cX].xProc11.xName;
                    if (FormDefs[cX].xProc11.xIsAlive == true)
                    {
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            string P11typ = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xProc11.xName, out P11typ))
                            {
                                R[18].Value = P11typ;
                            }
                            else
                            {
                                R[18].Value = "-"; R[18].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string P11s = "-";
                            if (Processors.xGetNameFromID(FormDefs[cX].xProc11.xName, out P11s))
                            {
                                R[18].Value = P11s;
                            }
                            else
                            {
                                R[18].Value = "-";
                                R[18].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }
                    // xProc12 uses columns 19 and 20.
                    R[19].Value = FormDefs[cX].xProc12.xName;
                    if (FormDefs[cX].xProc12.xIsAlive == true)
                    {
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            string P12typ = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xProc12.xName, out P12typ))
                            {
                                R[20].Value = P12typ;
                            }
                            else
                            {
                                R[20].Value = "-";
                                R[20].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string p12s = "-";
                            if (Processors.xGetNameFromID(FormDefs[cX].xProc12.xName, out p12s))
                            {
                                R[20].Value = p12s;
                            }
                            else
                            {
                                R[20].Value = "-";
                                R[20].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }
                    // xProc13 uses columns 21 and 22, the last code and name pair in the row.
                    R[21].Value = FormDefs[cX].xProc13.xName;
                    if (FormDefs[cX].xProc13.xIsAlive == true)
                    {
                        if (FormDefs[cX].xID.Length == 9)
                        {
                            string P13typ = "-";
                            if (SSs.GetNameFromID(FormDefs[cX].xProc13.xName, out P13typ))
                            {
                                R[22].Value = P13typ;

                            }
                            else
                            {
                                R[22].Value = "-";
                                R[22].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            string P13s = "-";
                            if (Processors.xGetNameFromID(FormDefs[cX].xProc13.xName, out P13s))
                            {
                                R[22].Value = P13s;
                            }
                            else
                            {
                                R[22].Value = "-";
                                R[22].Font.Color = System.Drawing.Color.Red;
                            }
                        }
                    }

                    // The sequence numbers go last, in columns 23 and 24, written as numbers
                    // rather than text.
                    R[23].Value = FormDefs[cX].xRowSeqNo;
                    R[24].Value = FormDefs[cX].xStyleSeqNo;

                }
                
            }
            catch
            {
                    // Any exception, whether from the loads, the query, a conversion or a sheet
                    // write, ends the method silently. Rows already written stay on the sheet, and
                    // the finally block still runs.
                    return;
            }
            finally
            {
                // Releases the update begun before the header was written, so the control redraws
                // once with every row in place.
                SpSh.Document.EndUpdate();
            }
        }
   
        /// <summary>
        /// Follows the same read-then-write shape for dbo.PTM_RTRepDef1. Every column is copied
        /// straight to the sheet, with no DownLoad calls and no name lookups. DBConn must already
        /// be open.
        /// </summary>
        public static void  PopRTRepDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.RTRepDef1> RepDefs = new List<CQBClasses.RTRepDef1>();

                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_RTRepDef1", DBConn)
                {
                    CommandType = CommandType.Text
                };

                // The using block closes the reader even if a row's conversion throws partway
                // through the loop.
                using (SqlDataReader R0 = Cmd.ExecuteReader())
                {
                    while (R0.Read())
                    {
                        CQBClasses.RTRepDef1 x1 = new CQBClasses.RTRepDef1();
                        // A SQL NULL comes back as DBNull.Value, whose ToString is the empty
                        // string, so NULL text columns end up as empty strings.
                        if (R0["xID"] != null)
                            x1.xID = R0["xID"].ToString();

                        if (R0["xName"] != null)
                            x1.xName = R0["xName"].ToString();

                        if (R0["xProcSS"] != null)
                            x1.xProcSS = R0["xProcSS"].ToString();

                        if (R0["xRes1SS"] != null)
                            x1.xRes1SS = R0["xRes1SS"].ToString();
                        if (R0["xRes2SS"] != null)
                            x1.xRes2SS = R0["xRes2SS"].ToString();
                        if (R0["xItemSS"] != null)
                            x1.xItemSS = R0["xItemSS"].ToString();

                        // xSeqNo is turned into text before Convert.ToInt32, so the stored value
                        // must parse as a whole number. "12" gives 12, but text that does not
                        // parse throws FormatException, and the catch below then ends the whole
                        // load.
                        if (R0["xSeqNo"] != DBNull.Value)
                            x1.xSeqNo = System.Convert.ToInt32(R0["xSeqNo"].ToString());

                        RepDefs.Add(x1);
                    }
                }
                int CurrRow = 0;
                // Here the sheet is cleared only after the query has been read in full. A failure
                // while reading therefore leaves the sheet's previous contents untouched.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row R = mWS.Rows[0];
                // Seven header cells, columns 0 to 6, in the same order as the values written for
                // each record below.
                R[0].Value = "xID"; R[1].Value = "xName";
                R[2].Value = "xProcSS"; R[3].Value = "xRes1SS";R[4].Value = "xRes2SS";
                R[5].Value = "xItemSS"; R[6].Value = "xSeqNo";
                // Freezes the top row so the header stays in view.
                mWS.FreezeRows(0);
               
                // Writes one record per row from row 1 down, numbered the same way as the
                // form-definition sheet: record cX goes to row cX + 1.
                for (int cX = 0; cX < RepDefs.Count; cX++)
                {
                    
                    CurrRow = CurrRow + 1;
                    R = mWS.Rows[CurrRow];
                    R[0].Value = RepDefs[cX].xID;
                    R[1].Value = RepDefs[cX].xName;
                    R[2].Value = RepDefs[cX].xProcSS;
                    R[3].Value = RepDefs[cX].xRes1SS;
                    R[4].Value = RepDefs[cX].xRes2SS;
                    R[5].Value = RepDefs[cX].xItemSS;
                    // xSeqNo is written as a number. A NULL in the table leaves whatever value the
                    // new RTRepDef1 started with.
                    R[6].Value = RepDefs[cX].xSeqNo;
                   
                }

            }
            catch
            {
                // Any exception ends the load with no message. Rows written up to that point stay
                // on the sheet.
                return;
            }
            finally
            {
                // EndUpdate runs whichever way the try block ends, closing the batch of sheet
                // edits.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
