/*
 * Holds the calendar written inside Project.Calendars: week days, dated exceptions and work weeks,
 * each kept as a list of string-field objects. Callers add days through SetWeekDay and holidays
 * through AddException. The fixed hours chosen here line up with the day and week minutes set in
 * Project.
 */
namespace CQXML
{
    [System.SerializableAttribute()]
    public class Calendar
    {
        /// <summary>
        /// Same "10" that Project.CalendarUID and Task.CalendarUID default to.
        /// </summary>
        public string UID = "10";
        public string Name = "CQStandard";
        public string IsBaseCalendar = "1";
        public string IsBaselineCalendar = "0";
        public string BaseCalendarUID = "0";
        public System.Collections.Generic.List<WeekDay> WeekDays = new System.Collections.Generic.List<WeekDay>();
        public System.Collections.Generic.List<Exception> Exceptions = new System.Collections.Generic.List<Exception>();
        public System.Collections.Generic.List<WorkWeek> WorkWeeks = new System.Collections.Generic.List<WorkWeek>();

        /// <summary>
        /// Appends without checking, so two calls for one day type give two WeekDay entries.
        /// </summary>
        public void SetWeekDay(string xDayType, string xDayWorking)
        {
            this.WeekDays.Add(new WeekDay(xDayType, xDayWorking));
        }

        public void AddException(string xDate, string xName)
        {
            this.Exceptions.Add(new Exception(xDate, xName));
        }
    }
    
    [System.SerializableAttribute()]
    public class WeekDay
    {
        public string DayType;
        public string DayWorking;
        /// <summary>
        /// Never set here, so it is left out when serialized.
        /// </summary>
        public TimePeriod xTimePeriod;
        public System.Collections.Generic.List<WorkingTime> WorkingTimes = new System.Collections.Generic.List<WorkingTime>();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves every field
        /// unset.
        /// </summary>
        public WeekDay() { }

        public WeekDay(string xDayType, string xDayWorking) 
        {
            this.DayType = xDayType;
            this.DayWorking = xDayWorking;

            // Only the exact string "1" adds hours. The blocks 08:00-12:00 and 13:00-17:00 make 8
            // hours, which is Project's 480 MinutesPerDay, and five such days make its 2400
            // MinutesPerWeek.
            if (xDayWorking == "1")
            {
                WorkingTimes.Add(new CQXML.WorkingTime("08:00:00", "12:00:00"));
                WorkingTimes.Add(new CQXML.WorkingTime("13:00:00", "17:00:00"));
            }
        }
    }

    public class Exception
    {
        public string EnteredByOccurrences = "0";
        public TimePeriod TimePeriod = new TimePeriod();
        public string Occurrences;
        public string Name = "Test";
        public string Type = "1";
        public string Period;
        public string DaysOfWeek;
        public string MonthItem;
        public string MonthPosition;
        public string Month;
        public string MonthDay;
        public string DayWorking = "0";
        /// <summary>
        /// Left null, so an exception serializes without working times.
        /// </summary>
        public System.Collections.Generic.List<WorkingTime> WorkingTimes;

        public Exception()
        {
            
        }

        /// <summary>
        /// xDate must carry no time part: a date D gives one non-working occurrence from DT00:00:00
        /// to DT23:59:00.
        /// </summary>
        public Exception(string xDate, string xName)
        {
            this.EnteredByOccurrences = "0";
            this.TimePeriod = new TimePeriod(xDate + "T00:00:00", xDate + "T23:59:00");
            this.Occurrences = "1";
            this.Name = xName;
            this.Type = "1";
            this.DayWorking = "0";
        }
    }

    public class WorkWeek
    {
        public string Name;
        public string Type;
    }

    public class TimePeriod
    {
        public string FromDate;
        public string ToDate;

        public TimePeriod() { }

        public TimePeriod(string xFrom, string xTo)
        {
            this.FromDate = xFrom;
            this.ToDate = xTo;
        }
    }

    public class WorkingTime
    {
        public string FromTime;
        public string ToTime;

        public WorkingTime() { }

        public WorkingTime(string xFromTime, string xToTime)
        {
            this.FromTime = xFromTime;
            this.ToTime = xToTime;
        }
    }
}
