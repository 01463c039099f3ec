/*
 * Loads project setup data from a list of input file paths into the SQL database and records the
 * outcome of each load as a node in a WinForms TreeView. Most Read methods pick the first path
 * whose bare file name starts with their own fixed prefix. They pass that path, usually with the
 * shared SqlConnection, to a loader on another class, then add a plain child node on success or a
 * red error node otherwise. ReadAll runs four of these readers in sequence under one parent node,
 * and Read_Subsets runs eight subset loads under its own root node. CreateTasksAll_LoadEstQty
 * chains task creation, recalculation, database upload and item quantity resets, stopping at the
 * first failure. Nearly every method ends in an empty catch, so an exception shows up as a missing
 * node rather than a message; ReadAll and ReadResource show a message box instead.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    partial class ReadWrite
    {
        /// <summary>
        /// Runs the work front, KM, base chainage and WF-CH readers in that fixed order, all
        /// sharing the same file list and connection. Each reader catches its own exceptions, so a
        /// missing or failed file does not stop the next one. The outer catch only sees errors
        /// raised outside those readers' own try blocks.
        /// </summary>
        public static void ReadAll(List<string> xLstFiles,SqlConnection DBCQConn,TreeView TVReadWriteReport, SpreadsheetControl xSpSC)
        {
            try
            {
                // The returned node becomes the parent of all four status lines. Nothing here
                // expands it, though ReadWF and ReadWFCH expand it when they fail.
                TreeNode xPNode = TVReadWriteReport.Nodes.Add("WF-KM-BaseCH");
                ReadWF(DBCQConn, xPNode, xLstFiles);              
                ReadKM(DBCQConn, xPNode, xLstFiles);
                ReadBaseCH(DBCQConn, xPNode, xLstFiles);
                ReadWFCH(DBCQConn, xPNode, xLstFiles);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Creates linear and non linear tasks, recalculates and uploads them to the database,
        /// then recalculates the estimated item quantities
        /// </summary>
        static void CreateTasksAll_LoadEstQty(SqlConnection DBConn, TreeView xTV) //Creates Tasks and Loads Eqty
        {           
            // Steps run strictly in order, and each failure adds a red node and returns, so a
            // later step runs only after every earlier one succeeded. For example, if non-linear
            // creation fails, no recalculation, upload or quantity work happens. An exception
            // lands in the empty catch and leaves the nodes added so far as the only report.
            try
            {
                // Runs before any task is created; the matching xXMLDeserialize call below runs
                // only on the recalculation failure path.
                TasksP.xXMLSerialize();
                TreeNode xMNode = xTV.Nodes.Add("Create Tasks");
                // The same literal "101101" goes to both the linear and the non-linear creator.
                if (!TasksP.Task_Create_Lin_All("101101"))
                {
                    xMNode.Nodes.Add("Linear  CQBClasses.Task Creation Failed").ForeColor = Color.Red;
                    return;
                }
                xMNode.Nodes.Add("Linear  CQBClasses.Task Creation");
                if (!TasksP.CreateTask_NonLin_All("101101"))
                {
                    xMNode.Nodes.Add("NonLinear  CQBClasses.Task Creation Failed").ForeColor = Color.Red;
                    return;
                }
                xMNode.Nodes.Add("NonLinear  CQBClasses.Task Creation");

                // TasksP.UpLoadDB runs only when phase-1 recalculation returns true, and it runs
                // before the "Task ReCalculation" success node is added.
                if (CalTaskDates.xReCalculatePhase1() == true)
                    TasksP.UpLoadDB(DBConn);
                else
                {
                    // On failure the deserialize call runs first, then PTMFunctions.ReCalFailMsg,
                    // then the red node is added, and the method returns without touching item
                    // quantities.
                    TasksP.xXMLDeserialize();
                    PTMFunctions.ReCalFailMsg();
                    xMNode.Nodes.Add("Task ReCalculation Failed").ForeColor = Color.Red;
                    return;
                }
                xMNode.Nodes.Add("Task ReCalculation");

                // Quantities are reset for code "1" and then "2", the same codes ReadItems_Lin and
                // ReadItems_NonLin pass to xItemReadFile. A failure on "1" skips "2", and both
                // failures add the same text, so the report does not say which code failed.
                if (!Resources.IReSetEQuant(DBConn, "1"))
                {
                    xMNode.Nodes.Add("Item Quantity Calculation Failed").ForeColor = Color.Red;
                    return;
                }
                if (!Resources.IReSetEQuant(DBConn, "2"))
                {
                    xMNode.Nodes.Add("Item Quantity Calculation Failed").ForeColor = Color.Red;
                    return;
                }
                // Reached only when both quantity passes return true.
                xMNode.Nodes.Add("Item Quantity Calculation");
            }
            catch { }
        }
        /// <summary>
        /// Reads Work Fronts
        /// </summary>
        /// <param name="DBCQConn"></param>
        /// <param name="xNode"></param>
        /// <param name="xLst"></param>
        static void ReadWF(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // List.Find returns the first path, in list order, whose file name (directory
                // stripped by Path.GetFileName) starts with "233_", or null if none does. The
                // Length > 3 test keeps Substring(0, 4) from throwing on shorter names:
                // "233_WF.xlsx" matches, "23" is skipped. The == comparison is ordinal and
                // case-sensitive.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "233_");
                // The null test comes first, so && skips xWFReadFile when no file was found. A
                // missing file and a failed read both lead to the same red node.
                if (xFileName != null && xWFReadFile(DBCQConn, xFileName))
                    xNode.Nodes.Add("WorkFronts");
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading WorkFronts");
                    xChild.ForeColor = Color.Red;
                    // Expanding the parent makes the red child visible without the user opening
                    // the node.
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads structure WF quantities from file "261_STQuant_All"
        /// </summary>
        static void ReadStrWFQty(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // StartsWith(string) is a culture-sensitive comparison, unlike the ordinal ==
                // prefix tests elsewhere. It needs no length guard, because a shorter name simply
                // does not match.
                string xPartialFileName = "261_STQuant_All";
                string xFileName = xLst.Find(x => Path.GetFileName(x).StartsWith(xPartialFileName));
                if (xFileName != null && StQuants.xReadQtyFromFileV(DBCQConn, xFileName))
                    xNode.Nodes.Add("STQuant");
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading STQuant");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Read Kilo Metres
        /// </summary>
        static void ReadKM(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // "206_KM_AllAln_" is 14 characters, hence Length > 13 and Substring(0, 14).
                // "206_KM_AllAln_v2.xlsx" matches, while "206_KM_x.xlsx" (13 characters) fails the
                // guard.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 13 && Path.GetFileName(x).Substring(0, 14) == "206_KM_AllAln_");
                if (xFileName != null && xKMReadFile(DBCQConn, xFileName))
                    xNode.Nodes.Add("KMs");
                else
                {
                    // Unlike ReadWF, this error path leaves the parent node collapsed.
                    TreeNode xChild = xNode.Nodes.Add("Error Loading KMs");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads Base CHs
        /// </summary>
        /// <param name="DBCQConn"></param>
        /// <param name="xNode"></param>
        /// <param name="xLst"></param>
        static void ReadBaseCH(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // "204_BaseCHainages_" is 18 characters, matching the Length > 17 guard. The name
                // must carry this exact spelling and case, because the comparison is ordinal.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 17 && Path.GetFileName(x).Substring(0, 18) == "204_BaseCHainages_");
                if (xFileName != null && xBaseCHReadFile(DBCQConn, xFileName))
                    xNode.Nodes.Add("Base CHs");
                else
                {
                    // No Expand call here, so the parent stays as it was.
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Base CH");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// WF KM based CH mapping, used file upload for WFCH defs
        /// </summary>
        static void ReadWFCH(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try {
                // Uses prefix "234_". The "233_" file belongs to ReadWF, and since each reader
                // compares its own four-character prefix, one file never feeds both.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "234_");
                if (xFileName != null && xWFCHReadFile(DBCQConn, xFileName))
                    xNode.Nodes.Add("WFCH Uploaded");
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading WFCH");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }catch { }
        }
        /// <summary>
        /// Loads units from the first "202_" file. On error it adds a red node without expanding
        /// the parent.
        /// </summary>
        static void ReadUnits(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "202_");
                if (xFileName != null && xUnitReadFile(DBCQConn, xFileName))
                    xNode.Nodes.Add("Units");
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Units");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Item linear
        /// </summary>
        static void ReadItems_Lin(SqlConnection DBCQConn, TreeNode xNode,List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "221_");
                // xItemReadFile is shared with ReadItems_NonLin: this call passes "1" and reports
                // "Items-Linear", while the other passes "2" for its "222_" file.
                if (xFileName != null && xItemReadFile(DBCQConn, xFileName, "1"))
                {
                    xNode.Nodes.Add("Items-Linear");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Linear Items");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();

                }
            }
            catch { }
        }
        /// <summary>
        /// Item Major Minors is having Major Minor 
        /// </summary>
        static void ReadMajorMinor(SqlConnection DBCQConn,TreeNode xNode, List<string> xLst)
        {
            try
            {
                // The guard asks for more than six characters although only four are compared. So
                // "223_.x" (six characters) is rejected, while "223_MM.xlsx" passes.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 6 && Path.GetFileName(x).Substring(0, 4) == "223_");
                if (xFileName == null)
                {
                    // A missing file gets an uncoloured "No Data File" node and the method returns
                    // early. This keeps it apart from a read failure, which is shown in red below.
                    xNode.Nodes.Add("Item Major Minor - No Data File");
                    return;
                }
                if (xMajorMinorReadFileToTable(DBCQConn, xFileName))
                {
                    // ItemMajorMinors.DownLoad is called with the same connection only after a
                    // successful read, and before the success node. If it throws, the empty catch
                    // drops both the node and the error.
                    ItemMajorMinors.DownLoad(DBCQConn);
                    xNode.Nodes.Add("Item Major Minor");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Item Major Minor - Error");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Initial load of workfront item details
        /// </summary> 
        /// 
        static void ReadWFItems(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "235_");
                // WFItems has three readers in this file, each fed a different prefix:
                // xReadFileLin gets "235_", xReadFileNon gets "254_" and xReadFileIDC gets
                // "309_WFItems_IDC_".
                if (xFileName != null && WFItems.xReadFileLin(DBCQConn, xFileName))
                {
                    xNode.Nodes.Add("WorkFront Items Uploaded");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading WorkFront Items");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();

                }
            }
            catch { }
        }
        /// <summary>
        /// Read linear item quantities from file "241_ItemQty_All_"
        /// </summary>
        static void ReadLinItemQty(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xPartialFileName = "241_ItemQty_All_";
                string xFileName = xLst.Find(x => Path.GetFileName(x).StartsWith(xPartialFileName));
                // No separate null test comes first here. The node chosen depends only on what
                // xReadAllAln returns for xFileName, which is null when no name starts with
                // "241_ItemQty_All_".
                if (ItemQuantitys.xReadAllAln(DBCQConn, xFileName))
                {
                    xNode.Nodes.Add("Item Quantity Lin");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Lin Item Quantity ");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Item Non Linear - filename 222_
        /// </summary> 
        static void ReadItems_NonLin(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length>3 && Path.GetFileName(x).Substring(0,4) == "222_");
                // Same reader as ReadItems_Lin, with code "2" and the "222_" file.
                if (xFileName != null && xItemReadFile(DBCQConn, xFileName, "2"))
                {
                    xNode.Nodes.Add("Items-NonLinear");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading NonLinear Items");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Structure types
        /// </summary>
        /// 
        static void ReadStr_Type(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "251_");
                // Structure types come from the first "251_" file, read by STTypes.xReadFile.
                if (xFileName != null && STTypes.xReadFile(DBCQConn, xFileName))
                {
                    xNode.Nodes.Add("Types");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Structure Type");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Structure Location 
        /// </summary>
        static void ReadStr_Loc(SqlConnection DBCQConn, TreeNode xNode,List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "252_");
                // The "252_" file goes to Locations.xReadFromFile, the same loader ReadLocations
                // uses for names starting "Locations". Both report a node labelled "Locations".
                if (xFileName != null && Locations.xReadFromFile(DBCQConn, xFileName))
                {                    
                    xNode.Nodes.Add("Locations");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Structure Location");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Structure Work Front
        /// </summary>
        static void ReadStr_WF(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "255_");
                if (xFileName != null && STWFs.xReadFileAll(DBCQConn, xFileName))
                {
                    // This is the same "WorkFronts" label ReadWF uses for the "233_" file, so only
                    // the parent node tells the two apart in the tree.
                    xNode.Nodes.Add("WorkFronts");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Structure WorkFront");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Structure WF Item
        /// </summary>
        static void ReadStr_WFItems(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "254_");
                // The "254_" file is read by WFItems.xReadFileNon.
                if (xFileName != null && WFItems.xReadFileNon(DBCQConn, xFileName))
                {
                    xNode.Nodes.Add("WF-Items");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Structure WF Items");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Item IDC - filename 225_
        /// </summary>
        static void ReadItems_IDC(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "225_");
                // IDC items come from the first "225_" file through Resources.IReadFileIDC.
                if (xFileName != null && Resources.IReadFileIDC(DBCQConn, xFileName))
                {
                    xNode.Nodes.Add("IDC");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading IDC");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Item WF Item FE IDC item and wf
        /// </summary>
        static void ReadIDCWFItems(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // "309_WFItems_IDC_" is 16 characters, so Length > 15 is the smallest guard that
                // lets Substring(0, 16) succeed.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 15 && Path.GetFileName(x).Substring(0, 16) == "309_WFItems_IDC_");
                if (xFileName != null && WFItems.xReadFileIDC(DBCQConn, xFileName))
                {
                    xNode.Nodes.Add("WF-Item");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading IDC WF-Item");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Project Level IDC - Totals
        /// </summary>
        static void ReadIDCPrj(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "306_");
                if (xFileName != null && PrjIDCs.xReadFileToTable(DBCQConn, xFileName))
                {
                    // The success node is added before PrjIDCs.DownLoad runs. If DownLoad throws,
                    // the empty catch hides the error and the tree still shows "PrjIDC Uploaded";
                    // ReadMajorMinor uses the opposite order.
                    xNode.Nodes.Add("PrjIDC Uploaded");
                    PrjIDCs.DownLoad(DBCQConn);
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading PrjIDC");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Project Level IDC Monthly
        /// </summary>
        static void ReadIDCMonthly(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "307_");
                if (xFileName != null && PrjIDCMonthlys.xReadFileToTable(DBCQConn, xFileName))
                {
                    // Same order as ReadIDCPrj: the node is added first, then
                    // PrjIDCMonthlys.DownLoadAll is called with the same connection.
                    xNode.Nodes.Add("IDCMonthlys Uploaded");
                    PrjIDCMonthlys.DownLoadAll(DBCQConn);
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading IDCMonthlys");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads Resources
        /// </summary>
        static void ReadResource(SqlConnection DBCQConn,TreeNode xNode, List<string> xLst)
        {
            // Declared outside the try so the catch can name the file in its message box. This
            // reader shows exceptions to the user instead of discarding them.
            string xFileName = "";
            try
            {
                // Only three characters are compared and the prefix has no underscore, so any name
                // starting "101" matches, for example "101_Res.xlsx" and "1012.xlsx" alike.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 3) == "101");
                int nPgs = 0;
                
                // RReadAll fills nPgs through its out parameter; the boolean result alone picks
                // the node.
                if (xFileName != null && Resources.RReadAll(DBCQConn, xFileName, out nPgs))
                {
                    xNode.Nodes.Add("Resource");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Resource");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch(Exception ex) { MessageBox.Show(ex.Message + "\n" + xFileName); }
        }
        /// <summary>
        /// Resource comp
        /// </summary>
        static void ReadResComp(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                // Like ReadResource, this compares three characters with no underscore, so any
                // name beginning "102" matches.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 3) == "102");
                if (xFileName != null && ResCompositions.xReadFile(DBCQConn, xFileName))
                {
                    xNode.Nodes.Add("Resource Composition Uploaded");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Resource Composition");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads Resource Transporter
        /// </summary>
        static void ReadResTransporter(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 6 && Path.GetFileName(x).Substring(0, 4) == "103_");
                if (xFileName != null)
                {
                    // Success here means a "103_" file was found and ResTransporters.xReadFromFile
                    // returned without throwing; the node does not depend on a return value.
                    ResTransporters.xReadFromFile(DBCQConn, xFileName);
                    xNode.Nodes.Add("Resource Transporter Uploaded");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Resource Transporter");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads Phases
        /// </summary>
        static void ReadPhases(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                int rPh = 0;
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "211_");
                
                    // Phases.xReadFile writes its out value into rPh; only the boolean result
                    // picks the node.
                    if (xFileName != null && Phases.xReadFile(DBCQConn, xFileName, out rPh))
                {                    
                    xNode.Nodes.Add("Phases");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Phases");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        ///  Reads Phase Details
        /// </summary>
        static void ReadPhaseDetails(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            int nPh = 0;
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "212_");
                // The "212_" file is read by PhaseDetails.xReadFile, with nPh receiving the out
                // value.
                if (xFileName != null && PhaseDetails.xReadFile(DBCQConn, xFileName, out nPh))
                {
                                 
                    xNode.Nodes.Add("PPhase Details");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Phase Details");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();

                }
            }
            catch { }
        }
        /// <summary>
        //Read Phase DE Forms
        /// </summary>
        static void ReadPhDEForms(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            int nPh = 0;
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "213_");
                // Phase DE form definitions come from the first "213_" file.
                if (xFileName != null && PhDEFormDefs.xReadFile(DBCQConn, xFileName, out nPh))
                {                    
                    xNode.Nodes.Add("PhDEForms Details");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading PhDEForms");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }

        /// <summary>
        //Read Auto Gen Series
        /// </summary>
        static void ReadAutoGenSeries(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            int nPh = 0;
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "214_");
                if (xFileName != null && AutoGenNos.xReadFile(DBCQConn, xFileName, out nPh))
                {
                    xNode.Nodes.Add("AutoGenSeries");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading AutoGenSeries");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        //Reads ProcProj Sheet(271_ProcProj)
        /// </summary>
        static void ReadProc(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            int nPh = 0;
            try
            {
                // A new SpreadsheetControl is created on each call, and the file is opened into it
                // by PTMFunctions.OpenFile. Processors.xReadFileAll then reads from that control
                // rather than from the path, so OpenFile must run first.
                SpreadsheetControl xSC = new SpreadsheetControl();
                // The guard asks for more than six characters, while only the four-character
                // prefix "271_" is compared.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 6 && Path.GetFileName(x).Substring(0, 4) == "271_");
                PTMFunctions.OpenFile(xFileName, xSC);
                if (xFileName != null && Processors.xReadFileAll(DBCQConn, xSC, out nPh))
                {                    
                    xNode.Nodes.Add("Processor");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Resource Processor");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        //Reads Locations file
        /// </summary>
        static void ReadLocations(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xPartialFileName = "Locations";
                // The prefix "Locations" has no number and is matched with the culture-sensitive
                // StartsWith.
                string xFileName = xLst.Find(x => Path.GetFileName(x).StartsWith(xPartialFileName));

                if (xFileName != null && Locations.xReadFromFile(DBCQConn, xFileName))
                {
                    
                    xNode.Nodes.Add("Locations");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Locations");
                    xChild.ForeColor = Color.Red;
                    xNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads Current Properties
        /// </summary>
        static void ReadCurrentProperty(TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 6 && Path.GetFileName(x).Substring(0, 4) == "203_");
                // No connection is involved: xCurPropReadFile takes only the path. The success
                // node means the "203_" file was found and the read did not throw.
                if (xFileName != null)
                {
                    xCurPropReadFile(xFileName);
                    xNode.Nodes.Add("Current Properties");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Current Properties");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        //Read Project PProperty sheet 200_Details
        /// </summary> 
        static void ReadProjProp(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {

                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "200_");                
                if (xFileName != null && xPrjProReadFile(DBCQConn, xFileName))
                {
                    // Only after the "200_" file loads are CalenderDays.UpLoad and then
                    // Holidays.UpLoad called with the same connection, before the node is added.
                    // An exception in either one drops the node silently.
                    CalenderDays.UpLoad(DBCQConn);
                    Holidays.UpLoad(DBCQConn);
                    xNode.Nodes.Add("Project Property Uploaded");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Project Property");
                    xChild.ForeColor = Color.Red;
                }

            }
            catch { }
        }
        /// <summary>
        /// Reads CH Name Mapping
        /// </summary>
        static void ReadCHNE(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "205_");
                if (xFileName != null)
                {
                    // As with the transporter reader, success is reported once xCHNEReadFile
                    // returns without throwing.
                    xCHNEReadFile(DBCQConn, xFileName);
                    xNode.Nodes.Add("CHNEs Uploaded");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading CHNEs");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads display setup
        /// </summary>
        static void ReadDisplaySetup(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 6 && Path.GetFileName(x).Substring(0, 4) == "911_");
                if (xFileName != null)
                {
                    // The "911_" file is read by LineProps.xReadFile; the node depends only on
                    // finding the file and the call not throwing.
                    LineProps.xReadFile(DBCQConn, xFileName);
                    xNode.Nodes.Add("Display SetUp");
                }
                else
                {
                    TreeNode xChild = xNode.Nodes.Add("Error Loading Display SetUp");
                    xChild.ForeColor = Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads Mo App User Forms Registration Forms 
        /// </summary>
        static void ReadMoAppUserForms(SqlConnection DBCQConn, TreeNode xNode, List<string> xLst)
        {
            try
            {
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 3 && Path.GetFileName(x).Substring(0, 4) == "602_");
                // When no "602_" file is present nothing is added at all. Only a file that exists
                // but fails to read produces a red node.
                if (xFileName != null)
                {
                    if (xMoAppUserFormReadFile(DBCQConn, xFileName))
                        xNode.Nodes.Add("MoApp UserForms");
                    else
                        xNode.Nodes.Add("Error MoApp UserForms").ForeColor = Color.Red;
                }                
            }
            catch { }
        }
        /// <summary>
        /// Reads Subsets.Based on the availablity of file in folder should readed from the folder
        /// </summary>
        static void Read_Subsets(SqlConnection DBCQConn, TreeView xTV, List<string> xLst)
        {
            try
            {
                // Creates its own top-level node on the given TreeView, whereas most readers here
                // receive a parent node.
                TreeNode xNode = xTV.Nodes.Add("Subset");
                // Eight subset types load one after another, each with its own prefix and type
                // string for SSs.xReadFileByType, and a failure adds a red node then moves on.
                // "281_Phase" has nine characters and the guard is Length > 9, so a bare
                // "281_Phase" is not taken while "281_Phase.xlsx" is.
                string xFileName = xLst.Find(x => Path.GetFileName(x).Length > 9 && Path.GetFileName(x).Substring(0,9) == "281_Phase");
                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName, "Phase"))
                {
                    xNode.Nodes.Add("Subset Phase Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset Phase").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // "281_Item" is eight characters; since matching starts at position 0,
                // "281_WFItem" names never match here.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 8 && Path.GetFileName(x).Substring(0,8) == "281_Item");
                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName,"Item"))
                {
                    xNode.Nodes.Add("Subset Item Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset Item").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // "281_Resource" is twelve characters, matching the Length > 12 guard.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 12 && Path.GetFileName(x).Substring(0, 12) == "281_Resource");

                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName,"Resource"))
                {
                    xNode.Nodes.Add("Subset Resource Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset Resource").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // "281_Processor" is thirteen characters, matching the Length > 13 guard.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 13 && Path.GetFileName(x).Substring(0, 13) == "281_Processor");
                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName,"Processor"))
                {
                    xNode.Nodes.Add("Subset Processor Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset Processor").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // "281_WF" is also a prefix of "281_WFItem", so names starting "281_WFItem" are
                // skipped here and left for the WFItem step below.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 6 && Path.GetFileName(x).Substring(0, 6) == "281_WF" && !Path.GetFileName(x).StartsWith("281_WFItem"));
                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName,"WF"))
                {
                    xNode.Nodes.Add("Subset WFLin Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset WFLin").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // "281_WFItem" is ten characters; because the WF step above skips these names,
                // such a file feeds only this step.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 10 && Path.GetFileName(x).Substring(0, 10) == "281_WFItem");
                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName,"WFItem"))
                {
                    xNode.Nodes.Add("Subset WFItem Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset WFItem").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // "281_Structure" is thirteen characters, the same length as "281_Processor", so
                // both use Length > 13.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 13 && Path.GetFileName(x).Substring(0, 13) == "281_Structure");
                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName,"Structure"))
                {
                    xNode.Nodes.Add("Subset Structure Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset Structure").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // The comparison is ordinal, so the name needs the capital S in "SubSet";
                // "281_Subset.xlsx" would not match.
                xFileName = xLst.Find(x => Path.GetFileName(x).Length > 10 && Path.GetFileName(x).Substring(0, 10) == "281_SubSet");
                if (xFileName != null && SSs.xReadFileByType(DBCQConn, xFileName,"SubSet"))
                {
                    xNode.Nodes.Add("Subset of SubSet Uploaded");
                }
                else
                {
                    xNode.Nodes.Add("Error Loading Subset of SubSet").ForeColor = Color.Red;
                    xNode.Expand();
                }
                // Redraws the tree after all eight steps. If an exception escapes a step, the
                // empty catch skips the remaining steps and this refresh.
                xTV.Refresh();
            }
            catch { }
        }
    }
}
