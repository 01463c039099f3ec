/*
 * Fills a Gantt control with one top-level bar per row of a month plan. It takes the rows from
 * MoPlanWSs.xGetListRows and looks up each row's item with Resources.xGetByID. A task is added
 * only when the resource is found and MoPlanWSs.xGetFirstAndLastMonth succeeds. The bar is named
 * after the resource and runs from the row's first to last month. Any exception is shown in a
 * message box, and the cursor is reset afterwards in both cases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;
using DevExpress.XtraGantt;


namespace DaldaDex
{
    public class clsMoBarCharts
    {

        public static void xPopBarChart(GanttControl ganttControl, string xMonthPlan)
        {
            try
            {

                List<CQBClasses.MoWFItemRow> xLstRows = MoPlanWSs.xGetListRows(xMonthPlan);

                // These names must match the DXTask property names, or the control cannot bind Id,
                // ParentId, Name, StartTime and EndTime.
                ganttControl.TreeListMappings.KeyFieldName = "Id";
                ganttControl.TreeListMappings.ParentFieldName = "ParentId";
                ganttControl.ChartMappings.TextFieldName = "Name";
                ganttControl.ChartMappings.StartDateFieldName = "StartTime";
                ganttControl.ChartMappings.FinishDateFieldName = "EndTime";

                List<DXTask> xGanttTasks = new List<DXTask>();

                Resources.xGetList3();
                int counter = 0;
                for (int i = 0; i < xLstRows.Count; i++)
                {
                    CQBClasses.Resource xItem = new CQBClasses.Resource();
                    if (Resources.xGetByID(xLstRows[i].xItemID, out xItem))
                    {
                        DXTask parent = new DXTask();
                        // The Id is taken before the month check, so Ids are unique but skip a
                        // number when a found resource has no month range.
                        parent.Id = counter++;
                        // ParentId -1 makes every task a root node, so the chart has no hierarchy.
                        parent.ParentId = -1;
                        parent.Name = xItem.xName;


                        string xFirstMonth = "";
                        string xLastMonth = "";
                        int xLen = 0;
                        if (MoPlanWSs.xGetFirstAndLastMonth(xLstRows[i], out xFirstMonth, out xLastMonth, out xLen))
                        {
                            parent.StartTime = CQBClasses.BCFunctions.GetDateTimeFromDBDate(xFirstMonth);
                            parent.EndTime = CQBClasses.BCFunctions.GetDateTimeFromDBDate(xLastMonth);

                            xGanttTasks.Add(parent);
                        }

                    }
                }

                    // The data source is set only after the whole list is built, so an exception
                    // leaves the control's previous data in place.
                    ganttControl.DataSource = xGanttTasks;
                }
                catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
