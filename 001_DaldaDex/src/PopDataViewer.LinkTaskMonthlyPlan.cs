/*
 * Three static methods fill a worksheet from SQL tables. PopLinkTask reads PTM_PrjLinkTask into
 * LinkTask objects and writes a header row plus one row per task. PopMonthlyPercentPlanning1
 * copies PTM_PrjMonthlyPlanning rows straight to the sheet, looking up item names through
 * Resources. PopMonthlyPercentPlanning groups planning rows into one sheet row per plan and item,
 * then adds one column per distinct execution month holding the percent. Each method clears the
 * used range while the document is between BeginUpdate and the EndUpdate in finally, and any
 * exception ends it without a message.
 */
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DaldaDex;

public partial class PopDataViewer
{



    #region Link Task and MonthlyPlan

    public static void PopLinkTask(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
    {
        try
        {
            Phases.DownLoad(DBConn);

            List<LinkTask> mLinkTasks = new List<LinkTask>();

            SqlCommand DBQry = new SqlCommand("SELECT * FROM dbo.PTM_PrjLinkTask", DBConn);
            DBQry.CommandType = CommandType.Text;
            using (SqlDataReader Rdr = DBQry.ExecuteReader())
            {
                while (Rdr.Read())
                {
                    LinkTask linkTask = new LinkTask();
                    // The indexer returns DBNull.Value for SQL NULL, not null, so the null checks
                    // on text columns always pass and a NULL becomes an empty string through
                    // DBNull.ToString().
                    if (Rdr["TaskID"] != null) linkTask.TaskID = Rdr["TaskID"].ToString();
                    // Numbers go through ToString and then Convert; Convert.ToInt16 throws
                    // OverflowException outside -32768..32767. Because the sheet is cleared only
                    // after reading, a failure here leaves the existing sheet contents in place.
                    if (Rdr["xID"] != DBNull.Value) linkTask.xID = Convert.ToInt16(Rdr["xID"].ToString()!);
                    if (Rdr["xParentTaskID"] != null) linkTask.xParentTaskID = Rdr["xParentTaskID"].ToString();
                    if (Rdr["xLinkStyle"] != null) linkTask.xLinkStyle = Rdr["xLinkStyle"].ToString();
                    if (Rdr["xDelayDays"] != DBNull.Value) linkTask.xDelayDays = Convert.ToInt32(Rdr["xDelayDays"].ToString()!);
                    if (Rdr["xPerDelayDays"] != DBNull.Value) linkTask.xPerDelayDays = Convert.ToInt32(Rdr["xPerDelayDays"].ToString()!);
                    if (Rdr["xReqdStartDate"] != null) linkTask.xReqdStartDate = Rdr["xReqdStartDate"].ToString();
                    if (Rdr["xReqdEndDate"] != null) linkTask.xReqdEndDate = Rdr["xReqdEndDate"].ToString();
                    // A SQL bit gives "True" or "False" from ToString, which Convert.ToBoolean
                    // accepts.
                    if (Rdr["xReady"] != DBNull.Value) linkTask.xReady = Convert.ToBoolean(Rdr["xReady"].ToString()!);
                    if (Rdr["xLayerLinkCH"] != DBNull.Value) linkTask.xLayerLinkCH = Convert.ToDouble(Rdr["xLayerLinkCH"].ToString()!);
                    if (Rdr["ExtLink"] != DBNull.Value) linkTask.ExtLink = Convert.ToBoolean(Rdr["ExtLink"].ToString()!);
                    // Convert.ToChar on a string needs exactly one character; an empty or longer
                    // value throws FormatException and ends the method.
                    if (Rdr["ParentType"] != DBNull.Value) linkTask.ParentType = Convert.ToChar(Rdr["ParentType"].ToString()!);
                    if (Rdr["xReqdStartWDNo"] != DBNull.Value) linkTask.xReqdStartWDNo = Convert.ToInt32(Rdr["xReqdStartWDNo"].ToString()!);
                    if (Rdr["xReqdEndWDNo"] != DBNull.Value) linkTask.xReqdEndWDNo = Convert.ToInt32(Rdr["xReqdEndWDNo"].ToString()!);


                    mLinkTasks.Add(linkTask);
                }
            }

            // l is the sheet row index; row 0 holds the headers, so the first task lands in row 1.
            int l= 0;
            // Cell writes are batched until the EndUpdate in finally.
            SpSh.Document.BeginUpdate();
            mWS.GetUsedRange().Clear();
            Row dr = mWS.Rows[0];
            dr[0].Value = "TaskID";
            dr[1].Value = "xID";
            dr[2].Value = "xParentTaskID";
            dr[3].Value = "xLinkStyle";
            dr[4].Value = "xDelayDays";
            dr[5].Value = "xPerDelayDays";
            dr[6].Value = "xReqdStartDate";
            dr[7].Value = "xReqdEndDate";
            dr[8].Value = "xReady";
            dr[9].Value = "xLayerLinkCH";
            dr[10].Value = "ExtLink";
            dr[11].Value = "ParentType";
            dr[12].Value = "xReqdStartWDNo";
            dr[13].Value = "xReqdEndWDNo";

            // Freezes the top row so the headers stay visible while scrolling.
            mWS.FreezeRows(0);

            // Tasks keep reader order: task v goes to row v + 1, and columns follow the header
            // order above.
            for (int v = 0; v < mLinkTasks.Count; v++)
            {
                l++;
                Row r = mWS.Rows[l];
                r[0].Value = mLinkTasks[v].TaskID;
                r[1].Value = mLinkTasks[v].xID;
                r[2].Value = mLinkTasks[v].xParentTaskID;
                r[3].Value = mLinkTasks[v].xLinkStyle;
                r[4].Value = mLinkTasks[v].xDelayDays;
                r[5].Value = mLinkTasks[v].xPerDelayDays;
                r[6].Value = mLinkTasks[v].xReqdStartDate;
                r[7].Value = mLinkTasks[v].xReqdEndDate;
                r[8].Value = mLinkTasks[v].xReady;
                r[9].Value = mLinkTasks[v].xLayerLinkCH;
                r[10].Value = mLinkTasks[v].ExtLink;
                r[11].Value = mLinkTasks[v].ParentType;
                r[12].Value = mLinkTasks[v].xReqdStartWDNo;
                r[13].Value = mLinkTasks[v].xReqdEndWDNo;

            }
        }
        catch
        {
            // Any exception is swallowed here; finally still runs EndUpdate.
            return;
        }
        finally
        {
            SpSh.Document.EndUpdate();
        }
    }

    /// <summary>
    /// Writes one sheet row per planning record with no grouping, all values as strings, and column
    /// 3 filled with the item name from Resources.
    /// </summary>
    public static void PopMonthlyPercentPlanning1(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
    {
        try
        {
            Resources.DownLoad(DBConn);

            // The header is written before the query runs, so a failing query leaves a cleared
            // sheet holding only the header row.
            int i = 0;
            SpSh.Document.BeginUpdate();
            mWS.GetUsedRange().Clear();
            Row dr = mWS.Rows[0];
            dr[0].Value = "xMonthExec";
            dr[1].Value = "xMonthPlan";
            dr[2].Value = "xItemID";
            dr[3].Value = "xItem Name";
            dr[4].Value = "xWDQuantity";
            dr[5].Value = "xPercent";
            dr[6].Value = "xCompName";
            dr[7].Value = "xTQty";
            dr[8].Value = "xRate";



            mWS.FreezeRows(0);

            SqlCommand DBQry = new SqlCommand("SELECT * FROM dbo.PTM_PrjMonthlyPlanning", DBConn);
            DBQry.CommandType = CommandType.Text;
            using (SqlDataReader Rdr = DBQry.ExecuteReader())
            {
                while (Rdr.Read())
                {
                    i++;
                    Row r = mWS.Rows[i];
                    r[0].Value = Rdr["xMonthExec"].ToString();
                    r[1].Value = Rdr["xMonthPlan"].ToString();
                    r[2].Value = Rdr["xItemID"].ToString();
                    // The name comes from the Resources data loaded at the start of the method.
                    r[3].Value = Resources.xGetNameFromID(Rdr["xItemID"].ToString()!);
                    r[4].Value = Rdr["xWDQuantity"].ToString();
                    r[5].Value = Rdr["xPercent"].ToString();
                    r[6].Value = Rdr["xCompName"].ToString();
                    r[7].Value = Rdr["xTQty"].ToString();
                    r[8].Value = Rdr["xRate"].ToString();

                }
            }




        }
        catch
        {
            return;
        }
        finally
        {
            SpSh.Document.EndUpdate();
        }
    }

    /// <summary>
    /// Builds a pivot: rows are distinct plan and item pairs, columns 8 onward are distinct
    /// execution months, and each cell holds the xPercent value for that plan, item, component and
    /// month.
    /// </summary>
    public static void PopMonthlyPercentPlanning(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
    {
        try
        {
            Resources.DownLoad(DBConn);
            CalenderDays.DownLoad(DBConn);

            List<MoPlanCell> mCells = new List<MoPlanCell>();

            SqlCommand DBQry = new SqlCommand("SELECT * FROM dbo.PTM_PrjMonthlyPlanning", DBConn);
            DBQry.CommandType = CommandType.Text;
            using (SqlDataReader Rdr = DBQry.ExecuteReader())
            {
                while (Rdr.Read())
                {
                    MoPlanCell cell = new MoPlanCell();
                    if (Rdr["xMonthExec"] != null) cell.xMonthExec = Rdr["xMonthExec"].ToString();
                    if (Rdr["xMonthPlan"] != null) cell.xPlanID = Rdr["xMonthPlan"].ToString();
                    if (Rdr["xItemID"] != null) cell.xItemID = Rdr["xItemID"].ToString();
                    // xPercent is stored in xPlanQty; this is the value later placed in the month
                    // columns.
                    if (Rdr["xWDQuantity"] != DBNull.Value) cell.xWDQty = Convert.ToDouble(Rdr["xWDQuantity"].ToString()!);
                    if (Rdr["xPercent"] != DBNull.Value) cell.xPlanQty = Convert.ToDouble(Rdr["xPercent"].ToString()!);
                    if (Rdr["xCompName"] != null) cell.xCompName = Rdr["xCompName"].ToString();
                    mCells.Add(cell);
                }
            }

            int i = 0;
            SpSh.Document.BeginUpdate();
            mWS.GetUsedRange().Clear();
            Row dr = mWS.Rows[0];
            dr[0].Value = "xMonthPlan";
            dr[1].Value = "xItemID";
            dr[2].Value = "xItem Name";
            dr[3].Value = "xWDQuantity";
            dr[4].Value = "xCompName";
            dr[5].Value = "xTQty";
            dr[6].Value = "xPercent";
            dr[7].Value = "xRate";

            mWS.FreezeRows(0);

            // Distinct keeps first-seen order, so a column read as "A", "B", "A" yields ["A",
            // "B"], and month columns appear in that order.
            List<string> xLstMoExec = mCells.Select(p => p.xMonthExec).Distinct().ToList();
            List<string> xLstMoPlan = mCells.Select(p => p.xPlanID).Distinct().ToList();

            // Rows are grouped by plan in first-seen order, and within each plan by item in
            // first-seen order; i continues across plans, so rows are contiguous.
            for (int x = 0; x < xLstMoPlan.Count; x++)
            {
                List<MoPlanCell> xCellsA = mCells.FindAll(p => p.xPlanID == xLstMoPlan[x]);
                List<string> xLstItem = xCellsA.Select(p => p.xItemID).Distinct().ToList();

                for (int j = 0; j < xLstItem.Count; j++)
                {
                    i++;
                    Row r = mWS.Rows[i];
                    r[0].Value = xLstMoPlan[x];
                    r[1].Value = xLstItem[j];
                    Resource mitm = new Resource();

                    // When the item is not found, the name cell turns red and shows "-" instead of
                    // a name.
                    if(!Resources.xGetByID(xLstItem[j], out mitm))
                    {
                        r[2].Font.Color = Color.Red;
                        mitm = new Resource()
                        {
                            xID = xLstItem[j],
                            xName = "-"
                        };
                    }
                    r[2].Value = mitm.xName;

                    List<MoPlanCell> xCellsB = xCellsA.FindAll(p => p.xItemID == xLstItem[j]);

                    // Each pass overwrites columns 3 and 4, so the row keeps the WD quantity and
                    // component name of the last matching record; that component name decides the
                    // month match below.
                    for (int k = 0; k < xCellsB.Count; k++)
                    {
                        r[3].Value = xCellsB[k].xWDQty;
                        r[4].Value = xCellsB[k].xCompName;
                    }






                }


            }



            // Month columns start at index 8, right after the eight header columns 0 through 7.
            int l = 8;
            Row dr1 = mWS.Rows[0];
            // BottomRowIndex covers the header and every grouped row written above.
            int xLastRow = mWS.GetUsedRange().BottomRowIndex;
            for (int x = 0; x < xLstMoExec.Count; x++)
            {

                // The execution month becomes the column header in row 0.
                dr1[l + x].Value = xLstMoExec[x];

                // Row 0 is included; it matches only if a planning record carries the header
                // titles as its values.
                for (int k = 0; k <= xLastRow; k++)
                {
                    Row r = mWS.Rows[k];
                    string xMoPlan = r[0].Value.ToString();
                    string xItemID = r[1].Value.ToString();
                    string xComp = r[4].Value.ToString();
                    // The match uses plan, item, component name and execution month, and Find returns the first
                    // such cell in read order. Rows with no match leave that month's column empty.
                    MoPlanCell cell = mCells.Find(p => p.xPlanID == xMoPlan && p.xItemID == xItemID && p.xCompName == xComp && p.xMonthExec == xLstMoExec[x]);

                    if (cell != null)
                    {
                        // With two months and a row matching only the second, column 8 stays empty
                        // and column 9 gets that record's percent.
                        r[l + x].Value = cell.xPlanQty;


                    }

                }

            }






        }


        catch
        {
            // Any failure, including one partway through the pivot, leaves whatever was already
            // written and ends silently.
            return;
        }
        finally
        {
            SpSh.Document.EndUpdate();
        }
    }



    #endregion



}
