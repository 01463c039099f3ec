// Stands in for DevExpress.XtraGantt (DevExpress is served by no registry here): a TreeList of
// tasks with a chart area to its right that draws each task as a bar on a time scale and the
// dependencies as connectors; the rows come from DataSource through the mapped field names.
// Dragging a bar moves the task (TaskMoved), dragging its right end changes its finish
// (TaskFinishDateModified).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGantt.Options;
using DevExpress.XtraGantt.Scheduling;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraGantt.Options
{
    public enum ScheduleMode { Auto, Manual, OnTaskLinking, Default }
}

namespace DevExpress.XtraGantt.Scheduling
{
    public class WorkTime
    {
        public WorkTime(TimeSpan fromTime, TimeSpan toTime) { FromTime = fromTime; ToTime = toTime; }
        public TimeSpan FromTime { get; private set; }
        public TimeSpan ToTime { get; private set; }
    }
}

namespace DevExpress.XtraGantt
{
    public enum DependencyType { FinishToStart, StartToStart, FinishToFinish, StartToFinish }
    public enum GanttTimescaleUnit { Default, Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, HalfYear, Year }

    public class WorkDayOfWeek
    {
        public WorkDayOfWeek(DayOfWeek dayOfWeek, WorkTime[] workTimes) { DayOfWeek = dayOfWeek; WorkTimes = workTimes ?? new WorkTime[0]; }
        public DayOfWeek DayOfWeek { get; private set; }
        public WorkTime[] WorkTimes { get; private set; }
    }

    public class WorkWeekRules : DevExpress.XtraBars.ItemList<WorkDayOfWeek> { }

    public class GanttControlChartMappings
    {
        public string TextFieldName { get; set; } = "Text";
        public string StartDateFieldName { get; set; } = "StartDate";
        public string FinishDateFieldName { get; set; } = "FinishDate";
        public string DurationFieldName { get; set; } = "Duration";
        /// <summary>
        /// Never read in this stub, so the bars show no progress fill, unlike DevExpress, which
        /// draws the completed share inside each task bar.
        /// </summary>
        public string ProgressFieldName { get; set; } = "Progress";
        /// <summary>
        /// The baseline fields are never read here, so no baseline bars are drawn, whereas
        /// DevExpress draws them beside the task bars when they are mapped.
        /// </summary>
        public string BaselineStartDateFieldName { get; set; }
        public string BaselineFinishDateFieldName { get; set; }
    }

    public class GanttControlTreeListMappings
    {
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
    }

    public class GanttControlDependencyMappings
    {
        public string PredecessorFieldName { get; set; } = "PredecessorID";
        public string SuccessorFieldName { get; set; } = "SuccessorID";
        public string TypeFieldName { get; set; } = "Type";
        public string LagFieldName { get; set; } = "Lag";
    }

    public class GanttControlOptionsBehavior : TreeListOptionsBehavior
    {
        public ScheduleMode ScheduleMode { get; set; }
    }

    public class GanttControlOptionsTimeRuler
    {
        /// <summary>
        /// Only MinUnit is read in this stub, in TimeScale, to set the least pixels per day; Unit
        /// and MaxUnit have no effect, unlike DevExpress, where they set the ruler's scale.
        /// </summary>
        public GanttTimescaleUnit Unit { get; set; } = GanttTimescaleUnit.Default;
        public GanttTimescaleUnit MinUnit { get; set; } = GanttTimescaleUnit.Default;
        public GanttTimescaleUnit MaxUnit { get; set; } = GanttTimescaleUnit.Default;
    }

    public class GanttControlOptionsView : TreeListOptionsView { }
    /// <summary>
    /// Never read in this stub; the split between tree and chart moves only through
    /// SplitterPosition, since a press right of it always goes to the chart, whereas in DevExpress
    /// the user can drag the splitter.
    /// </summary>
    public class GanttControlOptionsSplitter { public int OverlayResizeZoneThickness { get; set; } = 5; }
    public class GanttControlOptionsTimeline { public int TimelineHeight { get; set; } = 100; }

    public class GanttControlAppearanceCollection : TreeListAppearanceCollection { }

