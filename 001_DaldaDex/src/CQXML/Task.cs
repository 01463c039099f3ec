/*
 * Describes one schedule task, and the predecessor links attached to it, as string fields that
 * XmlSerializer writes as a Task element under Project.Tasks. A caller builds a Task with its
 * identity and outline position, then SetTaskDate fills every start and finish variant and both
 * durations. Links go into PredecessorLinks, whose wrapper tag Project.xRemoveUnWantedTags strips
 * after export.
 */
namespace CQXML
{
    [System.SerializableAttribute()]
    public class Task
    {
        /// <summary>
        /// The defaults give a parameterless Task a complete element set; fields without an
        /// initializer stay null and are left out of the XML.
        /// </summary>
        public string UID = "0";
        public string ID = "0";
        public string Name = "Project1";
        public string Active = "1";
        public string Manual = "0";
        public string Type = "1";
        public string IsNull = "0";
        public string WBS = "0";
        public string OutlineNumber = "0";
        public string OutlineLevel = "0";
        public string Priority = "500";

        /// <summary>
        /// Null until SetTaskDate sets the date fields; Work and the actual and remaining values
        /// are not set in this class.
        /// </summary>
        public string CreateDate;
        public string Start;
        public string Finish;
        public string ManualStart;
        public string ManualFinish;
        /// <summary>
        /// PT40H0M0S is 40 hours, or five of the calendar's 8-hour working days.
        /// </summary>
        public string Duration = "PT40H0M0S";
        public string ManualDuration = "PT40H0M0S";
        public string DurationFormat = "7";
        public string Work;
        public string ResumeValid = "0";
        public string EffortDriven = "0";
        public string Recurring = "0";
        public string OverAllocated = "0";
        public string Estimated = "0";
        public string Milestone = "0";
        public string Summary = "0";
        public string DisplayAsSummary = "0";
        public string Critical = "1";
        public string IsSubproject = "0";
        public string IsSubprojectReadOnly = "0";
        public string ExternalTask = "0";
        public string EarlyStart;
        public string EarlyFinish;
        public string LateStart;
        public string LateFinish;
        public string StartVariance = "0";
        public string FinishVariance = "0";
        public string WorkVariance = "0.00";
        public string FreeSlack = "0";
        public string TotalSlack = "0";
        public string StartSlack = "0";
        public string FinishSlack = "0";
        public string FixedCost = "0";
        public string FixedCostAccrual = "3";
        public string PercentComplete = "0";
        public string PercentWorkComplete = "0";
        public string Cost = "0";
        public string OvertimeWork;
        public string OvertimeCost = "0";
        public string ActualDuration;
        public string ActualWork;
        public string ActualOvertimeWork;
        public string ActualCost = "0";
        public string ActualOvertimeCost = "0";
        public string RegularWork;
        public string RemainingDuration;
        public string RemainingWork;
        public string RemainingOvertimeWork;
        public string RemainingCost = "0";
        public string RemainingOvertimeCost = "0";
        public string ACWP = "0.00";
        public string CV = "0.00";
        public string ConstraintType = "0";
        /// <summary>
        /// Matches the UID "10" of the default Calendar.
        /// </summary>
        public string CalendarUID = "10";
        public string LevelAssignment = "1";
        public string LevelingCanSplit = "1";
        public string LevelingDelay = "0";
        public string LevelingDelayFormat = "8";
        public string IgnoreResourceCalendar = "0";
        public string HideBar = "0";
        public string Rollup = "0";
        public string BCWS = "0.00";
        public string BCWP = "0.00";
        public string PhysicalPercentComplete = "0";
        public string EarnedValueMethod = "0";
        public string IsPublished = "0";
        public string CommitmentType = "0";

        public System.Collections.Generic.List<PredecessorLink> PredecessorLinks = new System.Collections.Generic.List<PredecessorLink>();

        /// <summary>
        /// Needed by XmlSerializer, which requires a public parameterless constructor.
        /// </summary>
        public Task() { }

        /// <summary>
        /// The parameters share the field names, so this. is needed to reach the fields. Manual is
        /// set to "0" regardless of its default.
        /// </summary>
        public Task(string UID, string ID, string Name, string Type, string WBS, string OLLevel, string OLNumber) 
        {
            this.UID = UID;
            this.ID = ID;
            this.Name = Name;
            this.Type = Type;
            this.WBS = WBS;
            this.OutlineLevel = OLLevel;
            this.OutlineNumber = OLNumber;
            this.Manual = "0";
        }

        /// <summary>
        /// Dates must carry no time part. A start D becomes DT08:00:00 and a finish E becomes
        /// ET17:00:00 in the plain, manual, early and late fields alike, which are the calendar's
        /// working-day bounds.
        /// </summary>
        public void SetTaskDate(string StartDate, string EndDate, string Duration) 
        {
            string xTimeStart = "T08:00:00";
            string xTimeEnd = "T17:00:00";

            this.Start = StartDate + xTimeStart;
            this.Finish = EndDate + xTimeEnd;
            this.ManualStart = StartDate + xTimeStart;
            this.ManualFinish = EndDate + xTimeEnd;
            this.EarlyStart = StartDate + xTimeStart;
            this.EarlyFinish = EndDate + xTimeEnd;
            this.LateStart = StartDate + xTimeStart;
            this.LateFinish = EndDate + xTimeEnd;

            // Duration is a count of hours inserted verbatim, not derived from the dates: "16"
            // gives PT16H0M0S. Keeping it consistent with the dates is up to the caller.
            this.ManualDuration = "PT" + Duration + "H0M0S";
            this.Duration = "PT" + Duration + "H0M0S";
        }
    }

    [System.SerializableAttribute()]
    public class PredecessorLink
    {
        public string PredecessorUID;
        public string Type;
        public string CrossProject;
        public string LinkLag;
        public string LagFormat;

        public PredecessorLink() { }

        /// <summary>
        /// xPredecessorUID is stored as given, with no check that any task has that UID;
        /// CrossProject and LagFormat are fixed at "0" and "7".
        /// </summary>
        public PredecessorLink(string xPredecessorUID, string xType, string xLinkLag)
        {
            this.CrossProject = "0";
            this.LagFormat = "7";
            this.PredecessorUID = xPredecessorUID;
            this.Type = xType;
            this.LinkLag = xLinkLag;
        }
    }
}
