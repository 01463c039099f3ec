using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MiviTro.Professional.vdObjects;

namespace DaldaDex
{
    /// <summary>
    /// Shared helpers of the PTM screens: project folders, file (de)serialisation, data downloads,
    /// tree/combo fillers, date and time conversions and the error log.
    /// </summary>
    public static class PTMFunctions
    {
        #region Project folders

        /// <summary>
        /// Sets every GVar.Path folder of the selected project (GVar.Path.Drive + project name) and
        /// creates the folders that are missing. Each path ends with a backslash, so callers add
        /// file names directly. The drawing passed in is the active drawing of the screen that
        /// selects the project; its blocks and drawings are kept in the DWG folders set here.
        /// </summary>
        public static void CheckProjFolderStructure(vdDocument xDocument)
        {
            try
            {
                GVar.Path.xProj = GVar.Path.Drive + GVar.PTM.Prj.Name + "\\";
                GVar.Path.Settings = GVar.Path.xProj + "Settings\\";
                GVar.Path.LabTest = GVar.Path.xProj + "LabTest\\";
                GVar.Path.Database = GVar.Path.xProj + "Database\\";
                GVar.Path.Report = GVar.Path.xProj + "Report\\";
                GVar.Path.DataFile = GVar.Path.xProj + "DataFile\\";
                GVar.Path.Images = GVar.Path.xProj + "Images\\";
                GVar.Path.ReCon = GVar.Path.xProj + "ReCon\\";
                GVar.Path.Documents = GVar.Path.xProj + "Documents\\";
                GVar.Path.Meetings = GVar.Path.xProj + "Meetings\\";
                GVar.Path.ErrorLog = GVar.Path.xProj + "ErrorLog\\";
                GVar.Path.DWGLDT = GVar.Path.xProj + "DWGLDT\\";
                GVar.Path.DWGLS = GVar.Path.xProj + "DWGLS\\";
                GVar.Path.DWGCS = GVar.Path.xProj + "DWGCS\\";
                GVar.Path.DWGFF = GVar.Path.xProj + "DWGFF\\";
                GVar.Path.DWGMI = GVar.Path.xProj + "DWGMI\\";
                GVar.Path.CS = GVar.Path.xProj + "CS\\";
                GVar.Path.Data = GVar.Path.xProj + "Data\\";
                GVar.Path.LDT = GVar.Path.xProj + "LDT\\";
                GVar.Path.Books = GVar.Path.xProj + "Books\\";
                GVar.Path.Blocks = GVar.Path.xProj + "Blocks\\";

                xCreateFolders(new List<string>() { GVar.Path.xProj, GVar.Path.Settings, GVar.Path.LabTest, GVar.Path.Database,
                    GVar.Path.Report, GVar.Path.DataFile, GVar.Path.Images, GVar.Path.ReCon, GVar.Path.Documents,
                    GVar.Path.Meetings, GVar.Path.ErrorLog, GVar.Path.DWGLDT, GVar.Path.DWGLS, GVar.Path.DWGCS,
                    GVar.Path.DWGFF, GVar.Path.DWGMI, GVar.Path.CS, GVar.Path.Data, GVar.Path.LDT, GVar.Path.Books,
                    GVar.Path.Blocks });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The server side folders live under GVar.Path.Drive: the project list folder and the
        /// backup folders that the admin console lists (CQMaster, CQMyBook, MyBook).
        /// </summary>
        public static void CheckProjFolderStructureForServer()
        {
            try
            {
                GVar.Path.Server = GVar.Path.Drive;
                xCreateFolders(new List<string>() { GVar.Path.Drive, GVar.Path.Drive + "CQMaster\\", GVar.Path.Drive + "CQMyBook\\",
                    GVar.Path.Drive + "MyBook\\" });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static void xCreateFolders(List<string> xLstFolder)
        {
            for (int i = 0; i < xLstFolder.Count; i++)
            {
                if (!Directory.Exists(xLstFolder[i])) Directory.CreateDirectory(xLstFolder[i]);
            }
        }

        /// <summary>
        /// A bare file name is kept in the project's Data folder; a rooted path is used as given.
        /// </summary>
        private static string xGetProjFileName(string xFileName)
        {
            if (Path.IsPathRooted(xFileName) || xFileName.Contains(":\\")) return xFileName;
            string xFolder = GVar.Path.Data;
            if (xFolder == "") xFolder = GVar.Path.Drive + GVar.PTM.Prj.Name + "\\Data\\";
            if (!Directory.Exists(xFolder)) Directory.CreateDirectory(xFolder);
            return xFolder + xFileName;
        }

        #endregion

        #region Serialise

        /// <summary>
        /// Writes a whole object (for example a selective backup) as XML. The old file is replaced.
        /// </summary>
        public static void xXmlSerialize(object xObject, string xFileNameWithPath)
        {
            BaseFunctions.xXmlSerialize(xObject, xFileNameWithPath);
        }

        /// <summary>
        /// Reads an object written by xXmlSerialize; xObject gives the type. Null when the file is
        /// missing or unreadable.
        /// </summary>
        public static object xXmlDeserialize(object xObject, string xFileNameWithPath)
        {
            return BaseFunctions.xXmlDeserialize(xObject, xFileNameWithPath);
        }

        public static void xXMLSerialize<T>(List<T> xLst, string xFileName)
        {
            Functions.xBinSerialize(xLst, xGetProjFileName(xFileName));
        }

        public static List<T> xXMLDeSerialize<T>(string xFileName)
        {
            return Functions.xBinDeSerialize<T>(xGetProjFileName(xFileName));
        }

        public static void xBinSerialize<T>(List<T> xLst, string xFileName)
        {
            Functions.xBinSerialize(xLst, xGetProjFileName(xFileName));
        }

        public static List<T> xBinDeSerialize<T>(string xFileName)
        {
            return Functions.xBinDeSerialize<T>(xGetProjFileName(xFileName));
        }

        /// <summary>
        /// Writes a list or a whole data set (for example the reconciliation data) to the given
        /// file, creating its folder; xBinDeSerializeWithpath reads a list back.
        /// </summary>
        public static void xBinSerializeWithPath(object xObject, string xFileNameWithPath)
        {
            string xFolder = Path.GetDirectoryName(xFileNameWithPath);
            if (!string.IsNullOrEmpty(xFolder) && !Directory.Exists(xFolder)) Directory.CreateDirectory(xFolder);
            BaseFunctions.xXmlSerialize(xObject, xFileNameWithPath);
        }

        public static List<T> xBinDeSerializeWithpath<T>(string xFileNameWithPath)
        {
            return Functions.xBinDeSerialize<T>(xFileNameWithPath);
        }

        #endregion

        #region Downloads

        /// <summary>
        /// Loads the MyBook lists (resources, subsets, IDCs, units, projects, users and project
        /// users) from the MyBook database into their caches.
        /// </summary>
        public static void DownLoadMBData(SqlConnection DBMBConn)
        {
            try
            {
                MyBookResS.DownLoadGrp(DBMBConn, "-", true);
                MyBookSSs.DownLoad(DBMBConn);
                MyBookIDCs.DownLoad(DBMBConn);
                MyBookUnits.DownLoad(DBMBConn);
                MBProjects.DownLoad(DBMBConn);
                MyBookUsers.DL_MB(DBMBConn);
                MBPrjUsers.DownLoad(DBMBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads what the document manager reads from the project database: the project settings
        /// and the document types.
        /// </summary>
        public static void xDownLoadPTMDWGManagerData(SqlConnection DBConn)
        {
            try
            {
                ProjectPropertys.DownLoad(DBConn);
                Phases.DownLoad(DBConn);
                ManDocTypes.DownLoadAll(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the project lists the site staff screens (DPR and RFI) and the reports read from their
        /// caches (DPR tasks included), as Load Demo Project 1 and Read All leave them.
        /// </summary>
        public static void xDownLoadPTMDPRData(SqlConnection DBConn)
        {
            try
            {
                ProjectPropertys.DownLoad(DBConn);
                Phases.DownLoad(DBConn);
                PhaseDetails.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                KMs.DownLoadAll(DBConn);
                Units.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);
                Locations.DownLoad(DBConn);
                CalenderDays.DownLoad(DBConn);
                Holidays.DownLoad(DBConn);
                AutoGenNos.DownLoad(DBConn);
                WFItems.DownLoad(DBConn);
                WFCHs.DownLoad(DBConn);
                BaseCHS.DownLoadAll(DBConn);
                SSs.DownLoad(DBConn);
                ResCompositions.DownLoad(DBConn);
                ResRates.DownLoad(DBConn);
                Structures.DownLoadAll(DBConn);
                STWFs.DownLoad(DBConn);
                STTypes.DownLoad(DBConn);
                StQuants.DownLoad(DBConn);
                WorkCompletes.DownLoadAll(DBConn);
                // The DL_All loops leave gCur.WFID3 at the last alignment; the current one is kept.
                string xWFID3 = gCur.WFID3;
                ItemQuantitys.DL_All(DBConn);
                QtByLBDs.DL_All(DBConn);
                gCur.WFID3 = xWFID3;
                MultiTasks.DL_All(DBConn);
                // The lists the screens number new rows from, show and save over their tables.
                BreakCHs.DownLoad(DBConn);
                ActiveStretchs.DownLoad(DBConn);
                RFIStatuss.DownLoad(DBConn);
                ResStocks.DownLoad(DBConn);
                StripChartDefs.DownLoad(DBConn);
                ResTransporters.DownLoad(DBConn);
                PhDEFormDefs.DownLoad(DBConn);
                MoPlanWFItems.DownLoadAll(DBConn);
                ItemMajorMinors.DownLoad(DBConn);
                PrjIDCs.DownLoad(DBConn);
                PrjIDCMonthlys.DownLoadAll(DBConn);
                Compliences.DownLoad(DBConn);
                LabTestDefs.DownLoad(DBConn);
                RDCDefs.DownLoad(DBConn);
                RTRepDef1s.DownLoad(DBConn);
                MoPlanWeeklyDists.DownLoadAll(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The database principal ID of a user by the program's user name, from
        /// sys.database_principals; the admin console names database users "cq_" plus the user name.
        /// </summary>
        public static bool xGetPID(SqlConnection DBConn, string xName, out string xPID)
        {
            xPID = "";
            try
            {
                SqlCommand xCmd = new SqlCommand("SELECT [principal_id] FROM sys.database_principals WHERE [name] = @Name", DBConn);
                xCmd.Parameters.AddWithValue("@Name", "cq_" + xName);
                object xObj = xCmd.ExecuteScalar();
                if (xObj == null || xObj == DBNull.Value) return false;
                xPID = xObj.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The names of the database roles the principal xPID is a member of.
        /// </summary>
        public static List<string> xGetLstRoleNames(SqlConnection DBConn, string xPID)
        {
            List<string> xLst = new List<string>();
            try
            {
                SqlCommand xCmd = new SqlCommand("SELECT roles.[name] FROM sys.database_role_members AS rolemembers JOIN sys.database_principals AS roles ON roles.[principal_id] = rolemembers.[role_principal_id] WHERE rolemembers.[member_principal_id] = @PID", DBConn);
                xCmd.Parameters.AddWithValue("@PID", Convert.ToInt32(xPID));
                using (SqlDataReader xReader = xCmd.ExecuteReader())
                {
                    while (xReader.Read())
                    {
                        xLst.Add(xReader["name"].ToString());
                    }
                }
            }
            catch
            {
            }
            return xLst;
        }

        /// <summary>
        /// Downloads a file from the image web API; an existing file is kept unless xOverWrite.
        /// </summary>
        public static bool DownloadFile(string xUrl, string xFileNameWithPath, bool xOverWrite)
        {
            try
            {
                if (File.Exists(xFileNameWithPath) && !xOverWrite) return true;
                string xFolder = Path.GetDirectoryName(xFileNameWithPath);
                if (!string.IsNullOrEmpty(xFolder) && !Directory.Exists(xFolder)) Directory.CreateDirectory(xFolder);
                using (WebClient xClient = new WebClient())
                {
                    xClient.DownloadFile(xUrl, xFileNameWithPath);
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteToErrorLog("DownloadFile " + xUrl + " : " + ex.Message);
                return false;
            }
        }

        #endregion

        #region Error log

        /// <summary>
        /// Appends a time-stamped line to the day's error log in GVar.Path.ErrorLog (the drive
        /// folder before a project is selected).
        /// </summary>
        public static void WriteToErrorLog(string xMsg)
        {
            try
            {
                string xFolder = GVar.Path.ErrorLog;
                if (xFolder == "") xFolder = GVar.Path.Drive + "ErrorLog\\";
                if (!Directory.Exists(xFolder)) Directory.CreateDirectory(xFolder);
                File.AppendAllText(xFolder + "ErrorLog-" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
                    DateTime.Now.ToString("yyyyMMddHHmmss") + " : " + xMsg + Environment.NewLine);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the messages to the error log and shows them in a window titled xTitle.
        /// </summary>
        public static void xShowErrorLog(List<string> xLstMsg, string xTitle)
        {
            try
            {
                for (int i = 0; i < xLstMsg.Count; i++)
                {
                    WriteToErrorLog(xTitle + " : " + xLstMsg[i]);
                }
                using (Form xForm = new Form())
                {
                    TextBox xTxt = new TextBox();
                    xTxt.Multiline = true;
                    xTxt.ReadOnly = true;
                    xTxt.ScrollBars = ScrollBars.Both;
                    xTxt.Dock = DockStyle.Fill;
                    xTxt.Lines = xLstMsg.ToArray();
                    xForm.Text = xTitle;
                    xForm.Width = 700;
                    xForm.Height = 400;
                    xForm.StartPosition = FormStartPosition.CenterScreen;
                    xForm.Controls.Add(xTxt);
                    xForm.ShowDialog();
                }
            }
            catch
            {
            }
        }

        public static void ReCalFailMsg()
        {
            MessageBox.Show("Recalculation Failed , Changes Are Not Saved", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Dates and times

        /// <summary>
        /// yyyyMMdd to the yyyy-MM-dd form of MS Project XML (the time part is added by CQXML).
        /// </summary>
        public static string ConvertDateForMSP(string xDBDate)
        {
            DateTime xDate = DateTime.ParseExact(xDBDate.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture);
            return xDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True for a dotted day.month.year date such as 31.01.2024.
        /// </summary>
        public static bool xIsddMMyyyyDotDate(string xDate)
        {
            if (xDate == null) return false;
            return DateTime.TryParseExact(xDate.Trim(), new string[] { "dd.MM.yyyy", "d.M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime _);
        }

        /// <summary>
        /// Shows the report date range (gCur.DateFrom / gCur.DateTo, yyyyMMdd) on the label.
        /// </summary>
        public static void xPopDateRange(Label xLbl)
        {
            try
            {
                xLbl.Text = "Date Range : " + xDBToDotDate(gCur.DateFrom) + " - " + xDBToDotDate(gCur.DateTo);
            }
            catch
            {
            }
        }

        private static string xDBToDotDate(string xDBDate)
        {
            if (DateTime.TryParseExact(xDBDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime xDate))
                return xDate.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            return xDBDate;
        }

        /// <summary>
        /// Moves DateFrom back from DateTo (yyyyMMdd) by the dashboard function's time range:
        /// Today, 7 Days, 3 Months, 12 Months, Current FY/Year (from 1 April) or Till Date (from the
        /// project start). Any other range leaves both dates as they are.
        /// </summary>
        public static void ReviseDateFromTo(string xTimeRange, ref string DateFrom, ref string DateTo)
        {
            if (!DateTime.TryParseExact(DateTo, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime xTo)) return;
            DateTime xFrom;
            switch ((xTimeRange ?? "").Trim())
            {
                case "Today": xFrom = xTo; break;
                case "7 Days": xFrom = xTo.AddDays(-6); break;
                case "3 Months": xFrom = xTo.AddMonths(-3).AddDays(1); break;
                case "12 Months": xFrom = xTo.AddMonths(-12).AddDays(1); break;
                case "Current FY/Year": xFrom = new DateTime(xTo.Month >= 4 ? xTo.Year : xTo.Year - 1, 4, 1); break;
                case "Till Date": DateFrom = GVar.PTM.Prj.StartDate; return;
                default: return;
            }
            DateFrom = xFrom.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Hours as a decimal (8.5) to clock text (8:30).
        /// </summary>
        public static string xGetTime60(double xTime100)
        {
            return xGetTotalTime60(xTime100);
        }

        /// <summary>
        /// Clock text (8:30, or 8.30 read as hours.minutes) to hours as a decimal (8.5).
        /// </summary>
        public static double xGetTime100(string xTime60)
        {
            try
            {
                string xT = (xTime60 ?? "").Trim();
                if (xT == "" || xT == "-") return 0;
                string[] xParts = xT.Split(new char[] { ':', '.' });
                double xHours = Convert.ToDouble(xParts[0], CultureInfo.InvariantCulture);
                double xMinutes = 0;
                if (xParts.Length > 1)
                {
                    string xMin = xParts[1].Length == 1 ? xParts[1] + "0" : xParts[1].Substring(0, 2);
                    xMinutes = Convert.ToDouble(xMin, CultureInfo.InvariantCulture);
                }
                return xHours + xMinutes / 60.0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// A total of hours (12.75) as hours:minutes text (12:45); totals may exceed 24 hours.
        /// </summary>
        public static string xGetTotalTime60(double xHours)
        {
            int xTotalMinutes = (int)Math.Round(Math.Abs(xHours) * 60.0);
            string xSign = xHours < 0 && xTotalMinutes > 0 ? "-" : "";
            return xSign + (xTotalMinutes / 60).ToString() + ":" + (xTotalMinutes % 60).ToString("00");
        }

        /// <summary>
        /// The release date caption from GVar.Version (yyyyMMdd plus a two-character edition).
        /// </summary>
        public static string xGetRelDate()
        {
            string xRelDate = "Release Date : ";
            try
            {
                xRelDate = xRelDate + GVar.Version.Substring(0, 4);
                xRelDate = xRelDate + " " + GVar.Version.Substring(4, 2);
                xRelDate = xRelDate + " " + GVar.Version.Substring(6, 2);
                xRelDate = xRelDate + " [ " + GVar.Version.Substring(8, 2) + " ] ";
            }
            catch
            {
            }
            return xRelDate;
        }

        #endregion

        #region Combos, lists and trees

        /// <summary>
        /// Chainage increments for the report combos, by the names the generators read
        /// (RepGens.xGetCHIncList): the whole stretch, per kilometre, the project's minor and major
        /// chainage intervals.
        /// </summary>
        public static void PopCmbCH(ComboBox xCmb)
        {
            xCmb.Items.Clear();
            xCmb.Items.AddRange(new object[] { "All", "Per KM", "Inc Minor", "Inc Major" });
        }

        /// <summary>
        /// Time increments for the report combos, by the names CalenderDays.xFillRptDateTable reads.
        /// </summary>
        public static void PopCmbTime(ComboBox xCmb)
        {
            xCmb.Items.Clear();
            xCmb.Items.AddRange(new object[] { "Daily", "Weekly", "Monthly", "Quarterly", "Yearly", "User Range" });
        }

        /// <summary>
        /// Folders for the project data: the fixed drives of this machine, each as
        /// drive\CQ_Projects\. The appSettings key "CQProjectsDrives" (entries separated by ';')
        /// replaces the drive list, pointing the program at folders of this machine.
        /// </summary>
        public static void PopLocalDrives(ComboBox xCmb)
        {
            try
            {
                xCmb.Items.Clear();
                xCmb.Items.AddRange(xGetProjectDrives().ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drives for the server side backup and database folders. The database server runs on
        /// this machine, so these are the same project folders as PopLocalDrives lists.
        /// </summary>
        public static void xPopDrives(ComboBox xCmb)
        {
            PopLocalDrives(xCmb);
        }

        private static List<string> xGetProjectDrives()
        {
            List<string> xLst = new List<string>();
            string xSetting = ConfigurationManager.AppSettings["CQProjectsDrives"];
            if (!string.IsNullOrEmpty(xSetting))
            {
                xLst.AddRange(xSetting.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()));
                return xLst;
            }
            foreach (DriveInfo xDrive in DriveInfo.GetDrives())
            {
                if (xDrive.DriveType != DriveType.Fixed) continue;
                xLst.Add(xDrive.Name + @"CQ_Projects\");
            }
            return xLst;
        }

        private static readonly List<string> mLstLinkStyle = new List<string>() { "End-Start", "Start-Start", "End-End", "Start-End",
            "Loc-Start", "Loc-End", "Start-Loc", "End-Loc", "Distance-Start", "Distance-End", "Parallel", "Date-Start", "Date-End" };

        public static void xPopLinkStyle(ListBox xLst)
        {
            xLst.Items.Clear();
            xLst.Items.AddRange(mLstLinkStyle.ToArray());
        }

        /// <summary>
        /// Node keys are the style texts, so a saved style text finds its node.
        /// </summary>
        public static void xPopTVLinkStyle(TreeView TV)
        {
            TV.Nodes.Clear();
            for (int i = 0; i < mLstLinkStyle.Count; i++)
            {
                TV.Nodes.Add(mLstLinkStyle[i], mLstLinkStyle[i]);
            }
        }

        /// <summary>
        /// Shows the chainage window (gCur.RDFrom / gCur.RDTo) on the chainage filter node.
        /// </summary>
        public static void xPopNodeCHRange(TreeNode xNode)
        {
            try
            {
                xNode.Text = "CH : " + gCur.RDFrom.ToString() + " - " + gCur.RDTo.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the MyBook users (six-character IDs) under an "Employees" branch. User nodes are at
        /// level 2 and named "999" + user ID, as the user data screens expect.
        /// </summary>
        public static void PopMBUsersToEmp(TreeView TV, List<string> xLstUser6)
        {
            try
            {
                if (xLstUser6.Count == 0) return;
                TreeNode xNode0 = TV.Nodes["999"] ?? TV.Nodes.Add("999", "Employees");
                TreeNode xNode1 = xNode0.Nodes["999999"] ?? xNode0.Nodes.Add("999999", "MyBook Users");
                for (int i = 0; i < xLstUser6.Count; i++)
                {
                    xNode1.Nodes.Add("999" + xLstUser6[i], MyBookUsers.xGetNameFromID(xLstUser6[i]));
                }
            }
            catch
            {
            }
        }

        public static void SelectNode(TreeView TV, string xID, bool xExpand)
        {
            BaseFunctions.SelectNode(TV, xID, xExpand);
        }

        /// <summary>
        /// Selects the node whose key is xID at any depth.
        /// </summary>
        public static void xSelectTVNode(TreeView TV, string xID)
        {
            try
            {
                TreeNode[] xFound = TV.Nodes.Find(xID, true);
                if (xFound.Length > 0) TV.SelectedNode = xFound[0];
            }
            catch
            {
            }
        }

        public static void SelectNode9ByID(TreeView TV, string xID9)
        {
            xSelectTVNode(TV, xID9);
        }

        public static void SelectNode12ByID(TreeView TV, string xID12)
        {
            xSelectTVNode(TV, xID12);
        }

        /// <summary>
        /// Selects the node xID under the group node xGroupID (keys), expanding it when asked.
        /// </summary>
        public static void SelectNode6ByID(TreeView TV, string xGroupID, string xID, bool xExpand)
        {
            try
            {
                TreeNode[] xGroup = TV.Nodes.Find(xGroupID, true);
                if (xGroup.Length == 0) return;
                TreeNode[] xFound = xGroup[0].Nodes.Find(xID, true);
                if (xFound.Length == 0) return;
                TV.SelectedNode = xFound[0];
                if (xExpand) xFound[0].Expand();
            }
            catch
            {
            }
        }

        public static void xTVUnCheckAll(TreeView TV)
        {
            foreach (TreeNode xNode in TV.Nodes)
            {
                xUnCheck(xNode);
            }
        }

        private static void xUnCheck(TreeNode xNode)
        {
            xNode.Checked = false;
            foreach (TreeNode xChild in xNode.Nodes)
            {
                xUnCheck(xChild);
            }
        }

        public static void xTVCollapseOthers(TreeView TV)
        {
            BaseFunctions.CollapseOthers(TV);
        }

        public static bool gIsDGVSelected(DataGridView DGV, out int xRowNo)
        {
            return Functions.gIsDGVSelected(DGV, out xRowNo);
        }

        /// <summary>
        /// True when bit i (values 1, 2, 4, 8 ...) of the flags is set.
        /// </summary>
        public static bool Chk1248(int xFlags, int i)
        {
            return (xFlags & (1 << i)) != 0;
        }

        /// <summary>
        /// The composition analysis of a resource: the components of composition xCompName, each
        /// with its quantity per unit and the quantity per unit of the top resource, opened down
        /// through the compositions of the components. xSource "MB" names resources and units from
        /// MyBook, anything else from the project.
        /// </summary>
        public static void PopTLCompAnalysis(List<ResComposition> xLstComp, Resource xRes, string xCompName, TreeList TL, string xSource)
        {
            try
            {
                TL.BeginUpdate();
                TL.Columns.Clear();
                string[] xCaptions = new string[] { "xID", "Resource", "Composition", "Quantity", "Unit", "Total Quantity" };
                for (int i = 0; i < xCaptions.Length; i++)
                {
                    TreeListColumn xCol = TL.Columns.Add();
                    xCol.Caption = xCaptions[i];
                    xCol.VisibleIndex = i;
                    xCol.OptionsColumn.AllowEdit = false;
                    if (i == 0) { xCol.Width = 0; xCol.Visible = false; }
                }
                TL.EndUpdate();
                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                TreeListNode xRoot = TL.AppendNode(new object[] { xRes.xID, xRes.xName, xCompName, 1, xGetUnitName(xRes.xID, xSource), 1 }, null);
                xAppendComp(xLstComp, xRes.xID, xCompName, 1, xRoot, TL, xSource, new List<string>() { xRes.xID + "|" + xCompName });
                TL.EndUnboundLoad();
            }
            catch
            {
            }
        }

        private static void xAppendComp(List<ResComposition> xLstComp, string xPResID, string xPCompName, double xFactor,
            TreeListNode xParent, TreeList TL, string xSource, List<string> xLstPath)
        {
            List<ResComposition> xLst = xLstComp.FindAll(p => p.xPResID == xPResID && p.xPCompName == xPCompName).OrderBy(p => p.xSeqNo).ToList();
            for (int i = 0; i < xLst.Count; i++)
            {
                double xTotal = xFactor * xLst[i].xQuantity;
                TreeListNode xNode = TL.AppendNode(new object[] { xLst[i].xCResID, xGetResName(xLst[i].xCResID, xSource), xLst[i].xCCompName,
                    xLst[i].xQuantity, xGetUnitName(xLst[i].xCResID, xSource), xTotal }, xParent);
                string xKey = xLst[i].xCResID + "|" + xLst[i].xCCompName;
                // A composition that leads back to one of its own parents is shown once, not opened again.
                if (xLstPath.Contains(xKey)) continue;
                xAppendComp(xLstComp, xLst[i].xCResID, xLst[i].xCCompName, xTotal, xNode, TL, xSource, new List<string>(xLstPath) { xKey });
            }
        }

        private static string xGetResName(string xResID, string xSource)
        {
            if (xSource == "MB") return MyBookResS.xGetNameFromID(xResID);
            return Resources.xGetNameFromID(xResID);
        }

        private static string xGetUnitName(string xResID, string xSource)
        {
            if (xSource == "MB")
            {
                if (MyBookResS.xGetByID(xResID, out Resource xMBRes)) return MyBookUnits.xGetNameFromID(xMBRes.xUnitID);
                return "";
            }
            Resource xRes = Resources.xGetByID(xResID);
            return xRes == null ? "" : Units.xGetNameFromID(xRes.xUnitID);
        }

        #endregion

        #region Misc

        /// <summary>
        /// Text for sheet names and SQL remarks: characters a worksheet name may not hold
        /// (: \ / ? * [ ]) and quotes are dropped.
        /// </summary>
        public static string xRemoveUnwantedChar(string xText)
        {
            if (xText == null) return "";
            char[] xUnwanted = new char[] { ':', '\\', '/', '?', '*', '[', ']', '\'', '"' };
            return new string(xText.Where(c => !xUnwanted.Contains(c)).ToArray()).Trim();
        }

        /// <summary>
        /// The name of a DPR approval code (xApproval).
        /// </summary>
        public static string GetApprovalNameFromId(string xApproval)
        {
            switch ((xApproval ?? "").Trim())
            {
                case "0": return "Submitted";
                case "1": return "OnHold 1";
                case "2": return "Approved 1";
                case "-1": return "Rejected 1";
                case "3": return "OnHold 2";
                case "4": return "Approved 2";
                case "-2": return "Rejected 2";
                case "6": return "Revised";
                default: return xApproval;
            }
        }

        /// <summary>
        /// The ARGB value of an index of the drawing's 256-colour palette.
        /// </summary>
        public static int xGetARGBColor(int xIndex)
        {
            return new vdPalette()[xIndex].ToArgb();
        }

        /// <summary>
        /// A key of xLength digits drawn from a generator seeded by xSeed; the first digit is not 0.
        /// </summary>
        public static string xCreateRandomKey(string xSeed, int xLength)
        {
            int xSeedNo = 17;
            foreach (char c in xSeed ?? "") { xSeedNo = unchecked(xSeedNo * 31 + c); }
            Random xRnd = new Random(xSeedNo);
            string xKey = xRnd.Next(1, 10).ToString();
            while (xKey.Length < xLength)
            {
                xKey += xRnd.Next(0, 10).ToString();
            }
            return xKey;
        }

        /// <summary>
        /// A copy of the task (its fields and settable properties); lists are shared with the source.
        /// </summary>
        public static void xCopyTask(CQBClasses.Task xSource, out CQBClasses.Task xCopy)
        {
            xCopy = new CQBClasses.Task();
            Type xType = typeof(CQBClasses.Task);
            foreach (FieldInfo xField in xType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (xField.IsInitOnly) continue;
                xField.SetValue(xCopy, xField.GetValue(xSource));
            }
        }

        /// <summary>
        /// Transfers read with nine-character resource IDs, matched to the selected resource IDs:
        /// a transfer of a selected resource keeps its ID; a transfer of a resource whose
        /// twelve-character activities are selected (and not the resource itself) is given to each
        /// activity whose name is the transfer's composition, or to the only selected activity.
        /// </summary>
        public static List<ResTransfer> xReviseResQty(List<ResTransfer> xLstTransfer, List<string> xLstResID)
        {
            List<ResTransfer> xLst = new List<ResTransfer>();
            try
            {
                for (int i = 0; i < xLstTransfer.Count; i++)
                {
                    ResTransfer xT = xLstTransfer[i];
                    if (xLstResID.Contains(xT.xResID))
                    {
                        xLst.Add(xT);
                        continue;
                    }
                    List<string> xLstAct = xLstResID.FindAll(p => p.Length > 9 && p.Substring(0, 9) == xT.xResID);
                    if (xLstAct.Count == 0) continue;
                    List<string> xLstByComp = xLstAct.FindAll(p => Resources.xGetNameFromID(p) == xT.xResComp);
                    if (xLstByComp.Count == 0 && xLstAct.Count == 1) xLstByComp = xLstAct;
                    for (int j = 0; j < xLstByComp.Count; j++)
                    {
                        ResTransfer xNew = xCopyTransfer(xT);
                        xNew.xResID = xLstByComp[j];
                        xLst.Add(xNew);
                    }
                }
            }
            catch
            {
            }
            return xLst;
        }

        private static ResTransfer xCopyTransfer(ResTransfer xSource)
        {
            ResTransfer xCopy = new ResTransfer();
            foreach (FieldInfo xField in typeof(ResTransfer).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (xField.IsInitOnly) continue;
                xField.SetValue(xCopy, xField.GetValue(xSource));
            }
            return xCopy;
        }

        /// <summary>
        /// Opens a workbook file (csv, xls, xlsx, xlsm, xlt, xltm) into the spreadsheet control.
        /// </summary>
        public static bool OpenFile(string xFileName, SpreadsheetControl SpSh)
        {
            return DevExp.OpenXls(SpSh.Document, xFileName, Path.GetExtension(xFileName).ToLower());
        }

        /// <summary>
        /// Project data for the MS Project XML export: project name (twice), today, project start
        /// and project end.
        /// </summary>
        public static List<string> xLoadXMLProjectData()
        {
            try
            {
                return new List<string>() { GVar.PTM.Prj.Name, GVar.PTM.Prj.Name, ConvertDateForMSP(DateTime.Now.ToString("yyyyMMdd")),
                    ConvertDateForMSP(GVar.PTM.Prj.StartDate), ConvertDateForMSP(GVar.PTM.Prj.EndDate) };
            }
            catch { return new List<string>(); }
        }

        /// <summary>
        /// The export calendar: all seven days are working days, as the plan counts calendar days.
        /// </summary>
        public static CQXML.Calendar xLoadXMLCalender()
        {
            CQXML.Calendar xCalender = new CQXML.Calendar();
            for (int i = 0; i < 7; i++) { xCalender.SetWeekDay((i + 1).ToString(), "1"); }
            return xCalender;
        }

        #endregion
    }
}