    public class TaskMovedEventArgs : EventArgs
    {
        public TaskMovedEventArgs(TreeListNode node, DateTime start, DateTime finish) { Node = node; StartDate = start; FinishDate = finish; }
        public TreeListNode Node { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime FinishDate { get; private set; }
    }
    public delegate void TaskMovedEventHandler(object sender, TaskMovedEventArgs e);

    public class TaskFinishModifiedEventArgs : EventArgs
    {
        public TaskFinishModifiedEventArgs(TreeListNode node, DateTime finish) { Node = node; FinishDate = finish; }
        public TreeListNode Node { get; private set; }
        public DateTime FinishDate { get; private set; }
    }
    public delegate void TaskFinishModifiedEventHandler(object sender, TaskFinishModifiedEventArgs e);

    public class GanttControl : TreeList
    {
        private object dependencySource;
        private int splitterPosition = 400;
        private DateTime? scheduleStart;
        private TreeListNode dragNode;
        private bool dragFinish;
        private int dragX;
        private DateTime dragStart, dragEnd;
        private int dragDays;

        public GanttControl()
        {
            Size = new Size(600, 300);
        }

        /// <summary>The tree part of the control (the control itself).</summary>
        public TreeList TreeList { get { return this; } }
        public GanttControlChartMappings ChartMappings { get; } = new GanttControlChartMappings();
        public GanttControlTreeListMappings TreeListMappings { get; } = new GanttControlTreeListMappings();
        public GanttControlDependencyMappings DependencyMappings { get; } = new GanttControlDependencyMappings();
        public new GanttControlOptionsBehavior OptionsBehavior { get; } = new GanttControlOptionsBehavior();
        public GanttControlOptionsTimeRuler OptionsMainTimeRuler { get; } = new GanttControlOptionsTimeRuler();
        public new GanttControlOptionsView OptionsView { get; } = new GanttControlOptionsView();
        public GanttControlOptionsSplitter OptionsSplitter { get; } = new GanttControlOptionsSplitter();
        public GanttControlOptionsTimeline OptionsTimeline { get; } = new GanttControlOptionsTimeline();
        public new GanttControlAppearanceCollection Appearance { get; } = new GanttControlAppearanceCollection();
        /// <summary>
        /// Never read in this stub: bar lengths, lags and scheduling all count calendar time,
        /// whereas DevExpress schedules tasks around the work week's working times.
        /// </summary>
        public WorkWeekRules WorkWeek { get; } = new WorkWeekRules();

        public event TaskMovedEventHandler TaskMoved;
        public event TaskFinishModifiedEventHandler TaskFinishDateModified;

        public int SplitterPosition { get { return splitterPosition; } set { splitterPosition = Math.Max(0, value); Invalidate(); } }

        public object DependencySource
        {
            get { return dependencySource; }
            set { dependencySource = value; Invalidate(); }
        }

        internal override string DataKeyFieldName { get { return TreeListMappings.KeyFieldName; } }
        internal override string DataParentFieldName { get { return TreeListMappings.ParentFieldName; } }

        /// <summary>Tasks given a start and a duration get their finish date worked out, as the chart shows it.</summary>
        protected override void PopulateFromDataSource()
        {
            base.PopulateFromDataSource();
            foreach (TreeListNode n in AllNodes())
            {
                object f = Field(n.DataItem, ChartMappings.FinishDateFieldName);
                DateTime s, e;
                if (f is DateTime && TryGetSpan(n, out s, out e) && (DateTime)f < s) SetField(n.DataItem, ChartMappings.FinishDateFieldName, e);
            }
        }

        /// <summary>
        /// Starts the time scale at the given date and, unless ScheduleMode is Manual, schedules the tasks
        /// from it: no task starts before the date, each successor is moved later until every link to it
        /// (type and lag) holds, and a summary task spans its children.
        /// </summary>
        public void ScheduleFromStartDate(DateTime date)
        {
            scheduleStart = date;
            // Rescheduling here happens only in this call; moving or resizing a task never shifts
            // its successors, while DevExpress in Auto mode reschedules dependent tasks when a
            // task changes.
            if (OptionsBehavior.ScheduleMode != ScheduleMode.Manual) Schedule(date);
            Invalidate();
        }

