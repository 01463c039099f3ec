/*
 * Builds a Gantt chart for a monthly plan from its item rows. Each row whose item ID resolves to a
 * resource, and whose first and last months can be found, becomes a top-level task named after the
 * resource and spanning those months. The task list is bound to the control in one step, and the
 * wait cursor is reset at the end.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraGantt;

using System.Windows.Forms;

namespace DaldaDex
{
    public class clsMoBarCharts
    {
        public static void xPopBarChart(GanttControl ganttControl, string xMonthPlan)
        {
            try
            {
                List<DrareRel.MoWFItemRow> q4 = MoPlanWSs.xGetListRows(xMonthPlan);

                // These names must match the DXTask property names, or the control cannot bind the
                // tasks.
                ganttControl.TreeListMappings.KeyFieldName = "Id";
                ganttControl.TreeListMappings.ParentFieldName = "ParentId";
                ganttControl.ChartMappings.TextFieldName = "Name";
                ganttControl.ChartMappings.StartDateFieldName = "StartTime";
                ganttControl.ChartMappings.FinishDateFieldName = "EndTime";

                List<DXTask> tasks = new List<DXTask>();

                Resources.xGetList3();
                int Id = 0;
                for (int i = 0; i < q4.Count; i++)
                {
                    //we will add the resources row
                    CQBClasses.Resource q14 = new CQBClasses.Resource();
                    if (Resources.xGetByID(q4[i].xItemID, out q14))
                    {
                        DXTask task = new DXTask();
                        // Ids are taken for every resolved resource, including rows later dropped
                        // for having no months, so the Ids in the chart can have gaps.
                        task.Id = Id++; //incrementing
                        task.ParentId = -1; //indicating main item
                        task.Name = q14.xName;

                        string StartTime = "", EndTime = "";
                        int DaysActualized = 0;
                        if (MoPlanWSs.xGetFirstAndLastMonth(q4[i], 
                            out StartTime, out EndTime, out DaysActualized))
                        {
                            task.StartTime = CQBClasses.BCFunctions.GetDateTimeFromDBDate(StartTime);
                            task.EndTime = CQBClasses.BCFunctions.GetDateTimeFromDBDate(EndTime);

                            tasks.Add(task);
                        }
                    }
                }
                // Bound only when the whole loop succeeds; after an exception the control keeps
                // its previous data.
                ganttControl.DataSource = tasks;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Placed outside the try block, so the cursor is reset even after an error message.
            Cursor.Current = Cursors.Default;
        }
    }
}
