/*
 * Moves the program's data between a folder of prefixed data files and the database, and reports
 * each step as nodes in a WinForms TreeView. ReadAll runs a fixed sequence of Read* steps. Each
 * step picks a file from the supplied list by the start of its file name, hands it to a loader
 * class, and adds a plain node on success or a red node on failure under the current group node.
 * After the reads, CreateTasksAll_LoadEstQty rebuilds tasks and estimated quantities. WriteAll and
 * WriteAllNew run the matching Write* exports, then PopFiles replaces the report with a listing of
 * the data folder. Almost every step catches its own exceptions, so one failing step does not stop
 * the rest.
 */
using DevExpress.Spreadsheet;
using System;
using Microsoft.Data.SqlClient ;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CQBClasses;
using DevExpress.XtraSpreadsheet;

using System.Drawing;

namespace DaldaDex
{
    /// <summary>
    /// Static class that holds no fields of its own; the shared state it touches lives elsewhere,
    /// such as gCur.PhSelID, RTSpSh.mRowCount and the SpreadsheetControl or workbook the caller
    /// passes in.
    /// </summary>
    public static class BatchReadWrite
    {

        /// <summary>
        /// Reads every data set from xLstFiles into the database in a fixed order. xLstFiles holds
        /// paths, but each step matches on Path.GetFileName only, so the folder part never affects
        /// a match. Group nodes ("WF-KM-BaseCH", "Item", ...) are added to the TreeView and the
        /// latest one is passed to the steps below it. Read_Subsets, ReadDPR, Read_WC_Lin,
        /// Read_WC_NonLin and CreateTasksAll_LoadEstQty instead receive the TreeView and add their
        /// own top-level nodes. xSpSC is used only by ReadResourceTracking, which overwrites its
        /// visible contents.
        /// </summary>
        public static void ReadAll(List<string> xLstFiles, SqlConnection DBCQConn, TreeView TVReadWriteReport, SpreadsheetControl xSpSC)
        {
            // Each step has its own catch, so this outer catch only sees exceptions raised outside
            // them, for example by TreeView.Nodes.Add. When that happens the message box is shown
            // and every later step in the sequence is skipped.
            try
            {
                TreeNode xNode = TVReadWriteReport.Nodes.Add("WF-KM-BaseCH");
                // Steps within a group run one after another whatever the earlier result; a red
                // node from ReadWF does not keep ReadKM from running.
                ReadWF(DBCQConn, xNode, xLstFiles);
                ReadKM(DBCQConn, xNode, xLstFiles);
                ReadBaseCH(DBCQConn, xNode, xLstFiles);
                ReadWFCH(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Item");
                ReadUnits(DBCQConn, xNode, xLstFiles);
                ReadItems_Lin(DBCQConn, xNode, xLstFiles);
                ReadWFItems(DBCQConn, xNode, xLstFiles);
                ReadLinItemQty(DBCQConn, xNode, xLstFiles);
                ReadMajorMinor(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Structures");
                // Non-linear items go through the same Resources.IReadFile loader as the linear
                // ones in ReadItems_Lin, told apart only by the type code "2" instead of "1", but
                // they are reported under "Structures".
                ReadItems_NonLin(DBCQConn, xNode, xLstFiles);
                ReadStr_Type(DBCQConn, xNode, xLstFiles);
                ReadStr_Loc(DBCQConn, xNode, xLstFiles);
                ReadStr_WF(DBCQConn, xNode, xLstFiles);
                ReadStr_WFItems(DBCQConn, xNode, xLstFiles);
                ReadStrWFQty(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("IDC");
                // IDC items have a loader of their own, Resources.IReadFileIDC, rather than a
                // third type code on IReadFile.
                ReadItems_IDC(DBCQConn, xNode, xLstFiles);
                ReadIDCWFItems(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Resource");
                ReadResource(DBCQConn, xNode, xLstFiles);
                ReadResComp(DBCQConn, xNode, xLstFiles);
                ReadResTransporter(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Misc");
                // ReadPhases runs well before ReadDPR, which takes its phase list from the same
                // Phases class through Phases.xGetList6 and looks for one DPR file per phase.
                ReadPhases(DBCQConn, xNode, xLstFiles);
                ReadPhDEForms(DBCQConn, xNode, xLstFiles);
                ReadAutoGenSeries(DBCQConn, xNode, xLstFiles);
                ReadProc(DBCQConn, xNode, xLstFiles);
                ReadLocations(DBCQConn, xNode, xLstFiles);
                ReadCHNE(DBCQConn, xNode, xLstFiles);
                // Read_Subsets receives the TreeView, so its "Subset" node appears at the top
                // level after "Misc"; the steps that follow still add their nodes under "Misc".
                Read_Subsets(DBCQConn, TVReadWriteReport, xLstFiles);
                ReadPhaseDetails(DBCQConn, xNode, xLstFiles);
                // ReadProjProp also calls CalenderDays.UpLoad and Holidays.UpLoad; Read_WC_Lin
                // further down checks each month it finds with CalenderDays.xMonthExists.
                ReadProjProp(DBCQConn, xNode, xLstFiles);
                // The only read step that is not given the connection; it passes just the file
                // name to CurrPropertys.xReadFromFile.
                ReadCurrentProperty(xNode, xLstFiles);
                ReadDisplaySetup(DBCQConn, xNode, xLstFiles);
                ReadMoAppUserForms(DBCQConn, xNode, xLstFiles);

                // These three steps each add their own top-level node ("DPR", "WorkComplete
                // Linear", "WorkComplete Non Linear") instead of using a group node.
                ReadDPR(DBCQConn, TVReadWriteReport, xLstFiles);
                Read_WC_Lin(DBCQConn, TVReadWriteReport, xLstFiles);
                Read_WC_NonLin(DBCQConn, TVReadWriteReport, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Resource Tracking");
                // ReadRTDef36 runs before ReadResourceTracking, which builds the list of "502_"
                // files to look for from RTFormDef36s.xGetList6.
                ReadRTDef36(DBCQConn, xNode, xLstFiles);
                ReadRTDef912(DBCQConn, xNode, xLstFiles);
                ReadResourceTracking(DBCQConn, xNode, xLstFiles, xSpSC);
                ReadResStockDef(DBCQConn, xNode, xLstFiles);
                ReadResStock(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Raw Data Collection");
                ReadDCDef(DBCQConn, xNode, xLstFiles);
                ReadLabTestDef(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Mo Plan");
                Read_MoPlanWFItem(DBCQConn, xNode, xLstFiles);
                Read_MonthlyPerPlanning(DBCQConn, xNode, xLstFiles);
                ReadProcessorAssign(DBCQConn, xNode, xLstFiles);

                xNode = TVReadWriteReport.Nodes.Add("Reports");
                ReadRepDef(DBCQConn, xNode, xLstFiles);
                ReadStripChartRepDef(DBCQConn, xNode, xLstFiles);


                // Task creation and quantity recalculation run once the other data sets have been
                // read, and report under their own top-level "Create Tasks" node.
                CreateTasksAll_LoadEstQty(DBCQConn, TVReadWriteReport);

                // xNode still refers to the "Reports" group, so the RT report definition is listed
                // there, after the two report definitions, even though it is read after the task
                // step.
                ReadRTRepDef(DBCQConn, xNode, xLstFiles);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds tasks from the loaded data and recomputes estimated item quantities, stopping
        /// at the first stage that fails. The order is: save state with xXMLSerialize, create
        /// linear tasks, create non-linear tasks, recalculate dates, upload tasks, then reset
        /// estimated quantities for item types "1" and "2". Each stage that passes adds a plain
        /// node. The first failure adds a red node and returns, so the stages after it never run.
        /// An exception ends the method silently, leaving whatever nodes were already added.
        /// </summary>
        private static void CreateTasksAll_LoadEstQty(SqlConnection DBConn, TreeView xTV)
        {
            try
            {
                // Task state is saved before anything is created; it is read back with
                // xXMLDeserialize only in the branch where date recalculation fails.
                TasksP.xXMLSerialize();
                TreeNode xNodeTasksTasks = xTV.Nodes.Add("Create Tasks");
                if (!TasksP.Task_Create_Lin_All("101101"))
                {
                    xNodeTasksTasks.Nodes.Add("Linear  CQBClasses.Task Creation Failed").ForeColor = Color.Red;
                    return;
                }
                else
                {
                    xNodeTasksTasks.Nodes.Add("Linear  CQBClasses.Task Creation");
                }

                // Non-linear tasks are created only after linear creation returned true, with the
                // same argument string; a false here skips recalculation and both quantity resets.
                if (!TasksP.CreateTask_NonLin_All("101101"))
                {
                    xNodeTasksTasks.Nodes.Add("NonLinear  CQBClasses.Task Creation Failed").ForeColor = Color.Red;
                    return;
                }
                else
                {
                    xNodeTasksTasks.Nodes.Add("NonLinear  CQBClasses.Task Creation");
                }

                // Tasks are uploaded to the database only when xReCalculatePhase1 returns true; on
                // false nothing is uploaded, the saved state is read back and
                // PTMFunctions.ReCalFailMsg is called before the red node is added.
                if (CalTaskDates.xReCalculatePhase1())
                {
                    TasksP.UpLoadDB(DBConn);
                }
                else
                {
                    TasksP.xXMLDeserialize();
                    PTMFunctions.ReCalFailMsg();
                    xNodeTasksTasks.Nodes.Add("Task ReCalculation Failed").ForeColor = Color.Red;
                    return;
                }
                // Reached only after both the recalculation and the upload call have completed.
                xNodeTasksTasks.Nodes.Add("Task ReCalculation");

                // The two resets use type codes "1" and "2", the same codes ReadItems_Lin and
                // ReadItems_NonLin pass to Resources.IReadFile. Either failure adds the same red
                // text, so the node does not say which type failed.
                if (!Resources.IReSetEQuant(DBConn, "1"))
                {
                    xNodeTasksTasks.Nodes.Add("Item Quantity Calculation Failed").ForeColor = Color.Red;
                    return;
                }

                if (!Resources.IReSetEQuant(DBConn, "2"))
                {
                    xNodeTasksTasks.Nodes.Add("Item Quantity Calculation Failed").ForeColor = Color.Red;
                    return;
                }

                // Added only when both type resets returned true.
                xNodeTasksTasks.Nodes.Add("Item Quantity Calculation");
            }
            catch
            { }
        }

        /// <summary>
        /// Loads work fronts from the first name starting "233_". The Length &gt; 3 test keeps
        /// Substring(0, 4) from throwing on a name such as "a.c". List.Find returns the first match
        /// in list order, so when two "233_" files exist, only the earlier one is read. A missing
        /// file and a false result from WorkFronts.xReadFile give the same red node, and the group
        /// node is expanded so the error is visible.
        /// </summary>
        private static void ReadWF(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "233_");
                if (FName != null && WorkFronts.xReadFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("WorkFronts");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading WorkFronts").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same lookup with a longer prefix: "206_KM_AllAln_" is 14 characters, so the guard is
        /// Length &gt; 13 and Substring takes 14. Unlike ReadWF, a failure here does not expand the
        /// group node.
        /// </summary>
        private static void ReadKM(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 13 && Path.GetFileName(f).Substring(0, 14) == @"206_KM_AllAln_");

                if (FName != null && KMs.xReadAllFromFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("KMs");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading KMs").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The prefix "204_BaseCHainages_" is 18 characters, matched with Length &gt; 17 and
        /// Substring(0, 18). The == comparison is ordinal and case-sensitive, so the file name must
        /// use exactly this spelling and casing.
        /// </summary>
        private static void ReadBaseCH(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 17 && Path.GetFileName(f).Substring(0, 18) == "204_BaseCHainages_");
                if (FName != null && BaseCHS.xReadAllFromFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("Base CHs");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Base CH").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same find, load and report pattern as ReadWF with the "234_" prefix and
        /// WFCHs.ReadFileAllAln; a failure expands the group node.
        /// </summary>
        private static void ReadWFCH(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "234_");
                if (FName != null && WFCHs.ReadFileAllAln(DBCQConn, FName))
                {
                    xNode.Nodes.Add("WFCH Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading WFCH").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads units from the "202_" file. A failure does not expand the "Item" group, so its red
        /// node stays hidden until the group is opened or a later step in it expands it.
        /// </summary>
        private static void ReadUnits(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "202_");
                if (FName != null && Units.xReadFromFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("Units");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Units").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads linear items with Resources.IReadFile and type code "1". ReadItems_NonLin uses the
        /// same loader with "2", and CreateTasksAll_LoadEstQty later resets quantities for those
        /// same two codes.
        /// </summary>
        private static void ReadItems_Lin(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "221_");
                if (FName != null && Resources.IReadFile(DBCQConn, FName, "1"))
                {
                    xNode.Nodes.Add("Items-Linear");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Linear Items").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads item major/minor data from the "223_" file. The guard Length &gt; 6 asks for more
        /// than the four characters the Substring compares, so a matching name must be at least
        /// seven characters long. A missing file is reported with a plain, uncoloured node followed
        /// by an early return, not as an error.
        /// </summary>
        private static void ReadMajorMinor(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "223_");
                if (FName == null)
                {
                    xNode.Nodes.Add("Item Major Minor - No Data File");
                    return;
                }

                // The file is first read into a database table. ItemMajorMinors.DownLoad runs and
                // the success node is added only after that returns true.
                if (ItemMajorMinors.xReadFileToTable(DBCQConn, FName))
                {
                    ItemMajorMinors.DownLoad(DBCQConn);
                    xNode.Nodes.Add("Item Major Minor");
                }
                else
                {
                    xNode.Nodes.Add("Item Major Minor - Error").ForeColor = Color.Red;
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Reads linear work-front items from the "235_" file via WFItems.xReadFileLin;
        /// ReadStr_WFItems and ReadIDCWFItems use the sibling loaders xReadFileNon and xReadFileIDC
        /// on the same class.
        /// </summary>
        private static void ReadWFItems(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "235_");
                if (FName != null && WFItems.xReadFileLin(DBCQConn, FName))
                {
                    xNode.Nodes.Add("WorkFront Items Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading WorkFront Items").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Matches with StartsWith("241_ItemQty_All_") instead of a length guard and Substring.
        /// StartsWith returns false for shorter names, so no guard is needed before it.
        /// </summary>
        private static void ReadLinItemQty(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xName = @"241_ItemQty_All_";
                int L = xName.Length;
                string FName = xLst.Find(f => Path.GetFileName(f).StartsWith(xName));
                if (ItemQuantitys.xReadAllAln(DBCQConn, FName))
                {
                    xNode.Nodes.Add("Item Quantity Lin");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Lin Item Quantity ").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the "222_" file with type code "2", the non-linear counterpart of ReadItems_Lin; a
        /// failure expands the "Structures" group.
        /// </summary>
        private static void ReadItems_NonLin(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "222_");
                if (FName != null && Resources.IReadFile(DBCQConn, FName, "2"))
                {
                    xNode.Nodes.Add("Items-NonLinear");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading NonLinear Items").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads structure types from the "251_" file via STTypes.xReadFile. ReadAll runs it first
        /// in the "Structures" group, ahead of the locations, work fronts, work-front items and
        /// quantities.
        /// </summary>
        private static void ReadStr_Type(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "251_");
                if (FName != null && STTypes.xReadFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("Types");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Structure Type").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Structure locations come from the "252_" file. The success node reads just "Locations",
        /// the same text ReadLocations later adds under "Misc"; only the group tells them apart.
        /// </summary>
        private static void ReadStr_Loc(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "252_");
                if (FName != null && Structures.xReadAllFromFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("Locations");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Structure Location").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Structure work fronts come from the "255_" file via STWFs.xReadFileAll. The success text
        /// "WorkFronts" matches the one ReadWF adds under the other group.
        /// </summary>
        private static void ReadStr_WF(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "255_");
                if (FName != null && STWFs.xReadFileAll(DBCQConn, FName))
                {
                    xNode.Nodes.Add("WorkFronts");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Structure WorkFront").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The prefix is "254_", although this step runs after the "255_" step; the reading order
        /// is set by ReadAll, not by the numbers in the file names.
        /// </summary>
        private static void ReadStr_WFItems(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "254_");
                if (FName != null && WFItems.xReadFileNon(DBCQConn, FName))
                {
                    xNode.Nodes.Add("WF-Items");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Structure WF Items").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Matches with StartsWith("261_STQuant_All"), which has no trailing underscore, so any
        /// name that continues these characters also matches. The lookup result is checked for null
        /// before StQuants.xReadQtyFromFileV is called.
        /// </summary>
        private static void ReadStrWFQty(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xName = @"261_STQuant_All";
                int L = xName.Length;
                string FName = xLst.Find(f => Path.GetFileName(f).StartsWith(xName));
                if (FName != null && StQuants.xReadQtyFromFileV(DBCQConn, FName))
                {
                    xNode.Nodes.Add("STQuant");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading STQuant").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads IDC items from the "225_" file with Resources.IReadFileIDC; a failure expands the
        /// "IDC" group.
        /// </summary>
        private static void ReadItems_IDC(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "225_");
                if (FName != null && Resources.IReadFileIDC(DBCQConn, FName))
                {
                    xNode.Nodes.Add("IDC");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading IDC").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The prefix "309_WFItems_IDC_" is 16 characters, hence Length &gt; 15 and Substring(0,
        /// 16).
        /// </summary>
        private static void ReadIDCWFItems(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 15 && Path.GetFileName(f).Substring(0, 16) == "309_WFItems_IDC_");

                if (FName != null && WFItems.xReadFileIDC(DBCQConn, FName))
                {
                    xNode.Nodes.Add("WF-Item");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading IDC WF-Item").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads project IDC data from the "306_" file into a table, then calls PrjIDCs.DownLoad.
        /// The success node is added before DownLoad runs, so an exception thrown by DownLoad
        /// leaves the success node in place and adds no red node.
        /// </summary>
        private static void ReadIDCPrj(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "306_");
                if (FName != null && PrjIDCs.xReadFileToTable(DBCQConn, FName))
                {
                    xNode.Nodes.Add("PrjIDC Uploaded");
                    PrjIDCs.DownLoad(DBCQConn);
                }
                else
                {
                    xNode.Nodes.Add("Error Loading PrjIDC").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same pattern as ReadIDCPrj for the "307_" file. After the table load succeeds, the node
        /// is added and then PrjIDCMonthlys.DownLoadAll is called.
        /// </summary>
        private static void ReadIDCMonthly(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "307_");
                if (FName != null && PrjIDCMonthlys.xReadFileToTable(DBCQConn, FName))
                {
                    xNode.Nodes.Add("IDCMonthlys Uploaded");
                    PrjIDCMonthlys.DownLoadAll(DBCQConn);
                }
                else
                {
                    xNode.Nodes.Add("Error Loading IDCMonthlys").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Resources come from the first name whose first three characters are "101", with no
        /// underscore required, so "101x.csv" matches as well. The guard asks for at least four
        /// characters although only three are compared. Unlike most steps, an exception is shown in
        /// a message box together with the file name, which is why FName is declared outside the
        /// try.
        /// </summary>
        private static void ReadResource(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            string FName = "";
            try
            {

                FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 3) == "101");
                int Count =0;
                if(FName != null && Resources.RReadAll(DBCQConn, FName,out Count))
                {
                    xNode.Nodes.Add("Resource");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Resource").ForeColor = Color.Red;
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message + "\n" + FName);
            }
        }

        /// <summary>
        /// Resource compositions come from the first name starting "102", matched the same way as
        /// in ReadResource; a failure expands the "Resource" group.
        /// </summary>
        private static void ReadResComp(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 3) == "102");
                if (FName != null && ResCompositions.xReadFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("Resource Composition Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Resource Composition").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Needs a "103_" name of at least seven characters. The success node is added as soon as
        /// ResTransporters.xReadFromFile returns, without looking at any result. Only a missing
        /// file gives the red node; an exception adds no node at all.
        /// </summary>
        private static void ReadResTransporter(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "103_");
                if (FName != null)
                {
                    ResTransporters.xReadFromFile(DBCQConn, FName);
                    xNode.Nodes.Add("Resource Transporter Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Resource Transporter").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Phases come from the "211_" file via Phases.xReadFile, which also returns a count
        /// through its out parameter. ReadDPR later takes its phase list from the same Phases
        /// class.
        /// </summary>
        private static void ReadPhases(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                int Count = 0;
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "211_");
                if (FName != null && Phases.xReadFile(DBCQConn, FName,out Count))
                {
                    xNode.Nodes.Add("Phases");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Phases").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Phase details come from the "212_" file. ReadAll runs this after the subsets step, not
        /// next to ReadPhases.
        /// </summary>
        private static void ReadPhaseDetails(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                int Count = 0;
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "212_");
                if (FName != null && PhaseDetails.xReadFile(DBCQConn, FName,out Count))
                {
                    xNode.Nodes.Add("PPhase Details");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Phase Details").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the "213_" file through PhDEFormDefs.xReadFile. Like the other phase steps, it
        /// receives a count through an out parameter.
        /// </summary>
        private static void ReadPhDEForms(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                int Count = 0;
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "213_");
                if (FName != null && PhDEFormDefs.xReadFile(DBCQConn, FName, out Count))
                {
                    xNode.Nodes.Add("PhDEForms Details");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading PhDEForms").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the "214_" file through AutoGenNos.xReadFile; a failure expands the "Misc" group.
        /// </summary>
        private static void ReadAutoGenSeries(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                int Count = 0;
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "214_");
                if (FName != null && AutoGenNos.xReadFile(DBCQConn, FName,out Count))
                {
                    xNode.Nodes.Add("AutoGenSeries");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading AutoGenSeries").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Processors are read from a workbook, not from a path. The "271_" file (at least seven
        /// characters) is opened into a new SpreadsheetControl created for this call, and
        /// Processors.xReadFileAll reads from that control. The control is local, so each call
        /// starts from an empty one.
        /// </summary>
        private static void ReadProc(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                int Count = 0;
                SpreadsheetControl xSpsc = new SpreadsheetControl();
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "271_");
                PTMFunctions.OpenFile(FName, xSpsc);
                if (FName != null && Processors.xReadFileAll(DBCQConn, xSpsc, out Count))
                {
                    xNode.Nodes.Add("Processor");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Resource Processor").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The only read step whose file has no numeric prefix: it takes the first name starting
        /// with "Locations". Its success text matches the one ReadStr_Loc adds, but the two appear
        /// in different groups.
        /// </summary>
        private static void ReadLocations(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xPartialFileName = "Locations";
                string FName = xLst.Find(f => Path.GetFileName(f).StartsWith(xPartialFileName));
                if (FName != null && Locations.xReadFromFile(DBCQConn, FName))
                {
                    xNode.Nodes.Add("Locations");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Locations").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// After the "200_" project-property file loads, CalenderDays.UpLoad and then
        /// Holidays.UpLoad are called. On failure neither runs, and Read_WC_Lin later checks each
        /// month it finds against CalenderDays.xMonthExists.
        /// </summary>
        private static void ReadProjProp(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "200_");
                if (FName != null && ProjectPropertys.xReadFile(DBCQConn, FName))
                {
                    CalenderDays.UpLoad(DBCQConn);
                    Holidays.UpLoad(DBCQConn);
                    xNode.Nodes.Add("Project Property Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Project Property").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the "205_" file through ChNEs.xReadFile. The success node is added once that call
        /// returns, without looking at any result.
        /// </summary>
        private static void ReadCHNE(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "205_");
                if (FName != null)
                {
                    ChNEs.xReadFile(DBCQConn, FName);
                    xNode.Nodes.Add("CHNEs Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading CHNEs").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Display setup comes from a "911_" name of at least seven characters and is loaded by
        /// LineProps.xReadFile; reporting works as in ReadCHNE.
        /// </summary>
        private static void ReadDisplaySetup(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "911_");
                if (FName != null)
                {
                    LineProps.xReadFile(DBCQConn, FName);
                    xNode.Nodes.Add("Display SetUp");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Display SetUp").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the "203_" file, seven characters or more, into CurrPropertys by file name alone.
        /// As in ReadCHNE, the node is added whenever the call returns.
        /// </summary>
        private static void ReadCurrentProperty(TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "203_");
                if (FName != null)
                {
                    CurrPropertys.xReadFromFile(FName);
                    xNode.Nodes.Add("Current Properties");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Current Properties").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Unlike most steps, a missing "602_" file adds no node at all. Only a file that is
        /// present produces either the success node or the red node.
        /// </summary>
        private static void ReadMoAppUserForms(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "602_");
                if (FName != null)
                {
                    if(MoApp_UserForms.xReadFile(DBCQConn, FName))
                    {
                        xNode.Nodes.Add("MoApp UserForms");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error MoApp UserForms").ForeColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads seven subset kinds, each from its own "281_" file, passing SSs.xReadFileByType a
        /// matching type string. The kinds are independent: a missing or failed kind adds a red
        /// node and expands "Subset", and the next kind is still tried. Each length guard requires
        /// the name to be longer than its prefix, so a name equal to the prefix, such as
        /// "281_Item", is never matched.
        /// </summary>
        private static void Read_Subsets(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            try
            {
                // The group node is added to the TreeView itself rather than under "Misc", so
                // subsets get their own top-level entry.
                TreeNode xNodeX = xTV.Nodes.Add("Subset");
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 9 && Path.GetFileName(f).Substring(0, 9) == "281_Phase");
                if (FName != null && (SSs.xReadFileByType(DBCQConn, FName, "Phase")))
                {
                    xNodeX.Nodes.Add("Subset Phase Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset Phase").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                FName = xLst.Find(f => Path.GetFileName(f).Length > 8 && Path.GetFileName(f).Substring(0, 8) == "281_Item");
                if (FName != null &&(SSs.xReadFileByType(DBCQConn, FName, "Item")))
                {
                    xNodeX.Nodes.Add("Subset Item Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset Item").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                FName = xLst.Find(f => Path.GetFileName(f).Length > 12 && Path.GetFileName(f).Substring(0, 12) == "281_Resource");
                if (FName != null && (SSs.xReadFileByType(DBCQConn, FName, "Resource")))
                {
                    xNodeX.Nodes.Add("Subset Resource Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset Resource").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                FName = xLst.Find(f => Path.GetFileName(f).Length > 13 && Path.GetFileName(f).Substring(0, 13) == "281_Processor");
                if (FName != null && (SSs.xReadFileByType(DBCQConn, FName, "Processor")))
                {
                    xNodeX.Nodes.Add("Subset Processor Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset Processor").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                // "281_WF" is also a prefix of "281_WFItem", so names starting "281_WFItem" are
                // skipped here and left for the WFItem step below.
                FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 6) == "281_WF" && !Path.GetFileName(f).StartsWith("281_WFItem"));
                if (FName != null && SSs.xReadFileByType(DBCQConn, FName, "WF"))
                {
                    xNodeX.Nodes.Add("Subset WFLin Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset WFLin").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                // This is the prefix excluded from the "281_WF" search above, so the WF and WFItem
                // kinds always read different files.
                FName = xLst.Find(f => Path.GetFileName(f).Length > 10 && Path.GetFileName(f).Substring(0, 10) == "281_WFItem");
                if (FName != null && (SSs.xReadFileByType(DBCQConn, FName, "WFItem")))
                {
                    xNodeX.Nodes.Add("Subset WFItem Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset WFItem").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                FName = xLst.Find(f => Path.GetFileName(f).Length > 13 && Path.GetFileName(f).Substring(0, 13) == "281_Structure");
                if (FName != null && SSs.xReadFileByType(DBCQConn, FName, "Structure"))
                {
                    xNodeX.Nodes.Add("Subset Structure Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset Structure").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                FName = xLst.Find(f => Path.GetFileName(f).Length > 10 && Path.GetFileName(f).Substring(0, 10) == "281_SubSet");
                if (FName != null && SSs.xReadFileByType(DBCQConn, FName, "SubSet"))
                {
                    xNodeX.Nodes.Add("Subset of SubSet Uploaded");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Loading Subset of SubSet").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                // Refresh repaints the tree so the subset results are visible while ReadAll
                // continues with the remaining steps.
                xTV.Refresh();
            }
            catch
            { }
        }

        /// <summary>
        /// Reads one DPR file per phase, skipping phases whose ID starts "101". A phase's file is
        /// the first name starting "291_" + phase name + "_". For a phase named P that is "291_P_";
        /// the trailing underscore keeps P from picking up the file of a phase named P2. The phase
        /// type picks the reader: "1" the linear reader, "2" the non-linear one, "9" the IDC one. A
        /// phase with no file adds no node.
        /// </summary>
        private static void ReadDPR(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            try
            {
                // Substring(0, 3) throws for a phase ID shorter than three characters. The catch
                // below then ends the whole DPR step, including phases not yet reached.
                List<Phase> xLstP = Phases.xGetList6().FindAll(p => ((p.xID).Substring(0, 3)) != "101");
                TreeNode xNode = xTV.Nodes.Add("DPR");
                for (int P = 0; P < xLstP.Count; P++)
                {
                    // gCur.PhSelID is set to each phase in turn before its reader runs, and after
                    // the loop it holds the last phase in the list.
                    gCur.PhSelID = xLstP[P].xID;
                    string PhID = xLstP[P].xID;
                    string xName = "291_" + xLstP[P].xName + "_";
                    string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).StartsWith(xName));
                    if (FName != null)
                    {
                        // Each branch tests the type and calls the reader in one condition. A
                        // linear phase whose reader returns false therefore falls through to the
                        // later tests, which fail on type, and ends in the error branch; so does a
                        // phase of any other type.
                        if (xLstP[P].xType == "1" && Tasks_DPR_ReadWrite.xReadDPRLinCH(DBCQConn, PhID, FName,false))
                        {
                            xNode.Nodes.Add(xLstP[P].xName);
                        }
                        else if (xLstP[P].xType == "2" && Tasks_DPR_ReadWrite.xReadDPRNonLinFile(DBCQConn, PhID, FName,false))
                        {
                            xNode.Nodes.Add(xLstP[P].xName);
                        }
                        else if(xLstP[P].xType == "9" && Tasks_DPR_ReadWrite.xReadDPRIDCFile(DBCQConn, PhID, FName))
                        {
                            xNode.Nodes.Add(xLstP[P].xName);
                        }
                        else
                        {
                            xNode.Nodes.Add("Error Reading " + xLstP[P].xName).ForeColor = Color.Red;
                            // Colouring the group as well marks "DPR" red once any phase fails;
                            // later successes do not reset it.
                            xNode.ForeColor = Color.Red;
                        }
                    }
                }
                xTV.Refresh();

            }
            catch
            { }
        }

        /// <summary>
        /// Uploads every "293_" file, not just the first: FindAll collects them all and each one is
        /// read as one month. The month key is the text between "293_" and the next underscore.
        /// </summary>
        private static void Read_WC_Lin(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            try
            {
                TreeNode xNode = xTV.Nodes.Add("WorkComplete Linear");
                List<string> xLstF = xLst.FindAll(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "293_");
                for (int f = 0; f < xLstF.Count; f++)
                {
                    string _path = xLstF[f];
                    string _fileName = System.IO.Path.GetFileName(_path);
                    // Example: for "293_ABCDEF_x.csv", Substring(4) is "ABCDEF_x.csv", IndexOf
                    // returns 6, and Substring(4, 6) gives "ABCDEF". With no underscore after the
                    // prefix, IndexOf returns -1, Substring throws, and the catch ends the loop
                    // for any files left.
                    int Left = (_fileName.Substring(4)).IndexOf("_");
                    string _yyyyMM = _fileName.Substring(4, Left);
                    // A file whose month CalenderDays does not know is skipped without adding any
                    // node, so it does not show as an error.
                    if (!CalenderDays.xMonthExists(_yyyyMM))
                        continue;

                    // Each file is read with its path and month key, and its own node is labelled
                    // with that month key, plain or red.
                    if (WorkCompletes.ReadCsvFile(DBCQConn, _path, _yyyyMM, false))
                    {
                        xNode.Nodes.Add(_yyyyMM + " : Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add(_yyyyMM + " : Error").ForeColor = Color.Red;
                    }
                }
                xTV.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a single non-linear work-complete workbook, the first "294_" name. The month key
        /// is cut from the name as in Read_WC_Lin. The workbook is opened into a new
        /// SpreadsheetControl, which WorkCompletes.ReadFile_VerFormat reads from. With no file the
        /// method returns before creating its group node, so nothing is shown.
        /// </summary>
        private static void Read_WC_NonLin(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "294_");
                if (FName == null)
                {
                    return;
                }

                string _fileName = System.IO.Path.GetFileName(FName);
                int Left = (_fileName.Substring(4)).IndexOf("_");
                string _yyyyMM = _fileName.Substring(4, Left);

                SpreadsheetControl xSpsc = new SpreadsheetControl();
                string xExt = Path.GetExtension(FName);

                PTMFunctions.OpenFile(FName, xSpsc);

                // The group node is created only after the name is parsed and the file opened. An
                // exception in either step therefore leaves no trace in the report.
                TreeNode xNode = xTV.Nodes.Add("WorkComplete Non Linear");

                if(FName != null)
                {
                    if (WorkCompletes.ReadFile_VerFormat(DBCQConn, xSpsc, _yyyyMM))
                    {
                        xNode.Nodes.Add(_yyyyMM + " Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add(_yyyyMM + "Error").ForeColor = Color.Red;
                    }
                }

                xTV.Refresh();
            }
            catch
            {
            }

        }

        /// <summary>
        /// RTFormDef36s.CheckDefault runs first, before the lookup, so it runs even when no "501_"
        /// file is found. The node is added once xReadFile returns, without looking at any result.
        /// </summary>
        private static void ReadRTDef36(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                RTFormDef36s.CheckDefault(DBCQConn);
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "501_");
                if (FName != null)
                {
                    RTFormDef36s.xReadFile(DBCQConn, FName);
                    xNode.Nodes.Add("RTDef36");
                }
                else
                {
                    xNode.Nodes.Add("Error : RT Form Definition ").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the "510_" file via RTFormDef912s.xReadAll. A missing file turns both the new
        /// child and the "Resource Tracking" group red.
        /// </summary>
        private static void ReadRTDef912(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "510_");
                if (FName != null)
                {
                    RTFormDef912s.xReadAll(DBCQConn, FName);
                    xNode.Nodes.Add("RTDef912");
                }
                else
                {
                    xNode.Nodes.Add("Error : RT Form style Definition ").ForeColor = Color.Red;
                    xNode.ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// For each form definition from RTFormDef36s.xGetList6, looks for a "502_" + name + "_"
        /// file, the pattern WriteResTracking uses when writing. Each file is loaded into the
        /// caller's xSpSC and RTSpSh.xCreateCols lays out its columns. RTSpSh.GetValidData turns
        /// the rows into ResTransfer records, and ResTransfers.UL_StyleID6 uploads them under the
        /// form's xId6. A definition with no file gets a red node, and the loop continues.
        /// </summary>
        private static void ReadResourceTracking(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst, SpreadsheetControl xSpSC)
        {
            // Declared outside the try so the finally block knows how many updates were begun,
            // even when an exception cuts the loop short.
            int xUpdCount = 0;
            try
            {
                List<RTFormDef36> xLstRT = RTFormDef36s.xGetList6();
                for (int L = 0; L < xLstRT.Count; L++)
                {
                    string xName = "502_" + xLstRT[L].xName + "_";
                    string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).StartsWith(xName));
                    if (FName != null)
                    {
                        // BeginUpdate is called once for each matched file and counted, and
                        // finally calls EndUpdate once for each count.
                        xSpSC.BeginUpdate();
                        xUpdCount++;
                        // Clears what the previous file left on the active sheet before the next
                        // file is opened into the same control.
                        xSpSC.ActiveWorksheet.GetUsedRange().Clear();
                        PTMFunctions.OpenFile(FName, xSpSC);
                        // Columns are laid out for this form on the control's document before the
                        // rows are read. The flags here are false, true, false; the write side
                        // passes false, true, true.
                        RTSpSh.xCreateCols(xLstRT[L], xSpSC.Document,false,true,false);
                        xSpSC.Document.Worksheets[0].FreezeRows(0);
                        // The row count for RTSpSh is the zero-based bottom row index of the used
                        // range plus one; a used range ending at index 9 gives 10.
                        RTSpSh.mRowCount = (xSpSC.ActiveWorksheet.GetUsedRange()).BottomRowIndex + 1;
                        // The sequence string is the current local time to the second, and the
                        // date argument is today's date with no time part. Both are taken anew for
                        // each file.
                        string xSeq = System.DateTime.Now.ToString(@"yyyyMMddHHmmss");
                        List<ResTransfer> xLstTransfer = new List<ResTransfer>();
                        StringBuilder xSB = new StringBuilder();
                        // GetValidData returns the transfers through xLstTransfer, which becomes
                        // the upload list for this form's xId6 below.
                        RTSpSh.GetValidData(System.DateTime.Now.ToString("yyyyMMdd"), xLstRT[L], GVar.ConnString.UserID, xSeq, true, out xLstTransfer, out xSB);

                        // The upload is keyed by xId6, the same key WriteResTracking123 and
                        // WriteResTracking456 download by.
                        ResTransfers.UL_StyleID6(DBCQConn, xLstRT[L].xId6, xLstTransfer);
                        // The success node is added once the upload call returns, without looking
                        // at any result from it.
                        xNode.Nodes.Add(xLstRT[L].xName);
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Reading " + xLstRT[L].xName).ForeColor = Color.Red;
                        xNode.Expand();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Every BeginUpdate counted above is matched here by an EndUpdate, on normal exit
                // and after an exception. With no matched files the count stays 0 and EndUpdate is
                // never called.
                for (; xUpdCount > 0; xUpdCount--)
                {
                    xSpSC.EndUpdate();
                }
            }
        }

        /// <summary>
        /// This lookup has no length guard. A file name shorter than four characters makes
        /// Substring throw, the catch swallows it, and the step ends with no node. A present "503_"
        /// file is passed to ResStockFormDefs.xRead without looking at any result.
        /// </summary>
        private static void ReadResStockDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Substring(0, 4) == "503_");
                if (FName != null)
                {
                    ResStockFormDefs.xRead(DBCQConn, FName);
                    xNode.Nodes.Add("Resource Stock Definitions Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Stock Definitions").ForeColor = Color.Red;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same lookup as ReadResStockDef, with the "504_" prefix and no length guard;
        /// ResStocks.xReadAll is called without looking at any result.
        /// </summary>
        private static void ReadResStock(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Substring(0, 4) == "504_");
                if (FName != null)
                {
                    ResStocks.xReadAll(DBCQConn, FName);
                    xNode.Nodes.Add("Resource Stock Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Resource Stock").ForeColor = Color.Red;
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the "601_" file via RDCDefs.xReadFile. As in ReadMoAppUserForms, a missing file
        /// adds no node.
        /// </summary>
        private static void ReadDCDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "601_");
                if (FName != null)
                {
                    if (RDCDefs.xReadFile(DBCQConn, FName))
                    {
                        xNode.Nodes.Add("DC Def Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error DC Def").ForeColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same pattern as ReadDCDef, with the "603_" file and LabTestDefs.xReadFile.
        /// </summary>
        private static void ReadLabTestDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "603_");
                if (FName != null)
                {
                    if (LabTestDefs.xReadFile(DBCQConn, FName))
                    {
                        xNode.Nodes.Add("LabTest Def Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error LabTest Def").ForeColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the "311_" file through MoPlanWFItems.ReadFile; no node is added when the file is
        /// missing.
        /// </summary>
        private static void Read_MoPlanWFItem(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "311_");
                string _fileName = Path.GetFileName(FName);

                if (FName != null)
                {
                    if (MoPlanWFItems.ReadFile(DBCQConn, FName))
                    {
                        xNode.Nodes.Add("Mo PlanWFItem Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Loading PlanWFItem").ForeColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads the "301_" file into a table, then calls MoPlanWSs.DownLoad before adding the
        /// success node; a missing file adds no node.
        /// </summary>
        private static void Read_MonthlyPerPlanning(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "301_");
                string _fileName = Path.GetFileName(FName);

                if (FName != null)
                {
                    if (MoPlanWSs.xReadFileToTable(DBCQConn, FName))
                    {
                        MoPlanWSs.DownLoad(DBCQConn);
                        xNode.Nodes.Add("Monthly Planning Uploaded");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Loading Monthly Planning").ForeColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads processor assignments for one month from the "302_" workbook. The month key is cut
        /// from the name as in Read_WC_Lin and passed to ResProcessors.xReadFile with the opened
        /// document. The name is parsed before the null test: with no match, Path.GetFileName
        /// returns null, the Substring call throws, and the catch ends the step with no node.
        /// </summary>
        private static void ReadProcessorAssign(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 3 && Path.GetFileName(f).Substring(0, 4) == "302_");
                string _fileName = Path.GetFileName(FName);
                int Left = (_fileName.Substring(4)).IndexOf("_");
                string _yyyyMM = _fileName.Substring(4, Left);
                SpreadsheetControl xSpsc = new SpreadsheetControl();
                PTMFunctions.OpenFile(FName, xSpsc);

                if (FName != null)
                {
                    if (ResProcessors.xReadFile(DBCQConn, xSpsc.Document,_yyyyMM))
                    {
                        xNode.Nodes.Add("Processor Assign");
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Loading Processor Assign").ForeColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The parameter named xTV is a TreeNode, the "Reports" group. Reads the "401_" file via
        /// ReportDefs.xReadFile and adds the node without looking at any result.
        /// </summary>
        private static void ReadRepDef(SqlConnection DBCQConn, TreeNode xTV, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "401_");
                if (FName != null)
                {
                    ReportDefs.xReadFile(DBCQConn, FName);
                    xTV.Nodes.Add("Report Defination Uploaded");
                }
                else
                {
                    xTV.Nodes.Add("Error Loading Report Defination").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same pattern as ReadRepDef for the "402_" file and StripChartDefs.xReadFile.
        /// </summary>
        private static void ReadStripChartRepDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "402_");
                if (FName != null)
                {
                    StripChartDefs.xReadFile(DBCQConn, FName);
                    xNode.Nodes.Add("Report-StripChart Defination Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Report-StripChart Defination").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same pattern for the "403_" file and RTRepDef1s.xReadFile. ReadAll calls it last, after
        /// the task step.
        /// </summary>
        private static void ReadRTRepDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).Length > 6 && Path.GetFileName(f).Substring(0, 4) == "403_");
                if (FName != null)
                {
                    RTRepDef1s.xReadFile(DBCQConn, FName);
                    xNode.Nodes.Add("Report-RT Defination Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Report-RT Defination").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Takes the first name starting "DashBoardDef" and loads it into a table through
        /// DashBoardDefs.xReadFileToTable. Like ReadLocations, it matches on a word rather than a
        /// numeric prefix, and it reports without looking at any result.
        /// </summary>
        private static void ReadDashBoardDef(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string FName = xLst.Find(f => Path.GetFileName(f).StartsWith("DashBoardDef"));
                if (FName != null)
                {
                    DashBoardDefs.xReadFileToTable(DBCQConn, FName);
                    xNode.Nodes.Add("DashBoard Defination Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading DashBoard Defination").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }





        /// <summary>
        /// The write steps take no file list: each export method is given only a flag, not a file
        /// name, and returns true or false, which decides between a plain and a red node. This one
        /// exports through WorkFronts.WritetoFile, and a failure expands the group.
        /// </summary>
        private static void WriteWF(TreeNode xNode)
        {
            try
            {
                if (WorkFronts.WritetoFile(false))
                {
                    xNode.Nodes.Add("WorkFronts (Lin,NonLin,IDC)");
                }
                else
                {
                    xNode.Nodes.Add("Error  Writing  Workfronts").ForeColor = Color.Red;
                    xNode.Expand();

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Exports through KMs.xWriteAllToFile, which takes no arguments. The parameter is a group
        /// TreeNode despite its name.
        /// </summary>
        private static void WriteKMs(TreeNode xTV)
        {
            try
            {
                if (KMs.xWriteAllToFile())
                {
                    xTV.Nodes.Add("KMs");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing  KM").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadBaseCH, exporting through BaseCHS.xWriteAllToFile; a failure does not
        /// expand the group.
        /// </summary>
        private static void WriteBaseCHs(TreeNode xTV)
        {
            try
            {
                if (BaseCHS.xWriteAllToFile())
                {
                    xTV.Nodes.Add("Base CHs");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing  BaseCHs").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadWFCH, exporting through WFCHs.WriteFileAllAln; a failure expands the
        /// group.
        /// </summary>
        private static void WriteLinWFCH(TreeNode xNode)
        {
            try
            {
                if (WFCHs.WriteFileAllAln(false))
                {
                    xNode.Nodes.Add("WF-CH");
                }
                else
                {
                    xNode.Nodes.Add("Error  Writing  WFCH").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadUnits, exporting through Units.xWriteToFile.
        /// </summary>
        private static void WriteUnits(TreeNode xNode)
        {
            try
            {
                if (Units.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Units");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Units").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Exports items of type code "1" through Resources.IWriteToFile, the same code
        /// ReadItems_Lin reads with.
        /// </summary>
        private static void WriteItems_Lin(TreeNode xNode)
        {
            try
            {
                if (Resources.IWriteToFile("1", false))
                {
                    xNode.Nodes.Add("Items-Linear");
                }
                else
                {
                    xNode.Nodes.Add("Error  Linear Items").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Exports major/minor data through ItemMajorMinors.xWriteTableToFile. Unlike most
        /// exporters, it is given the connection.
        /// </summary>
        private static void WriteMajorMinor(SqlConnection DBConn, TreeNode xNode)
        {
            try
            {
                string xFN = GVar.Path.DataFile + "223_Major_Minor-" +
                            System.DateTime.Now.ToString(@"yyyyMMddHHmmss") + ".csv";

                if (ItemMajorMinors.xWriteTableToFile(DBConn))
                {
                    xNode.Nodes.Add("Items Major-Minor");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Items Major-Minor").ForeColor = Color.Red;
                }

            }
            catch
            { }

        }

        /// <summary>
        /// Counterpart of ReadWFItems, exporting through WFItems.WriteToFileLin.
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
                    xNode.Nodes.Add("Error  Writing Workfront Items").ForeColor = Color.Red;
                    xNode.Expand();
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadLinItemQty, exporting through ItemQuantitys.xWriteAllAln, which takes
        /// no arguments.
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
                    xNode.Nodes.Add("Error-Item Quantity Lin");
                }

            }
            catch
            { }

        }

        /// <summary>
        /// Type code "2" counterpart of WriteItems_Lin, reported under "Structures".
        /// </summary>
        private static void WriteItems_NonLin(TreeNode xNode)
        {
            try
            {
                if (Resources.IWriteToFile("2",false))
                {
                    xNode.Nodes.Add("Non-Linear");
                }
                else
                {
                    xNode.Nodes.Add("Error  Writing  NonLinear Items").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadStr_Type, exporting through STTypes.WritetoFile.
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
                    xNode.Nodes.Add("Error  Writing  Structure Type ").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadStr_Loc, exporting through Structures.WriteAllToFile, which takes no
        /// arguments.
        /// </summary>
        private static void WriteStLocations(TreeNode xNode)
        {
            try
            {
                if (Structures.WriteAllToFile())
                {
                    xNode.Nodes.Add("Locations.");
                }
                else
                {
                    xNode.Nodes.Add("Error  Writing  Structure Location ").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadStr_WF, exporting through STWFs.WritetoFileAll1.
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
                    xNode.Nodes.Add("Error  Writing  Structure WorkFront ").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadStr_WFItems, exporting through WFItems.WriteToFileNonLin.
        /// </summary>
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
                    xNode.Nodes.Add("Error  Writing  Structure WorkFront Items ").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadStrWFQty, exporting through StQuants.xWriteQtyToFileV.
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
                    xNode.Nodes.Add("Error  Writing  Structure Quantity ").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// On failure the red colour goes on the "Resource" group node, not on the new child, so
        /// the whole group shows as failed.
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
                    xNode.ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadResComp, exporting through ResCompositions.xWriteAll.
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
                    xxNode.Nodes.Add("Error Writing  Resource Composition").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadResTransporter. Here the export result does decide between the plain
        /// and the red node.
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
                    xNode.Nodes.Add("Error Writing Resource Transporter").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Exports IDC items through Resources.IWriteFileIDC. WriteAll and WriteAllNew call
        /// Resources.IDownLoadIDC before any step, so that download always comes first.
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
                    xNode.Nodes.Add("Error  IDC").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Table-based counterpart of ReadIDCMonthly, given the connection.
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
                    xNode.Nodes.Add("Error IDCMonthly").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Table-based counterpart of ReadIDCPrj, given the connection.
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
                    xNode.Nodes.Add("Error PrjIDC").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadIDCWFItems, exporting through WFItems.WriteToFileIDC.
        /// </summary>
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
                    xNode.Nodes.Add("Error IDC WF-Item").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadPhases, exporting through Phases.xWriteToFile.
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
                    xNode.Nodes.Add("Error  Writing  Phase File").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadPhaseDetails, exporting through PhaseDetails.xWriteToFile.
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
                    xNode.Nodes.Add("Error Writing Phase Details").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadPhDEForms, exporting through PhDEFormDefs.xWriteToFile.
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
                    xNode.Nodes.Add("Error Writing PhDEFormDefs").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadAutoGenSeries, exporting through AutoGenNos.xWriteToFile.
        /// </summary>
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
                    xNode.Nodes.Add("Error Writing AutoGenSeries").ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadProc. The export takes only the flag, while the read side goes
        /// through a SpreadsheetControl.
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
                    xNode.Nodes.Add("Error Writing Processors").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Exports through Locations.WritetoFile, the class ReadLocations loads into, but the node
        /// text reads "Stock Yards".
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
                    xNode.Nodes.Add("Error Writing  Stock Yards ").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadProjProp. Only the project properties are exported; no calendar or
        /// holiday export is called here.
        /// </summary>
        private static void WriteProject(TreeNode xNode)
        {
            try
            {
                if (ProjectPropertys.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Project Properties");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing  Project Properties").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadCHNE, exporting through ChNEs.xWriteToFile.
        /// </summary>
        private static void WriteCHNE(TreeNode xTV)
        {
            try
            {
                if (ChNEs.xWriteToFile(false))
                {
                    xTV.Nodes.Add("CH-NE");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing CHNE").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadDisplaySetup, exporting through LineProps.xWriteToFile.
        /// </summary>
        private static void WriteDisplaySetUp(TreeNode xNode)
        {
            try
            {
                if (LineProps.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Display SetUp");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Display SetUp").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadCurrentProperty, exporting through CurrPropertys.xWriteToFile.
        /// </summary>
        private static void WriteCurrPropertys(TreeNode xNode)
        {
            try
            {
                if (CurrPropertys.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Current Properties");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Current Properties").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadMoAppUserForms, exporting through MoApp_UserForms.xWriteToFile.
        /// </summary>
        private static void WriteMoAppUserForms(TreeNode xNode)
        {
            try
            {
                if (MoApp_UserForms.xWriteToFile(false))
                {
                    xNode.Nodes.Add("MoApp UserForms");
                }
                else
                {
                    xNode.Nodes.Add("Error Writeng MoApp UserForms").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Exports the same seven subset kinds Read_Subsets loads, one SSs.WritetoFileByType call
        /// per type string, in the same order. A failure adds a red node and expands "Subset", and
        /// the next kind is still written.
        /// </summary>
        private static void WriteSubset(TreeView xTV)
        {
            try
            {
                TreeNode xNodeX = xTV.Nodes.Add("Subset");
                if (SSs.WritetoFileByType("Phase", false))
                {
                    xNodeX.Nodes.Add("Subset Phase");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing Subset Phase").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                if (SSs.WritetoFileByType("Item", false))
                {
                    xNodeX.Nodes.Add("Subset Item");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing Subset Item").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                if (SSs.WritetoFileByType("Resource", false))
                {
                    xNodeX.Nodes.Add("Subset Resource");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing Subset Resource").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                if (SSs.WritetoFileByType("Processor", false))
                {
                    xNodeX.Nodes.Add("Subset Processor");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing Subset Processor").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                if (SSs.WritetoFileByType("WF", false))
                {
                    xNodeX.Nodes.Add("Subset WF Linear");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing  WF Linear").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                if (SSs.WritetoFileByType("WFItem", false))
                {
                    xNodeX.Nodes.Add("Subset WF Item");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing  WF Item").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                if (SSs.WritetoFileByType("Structure", false))
                {
                    xNodeX.Nodes.Add("Subset Structure");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing  Structure").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                if (SSs.WritetoFileByType("SubSet", false))
                {
                    xNodeX.Nodes.Add("Subset of SubSet");
                }
                else
                {
                    xNodeX.Nodes.Add("Error Writing  SubSet of SubSet").ForeColor = Color.Red;
                    xNodeX.Expand();
                }
                xTV.Refresh();
            }
            catch
            { }
        }

        private static void WriteDPR(SqlConnection DBCQConn, TreeView TVReport)
        {
            try
            {
                TreeNode xNode = TVReport.Nodes.Add("DPR");
                List<Phase> xLstP = Phases.xGetList6().FindAll(p => ((p.xID).Substring(0, 3)) != "101");
                for (int P = 0; P < xLstP.Count; P++)
                {
                    // As in ReadDPR, gCur.PhSelID moves to each phase before its writer runs and
                    // is left on the last one.
                    gCur.PhSelID = xLstP[P].xID;

                    int I = 0;
                    if(xLstP[P].xType == "1")
                    {
                        I = Tasks_DPR_ReadWrite.WriteDPRLinFileCH(DBCQConn, xLstP[P].xID, false);
                    }
                    else if(xLstP[P].xType == "2") 
                    {
                        I = Tasks_DPR_ReadWrite.WriteDPRNonLinFile(DBCQConn, xLstP[P].xID, false);
                    }
                
                    if (I == 1)
                    {
                        xNode.Nodes.Add(xLstP[P].xName);
                    }
                    else if (I == -1)
                    {
                        xNode.Nodes.Add("Error Writing " + xLstP[P].xName).ForeColor = Color.Red;
                        // As in ReadDPR, one failed phase colours the whole "DPR" group red.
                        xNode.ForeColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes one linear work-complete file per month found in the database. For each month
        /// from WorkCompletes.DL_Get_DistinctMonths, DownLoadMonth runs first, then WritetoFileLin
        /// is called with the month key. A return of 1 adds the month formatted by
        /// CalenderDays.DBDateToDashMonth, -1 adds a red node, and any other value adds nothing.
        /// </summary>
        private static void WriteDPRWC_Lin(SqlConnection DBCQConn, TreeView xTV)
        {
            try
            {
                List<string> xLstM = WorkCompletes.DL_Get_DistinctMonths(DBCQConn);
                TreeNode xNode = xTV.Nodes.Add("WC Linear");
                for (int M = 0; M < xLstM.Count; M++)
                {
                    // The month is downloaded before its writer runs, and the writer is then given
                    // only the month key.
                    WorkCompletes.DownLoadMonth(DBCQConn, xLstM[M]);
                    int I = WorkCompletes.WritetoFileLin(xLstM[M],false);
                    if (I == 1)
                    {
                        xNode.Nodes.Add(CalenderDays.DBDateToDashMonth(xLstM[M]));
                    }
                    else if (I == -1)
                    {
                        xNode.Nodes.Add("Error Linear " + xLstM[M]).ForeColor = Color.Red;
                        xNode.Expand();
                    }
                }
                xTV.Refresh();
            }
            catch
            { }
        }

        /// <summary>
        /// Same month loop as WriteDPRWC_Lin. It fetches the month list again and downloads each
        /// month again, then calls WritetoFileNonLin_Ver with the flags true, true, false.
        /// </summary>
        private static void WriteDPRWC_NonLin(SqlConnection DBCQConn, TreeView xTV)
        {
            try
            {
                List<string> xLstM = WorkCompletes.DL_Get_DistinctMonths(DBCQConn);
                TreeNode xNode = xTV.Nodes.Add("WC Non Linear");
                for (int M = 0; M < xLstM.Count; M++)
                {
                    WorkCompletes.DownLoadMonth(DBCQConn, xLstM[M]);
                    int I = WorkCompletes.WritetoFileNonLin_Ver( xLstM[M], true, true, false);
                    if (I == 1)
                    {
                        xNode.Nodes.Add(CalenderDays.DBDateToDashMonth(xLstM[M]));
                    }
                    else if (I == -1)
                    {
                        xNode.Nodes.Add("Error NonLinear " + xLstM[M]).ForeColor = Color.Red;
                        xNode.Expand();
                    }
                }
                xTV.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Counterpart of ReadRTDef36, exporting through RTFormDef36s.xWrite.
        /// </summary>
        private static void WriteRTDef36(TreeNode xNode)
        {
            try
            {
                if (RTFormDef36s.xWrite(false))
                {
                    xNode.Nodes.Add("RT Form Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error :RT Form Definition").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadRTDef912. RTFormDef912s.WriteAll is given the connection as well as
        /// the flag.
        /// </summary>
        private static void WriteRTDef912(SqlConnection DBCQConn, TreeNode xNode)
        {
            try
            {
                if (RTFormDef912s.WriteAll(DBCQConn, false))
                {
                    xNode.Nodes.Add("RT Style Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error :RT Style Definition").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes one resource-tracking file per form definition into GVar.Path.DataFile, named
        /// "502_" + name + "_" + a yyyyMMddHHmmss stamp + ".csv", the pattern ReadResourceTracking
        /// looks for. The third character of xId6 picks the writer: "1" to "3" go to
        /// WriteResTracking123, "4" to "9" to WriteResTracking456, and anything else gets a red
        /// node. Both writers catch their own exceptions, so the name node is added whether or not
        /// the file was saved.
        /// </summary>
        private static void WriteResTracking(SqlConnection DBCQConn, TreeNode xNode, DevExpress.Spreadsheet.IWorkbook SpShReadWrite)
        {
            try
            {
                List<RTFormDef36> xLstRT = RTFormDef36s.xGetList6();
                for (int L = 0; L < xLstRT.Count; L++)
                {
                    string FName = GVar.Path.DataFile + "502_" + xLstRT[L].xName + "_" +
                                   DateTime.Now.ToString(@"yyyyMMddHHmmss") + ".csv";
                    // Substring(2, 1) throws for an xId6 shorter than three characters, and the
                    // outer catch then stops the loop. Example: an xId6 whose third character is
                    // "5" goes to WriteResTracking456.
                    string xType = xLstRT[L].xId6.Substring(2, 1);
                    if (xType == "1" || xType == "2" || xType == "3")
                    {
                        WriteResTracking123(DBCQConn, FName, xLstRT[L], SpShReadWrite);
                        xNode.Nodes.Add(xLstRT[L].xName);
                    }
                    else if ((xType == "4" || xType == "5" || xType == "6" || xType == "7" || xType == "8" || xType == "9"))
                    {
                        WriteResTracking456(DBCQConn, FName, xLstRT[L], SpShReadWrite);
                        xNode.Nodes.Add(xLstRT[L].xName);
                    }
                    else
                    {
                        xNode.Nodes.Add("Error Writing " + xLstRT[L].xName).ForeColor = Color.Red;
                        xNode.Expand();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Downloads the transfers for the form's xId6, lays out the columns on the workbook, fills
        /// rows with RTSpSh.PopRows, then inserts an empty row 0 on the active sheet and writes the
        /// header into it. The insert pushes the sheet's rows down by one so the header sits on
        /// top. The workbook is then saved under xFileName; exceptions are swallowed.
        /// </summary>
        private static void WriteResTracking123(SqlConnection DBCQConn, string xFileName, RTFormDef36 xRTForm36, DevExpress.Spreadsheet.IWorkbook SpShReadWrite)
        {
            try
            {
                List<ResTransfer> xLstRT = ResTransfers.DL_By_StyleID6(DBCQConn, xRTForm36.xId6);
                RTSpSh.xCreateCols(xRTForm36, SpShReadWrite,false,true,true);
                RTSpSh.PopRows( xRTForm36, xLstRT, false, false,false);
                SpShReadWrite.Worksheets.ActiveWorksheet.Rows.Insert(0);
                RTSpSh.xWriteHeaderRow(SpShReadWrite.Worksheets.ActiveWorksheet.Rows[0]);
                SpShReadWrite.SaveDocument(xFileName);

            }
            catch {; }
        }

        /// <summary>
        /// Same steps as WriteResTracking123, wrapped in BeginUpdate with EndUpdate in the finally
        /// block, so the workbook leaves update mode even when a step throws.
        /// </summary>
        private static void WriteResTracking456(SqlConnection DBCQConn, string xFileName, RTFormDef36 xRTForm36, DevExpress.Spreadsheet.IWorkbook SpShReadWrite)
        {
            try
            {
                SpShReadWrite.BeginUpdate();
                List<ResTransfer> xLstRT = ResTransfers.DL_By_StyleID6(DBCQConn, xRTForm36.xId6);
                RTSpSh.xCreateCols( xRTForm36, SpShReadWrite,false,true,true);
                RTSpSh.PopRows(xRTForm36, xLstRT, false, false, false);
                SpShReadWrite.Worksheets.ActiveWorksheet.Rows.Insert(0);
                RTSpSh.xWriteHeaderRow(SpShReadWrite.Worksheets.ActiveWorksheet.Rows[0]);
                SpShReadWrite.SaveDocument(xFileName);
            }
            catch {; }
            finally
            {
                SpShReadWrite.EndUpdate();
            }
        }

        /// <summary>
        /// Counterpart of ReadResStockDef, exporting through ResStockFormDefs.xWrite.
        /// </summary>
        private static void WriteResStockDefs(TreeNode xNode)
        {
            try
            {
                if (ResStockFormDefs.xWrite(false))
                {
                    xNode.Nodes.Add("Resource Stock Definitions");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Resource Stock Definitions").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadResStock, exporting through ResStocks.xWriteAll.
        /// </summary>
        private static void WriteResStock(TreeNode xNode)
        {
            try
            {
                if (ResStocks.xWriteAll(false))
                {
                    xNode.Nodes.Add("Resource Stock");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Resource Stock ").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadDCDef. Its success text "Definition" is the same one WriteLabTestDef
        /// adds in the same group, so only their order tells them apart.
        /// </summary>
        private static void WriteDCDef(TreeNode xNode)
        {
            try
            {
                if (RDCDefs.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing DC Definition").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadLabTestDef, exporting through LabTestDefs.xWriteToFile.
        /// </summary>
        private static void WriteLabTestDef(TreeNode xNode)
        {
            try
            {
                if (LabTestDefs.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing LabTest Definition").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of Read_MoPlanWFItem, exporting through MoPlanWFItems.WritetoFile with the
        /// flag only.
        /// </summary>
        private static void WriteMoPlanWFItem(SqlConnection DBCQConn, TreeNode xTV)
        {
            try
            {
                if (MoPlanWFItems.WritetoFile(false))
                {
                    xTV.Nodes.Add("MoPlanWFItem ");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing MoPlanWFItem").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Table-based counterpart of Read_MonthlyPerPlanning, given the connection.
        /// </summary>
        private static void WriteMonthlyPerPlanning(SqlConnection DBCQConn, TreeNode xTV)
        {
            try
            {
                if (MoPlanWSs.xWriteTableToFile(DBCQConn))
                {
                    xTV.Nodes.Add("Monthly Planning ");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing Monthly Planning").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes processor assignments through ResProcessors.WriteFile, starting from a yyyyMM
        /// month key, the same six-character form ReadProcessorAssign cuts from a "302_" file name.
        /// </summary>
        private static void WriteProcessorAssign(SqlConnection DBCQConn, TreeNode xTV)
        {
            try
            {
                // Processor assignments of the current plan month are written.
                string FromMonth = System.DateTime.Now.ToString("yyyyMM");
                if (ResProcessors.WriteFile(DBCQConn,FromMonth,false))
                {
                    xTV.Nodes.Add("Processor Assign");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing Processor Assign").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadRepDef, exporting through ReportDefs.WritetoFile.
        /// </summary>
        private static void WriteRepDef(TreeNode xNode)
        {
            try
            {
                if (ReportDefs.WritetoFile(false))
                {
                    xNode.Nodes.Add("Defination");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing  Defination ").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadStripChartRepDef, exporting through StripChartDefs.WritetoFile.
        /// </summary>
        private static void WriteRepDefStripChart(TreeNode xNode)
        {
            try
            {
                if (StripChartDefs.WritetoFile(false))
                {
                    xNode.Nodes.Add("StripCharts Defination");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing StripCharts Defination ").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Counterpart of ReadRTRepDef, exporting through RTRepDef1s.WritetoFile.
        /// </summary>
        private static void WriteRTRepDef(TreeNode xNode)
        {
            try
            {
                if (RTRepDef1s.WritetoFile(false))
                {
                    xNode.Nodes.Add("RT Defination");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing RT Defination ").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Table-based counterpart of ReadDashBoardDef. Of the two full-export methods, only
        /// WriteAll calls it.
        /// </summary>
        private static void WriteDashBoardDef(SqlConnection DBCQConn, TreeNode xNode)
        {
            try
            {
                if (DashBoardDefs.xWriteTableToFile(DBCQConn))
                {
                    xNode.Nodes.Add("DashBoard Defination");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing DashBoard Defination ").ForeColor = Color.Red;
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Runs every export step in the same group order as ReadAll, adding group nodes to
        /// TVReport as it goes. It differs from WriteAll only in leaving out WriteDashBoardDef.
        /// Resources.IDownLoadIDC runs before any export. At the end PopFiles clears the tree, so
        /// the step nodes are replaced by the list of files in the data folder. An exception
        /// outside the steps shows a message box and skips everything after it, including PopFiles.
        /// </summary>
        public static void WriteAllNew(SqlConnection DBCQConn, TreeView TVReport, DevExpress.Spreadsheet.IWorkbook SpShReadWrite)
        {
            try
            {
                List<string> xLstFiles;
                // The file list is read before the exports; the listing shown at the end comes
                // from PopFiles reading the folder again.
                xLstFiles = Directory.GetFiles(GVar.Path.DataFile).ToList();
                Resources.IDownLoadIDC(DBCQConn);
                TreeNode xNode = TVReport.Nodes.Add("WF-KM-BaseCH");

                WriteWF(xNode);
                WriteKMs(xNode);
                WriteBaseCHs(xNode);
                WriteLinWFCH(xNode);
                /***********************************Items*****************************************/
                xNode = TVReport.Nodes.Add("Item");
                WriteUnits(xNode);
                WriteItems_Lin(xNode);
                WriteLinWFItems(xNode);
                WriteLinItemQty(xNode);
                WriteMajorMinor(DBCQConn, xNode);
                /***********************************Structures***********************************/
                xNode = TVReport.Nodes.Add("Structures") ;
                WriteItems_NonLin(xNode);
                WriteStTypes(xNode);
                WriteStLocations(xNode);
                WriteStWF(xNode);
                WriteStWFItems(xNode);
                WriteStrWFQty(xNode);
                /*************************************IDC****************************************/
                xNode = TVReport.Nodes.Add("IDC");
                WriteItems_IDC(xNode);
                WriteIDCWFItems(xNode);
                WriteIDCMonthly(DBCQConn, xNode);
                WriteIDCPrj(DBCQConn, xNode);
                /**************************************Resource*********************************/
                xNode = TVReport.Nodes.Add("Resource");
                WriteResource(xNode);
                WriteResComp(xNode);
                WriteResTransporter(xNode);
                /*******************************************Miscelleneous***********************************/
                xNode = TVReport.Nodes.Add("Misc");
                WritePhase(xNode);
                WritePhaseDetails(xNode);
                WritePhDEFormss(xNode);
                WriteAutoGenSeries(xNode);
                WriteProcessors(xNode);
                WriteProcLocation(xNode);
                WriteCHNE(xNode);
                // WriteSubset receives the TreeView and adds a top-level "Subset" node; the steps
                // after it keep reporting under "Misc".
                WriteSubset(TVReport);
                WriteProject(xNode);
                WriteCurrPropertys(xNode);
                WriteDisplaySetUp(xNode);
                WriteMoAppUserForms(xNode);

                // The DPR and work-complete exports add their own top-level nodes, as their read
                // counterparts do.
                WriteDPR(DBCQConn, TVReport);
                WriteDPRWC_Lin(DBCQConn, TVReport);
                WriteDPRWC_NonLin(DBCQConn, TVReport);

                // Resource Tracking
                xNode = TVReport.Nodes.Add("Resource Tracking");
                WriteRTDef36(xNode);
                WriteRTDef912(DBCQConn, xNode);
                // SpShReadWrite is used only by the resource-tracking export, which builds each
                // sheet in it before saving.
                WriteResTracking(DBCQConn, xNode, SpShReadWrite);
                WriteResStockDefs(xNode);
                WriteResStock(xNode);


                // Raw Data Collection
                xNode = TVReport.Nodes.Add("Raw Data Collection");
                WriteDCDef(xNode);
                WriteLabTestDef(xNode);

                // Monthly Plans
                xNode = TVReport.Nodes.Add("Monthly Plans");
                WriteMoPlanWFItem(DBCQConn, xNode);
                WriteMonthlyPerPlanning(DBCQConn, xNode);
                WriteProcessorAssign(DBCQConn, xNode);

                //Reports
                xNode = TVReport.Nodes.Add("Reports");
                WriteRepDef(xNode);
                WriteRepDefStripChart(xNode);
                WriteRTRepDef(xNode);

                // Clears the step report and lists the data folder in its place.
                PopFiles(TVReport);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same export sequence as WriteAllNew, with WriteDashBoardDef added at the end. The two
        /// bodies are otherwise identical line for line, so a change to the order has to be made in
        /// both to keep them in step.
        /// </summary>
        public static void WriteAll(SqlConnection DBCQConn, TreeView TVReport, DevExpress.Spreadsheet.IWorkbook SpShReadWrite)
        {
            try
            {
                List<string> xLstFiles;
                xLstFiles = Directory.GetFiles(GVar.Path.DataFile).ToList();
                Resources.IDownLoadIDC(DBCQConn);
                TreeNode xNode = TVReport.Nodes.Add("WF-KM-BaseCH");

                WriteWF(xNode);
                WriteKMs(xNode);
                WriteBaseCHs(xNode);
                WriteLinWFCH(xNode);
                /***********************************Items*****************************************/
                xNode = TVReport.Nodes.Add("Item");
                WriteUnits(xNode);
                WriteItems_Lin(xNode);
                WriteLinWFItems(xNode);
                WriteLinItemQty(xNode);
                WriteMajorMinor(DBCQConn, xNode);
                /***********************************Structures***********************************/
                xNode = TVReport.Nodes.Add("Structures");
                WriteItems_NonLin(xNode);
                WriteStTypes(xNode);
                WriteStLocations(xNode);
                WriteStWF(xNode);
                WriteStWFItems(xNode);
                WriteStrWFQty(xNode);
                /*************************************IDC****************************************/
                xNode = TVReport.Nodes.Add("IDC");
                WriteItems_IDC(xNode);
                WriteIDCWFItems(xNode);
                WriteIDCMonthly(DBCQConn, xNode);
                WriteIDCPrj(DBCQConn, xNode);
                /**************************************Resource*********************************/
                xNode = TVReport.Nodes.Add("Resource");
                WriteResource(xNode);
                WriteResComp(xNode);
                WriteResTransporter(xNode);
                /*******************************************Miscelleneous***********************************/
                xNode = TVReport.Nodes.Add("Misc");
                WritePhase(xNode);
                WritePhaseDetails(xNode);
                WritePhDEFormss(xNode);
                WriteAutoGenSeries(xNode);
                WriteProcessors(xNode);
                WriteProcLocation(xNode);
                WriteCHNE(xNode);
                WriteSubset(TVReport);
                WriteProject(xNode);
                WriteCurrPropertys(xNode);
                WriteDisplaySetUp(xNode);
                WriteMoAppUserForms(xNode);

                WriteDPR(DBCQConn, TVReport);
                WriteDPRWC_Lin(DBCQConn, TVReport);
                WriteDPRWC_NonLin(DBCQConn, TVReport);

                // Resource Tracking
                xNode = TVReport.Nodes.Add("Resource Tracking");
                WriteRTDef36(xNode);
                WriteRTDef912(DBCQConn, xNode);
                WriteResTracking(DBCQConn, xNode,SpShReadWrite);
                WriteResStockDefs(xNode);
                WriteResStock(xNode);


                // Raw Data Collection
                xNode = TVReport.Nodes.Add("Raw Data Collection");
                WriteDCDef(xNode);
                WriteLabTestDef(xNode);

                // Monthly Plans
                xNode = TVReport.Nodes.Add("Monthly Plans");
                WriteMoPlanWFItem(DBCQConn, xNode);
                WriteMonthlyPerPlanning(DBCQConn, xNode);
                WriteProcessorAssign(DBCQConn, xNode);

                //Reports
                xNode = TVReport.Nodes.Add("Reports");
                WriteRepDef(xNode);
                WriteRepDefStripChart(xNode);
                WriteRTRepDef(xNode);


                // xNode is still the "Reports" group, so the dashboard definition is listed there
                // after the three report definitions.
                WriteDashBoardDef(DBCQConn, xNode);

                PopFiles(TVReport);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Replaces everything in the tree with one node per file in GVar.Path.DataFile whose name
        /// contains an underscore. Each node's key is the name up to and including the first
        /// underscore, and its text is the full name: "233_WF.csv" gets key "233_".
        /// TreeNodeCollection keys need not be unique, so several files can share a key. The order
        /// follows Directory.GetFiles, which promises none.
        /// </summary>
        public static void PopFiles(TreeView TVReadWrite)
        {
            try
            {
                // Clear runs first, so an exception while reading the folder leaves an empty tree,
                // which the catch keeps silent.
                TVReadWrite.Nodes.Clear();
                List<string> xLstFiles;

                xLstFiles = Directory.GetFiles(GVar.Path.DataFile).ToList();
                for (int I = 0; I < xLstFiles.Count; I++)
                {
                    string _fileName = System.IO.Path.GetFileName(xLstFiles[I]);
                    int Left = _fileName.IndexOf("_");
                    // Names without an underscore get no node; IndexOf returns -1 for them.
                    if (Left != -1)
                    {
                        string _FType = _fileName.Substring(0, Left + 1);
                        TVReadWrite.Nodes.Add(_FType, _fileName);
                        // Sets the colour of the whole TreeView, not of the node, once for every
                        // listed file.
                        TVReadWrite.ForeColor = Color.Black;
                    }
                }
            }
            catch
            {; }
        }
    }
}