        private void Schedule(DateTime date)
        {
            DateTime s, f, ps, pf;
            foreach (TreeListNode n in AllNodes())
                if (!n.HasChildren && TryGetSpan(n, out s, out f) && s < date) SetSpan(n, date, date + (f - s));
            List<object> deps = dependencySource is IEnumerable ? ((IEnumerable)dependencySource).Cast<object>().ToList() : new List<object>();
            Dictionary<object, TreeListNode> byKey = NodesByKey();
            // A chain of n links settles in n passes; more passes than tasks mean a cycle.
            for (int pass = 0; pass <= byKey.Count; pass++)
            {
                bool moved = false;
                foreach (object d in deps)
                {
                    object pk = Field(d, DependencyMappings.PredecessorFieldName), sk = Field(d, DependencyMappings.SuccessorFieldName);
                    TreeListNode pn, sn;
                    if (pk == null || sk == null || !byKey.TryGetValue(pk, out pn) || !byKey.TryGetValue(sk, out sn)) continue;
                    if (!TryGetSpan(pn, out ps, out pf) || !TryGetSpan(sn, out s, out f)) continue;
                    object tv = Field(d, DependencyMappings.TypeFieldName), lv = Field(d, DependencyMappings.LagFieldName);
                    DependencyType type = tv is DependencyType ? (DependencyType)tv : DependencyType.FinishToStart;
                    TimeSpan lag = lv is TimeSpan ? (TimeSpan)lv : TimeSpan.Zero;
                    // the earliest start of the successor that the link allows
                    DateTime earliest = type == DependencyType.FinishToStart ? pf + lag : type == DependencyType.StartToStart ? ps + lag
                        : (type == DependencyType.FinishToFinish ? pf : ps) + lag - (f - s);
                    if (s < earliest) { SetSpan(sn, earliest, earliest + (f - s)); moved = true; }
                }
                if (!moved) break;
            }
            // children come after their parent in AllNodes, so the reversed order settles the deepest first
            foreach (TreeListNode n in AllNodes().Where(p => p.HasChildren).Reverse())
            {
                DateTime min = DateTime.MaxValue, max = DateTime.MinValue;
                foreach (TreeListNode c in n.Nodes)
                    if (TryGetSpan(c, out s, out f)) { if (s < min) min = s; if (f > max) max = f; }
                if (min <= max) SetSpan(n, min, max);
            }
        }

        protected override int TreeAreaWidth { get { return Math.Min(splitterPosition, ClientSize.Width); } }

        // ---------- task data ----------
        private static object Field(object item, string name)
        {
            if (item == null || string.IsNullOrEmpty(name)) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(name, true);
            return p != null ? p.GetValue(item) : null;
        }

        private static void SetField(object item, string name, object value)
        {
            if (item == null || string.IsNullOrEmpty(name)) return;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(name, true);
            if (p == null || p.IsReadOnly) return;
            if (p.PropertyType == typeof(TimeSpan) && value is DateTime) return;
            try { p.SetValue(item, value); } catch (Exception) { }
        }

        private bool TryGetSpan(TreeListNode n, out DateTime start, out DateTime finish)
        {
            start = finish = DateTime.MinValue;
            object item = n.DataItem;
            if (item == null) return false;
            object s = Field(item, ChartMappings.StartDateFieldName);
            if (!(s is DateTime)) return false;
            start = (DateTime)s;
            object f = Field(item, ChartMappings.FinishDateFieldName);
            object d = Field(item, ChartMappings.DurationFieldName);
            if (f is DateTime && (DateTime)f >= start) finish = (DateTime)f;
            else if (d is TimeSpan) finish = start + (TimeSpan)d;
            else if (d is double || d is int) finish = start.AddDays(Convert.ToDouble(d));
            else finish = start;
            return true;
        }

        private void SetSpan(TreeListNode n, DateTime start, DateTime finish)
        {
            object item = n.DataItem;
            SetField(item, ChartMappings.StartDateFieldName, start);
            SetField(item, ChartMappings.FinishDateFieldName, finish);
            PropertyDescriptor dp = item == null ? null : TypeDescriptor.GetProperties(item).Find(ChartMappings.DurationFieldName ?? string.Empty, true);
            if (dp != null && !dp.IsReadOnly && dp.PropertyType == typeof(TimeSpan)) { try { dp.SetValue(item, finish - start); } catch (Exception) { } }
        }

