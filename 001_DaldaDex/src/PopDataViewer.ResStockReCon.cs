/*
 * Loads four tables from SQL Server and writes each into a DevExpress worksheet as a flat grid
 * with a header row. Every method follows the same path: it loads the processor and resource
 * lookups, reads every row of one table into a list of typed objects, clears the sheet and writes
 * the header, then writes one sheet row per object. Each ID column is followed by a name column
 * resolved through the lookups, and an ID that does not resolve shows a red "-". Any exception is
 * shown in a message box, and the spreadsheet's batch update is closed in a finally block.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Fills mWS with every row of dbo.PTM_ResStock, laid out as 14 columns, with processor and
        /// resource names placed next to their IDs. The TV argument is not used here.
        /// </summary>
        public static void PopResStock(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // The lookups are loaded before the reader opens. Unless multiple active result
                // sets are enabled, a SqlConnection cannot run another command while a reader is
                // open on it.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                List<CQBClasses.ResStock> List = new List<CQBClasses.ResStock>();

                // SELECT * means columns are matched by name below. A column missing from the
                // table makes the reader indexer throw, and the whole load ends in the catch.
                SqlCommand SQLdbCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStock", DBConn);
                SQLdbCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rd = SQLdbCommand.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        ResStock Cs = new ResStock();
                        // SqlDataReader returns DBNull.Value, not null, for a database NULL, so
                        // this test always passes. A NULL becomes an empty string through
                        // ToString.
                        if (rd["xID"] != null)
                        {
                            Cs.xID = rd["xID"].ToString();
                        }
                        if (rd["xDate"] != null)
                        {
                            Cs.xDate = rd["xDate"].ToString();
                        }
                        if (rd["xProcID"] != null)
                        {
                            Cs.xProcID = rd["xProcID"].ToString();
                        }
                        if (rd["xResID"] != null)
                        {
                            Cs.xResID = rd["xResID"].ToString();
                        }
                        // A quantity that is not a number throws here. The catch then shows the
                        // error and abandons the entire load, not just this row.
                        if (rd["xQty"] != DBNull.Value)
                        {
                            Cs.xQty = Convert.ToDouble(rd["xQty"].ToString());
                        }
                        if (rd["xV1"] != null)
                        {
                            Cs.xV1 = rd["xV1"].ToString();
                        }
                        if (rd["xV2"] != null)
                        {
                            Cs.xV2 = rd["xV2"].ToString();
                        }
                        if (rd["xV3"] != null)
                        {
                            Cs.xV3 = rd["xV3"].ToString();
                        }
                        if (rd["xRemark"] != null)
                        {
                            Cs.xRemark = rd["xRemark"].ToString();
                        }
                        if (rd["xStyleID"] != null)
                        {
                            Cs.xStyleID = rd["xStyleID"].ToString();
                        }
                        if (rd["xTimeStamp"] != null)
                        {
                            Cs.xTimeStamp = rd["xTimeStamp"].ToString();
                        }
                        if (rd["xUserId"] != null)
                        {
                            Cs.xUserId = rd["xUserId"].ToString();
                        }

                        // All rows are buffered before any cell is written, so the reader is
                        // closed before the sheet work and the name lookups begin.
                        List.Add(Cs);
                    }
                }

                int vRow = 0;

                // BeginUpdate batches the cell writes into one refresh. The matching EndUpdate
                // runs in the finally block, even when the fill fails partway.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes both the old values and the red fonts left by a
                // previous load, so a shorter result leaves no stale rows behind.
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row RowS;

                // Header indexes must stay in step with the indexes written in the loop below.
                // Column 1 is headed "xMonth" but holds the xDate value.
                RowS = mWS.Rows[0];
                RowS[0].Value = "xID";
                RowS[1].Value = "xMonth";
                RowS[2].Value = "xProcID";
                RowS[3].Value = "xProc Name";
                RowS[4].Value = "xResID";
                RowS[5].Value = "xRes";
                RowS[6].Value = "xQty";
                RowS[7].Value = "xV1";
                RowS[8].Value = "xV2";
                RowS[9].Value = "xV3";
                RowS[10].Value = "xRemark";
                RowS[11].Value = "xStyleID";
                RowS[12].Value = "xTimeStamp";
                RowS[13].Value = "xUserId";

                // Freezing at row offset 0 keeps the header row in view while the data scrolls.
                mWS.FreezeRows(0);

                // vRow is incremented before it is used, so list item i lands on sheet row i + 1.
                // For example, three items fill rows 1, 2 and 3 under the header.
                for (int i = 0; i < List.Count; i++)
                {
                    vRow++;

                    RowS = mWS.Rows[vRow];
                    RowS[0].Value = List[i].xID;
                    RowS[1].Value = List[i].xDate;
                    RowS[2].Value = List[i].xProcID;

                    CQBClasses.Processor a = new CQBClasses.Processor();
                    // xGetByID's out argument replaces the Processor created on the line above.
                    // Only the boolean result decides whether a name or the red "-" is written.
                    if (Processors.xGetByID(List[i].xProcID, out a))
                    {
                        RowS[3].Value = a.xName;
                    }
                    else
                    {
                        // An unresolved processor ID keeps its raw value in column 2, while column
                        // 3 shows "-" in red so the broken reference stands out.
                        RowS[3].Value = "-";
                        RowS[3].Font.Color = System.Drawing.Color.Red;
                    }
                    RowS[4].Value = List[i].xResID;

                    CQBClasses.Resource b = new CQBClasses.Resource();
                    if (Resources.xGetByID(List[i].xResID, out b))
                    {
                        RowS[5].Value = b.xName;
                    }
                    else
                    {
                        RowS[5].Value = "-";
                        RowS[5].Font.Color = System.Drawing.Color.Red;
                    }

                    // A row whose xQty was NULL was never assigned one, so it shows whatever value
                    // a new ResStock starts with.
                    RowS[6].Value = List[i].xQty;
                    RowS[7].Value = List[i].xV1;
                    RowS[8].Value = List[i].xV2;
                    RowS[9].Value = List[i].xV3;
                    RowS[10].Value = List[i].xRemark;
                    RowS[11].Value = List[i].xStyleID;
                    RowS[12].Value = List[i].xTimeStamp;
                    RowS[13].Value = List[i].xUserId;
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown. Rows already written before the failure stay on the
                // sheet.
                MessageBox.Show(ex.Message);

            }
            finally
            {
                // The finally block ends the batch on both the success and the failure path, so
                // the control resumes drawing.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Fills mWS from dbo.PTM_ResReCon, laid out as 10 columns, with two quantity columns and
        /// lookup names for the processor and resource IDs. The steps and failure handling match
        /// PopResStock.
        /// </summary>
        public static void PopResReCon(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                List<CQBClasses.ResReCon> List = new List<CQBClasses.ResReCon>();

                SqlCommand SQLdbCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResReCon", DBConn);
                SQLdbCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rd = SQLdbCommand.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        ResReCon Cs = new ResReCon();
                        // As in PopResStock, a NULL in any column tested against null becomes an
                        // empty string, because the reader yields DBNull.Value rather than null.
                        if (rd["xID"] != null)
                        {
                            Cs.xID = rd["xID"].ToString();
                        }
                        if (rd["xProcID"] != null)
                        {
                            Cs.xProcID = rd["xProcID"].ToString();
                        }
                        if (rd["xResID"] != null)
                        {
                            Cs.xResID = rd["xResID"].ToString();
                        }
                        // Both quantities go through text to double conversion. A value that does
                        // not parse throws and abandons the whole load through the catch.
                        if (rd["xQtyA"] != DBNull.Value)
                        {
                            Cs.xQtyA = Convert.ToDouble(rd["xQtyA"].ToString());
                        }
                        if (rd["xQtyReCon"] != DBNull.Value)
                        {
                            Cs.xQtyReCon = Convert.ToDouble(rd["xQtyReCon"].ToString());
                        }
                        if (rd["xV1"] != null)
                        {
                            Cs.xV1 = rd["xV1"].ToString();
                        }
                        if (rd["xV2"] != null)
                        {
                            Cs.xV2 = rd["xV2"].ToString();
                        }
                        if (rd["xV3"] != null)
                        {
                            Cs.xV3 = rd["xV3"].ToString();
                        }

                        List.Add(Cs);
                    }
                }

                int vRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row RowS;

                // The ten header cells map to indexes 0 through 9 in the loop. Adding a field
                // means shifting every later index in both places.
                RowS = mWS.Rows[0];
                RowS[0].Value = "xID";
                RowS[1].Value = "xProcID";
                RowS[2].Value = "xProc Name";
                RowS[3].Value = "xResID";
                RowS[4].Value = "xRes";
                RowS[5].Value = "xQtyA";
                RowS[6].Value = "xQtyReCon";
                RowS[7].Value = "xV1";
                RowS[8].Value = "xV2";
                RowS[9].Value = "xV3";

                mWS.FreezeRows(0);

                for (int i = 0; i < List.Count; i++)
                {
                    vRow++;

                    RowS = mWS.Rows[vRow];
                    RowS[0].Value = List[i].xID;
                    RowS[1].Value = List[i].xProcID;

                    CQBClasses.Processor a = new CQBClasses.Processor();
                    // A processor ID that is not found gives a red "-" in column 2. The raw ID
                    // stays in column 1.
                    if (Processors.xGetByID(List[i].xProcID, out a))
                    {
                        RowS[2].Value = a.xName;
                    }
                    else
                    {
                        RowS[2].Value = "-";
                        RowS[2].Font.Color = System.Drawing.Color.Red;
                    }
                    RowS[3].Value = List[i].xResID;

                    CQBClasses.Resource b = new CQBClasses.Resource();
                    // Resource names come from the Resources cache filled at the start of this
                    // method.
                    if (Resources.xGetByID(List[i].xResID, out b))
                    {
                        RowS[4].Value = b.xName;
                    }
                    else
                    {
                        RowS[4].Value = "-";
                        RowS[4].Font.Color = System.Drawing.Color.Red;
                    }

                    // A quantity that was NULL in the database keeps the default of a new
                    // ResReCon, because the assignment above is skipped.
                    RowS[5].Value = List[i].xQtyA;
                    RowS[6].Value = List[i].xQtyReCon;
                    RowS[7].Value = List[i].xV1;
                    RowS[8].Value = List[i].xV2;
                    RowS[9].Value = List[i].xV3;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Fills mWS from dbo.PTM_ResStockFormDef, laid out as six columns that pair each style
        /// with its processor and resource. Every field is taken as text, so no row can fail on
        /// number conversion. The load can still fail on the database call or on a missing column.
        /// </summary>
        public static void PopResStockFormDef(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                List<CQBClasses.ResStockFormDef> List = new List<CQBClasses.ResStockFormDef>();

                SqlCommand SQLdbCommand = new SqlCommand("SELECT * FROM dbo.PTM_ResStockFormDef", DBConn);
                SQLdbCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rd = SQLdbCommand.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        ResStockFormDef Cs = new ResStockFormDef();
                        // Every field here is tested against null, which a reader value never is,
                        // so each NULL is stored as an empty string.
                        if (rd["xID"] != null)
                        {
                            Cs.xID = rd["xID"].ToString();
                        }
                        if (rd["xStyleName"] != null)
                        {
                            Cs.xStyleName = rd["xStyleName"].ToString();
                        }
                        if (rd["xProcID"] != null)
                        {
                            Cs.xProcID = rd["xProcID"].ToString();
                        }
                        if (rd["xResID"] != null)
                        {
                            Cs.xResID = rd["xResID"].ToString();
                        }

                        List.Add(Cs);
                    }
                }

                int vRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row RowS;

                // This sheet heads the resource name column "xRes Name", while PopResStock and
                // PopResReCon use "xRes".
                RowS = mWS.Rows[0];
                RowS[0].Value = "xID";
                RowS[1].Value = "xStyleName";
                RowS[2].Value = "xProcID";
                RowS[3].Value = "xProc Name";
                RowS[4].Value = "xResID";
                RowS[5].Value = "xRes Name";

                mWS.FreezeRows(0);

                for (int i = 0; i < List.Count; i++)
                {
                    vRow++;

                    RowS = mWS.Rows[vRow];
                    RowS[0].Value = List[i].xID;
                    RowS[1].Value = List[i].xStyleName;
                    RowS[2].Value = List[i].xProcID;

                    CQBClasses.Processor a = new CQBClasses.Processor();
                    // A failed processor lookup colours only this one cell red. The style and ID
                    // cells keep the default font.
                    if (Processors.xGetByID(List[i].xProcID, out a))
                    {
                        RowS[3].Value = a.xName;
                    }
                    else
                    {
                        RowS[3].Value = "-";
                        RowS[3].Font.Color = System.Drawing.Color.Red;
                    }
                    RowS[4].Value = List[i].xResID;

                    CQBClasses.Resource b = new CQBClasses.Resource();
                    // Column 5 gets the resource name, or a red "-" when xResID is empty or
                    // unknown to the Resources cache.
                    if (Resources.xGetByID(List[i].xResID, out b))
                    {
                        RowS[5].Value = b.xName;
                    }
                    else
                    {
                        RowS[5].Value = "-";
                        RowS[5].Font.Color = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Fills mWS from dbo.PTM_MoApp_DLImage with 15 columns. It resolves four IDs to names: the
        /// work front through WorkFronts, both xItem and xRes through Resources, and xProcessor
        /// through Processors.
        /// </summary>
        public static void PopDLImage(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                // The work front lookup is loaded before the reader opens, for the same
                // one-open-reader reason as the other two lookups.
                WorkFronts.DownLoadAllAln(DBConn);

                List<CQBClasses.MoApp_DLImage> List = new List<CQBClasses.MoApp_DLImage>();

                SqlCommand SQLdbCommand = new SqlCommand("SELECT * FROM dbo.PTM_MoApp_DLImage", DBConn);
                SQLdbCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rd = SQLdbCommand.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        MoApp_DLImage Cs = new MoApp_DLImage();
                        // The text fields use a null test that always passes, while the four
                        // numeric fields below test for DBNull.Value. Only the numeric fields can
                        // stay unset.
                        if (rd["xWF"] != null)
                        {
                            Cs.xWF = rd["xWF"].ToString();
                        }
                        if (rd["xItem"] != null)
                        {
                            Cs.xItem = rd["xItem"].ToString();
                        }
                        if (rd["xRes"] != null)
                        {
                            Cs.xRes = rd["xRes"].ToString();
                        }
                        if (rd["xProcessor"] != null)
                        {
                            Cs.xProcessor = rd["xProcessor"].ToString();
                        }
                        if (rd["xImageId"] != null)
                        {
                            Cs.xImageId = rd["xImageId"].ToString();
                        }
                        if (rd["xSender"] != null)
                        {
                            Cs.xSender = rd["xSender"].ToString();
                        }
                        if (rd["xKMtr"] != null)
                        {
                            Cs.xKMtr = rd["xKMtr"].ToString();
                        }
                        // xL, xB and xD go through text to double conversion. A value that does
                        // not parse throws, and the catch abandons the whole sheet.
                        if (rd["xL"] != DBNull.Value)
                        {
                            Cs.xL = Convert.ToDouble(rd["xL"].ToString());
                        }
                        if (rd["xB"] != DBNull.Value)
                        {
                            Cs.xB = Convert.ToDouble(rd["xB"].ToString());
                        }
                        if (rd["xD"] != DBNull.Value)
                        {
                            Cs.xD = Convert.ToDouble(rd["xD"].ToString());
                        }
                        // Convert.ToInt16 accepts only whole numbers from -32768 to 32767. A value
                        // of 40000 throws OverflowException, and text such as "2.5" throws
                        // FormatException, either of which abandons the whole load.
                        if (rd["xV1"] != DBNull.Value)
                        {
                            Cs.xV1 = Convert.ToInt16(rd["xV1"].ToString());
                        }

                        List.Add(Cs);
                    }
                }

                int vRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row RowS;

                // The header has 15 cells, indexes 0 through 14. Name columns sit directly after
                // the ID they describe, at indexes 1, 3, 5 and 7.
                RowS = mWS.Rows[0];
                RowS[0].Value = "xWF";
                RowS[1].Value = "xWFName";
                RowS[2].Value = "xItem";
                RowS[3].Value = "xItemName";
                RowS[4].Value = "xRes";
                RowS[5].Value = "xResName";
                RowS[6].Value = "xProcessor";
                RowS[7].Value = "xProcessorName";
                RowS[8].Value = "xImageId";
                RowS[9].Value = "xSender";
                RowS[10].Value = "xKMtr";
                RowS[11].Value = "xL";
                RowS[12].Value = "xB";
                RowS[13].Value = "xD";
                RowS[14].Value = "xV1";

                mWS.FreezeRows(0);

                for (int i = 0; i < List.Count; i++)
                {
                    vRow++;

                    RowS = mWS.Rows[vRow];
                    RowS[0].Value = List[i].xWF;

                    // The work front type comes from the DrareRel namespace, not from CQBClasses
                    // like the other lookups, and its name goes into column 1.
                    DrareRel.WorkFront a = new DrareRel.WorkFront();
                    if (WorkFronts.xGetByID(List[i].xWF, out a))
                    {
                        RowS[1].Value = a.xName;
                    }
                    else
                    {
                        RowS[1].Value = "-";
                        RowS[1].Font.Color = System.Drawing.Color.Red;
                    }

                    RowS[2].Value = List[i].xItem;

                    CQBClasses.Resource d = new CQBClasses.Resource();
                    // xItem is looked up in the same Resources cache as xRes. Item and resource
                    // IDs therefore share one catalogue, and each miss shows a red "-".
                    if (Resources.xGetByID(List[i].xItem, out d))
                    {
                        RowS[3].Value = d.xName;
                    }
                    else
                    {
                        RowS[3].Value = "-";
                        RowS[3].Font.Color = System.Drawing.Color.Red;
                    }

                    RowS[4].Value = List[i].xRes;

                    CQBClasses.Resource b = new CQBClasses.Resource();
                    if (Resources.xGetByID(List[i].xRes, out b))
                    {
                        RowS[5].Value = b.xName;
                    }
                    else
                    {
                        RowS[5].Value = "-";
                        RowS[5].Font.Color = System.Drawing.Color.Red;
                    }

                    RowS[6].Value = List[i].xProcessor;

                    CQBClasses.Processor c = new CQBClasses.Processor();
                    // The processor lookup writes column 7. Each of the four lookups colours only
                    // its own name cell on a miss.
                    if (Processors.xGetByID(List[i].xProcessor, out c))
                    {
                        RowS[7].Value = c.xName;
                    }
                    else
                    {
                        RowS[7].Value = "-";
                        RowS[7].Font.Color = System.Drawing.Color.Red;
                    }

                    RowS[8].Value = List[i].xImageId;
                    RowS[9].Value = List[i].xSender;
                    RowS[10].Value = List[i].xKMtr;
                    // These three doubles and the Int16 below are written as numbers. A NULL in
                    // the database leaves the default value of a new MoApp_DLImage.
                    RowS[11].Value = List[i].xL;
                    RowS[12].Value = List[i].xB;
                    RowS[13].Value = List[i].xD;
                    RowS[14].Value = List[i].xV1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                // The finally block closes the batch begun before the header was written, so the
                // sheet redraws whether or not the load succeeded.
                SpSh.Document.EndUpdate();
            }
        }

    }
}
