/*
 * Fills a project record from caller data and writes it to an XML file with XmlSerializer, where
 * each public field becomes an element of the same name. Export runs through xExportToXML, which
 * loads the caller's strings, task list and calendar into this instance and then serializes it
 * over the target file. xRemoveUnWantedTags is a separate pass that the export does not call. It
 * rewrites the same file's declaration and root tag and strips the PredecessorLinks wrapper tags.
 */
namespace CQXML
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    
    //XML format for things like SOAP messages has always been case-sensitive. 
    //That means we must use pascal case for the names of all our fields. 

    [System.SerializableAttribute()]
    public class Project
    {
        /// <summary>
        /// These initializers equal what xLoadData assigns, apart from the six fields it derives
        /// from the caller's list, so a new instance already serializes a full element set.
        /// </summary>
        public string SaveVersion = "14";
        public string Name = "CQXMLProject.xml";
        public string Title = "Project1";
        public string Author = "PelbeLia";
        public string CreationDate = "2016-10-09T08:00:00";
        public string LastSaved = "2016-10-09T15:58:00";
        public string ScheduleFromStart = "1";
        public string StartDate = "2017-10-09T08:00:00";
        public string FinishDate = "2017-11-04T17:00:00";
        public string FYStartDate = "1";
        public string CriticalSlackLimit = "0";
        public string CurrencyDigits = "2";
        public string CurrencySymbol = "₹";
        public string CurrencyCode = "INR";
        public string CurrencySymbolPosition = "2";
        public string CalendarUID = "10";
        public string DefaultStartTime = "08:00:00";
        public string DefaultFinishTime = "17:00:00";
        public string MinutesPerDay = "480";
        public string MinutesPerWeek = "2400";
        public string DaysPerMonth = "20";
        public string DefaultTaskType = "0";
        public string DefaultFixedCostAccrual = "3";
        public string DefaultStandardRate = "0";
        public string DefaultOvertimeRate = "0";
        public string DurationFormat = "7";
        public string WorkFormat = "2";
        public string EditableActualCosts = "0";
        public string HonorConstraints = "0";
        public string InsertedProjectsLikeSummary = "1";
        public string MultipleCriticalPaths = "0";
        public string NewTasksEffortDriven = "0";
        public string NewTasksEstimated = "1";
        public string SplitsInProgressTasks = "1";
        public string SpreadActualCost = "0";
        public string SpreadPercentComplete = "0";
        public string TaskUpdatesResource = "1";
        public string FiscalYearStart = "0";
        public string WeekStartDay = "1";
        public string MoveCompletedEndsBack = "0";
        public string MoveRemainingStartsBack = "0";
        public string MoveRemainingStartsForward = "0";
        public string MoveCompletedEndsForward = "0";
        public string BaselineForEarnedValue = "0";
        public string AutoAddNewResourcesAndTasks = "1";
        public string CurrentDate = "2016-10-09T08:00:00";
        public string MicrosoftProjectServerURL = "1";
        public string Autolink = "0";
        public string NewTaskStartDate = "0";
        public string NewTasksAreManual = "1";
        public string DefaultTaskEVMethod = "0";
        public string ProjectExternallyEdited = "0";
        public string ExtendedCreationDate = "1984-01-01T00:00:00";
        public string ActualsInSync = "0";
        public string RemoveFileProperties = "0";
        public string AdminProject = "0";
        public string UpdateManuallyScheduledTasksWhenEditingLinks = "1";
        public string KeepTaskOnNearestWorkingTimeWhenMadeAutoScheduled = "0";

        /// <summary>
        /// Non-null empty lists serialize as empty wrapper elements; xLoadData replaces all five.
        /// </summary>
        public System.Collections.Generic.List<OutlineCode> OutlineCodes = new System.Collections.Generic.List<OutlineCode>();
        public System.Collections.Generic.List<WBSMask> WBSMasks = new System.Collections.Generic.List<WBSMask>();
        public System.Collections.Generic.List<ExtendedAttribute> ExtendedAttributes = new System.Collections.Generic.List<ExtendedAttribute>();
        public System.Collections.Generic.List<Calendar> Calendars = new System.Collections.Generic.List<Calendar>();
        public System.Collections.Generic.List<Task> Tasks = new System.Collections.Generic.List<Task>();

        public Project()
        {
            
        }

        /// <summary>
        /// Reads xLstPrjData by position: 0 is the name, 1 the title, 2 the creation and last-saved
        /// date, 3 the start and 4 the finish. A list with fewer than five entries throws
        /// ArgumentOutOfRangeException before the file is touched.
        /// </summary>
        private void xLoadData(List<string> xLstPrjData, List<Task> xTasks, Calendar xCal) 
        {
            this.SaveVersion = "14";
            this.Name = xLstPrjData[0];
            this.Author = "PelbeLia";
            this.Title = xLstPrjData[1];
            // These dates must have no time part: a date D becomes DT08:00:00, or DT17:00:00 for
            // the finish, matching DefaultStartTime and DefaultFinishTime.
            this.CreationDate = xLstPrjData[2] + "T08:00:00";
            this.LastSaved = xLstPrjData[2] + "T08:00:00";
            this.ScheduleFromStart = "1";
            this.StartDate = xLstPrjData[3] + "T08:00:00";
            this.FinishDate = xLstPrjData[4] +  "T17:00:00";
            this.FYStartDate = "1";
            this.CriticalSlackLimit = "0";
            this.CurrencyDigits = "2";
            this.CurrencySymbol = "₹";
            this.CurrencyCode = "INR";
            this.CurrencySymbolPosition = "2";
            this.CalendarUID = "10";
            this.DefaultStartTime = "08:00:00";
            this.DefaultFinishTime = "17:00:00";
            this.MinutesPerDay = "480";
            this.MinutesPerWeek = "2400";
            this.DaysPerMonth = "20";
            this.DefaultTaskType = "0";
            this.DefaultFixedCostAccrual = "3";
            this.DefaultStandardRate = "0";
            this.DefaultOvertimeRate = "0";
            this.DurationFormat = "7";
            this.WorkFormat = "2";
            this.EditableActualCosts = "0";
            this.HonorConstraints = "0";
            this.InsertedProjectsLikeSummary = "1";
            this.MultipleCriticalPaths = "0";
            this.NewTasksEffortDriven = "0";
            this.NewTasksEstimated = "1";
            this.SplitsInProgressTasks = "1";
            this.SpreadActualCost = "0";
            this.SpreadPercentComplete = "0";
            this.TaskUpdatesResource = "1";
            this.FiscalYearStart = "0";
            this.WeekStartDay = "1";
            this.MoveCompletedEndsBack = "0";
            this.MoveRemainingStartsBack = "0";
            this.MoveRemainingStartsForward = "0";
            this.MoveCompletedEndsForward = "0";
            this.BaselineForEarnedValue = "0";
            this.AutoAddNewResourcesAndTasks = "1";
            this.CurrentDate = "2016-10-09T08:00:00";
            this.MicrosoftProjectServerURL = "1";
            this.Autolink = "0";
            this.NewTaskStartDate = "0";
            this.NewTasksAreManual = "1";
            this.DefaultTaskEVMethod = "0";
            this.ProjectExternallyEdited = "0";
            this.ExtendedCreationDate = "1984-01-01T00:00:00";
            this.ActualsInSync = "0";
            this.RemoveFileProperties = "0";
            this.AdminProject = "0";
            this.UpdateManuallyScheduledTasksWhenEditingLinks = "1";
            this.KeepTaskOnNearestWorkingTimeWhenMadeAutoScheduled = "0";

            this.OutlineCodes = new List<OutlineCode>();
            this.WBSMasks = new List<WBSMask>();
            this.ExtendedAttributes = new List<ExtendedAttribute>();
            // Rebuilt holding only xCal, so repeated exports do not pile up calendars; CalendarUID
            // is fixed at the Calendar default "10".
            this.Calendars = new List<Calendar>();
            this.Calendars.Add(xCal);
            // Stores the caller's list itself, not a copy, so later changes to it show through
            // this Project.
            this.Tasks = xTasks;
        }

        /// <summary>
        /// Overwrites xFileName on each call. Index errors from xLoadData reach the caller; write
        /// errors are caught inside xXMLSerialize.
        /// </summary>
        public void xExportToXML(List<string> xLstPrjData, List<Task> xTasks, Calendar xCal, string xFileName)
        {
            xLoadData(xLstPrjData, xTasks, xCal);
            xXMLSerialize(xFileName);
        }

        /// <summary>
        /// Buffers the whole file and replaces its first two lines with a fixed declaration and a
        /// root tag carrying the project schema namespace. It then writes the text back over the
        /// same path.
        /// </summary>
        public void xRemoveUnWantedTags(string xFileName)
        {
            // Any exception ends the pass, and the method returns normally.
            try
            {
                // Each of these tags becomes a single space. The PredecessorLink children stay and
                // end up directly inside Task, and the self-closing form is what an empty list
                // serializes to.
                List<string> lstRemove = new List<string>() { "<PredecessorLinks>", "</PredecessorLinks>", "<PredecessorLinks />"};
                
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                StreamReader sr = new StreamReader(xFileName);
                string sLine = "";

                //remove version line as new xml version, saved from .Net is not well formed
                sb.AppendLine("<?xml version =\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                // A default xmlns on the root puts every element in that namespace without
                // renaming anything the serializer wrote.
                sb.AppendLine("<Project xmlns=\"http://schemas.microsoft.com/project\">");

                // Two lines are dropped unread. This relies on the serializer having put its
                // declaration and the root start tag on separate lines; anything else on those
                // lines is lost.
                sLine = sr.ReadLine();
                sLine = sr.ReadLine();

                do
                {
                    sLine = sr.ReadLine();

                    if (! (sLine == null))
                    {
                        foreach (string xUnWantedString  in lstRemove)
                        {
                            sLine = sLine.Replace(xUnWantedString, " ");
                        }

                        sb.AppendLine(sLine);
                    }
                } while (!(sLine == null));

                // Closed before the writer opens the same path, which the open reader would block.
                sr.Close();

                //write back to file
                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(sb);

                sw.Close();
            }
            catch 
            {

            }
        }
    
        /// <summary>
        /// A failed save is shown to the user; it can leave no file or a partial one.
        /// </summary>
        private void xXMLSerialize(string xFileName)
        { 
            // The catch names System.Exception in full because, inside this namespace, Exception
            // resolves to the calendar type CQXML.Exception.
            try            
            {
                // Deleting the file and calling SetLength(0) both leave no bytes of an older,
                // longer file behind the new XML.
                if (File.Exists(xFileName)) 
                {
                    File.Delete(xFileName);
                }

                FileStream fileStream = new FileStream(xFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                fileStream.SetLength(0);

                // Built from the runtime type. Null fields are skipped, and each list becomes a
                // wrapper of items named by type, such as Tasks around Task elements.
                var xmls = new XmlSerializer(this.GetType());
                xmls.Serialize(fileStream, this);
                
                fileStream.Flush();
                fileStream.Dispose();
            }
            catch (System.Exception ex)
            { 
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