        private void TimeScale(List<TreeListNode> rows, out DateTime from, out double pxPerDay)
        {
            DateTime min = DateTime.MaxValue, max = DateTime.MinValue;
            foreach (TreeListNode n in rows)
            {
                DateTime s, f;
                if (!TryGetSpan(n, out s, out f)) continue;
                if (s < min) min = s;
                if (f > max) max = f;
            }
            if (scheduleStart.HasValue && scheduleStart.Value < min) min = scheduleStart.Value;
            if (min == DateTime.MaxValue) { min = scheduleStart ?? DateTime.Today; max = min.AddDays(30); }
            from = min.Date;
            double days = Math.Max(1, (max - from).TotalDays + 1);
            int width = Math.Max(50, ClientSize.Width - splitterPosition - 20);
            double unitMin = OptionsMainTimeRuler.MinUnit == GanttTimescaleUnit.Month ? 2 : OptionsMainTimeRuler.MinUnit == GanttTimescaleUnit.Year ? 0.2 : 6;
            pxPerDay = Math.Max(unitMin, width / days);
        }

        private Dictionary<object, TreeListNode> NodesByKey()
        {
            Dictionary<object, TreeListNode> map = new Dictionary<object, TreeListNode>();
            foreach (TreeListNode n in AllNodes())
            {
                object k = Field(n.DataItem, TreeListMappings.KeyFieldName);
                if (k != null && !map.ContainsKey(k)) map[k] = n;
            }
            return map;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int left = splitterPosition;
            if (left >= ClientSize.Width) return;
            List<TreeListNode> rows = VisibleRows();
            DateTime from; double ppd;
            TimeScale(rows, out from, out ppd);
            int hh = HeaderHeight, rh = RowPixelHeight;
            g.SetClip(new Rectangle(left, 0, ClientSize.Width - left, ClientSize.Height));
            g.FillRectangle(SystemBrushes.Window, left, 0, ClientSize.Width - left, ClientSize.Height);
            g.DrawLine(SystemPens.ControlDark, left, 0, left, ClientSize.Height);
            // time ruler: a tick per day, or per month when days are narrow
            using (Font small = new Font(Font.FontFamily, Math.Max(6f, Font.Size - 1)))
            using (Pen light = new Pen(Color.FromArgb(235, 235, 235)))
            {
                g.FillRectangle(SystemBrushes.Control, left, 0, ClientSize.Width - left, Math.Max(hh, 1));
                bool byMonth = ppd < 18;
                DateTime t = byMonth ? new DateTime(from.Year, from.Month, 1) : from;
                while (true)
                {
                    int x = left + (int)((t - from).TotalDays * ppd);
                    if (x > ClientSize.Width) break;
                    if (x >= left)
                    {
                        g.DrawLine(light, x, hh, x, ClientSize.Height);
                        g.DrawLine(SystemPens.ControlDark, x, 0, x, hh);
                        g.DrawString(byMonth ? t.ToString("MMM yy") : t.Day.ToString(), small, SystemBrushes.ControlText, x + 2, 2);
                    }
                    t = byMonth ? t.AddMonths(1) : t.AddDays(1);
                }
            }
            Dictionary<TreeListNode, Rectangle> bars = new Dictionary<TreeListNode, Rectangle>();
            int y = hh;
            int first = FirstRow();
            for (int i = first; i < rows.Count && y < ClientSize.Height; i++, y += rh)
            {
                DateTime s, f;
                if (!TryGetSpan(rows[i], out s, out f)) continue;
                int x1 = left + (int)((s - from).TotalDays * ppd);
                int x2 = left + (int)((f - from).TotalDays * ppd);
                Rectangle bar = new Rectangle(x1, y + 3, Math.Max(3, x2 - x1), rh - 6);
                bars[rows[i]] = bar;
                bool summary = rows[i].HasChildren;
                using (SolidBrush b = new SolidBrush(summary ? Color.FromArgb(90, 90, 90) : Color.FromArgb(80, 140, 210)))
                    g.FillRectangle(b, summary ? new Rectangle(bar.X, bar.Y + bar.Height / 3, bar.Width, bar.Height / 3 + 1) : bar);
                object text = Field(rows[i].DataItem, ChartMappings.TextFieldName);
                if (text != null) g.DrawString(text.ToString(), Font, SystemBrushes.WindowText, bar.Right + 4, y + 2);
            }
            DrawDependencies(g, bars);
            g.ResetClip();
        }

