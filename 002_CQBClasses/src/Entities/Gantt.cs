using System;
using DevExpress.XtraGantt;

namespace CQBClasses
{
    /// <summary>
    /// A task row of the Gantt chart (frmGenPlanning, frmGenPlanning1, clsMoBarCharts). The GanttControl
    /// reads these by property name through its TreeList/Chart mappings, so they are properties, not fields.
    /// </summary>
    public class DXTask
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public TimeSpan Duration { get; set; }
        public DateTime BaselineStartDate { get; set; }
        public DateTime BaselineFinishDate { get; set; }
        public double Progress { get; set; }

        public DXTask() { }
    }

    /// <summary>
    /// A link between two Gantt tasks (by their Id): link type and lag, read by the GanttControl's
    /// dependency mappings.
    /// </summary>
    public class DXDependency
    {
        public int PredecessorID { get; set; }
        public int SuccessorID { get; set; }
        public DependencyType DependencyType { get; set; }
        public TimeSpan TimeLag { get; set; }

        public DXDependency() { }
    }
}
