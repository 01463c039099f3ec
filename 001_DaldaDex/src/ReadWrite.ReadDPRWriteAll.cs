/*
 * Moves project data between numbered data files and the database, reporting each step as a node
 * in a TreeView. The read methods pick a path from a file list by a numeric name prefix such as
 * "291_" or "501_", hand it to a parser, and add a plain node on success or a red "Error" node on
 * failure. WriteAll lists the data-file folder, downloads IDC resources, then runs a fixed
 * sequence of writers under category nodes. Each helper here discards its own exceptions, so a
 * failure leaves its node missing and the sequence goes on. Two utility methods filter a string
 * down to allowed character codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using CQBClasses;



namespace DaldaDex
{
    internal partial class ReadWrite
    {

        #region    DPRs
        /// <summary>
        /// Adds a "DPR" root node, then reads one DPR file for each phase into the database through
        /// DBCQConn, adding a child node for each phase whose file was found.
        /// </summary>
        private static void ReadDPR(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            // The empty catch discards any exception, including one thrown by a reader, so the
            // phases after it are not processed and the tree keeps only the nodes added so far.
            try
            {
                // Phases whose ID starts with "101" are left out; every other phase from the list
                // is considered.
                List<Phase> xPhList = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) != "101");
                TreeNode xRootNode;
                xRootNode = xTV.Nodes.Add("DPR");
                for (int i = 0; i < xPhList.Count; i++)
                {
                    // The global current-phase selection is set to this phase before its file is
                    // read, and it is left on the last phase handled when the loop ends.
                    gCur.PhSelID = xPhList[i].xID;
                    string PhID = xPhList[i].xID;
                    // Builds the search prefix from the phase name; for a phase named "Road",
                    // "291_Road_x.csv" matches, while "291_RoadB_x.csv" does not, because the
                    // trailing underscore ends the name.
                    string xFileName = "291_" + xPhList[i].xName + "_";
                    // Names of three characters or fewer are skipped; only the first matching path
                    // is used.
                    xFileName = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).StartsWith(xFileName));
                    // A phase with no matching file adds no node at all, neither success nor
                    // error.
                    if (xFileName != null)
                    {
                        // The type code picks the reader: "1", "2" or "9". If the type matches but
                        // its reader returns false, the later type tests fail, so control reaches
                        // the error branch.
                        if (xPhList[i].xType == "1" && (xReadDPRLinCH(DBCQConn, PhID, xFileName, false)))
                        {
                            xRootNode.Nodes.Add(xPhList[i].xName);
                        }
                        else if (xPhList[i].xType == "2" && (xReadDPRNonLinFile(DBCQConn, PhID, xFileName, false)))
                        {
                            xRootNode.Nodes.Add(xPhList[i].xName);
                        }
                        else if (xPhList[i].xType == "9" && (xReadDPRIDCFile(DBCQConn, PhID, xFileName)))
                        {
                            xRootNode.Nodes.Add(xPhList[i].xName);
                        }
                        else
                        {
                            // Reached on a failed read and also on any type code other than "1",
                            // "2" or "9", in which case no reader ran.
                            TreeNode yNode = xRootNode.Nodes.Add("Error Reading " + xPhList[i].xName);
                            yNode.ForeColor = System.Drawing.Color.Red;
                            // Colouring the root as well as the child makes a failure visible
                            // while the root is collapsed.
                            xRootNode.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                xTV.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Reads every linear work-complete file ("293_" prefix) into the database, one node per
        /// month under a "WorkComplete Linear" node.
        /// </summary>
        private static void Read_WC_Lin(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            try
            {
                TreeNode xNode;
                xNode = xTV.Nodes.Add("WorkComplete Linear");
                List<string> zLst = new List<string>();
                // The length test runs before Substring(0, 4), so names shorter than four
                // characters are excluded instead of throwing.
                zLst = xLst.FindAll(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).Substring(0, 4) == "293_");

                for (int i = 0; i < zLst.Count; i++)
                {
                    string xPath = zLst[i];
                    string xFileName = Path.GetFileName(xPath);
                    // Takes the month token between the prefix and the next underscore: for
                    // "293_M3_data.csv", Substring(4) is "M3_data.csv", n is 2 and xMonth is "M3".
                    // With no underscore after the prefix, n is -1, Substring throws, and the
                    // catch ends the whole loop.
                    int n = xFileName.Substring(4).IndexOf("_");
                    string xMonth = xFileName.Substring(4, n);
                    // Files whose month token is not a known month are skipped without any node.
                    if (CalenderDays.xMonthExists(xMonth))
                    {
                        if (xWCLinReadCsvFile(DBCQConn, xPath, xMonth, false))
                        {
                            xNode.Nodes.Add(xMonth + " : Uploaded");
                        }
                        else
                        {
                            // A failed read adds a red node that names the month.
                            xNode.Nodes.Add(xMonth + " : Error").ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                xTV.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Reads the first non-linear work-complete file ("294_" prefix) into the database for the
        /// month taken from its name, under a "WorkComplete Non Linear" node.
        /// </summary>
        private static void Read_WC_NonLin(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            try
            {
                string FirstPath;
                // Only the first "294_" file is used; any others in the list are ignored.
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).Substring(0, 4) == "294_");
                string xFileName = Path.GetFileName(FirstPath);
                // Month extraction works as in Read_WC_Lin: the text between "294_" and the next
                // underscore.
                int i = xFileName.Substring(4).IndexOf("_");
                string xMonth = xFileName.Substring(4, i);

                // A new SpreadsheetControl is created for this one file, so the shared control is
                // left untouched.
                SpreadsheetControl xSpr = new SpreadsheetControl();
                string Extension = Path.GetExtension(FirstPath);
                PTMFunctions.OpenFile(FirstPath, xSpr);

                TreeNode xRootNode;
                xRootNode = xTV.Nodes.Add("WorkComplete Non Linear");
                if (FirstPath != null)
                {
                    // The reader takes the loaded spreadsheet control and the month.
                    if (xWCNonLinReadFile(DBCQConn, xSpr, xMonth))
                    {
                        xRootNode.Nodes.Add(xMonth + " Uploaded");
                    }
                    else
                    {
                        xRootNode.Nodes.Add(xMonth + "Error").ForeColor = System.Drawing.Color.Red;
                    }
                }

                xTV.Refresh();
            }
            catch { }

        }
        #endregion

        #region    Resource Tracking
        /// <summary>
        /// Ensures default RT form definitions exist in the database, then reads the first "501_"
        /// file, if any, as form definitions.
        /// </summary>
        private static void ReadRTDef36(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // CheckDefault runs before the file search and runs whether or not a file is
                // found.
                RTFormDef36s.CheckDefault(DBCQConn);
                string FirstPath;
                // The length test requires at least seven characters, "501_" plus three more.
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 6 && Path.GetFileName(p).Substring(0, 4) == "501_");
                if (FirstPath != null)
                {
                    // The success node is added once xReadFile returns without throwing; no result
                    // is tested here.
                    RTFormDef36s.xReadFile(DBCQConn, FirstPath);
                    xNode.Nodes.Add("RTDef36");
                }
                else
                {
                    xNode.Nodes.Add("Error : RT Form Definition ").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first "510_" file, if any, as RT form style definitions through xReadAll.
        /// </summary>
        private static void ReadRTDef912(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 6 && Path.GetFileName(p).Substring(0, 4) == "510_");
                if (FirstPath != null)
                {
                    RTFormDef912s.xReadAll(DBCQConn, FirstPath);
                    xNode.Nodes.Add("RTDef912");
                }
                else
                {
                    // A missing file colours both the error node and the parent node red.
                    xNode.Nodes.Add("Error : RT Form style Definition ").ForeColor = System.Drawing.Color.Red;
                    xNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads one "502_" resource tracking file per RT form definition into the shared
        /// spreadsheet control, validates its rows and uploads the valid transfers for that form.
        /// </summary>
        private static void ReadResourceTracking(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst, SpreadsheetControl xSpSC)
        {
            // Declared outside the try block so the finally block can read how many BeginUpdate
            // calls were made.
            int xUpdCount = 0;
            try
            {
                List<RTFormDef36> xRTFrm36 = RTFormDef36s.xGetList6();

                for (int i = 0; i < xRTFrm36.Count; i++)
                {
                    // The form name plus a trailing underscore must begin the file name; for form
                    // "Cement", "502_Cement_x.xlsx" matches.
                    string xFile = "502_" + xRTFrm36[i].xName + "_";
                    xFile = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).StartsWith(xFile));
                    if (xFile != null)
                    {
                        // Updates to the shared control are batched while the file is loaded and
                        // columns are built. Each BeginUpdate is counted, and the finally block
                        // calls EndUpdate once for each, even if a step throws.
                        xSpSC.BeginUpdate();
                        xUpdCount++;
                        // The active sheet's used range, which may still hold the previous form's
                        // data, is cleared before the next file is opened into the same control.
                        xSpSC.ActiveWorksheet.GetUsedRange().Clear();
                        PTMFunctions.OpenFile(xFile, xSpSC);
                        // Builds the sheet columns from this form's definition before the row
                        // count is taken and the data is validated.
                        RTSpSh.xCreateCols(xRTFrm36[i], xSpSC.Document, false, true, false);
                        // Freezes rows on the first worksheet at index 0.
                        xSpSC.Document.Worksheets[0].FreezeRows(0);
                        // Stores the row count for RTSpSh to use: if the last used row index is
                        // 49, mRowCount becomes 50.
                        RTSpSh.mRowCount = xSpSC.ActiveWorksheet.GetUsedRange().BottomRowIndex + 1;

                        // A 14-digit timestamp down to the second, passed to GetValidData along
                        // with the 8-digit date and the user ID.
                        string xxMsg = DateTime.Now.ToString("yyyyMMddHHmmss");
                        List<ResTransfer> xRsT = new List<ResTransfer>();
                        StringBuilder xERRORS = new StringBuilder();
                        // Reads the sheet through RTSpSh and returns the transfer rows in xRsT;
                        // errors come back separately in xERRORS.
                        RTSpSh.GetValidData(DateTime.Now.ToString("yyyyMMdd"), xRTFrm36[i], GVar.ConnString.UserID, xxMsg, true, out xRsT, out xERRORS);
                        // Uploads the transfers keyed by this form's xId6.
                        ResTransfers.UL_StyleID6(DBCQConn, xRTFrm36[i].xId6, xRsT);

                        xNode.Nodes.Add(xRTFrm36[i].xName);
                    }
                    else
                    {
                        // A missing file adds a red node and expands the parent so the error is
                        // visible; the loop goes on to the next form.
                        xNode.Nodes.Add("Error Reading " + xRTFrm36[i].xName).ForeColor = System.Drawing.Color.Red;
                        xNode.Expand();
                    }
                }
            }
            catch { }
            finally
            {
                // Calls EndUpdate once for each BeginUpdate counted, so the control stays in
                // update mode across every form in the loop and leaves it only here.
                for (; xUpdCount > 0; xUpdCount--)
                {
                    xSpSC.EndUpdate();
                }
            }
        }
        /// <summary>
        /// Reads the first "503_" file, if any, as resource stock form definitions.
        /// </summary>
        private static void ReadResStockDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // Takes the first path whose name starts with "503_".
                string FirstPath = xLst.Find(p => Path.GetFileName(p).Substring(0, 4) == "503_");
                if (FirstPath != null)
                {
                    // The success node is added when xRead returns without throwing; no result is
                    // tested.
                    ResStockFormDefs.xRead(DBCQConn, FirstPath);
                    xNode.Nodes.Add("Resource Stock Definitions Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Stock Definitions").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first "504_" file, if any, as resource stock data through xResStockReadFile.
        /// </summary>
        private static void ReadResStock(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Substring(0, 4) == "504_");
                if (FirstPath != null)
                {
                    // No result is tested; only an exception stops the success node, and the catch
                    // then discards it.
                    xResStockReadFile(DBCQConn, FirstPath);
                    xNode.Nodes.Add("Resource Stock Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Resource Stock").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        #endregion

        #region    Raw Data Collection
        /// <summary>
        /// Reads the first "601_" file as the data collection definition; if no file is found, no
        /// node is added.
        /// </summary>
        private static void ReadDCDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).Substring(0, 4) == "601_");
                if (FirstPath != null)
                {
                    // The node depends on the reader's boolean result: plain on true, red on
                    // false.
                    if (RDCDefs.xReadFile(DBCQConn, FirstPath))
                    {
                        xNode.Nodes.Add("DC Def Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error DC Def").ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first "603_" file as lab test definitions; it adds no node when no file is
        /// found.
        /// </summary>
        private static void ReadLabTestDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).Substring(0, 4) == "603_");
                if (FirstPath != null)
                {
                    if (LabTestDefs.xReadFile(DBCQConn, FirstPath))
                    {
                        xNode.Nodes.Add("LabTest Def Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error LabTest Def").ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region    Monthly Plans
        /// <summary>
        /// Reads the first "311_" file into the monthly plan workfront items; no node is added when
        /// no file is found.
        /// </summary>
        private static void Read_MoPlanWFItem(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).Substring(0, 4) == "311_");
                string xFileName = Path.GetFileName(FirstPath);

                if (FirstPath != null)
                {
                    // Reports success or failure from the reader's boolean result.
                    if (xMoPlanWFItemReadFile(DBCQConn, FirstPath))
                    {
                        xNode.Nodes.Add("Mo PlanWFItem Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Loading PlanWFItem").ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first "301_" file into the monthly planning table and, only when that
        /// succeeds, calls MoPlanWSs.DownLoad.
        /// </summary>
        private static void Read_MonthlyPerPlanning(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).Substring(0, 4) == "301_");
                string xFileName = Path.GetFileName(FirstPath);

                if (FirstPath != null)
                {
                    if (xMoPlanPerReadFileToTable(DBCQConn, FirstPath))
                    {
                        // Runs only after a successful read; a failed read skips it and adds a red
                        // node.
                        MoPlanWSs.DownLoad(DBCQConn);
                        xNode.Nodes.Add("Monthly Planning Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Loading Monthly Planning").ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first "302_" processor assignment file for the month taken from its name,
        /// through a separately loaded spreadsheet.
        /// </summary>
        private static void ReadProcessorAssign(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 3 && Path.GetFileName(p).Substring(0, 4) == "302_");
                string xFileName = Path.GetFileName(FirstPath);

                // For "302_M3_a.xlsx" the month is "M3"; a name with no underscore after the
                // prefix makes Substring throw, and the catch ends the method with no node.
                int n = xFileName.Substring(4).IndexOf("_");
                string xMonth = xFileName.Substring(4, n);

                // A new control is used, so the shared spreadsheet is not disturbed; only its
                // Document is passed on.
                SpreadsheetControl xSpreadsheetControl = new SpreadsheetControl();
                PTMFunctions.OpenFile(FirstPath, xSpreadsheetControl);

                if (FirstPath != null)
                {
                    if (xProcAssignReadFile(DBCQConn, xSpreadsheetControl.Document, xMonth))
                    {
                        xNode.Nodes.Add("Processor Assign");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Loading Processor Assign").ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region    Reports
        /// <summary>
        /// Reads the first "401_" report definition file; the red error node covers both a missing
        /// file and a read that returns false.
        /// </summary>
        private static void ReadRepDef(SqlConnection DBCQConn, TreeNode xTV, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 6 && Path.GetFileName(p).Substring(0, 4) == "401_");
                if (FirstPath != null)
                {
                    if (xRepDefReadFile(DBCQConn, FirstPath)) { xTV.Nodes.Add("Report Defination Uploaded"); }
                    else { xTV.Nodes.Add("Error Loading Report Defination").ForeColor = System.Drawing.Color.Red; }
                }
                else
                {
                    xTV.Nodes.Add("Error Loading Report Defination").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first "402_" strip chart report definition; the success node is added whenever
        /// a file is found and the reader does not throw.
        /// </summary>
        private static void ReadStripChartRepDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 6 && Path.GetFileName(p).Substring(0, 4) == "402_");
                if (FirstPath != null)
                {
                    xStripChartDefReadFile(DBCQConn, FirstPath);
                    xNode.Nodes.Add("Report-StripChart Defination Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Report-StripChart Defination").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first "403_" RT report definition; a missing file and a failed read produce
        /// the same red node.
        /// </summary>
        private static void ReadRTRepDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FirstPath;
                FirstPath = xLst.Find(p => Path.GetFileName(p).Length > 6 && Path.GetFileName(p).Substring(0, 4) == "403_");
                if (FirstPath != null)
                {
                    if (xxRTRepDefReadFile(DBCQConn, FirstPath)) { xNode.Nodes.Add("Report-RT Defination Uploaded"); }
                    else { xNode.Nodes.Add("Error Loading Report-RT Defination").ForeColor = System.Drawing.Color.Red; }
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Report-RT Defination").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        #endregion

        #region Utility
        /// <summary>
        /// Returns xName with only allowed characters kept, in their original order; null input, or
        /// any failure, gives "".
        /// </summary>
        internal static string xRemoveUnwantedChar1(string xName)
        {
            string xtmpChar = "";
            try
            {
                // Extra allowed codes: 32 space, 37 '%', 38 '&', 45 '-', 95 '_' and 125 '}'.
                List<int> AllowedSpChar = new List<int>(new[] { 32, 37, 38, 45, 95, 125 });
                for (int i = 0; i < xName.Length; i++)
                {
                    // Converts one UTF-16 unit; a lone surrogate half, such as either half of an
                    // emoji, throws, so the catch returns "" for the whole string.
                    int xtmp = char.ConvertToUtf32(xName.Substring(i, 1), 0);
                    // Keeps 40–43 "()*+", 45–93 (hyphen through ']', including digits, '@' and
                    // A–Z) and 97–123 (a–z and '{'); "a#b c" becomes "ab c", since '#' is 35.
                    if (xtmp >= 40 && xtmp <= 43)
                        xtmpChar += xName.Substring(i, 1);
                    else if (xtmp >= 45 && xtmp <= 93)
                        xtmpChar += xName.Substring(i, 1);
                    else if (xtmp >= 97 && xtmp <= 123)
                        xtmpChar += xName.Substring(i, 1);
                    else if (AllowedSpChar.Contains(xtmp))
                        xtmpChar += xName.Substring(i, 1);
                }
                // An empty input skips the loop and returns "".
                return xtmpChar;
            }
            catch
            {
                return "";
            }

        }
        /// <summary>
        /// Keeps digits, letters, '.' and '@'; "A.b-1@x" becomes "A.b1@x". Null input, or a
        /// surrogate half in the string, returns "".
        /// </summary>
        internal static string xRemoveUnwantedChar2(string xName) // allow only .  0-9, A-Z, a-z  @  
        {
            string xtmpChar = "";
            try
            {
                // 46 is '.', 64 is '@'; 64 is also covered by the range test below.
                List<int> AllowedSpChar = new List<int>(new[] { 46, 64 });
                for (int i = 0; i < xName.Length; i++)
                {
                    int xtmp = char.ConvertToUtf32(xName.Substring(i, 1), 0);
                    // The ranges are exclusive: 48–57 digits, 64–90 '@' and A–Z, 97–122 a–z.
                    if (xtmp > 47 && xtmp < 58)
                        xtmpChar += xName.Substring(i, 1);
                    else if (xtmp >= 64 && xtmp < 91)
                        xtmpChar += xName.Substring(i, 1);
                    else if (xtmp > 96 && xtmp < 123)
                        xtmpChar += xName.Substring(i, 1);
                    else if (AllowedSpChar.Contains(xtmp))
                        xtmpChar += xName.Substring(i, 1);
                }
                return xtmpChar;
            }
            catch
            {
                return "";
            }

        }
        #endregion

        #region  WriteAll
        /// <summary>
        /// Writes all data sets to files in a fixed order, adding category nodes to TVReport and
        /// letting each helper add its own result under them, then calls PopFiles.
        /// </summary>
        public static void WriteAll(SqlConnection DBCQConn, TreeView TVReport, IWorkbook SpShReadWrite)
        {
            try
            {
                // Lists the full paths in the configured data-file folder; this throws if the
                // folder is missing, and the catch below then shows the message and nothing is
                // written.
                List<string> aLst = Directory.GetFiles(GVar.Path.DataFile).ToList();
                // IDC resources are downloaded from the database before any writer runs.
                Resources.IDownLoadIDC(DBCQConn);
                TreeNode xNode;
                // Each category node is created first; the helpers that follow add their children
                // to it until xNode is reassigned.
                xNode = TVReport.Nodes.Add("WF-KM-BaseCH");
                WriteWF(xNode);
                WriteKMs(xNode);
                WriteBaseCHs(xNode);
                WriteLinWFCH(xNode);
                xNode = TVReport.Nodes.Add("Item");
                WriteUnits(xNode);
                WriteItems_Lin(xNode);
                WriteLinWFItems(xNode);
                WriteLinItemQty(xNode);
                WriteMajorMinor(DBCQConn, xNode);
                xNode = TVReport.Nodes.Add("Structures");
                WriteItems_NonLin(xNode);
                WriteStTypes(xNode);
                WriteStLocations(xNode);
                WriteStWF(xNode);
                WriteStWFItems(xNode);
                WriteStrWFQty(xNode);
                xNode = TVReport.Nodes.Add("IDC");
                WriteItems_IDC(xNode);
                WriteIDCWFItems(xNode);
                WriteIDCMonthly(DBCQConn, xNode);
                WriteIDCPrj(DBCQConn, xNode);
                xNode = TVReport.Nodes.Add("Resource");
                WriteResource(xNode);
                WriteResComp(xNode);
                WriteResTransporter(xNode);
                xNode = TVReport.Nodes.Add("Misc");
                WritePhase(xNode);
                WritePhaseDetails(xNode);
                WritePhDEFormss(xNode);
                WriteAutoGenSeries(xNode);
                WriteProcessors(xNode);
                WriteProcLocation(xNode);
                WriteCHNE(xNode);
                // WriteSubset gets the TreeView itself, not the "Misc" node.
                WriteSubset(TVReport);
                WriteProject(xNode);
                WriteCurrPropertys(xNode);
                WriteDisplaySetUp(xNode);
                WriteMoAppUserForms(xNode);
                // The DPR writers take the connection and the TreeView instead of a category node.
                WriteDPR(DBCQConn, TVReport);
                WriteDPRWC_Lin(DBCQConn, TVReport);
                WriteDPRWC_NonLin(DBCQConn, TVReport);
                // The Resource Tracking writers run after the DPR writers; WriteResTracking gets
                // the workbook passed in by the caller.
                xNode = TVReport.Nodes.Add("Resource Tracking");
                WriteRTDef36(xNode);
                WriteRTDef912(DBCQConn, xNode);
                WriteResTracking(DBCQConn, xNode, SpShReadWrite);
                WriteResStockDefs(xNode);
                WriteResStock(xNode);
                xNode = TVReport.Nodes.Add("Raw Data Collection");
                WriteDCDef(xNode);
                WriteLabTestDef(xNode);
                xNode = TVReport.Nodes.Add("Monthly Plans");
                WriteMoPlanWFItem(DBCQConn, xNode);
                WriteMonthlyPerPlanning(DBCQConn, xNode);
                WriteProcessorAssign(DBCQConn, xNode);
                xNode = TVReport.Nodes.Add("Reports");
                WriteRepDef(xNode);
                WriteRepDefStripChart(xNode);
                WriteRTRepDef(xNode);
                // PopFiles runs last, after every writer has returned.
                PopFiles(TVReport);
            }
            catch (Exception ex)
            {
                // Only exceptions that escape a step reach here; the message is shown and every
                // later step in the sequence is skipped.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Writes the workfronts file; on failure it adds a red node and expands the category node.
        /// </summary>
        private static void WriteWF(TreeNode xNode)
        {
            try
            {
                if (xWFWriteFile(false))
                {
                    xNode.Nodes.Add("WorkFronts (Lin,NonLin,IDC)");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  Workfronts");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the KM file; failure adds a red node without expanding the parent.
        /// </summary>
        private static void WriteKMs(TreeNode xTV)
        {
            try
            {
                if (xKMWriteFile())
                {
                    xTV.Nodes.Add("KMs");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xTV.Nodes.Add("Error Writing  KM");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the base CH file, with the same report pattern as WriteKMs.
        /// </summary>
        private static void WriteBaseCHs(TreeNode xTV)
        {
            try
            {
                if (xBaseCHWriteFile())
                {
                    xTV.Nodes.Add("Base CHs");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xTV.Nodes.Add("Error Writing  BaseCHs");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the WF-CH file; failure adds a red node and expands the parent.
        /// </summary>
        private static void WriteLinWFCH(TreeNode xNode)
        {
            try
            {
                if (xWFCHWriteFile(false))
                {
                    xNode.Nodes.Add("WF-CH");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  WFCH");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the units file; success adds "Units" under the Item category.
        /// </summary>
        private static void WriteUnits(TreeNode xNode)
        {
            try
            {
                if (xUnitWriteFile(false))
                {
                    xNode.Nodes.Add("Units");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing Units");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Calls the shared item writer with type "1"; WriteItems_NonLin calls it with "2".
        /// </summary>
        private static void WriteItems_Lin(TreeNode xNode)
        {
            try
            {
                if (xItemWriteFile("1", false))
                {
                    xNode.Nodes.Add("Items-Linear");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Linear Items");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the major/minor table read through DBConn; the node depends on the writer's
        /// boolean result.
        /// </summary>
        private static void WriteMajorMinor(SqlConnection DBConn, TreeNode xNode)
        {
            try
            {
                string xMsg = GVar.Path.DataFile + "223_Major_Minor-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (xMajorMinorWriteTableToFile(DBConn))
                {
                    xNode.Nodes.Add("Items Major-Minor");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing Items Major-Minor");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the linear workfront items through WFItems; WriteStWFItems and WriteIDCWFItems
        /// use its non-linear and IDC writers.
        /// </summary>
        private static void WriteLinWFItems(TreeNode xNode)
        {
            try
            {
                if (WFItems.WriteToFileLin(false))
                {
                    xNode.Nodes.Add("Workfront Items");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing Workfront Items");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// The result of ItemQuantitys.xWriteAllAln chooses the node; the failure node is added
        /// without a colour change.
        /// </summary>
        private static void WriteLinItemQty(TreeNode xNode)
        {
            try
            {
                if (ItemQuantitys.xWriteAllAln())
                {
                    xNode.Nodes.Add("Item Quantity Lin");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error-Item Quantity Lin");
                }
            }
            catch { }
        }
        /// <summary>
        /// Same item writer as WriteItems_Lin, with type "2".
        /// </summary>
        private static void WriteItems_NonLin(TreeNode xNode)
        {
            try
            {
                if (xItemWriteFile("2", false))
                {
                    xNode.Nodes.Add("Non-Linear");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  NonLinear Items");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes structure types; failure adds a red node and expands the Structures node.
        /// </summary>
        private static void WriteStTypes(TreeNode xNode)
        {
            try
            {
                if (STTypes.WritetoFile(false))
                {
                    xNode.Nodes.Add("Types");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  Structure Type ");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Calls Locations.WritetoFile with no argument; WriteProcLocation calls it with false and
        /// reports it as "Stock Yards".
        /// </summary>
        private static void WriteStLocations(TreeNode xNode)
        {
            try
            {
                if (Locations.WritetoFile())
                {
                    xNode.Nodes.Add("Locations.");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  Structure Location ");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes structure workfronts through STWFs.WritetoFileAll1.
        /// </summary>
        private static void WriteStWF(TreeNode xNode)
        {
            try
            {
                if (STWFs.WritetoFileAll1(false))
                {
                    xNode.Nodes.Add("WorkFronts");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  Structure WorkFront ");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        private static void WriteStWFItems(TreeNode xNode)
        {
            try
            {
                if (WFItems.WriteToFileNonLin(false))
                {
                    xNode.Nodes.Add("WF-Items.");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  Structure WorkFront Items ");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes structure quantities through StQuants.xWriteQtyToFileV.
        /// </summary>
        private static void WriteStrWFQty(TreeNode xNode)
        {
            try
            {
                if (StQuants.xWriteQtyToFileV(false))
                {
                    xNode.Nodes.Add("Quantity");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  Structure Quantity ");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// On failure the category node, not the added error node, is coloured red.
        /// </summary>
        private static void WriteResource(TreeNode xNode)
        {
            try
            {
                if (Resources.RWriteAll(false))
                {
                    xNode.Nodes.Add("Resource");
                }
                else
                {
                    xNode.Nodes.Add("Error  Writing Resource");
                    xNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes resource compositions; failure adds a red child node.
        /// </summary>
        private static void WriteResComp(TreeNode xxNode)
        {
            try
            {
                if (ResCompositions.xWriteAll(false))
                {
                    xxNode.Nodes.Add("Resource Composition");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xxNode.Nodes.Add("Error Writing  Resource Composition");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes resource transporters; failure adds a red child node.
        /// </summary>
        private static void WriteResTransporter(TreeNode xNode)
        {
            try
            {
                if (ResTransporters.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Transporter");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing Resource Transporter");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes IDC items through Resources.IWriteFileIDC, after WriteAll has already run
        /// IDownLoadIDC.
        /// </summary>
        private static void WriteItems_IDC(TreeNode xNode)
        {
            try
            {
                if (Resources.IWriteFileIDC(false))
                {
                    xNode.Nodes.Add("IDC");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  IDC");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes monthly IDC data from the database through DBCQConn; failure adds a red node and
        /// expands the IDC node.
        /// </summary>
        private static void WriteIDCMonthly(SqlConnection DBCQConn, TreeNode xNode)
        {
            try
            {
                if (PrjIDCMonthlys.xWriteTableToFile(DBCQConn))
                {
                    xNode.Nodes.Add("IDCMonthly  ");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error IDCMonthly");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes project IDC data from the database through DBCQConn, with the same report
        /// pattern.
        /// </summary>
        private static void WriteIDCPrj(SqlConnection DBCQConn, TreeNode xNode)
        {
            try
            {
                if (PrjIDCs.xWriteTableToFile(DBCQConn))
                {
                    xNode.Nodes.Add("PrjIDC  ");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error PrjIDC");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        private static void WriteIDCWFItems(TreeNode xNode)
        {
            try
            {
                if (WFItems.WriteToFileIDC(false))
                {
                    xNode.Nodes.Add("WF-Item");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error IDC WF-Item");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes phases; failure adds a red node and expands the Misc node.
        /// </summary>
        private static void WritePhase(TreeNode xNode)
        {
            try
            {
                if (Phases.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Phases");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error  Writing  Phase File");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes phase details; failure adds a red node and expands the Misc node.
        /// </summary>
        private static void WritePhaseDetails(TreeNode xNode)
        {
            try
            {
                if (PhaseDetails.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Phases Details");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing Phase Details");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes phase data-entry form definitions; failure adds a red node and expands the Misc
        /// node.
        /// </summary>
        private static void WritePhDEFormss(TreeNode xNode)
        {
            try
            {
                if (PhDEFormDefs.xWriteToFile(false))
                {
                    xNode.Nodes.Add("PhFormDefs Details");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing PhDEFormDefs");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        private static void WriteAutoGenSeries(TreeNode xNode)
        {
            try
            {
                if (AutoGenNos.xWriteToFile(false))
                {
                    xNode.Nodes.Add("AutoGenSeries");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing AutoGenSeries");
                    yNode.ForeColor = System.Drawing.Color.Red;
                    xNode.Expand();
                }

            }
            catch { }
        }
        /// <summary>
        /// Writes processors; failure adds a red node without expanding.
        /// </summary>
        private static void WriteProcessors(TreeNode xNode)
        {
            try
            {
                if (Processors.xWriteToFileAll(false))
                {
                    xNode.Nodes.Add("Processors");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing Processors");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same Locations writer as WriteStLocations, called with false, reported under Misc as
        /// "Stock Yards".
        /// </summary>
        private static void WriteProcLocation(TreeNode xNode)
        {
            try
            {
                if (Locations.WritetoFile(false))
                {
                    xNode.Nodes.Add("Stock Yards");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing  Stock Yards ");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes project properties; failure adds a red node.
        /// </summary>
        private static void WriteProject(TreeNode xNode)
        {
            try
            {
                if (xPrjProWriteFile(false))
                {
                    xNode.Nodes.Add("Project Properties");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xNode.Nodes.Add("Error Writing  Project Properties");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the CH-NE file; failure adds a red node under the Misc node.
        /// </summary>
        private static void WriteCHNE(TreeNode xTV)
        {
            try
            {
                if (xCHNEWriteFile(false))
                {
                    xTV.Nodes.Add("CH-NE");
                }
                else
                {
                    TreeNode yNode;
                    yNode = xTV.Nodes.Add("Error Writing CHNE");
                    yNode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        #endregion

    }
}