        private int FirstRow()
        {
            TreeListNode n = NodeAtY(HeaderHeight);
            return n == null ? 0 : VisibleRows().IndexOf(n);
        }

        private void DrawDependencies(Graphics g, Dictionary<TreeListNode, Rectangle> bars)
        {
            IList deps = dependencySource as IList;
            if (deps == null) { IEnumerable en = dependencySource as IEnumerable; if (en != null) deps = en.Cast<object>().ToList(); }
            if (deps == null || bars.Count == 0) return;
            Dictionary<object, TreeListNode> byKey = NodesByKey();
            using (Pen pen = new Pen(Color.FromArgb(60, 60, 60)))
            {
                pen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(3, 3);
                foreach (object d in deps)
                {
                    object pk = Field(d, DependencyMappings.PredecessorFieldName), sk = Field(d, DependencyMappings.SuccessorFieldName);
                    TreeListNode pn, sn;
                    Rectangle pr, sr;
                    if (pk == null || sk == null || !byKey.TryGetValue(pk, out pn) || !byKey.TryGetValue(sk, out sn)) continue;
                    if (!bars.TryGetValue(pn, out pr) || !bars.TryGetValue(sn, out sr)) continue;
                    object tv = Field(d, DependencyMappings.TypeFieldName);
                    DependencyType type = tv is DependencyType ? (DependencyType)tv : DependencyType.FinishToStart;
                    int px = type == DependencyType.StartToStart || type == DependencyType.StartToFinish ? pr.Left : pr.Right;
                    int sx = type == DependencyType.FinishToStart || type == DependencyType.StartToStart ? sr.Left : sr.Right;
                    int py = pr.Top + pr.Height / 2, sy = sr.Top + sr.Height / 2;
                    int mid = px + 6;
                    g.DrawLines(pen, new[] { new Point(px, py), new Point(mid, py), new Point(mid, sy), new Point(sx, sy) });
                }
            }
        }

        // ---------- dragging bars ----------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.X < splitterPosition) { base.OnMouseDown(e); return; }
            Focus();
            TreeListNode n = NodeAtY(e.Y);
            if (n == null || OptionsBehavior.ReadOnly || !OptionsBehavior.Editable) return;
            DateTime s, f, from; double ppd;
            if (!TryGetSpan(n, out s, out f)) return;
            TimeScale(VisibleRows(), out from, out ppd);
            int x1 = splitterPosition + (int)((s - from).TotalDays * ppd), x2 = splitterPosition + (int)((f - from).TotalDays * ppd);
            if (e.X < x1 - 2 || e.X > Math.Max(x2, x1 + 3) + 3) return;
            FocusedNode = n;
            dragNode = n; dragFinish = e.X >= x2 - 4; dragX = e.X; dragStart = s; dragEnd = f; dragDays = 0;
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragNode == null) return;
            DateTime from; double ppd;
            TimeScale(VisibleRows(), out from, out ppd);
            int days = (int)Math.Round((e.X - dragX) / ppd);
            if (days == dragDays) return;
            dragDays = days;
            if (dragFinish) SetSpan(dragNode, dragStart, dragEnd.AddDays(days) < dragStart ? dragStart : dragEnd.AddDays(days));
            else SetSpan(dragNode, dragStart.AddDays(days), dragEnd.AddDays(days));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragNode == null) return;
            TreeListNode n = dragNode;
            dragNode = null;
            Capture = false;
            // No TaskMoving or TaskFinishDateModifying event is raised during the drag, unlike
            // DevExpress; the data item is written while the mouse moves, and only the
            // completed-drag event fires here, on release, when the bar moved by at least one day.
            if (dragDays == 0) return;
            DateTime s, f;
            TryGetSpan(n, out s, out f);
            if (dragFinish)
            {
                TaskFinishModifiedEventHandler h = TaskFinishDateModified;
                if (h != null) h(this, new TaskFinishModifiedEventArgs(n, f));
            }
            else
            {
                TaskMovedEventHandler h = TaskMoved;
                if (h != null) h(this, new TaskMovedEventArgs(n, s, f));
            }
        }
    }
}
