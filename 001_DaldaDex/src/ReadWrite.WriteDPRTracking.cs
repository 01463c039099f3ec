/*
 * Runs a series of static export steps and shows each outcome in a TreeView. Each step calls a
 * writer and adds a child node labelled with the item on success, or a red "Error ..." label on
 * failure. The steps that take a SQL connection loop over phases, months or form definitions and
 * download or query data before each write. Every step sits inside an empty catch, so an exception
 * ends that step without a node while later steps still run. PopFiles then lists the data folder's
 * files back into a tree, keyed by each name's prefix up to its first underscore.
 */
using CQBClasses;
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using DevExpress.Utils;

namespace DaldaDex
{
    internal partial class ReadWrite
    {
        /// <summary>
        /// Adds one child under xNode from the writer's boolean result; if the writer throws, the
        /// empty catch leaves xNode unchanged.
        /// </summary>
        static void WriteDisplaySetUp(TreeNode xNode)
        {
            try
            {

                if (LineProps.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Display SetUp");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Display SetUp").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the display set-up step, but for the current-properties writer.
        /// </summary>
        static void WriteCurrPropertys(TreeNode xNode)
        {
            try
            {

                if (ReadWrite.xCurProWriteFile(false))
                {
                    xNode.Nodes.Add("Current Properties");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Current Properties").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern, for the MoApp user-form writer.
        /// </summary>
        static void WriteMoAppUserForms(TreeNode xNode)
        {
            try
            {

                if (ReadWrite.xMoAppUserFormWriteFile(false))
                {
                    xNode.Nodes.Add("MoApp UserForms");
                }
                else
                {
                    xNode.Nodes.Add("Error Writeng MoApp UserForms").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Creates its own top-level "Subset" node, then calls the subset writer for eight type
        /// keys in a fixed order, adding one child per key. The calls share one try block, so an
        /// exception in one type skips every type after it and adds no node for it.
        /// </summary>
        static void WriteSubset(TreeView xTV)
        {
            try
            {
                TreeNode xN = xTV.Nodes.Add("Subset");

                if (SSs.WritetoFileByType("Phase", false))
                {
                    xN.Nodes.Add("Subset Phase");
                }
                else
                {
                    // On failure the parent is expanded so the red entry is visible without the
                    // user opening it; the same applies to each type below.
                    xN.Nodes.Add("Error Writing Subset Phase").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }
                if (SSs.WritetoFileByType("Item", false))
                {
                    xN.Nodes.Add("Subset Item");
                }
                else
                {
                    xN.Nodes.Add("Error Writing Subset Item").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }
                if (SSs.WritetoFileByType("Resource", false))
                {
                    xN.Nodes.Add("Subset Resource");
                }
                else
                {
                    xN.Nodes.Add("Error Writing Subset Resource").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }
                if (SSs.WritetoFileByType("Processor", false))
                {
                    xN.Nodes.Add("Subset Processor");
                }
                else
                {
                    xN.Nodes.Add("Error Writing Subset Processor").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }
                if (SSs.WritetoFileByType("WF", false))
                {
                    xN.Nodes.Add("Subset WF Linear");
                }
                else
                {
                    xN.Nodes.Add("Error Writing  WF Linear").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }
                if (SSs.WritetoFileByType("WFItem", false))
                {
                    xN.Nodes.Add("Subset WF Item");
                }
                else
                {
                    xN.Nodes.Add("Error Writing  WF Item").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }
                if (SSs.WritetoFileByType("Structure", false))
                {
                    xN.Nodes.Add("Subset Structure");
                }
                else
                {
                    xN.Nodes.Add("Error Writing  Structure").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }

                if (SSs.WritetoFileByType("SubSet", false))
                {
                    xN.Nodes.Add("Subset of SubSet");
                }
                else
                {
                    xN.Nodes.Add("Error Writing  SubSet of SubSet").ForeColor = System.Drawing.Color.Red; xN.Expand();
                }


                // Redraws the tree after all the subset nodes have been added.
                xTV.Refresh();


            }
            catch { }
        }
        /// <summary>
        /// Writes one DPR file per phase under a new "DPR" node, choosing the writer by phase type.
        /// </summary>
        static void WriteDPR(SqlConnection DBCQConn, TreeView TVReport)
        {
            try
            {

                TreeNode xN = TVReport.Nodes.Add("DPR");

                // Drops phases whose ID starts with "101". An ID shorter than three characters
                // makes Substring throw, and the outer catch then ends the whole DPR step.
                List<Phase> lPhaseActual = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) != "101");

                for (int i = 0; i < lPhaseActual.Count; i++)
                {
                    // Sets the shared selected phase ID to the phase being processed, before the
                    // type check, so afterwards it holds the last phase in the list even if that
                    // phase was skipped.
                    gCur.PhSelID = lPhaseActual[i].xID;
                    int r = 0;
                    // Type "1" goes to the linear writer and type "2" to the non-linear writer;
                    // any other type is skipped without a node.
                    if (lPhaseActual[i].xType == "1") { r = ReadWrite.WriteDPRLinFileCH(DBCQConn, lPhaseActual[i].xID, false); }
                    else if (lPhaseActual[i].xType == "2") { r = ReadWrite.WriteDPRNonLinFile(DBCQConn, lPhaseActual[i].xID, false); }
                    else continue;
                    // The writer returns 1 for success and -1 for failure. Any other value adds
                    // nothing, so the phase silently drops out of the report.
                    if (r == 1)
                    {
                        xN.Nodes.Add(lPhaseActual[i].xName);
                    }
                    else if (r == -1)
                    {
                        xN.Nodes.Add("Error Writing " + lPhaseActual[i].xName).ForeColor = System.Drawing.Color.Red;
                        // A single failed phase colours the parent "DPR" node red as well, so the
                        // failure shows even when the node is collapsed.
                        xN.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// For each distinct month in the database, downloads that month's work-complete data and
        /// then writes the linear file for it. The download must come first because the write call
        /// takes only the month string.
        /// </summary>
        static void WriteDPRWC_Lin(SqlConnection DBCQConn, TreeView xTV)
        {
            try
            {
                List<string> DBMonths = WorkCompletes.DL_Get_DistinctMonths(DBCQConn);
                TreeNode xN = xTV.Nodes.Add("WC Linear");

                for (int i = 0; i < DBMonths.Count; i++)
                {
                    WorkCompletes.DownLoadMonth(DBCQConn, DBMonths[i]);
                    int r = ReadWrite.xWCLinWrite(DBMonths[i], false);
                    if (r == 1)
                    {
                        // The month is shown in dash form via CalenderDays rather than in its
                        // database form.
                        xN.Nodes.Add(CalenderDays.DBDateToDashMonth(DBMonths[i]));
                    }
                    else if (r == -1)
                    {
                        // Failures show the raw database month string, not the dash form used for
                        // successes.
                        xN.Nodes.Add("Error Linear " + DBMonths[i]).ForeColor = System.Drawing.Color.Red; xN.Expand();
                    }
                }
                xTV.Refresh();
            }
            catch { }
        }
        /// <summary>
        /// Same download-then-write loop as the linear step, but it calls the non-linear writer and
        /// adds its nodes under "WC Non Linear".
        /// </summary>
        static void WriteDPRWC_NonLin(SqlConnection DBCQConn, TreeView xTV)
        {
            try
            {
                List<string> DBMonths = WorkCompletes.DL_Get_DistinctMonths(DBCQConn);
                TreeNode xN = xTV.Nodes.Add("WC Non Linear");

                for (int i = 0; i < DBMonths.Count; i++)
                {
                    WorkCompletes.DownLoadMonth(DBCQConn, DBMonths[i]);
                    // The non-linear writer takes two extra flags, here both true, ahead of the
                    // trailing false passed to the other writers.
                    int r = ReadWrite.xWCNonLinWritetoFileVer(DBMonths[i], true, true, false);
                    if (r == 1)
                    {
                        xN.Nodes.Add(CalenderDays.DBDateToDashMonth(DBMonths[i]));
                    }
                    else if (r == -1)
                    {
                        xN.Nodes.Add("Error NonLinear " + DBMonths[i]).ForeColor = System.Drawing.Color.Red; xN.Expand();
                    }
                }
                xTV.Refresh();
            }
            catch { }
        }
        /// <summary>
        /// Adds a node for the RT form-definition export, or a red error node when that writer
        /// returns false.
        /// </summary>
        static void WriteRTDef36(TreeNode xNode)
        {
            try
            {
                if (RTFormDef36s.xWrite(false))
                {
                    xNode.Nodes.Add("RT Form Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error :RT Form Definition").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Unlike the form-definition writer, the style-definition writer is given the connection.
        /// </summary>
        static void WriteRTDef912(SqlConnection DBCQConn, TreeNode xNode)
        {
            try
            {
                if (RTFormDef912s.WriteAll(DBCQConn, false))
                {
                    xNode.Nodes.Add("RT Style Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error :RT Style Definition").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
            
        }
        /// <summary>
        /// Exports one CSV per RT form definition through the shared workbook and adds a node for
        /// each form.
        /// </summary>
        static void WriteResTracking(SqlConnection DBCQConn, TreeNode xNode, IWorkbook SpShReadWrite)
        {
            try
            {
                List<RTFormDef36> lRTFormDef36 = RTFormDef36s.xGetList6();

                for (int i = 0; i < lRTFormDef36.Count; i++)
                {
                    // The path is the data folder plus "502_", the form name, an underscore, a
                    // fourteen-digit timestamp (year through seconds) and ".csv". Two forms with
                    // the same name written within the same second get the same path.
                    String ls_ID = CQBClasses.GVar.Path.DataFile + "502_" + lRTFormDef36[i].xName + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                    // The third character of the six-character ID picks the writer: "1" to "3" go
                    // to the 123 writer, "4" to "9" to the 456 writer, and anything else adds a
                    // red error node. An ID shorter than three characters throws and ends the
                    // loop.
                    String ls_No = lRTFormDef36[i].xId6.Substring(2, 1);

                    // The form's name is added only when the writer has produced its file,
                    // because both writers catch their own exceptions.
                    if (ls_No == "1" || ls_No == "2" || ls_No == "3") { WriteResTracking123(DBCQConn, ls_ID, lRTFormDef36[i], SpShReadWrite); AddResTrackingNode(xNode, ls_ID, lRTFormDef36[i].xName); }
                    else if (ls_No == "4" || ls_No == "5" || ls_No == "6" || ls_No == "7" || ls_No == "8" || ls_No == "9") { WriteResTracking456(DBCQConn, ls_ID, lRTFormDef36[i], SpShReadWrite); AddResTrackingNode(xNode, ls_ID, lRTFormDef36[i].xName); }
                    else { xNode.Nodes.Add("Error Writing " + lRTFormDef36[i].xName).ForeColor = System.Drawing.Color.Red; xNode.Expand(); }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Since both resource writers return nothing, success is judged by whether the expected
        /// file now exists at the generated path.
        /// </summary>
        private static void AddResTrackingNode(TreeNode xNode, String xFileName, String xName)
        {
            if (File.Exists(xFileName)) { xNode.Nodes.Add(xName); }
            else { xNode.Nodes.Add("Error Writing " + xName).ForeColor = System.Drawing.Color.Red; xNode.Expand(); }
        }
        /// <summary>
        /// Loads the transfers for the form's style ID, builds columns and rows in the workbook's
        /// active sheet, then saves to xFileName. Any exception is swallowed, so the caller sees
        /// failure only as a missing file.
        /// </summary>
        static void WriteResTracking123(SqlConnection DBCQConn, String xFileName, RTFormDef36 xRTForm36, IWorkbook SpShReadWrite)
        {
            try
            {
                List<ResTransfer> lRes = ResTransfers.DL_By_StyleID6(DBCQConn, xRTForm36.xId6);

                RTSpSh.xCreateCols(xRTForm36, SpShReadWrite, false, true, true);
                RTSpSh.PopRows(xRTForm36, lRes, false, false, false);
                // A blank row is inserted at the top after the data rows are filled, and the
                // header is written into it, so the header ends up above the data.
                SpShReadWrite.Worksheets.ActiveWorksheet.Rows.Insert(0);
                RTSpSh.xWriteHeaderRow(SpShReadWrite.Worksheets.ActiveWorksheet.Rows[0]);
                SpShReadWrite.SaveDocument(xFileName);

            }
            catch { }
        }
        /// <summary>
        /// Same load, build and save sequence as the 123 writer, but wrapped in BeginUpdate and
        /// EndUpdate on the workbook.
        /// </summary>
        static void WriteResTracking456(SqlConnection DBCQConn, String xFileName, RTFormDef36 xRTForm36, IWorkbook SpShReadWrite)
        {
            try
            {
                SpShReadWrite.BeginUpdate();
                List<ResTransfer> lRes = ResTransfers.DL_By_StyleID6(DBCQConn, xRTForm36.xId6);

                RTSpSh.xCreateCols(xRTForm36, SpShReadWrite, false, true, true);
                RTSpSh.PopRows(xRTForm36, lRes, false, false, false);
                SpShReadWrite.Worksheets.ActiveWorksheet.Rows.Insert(0);
                RTSpSh.xWriteHeaderRow(SpShReadWrite.Worksheets.ActiveWorksheet.Rows[0]);
                SpShReadWrite.SaveDocument(xFileName);
                return;

            }
            catch { return; }
            finally { SpShReadWrite.EndUpdate(); }
        }
        /// <summary>
        /// Adds a node for the resource stock definitions, or a red error node when that writer
        /// returns false.
        /// </summary>
        static void WriteResStockDefs(TreeNode xNode)
        {
            try
            {
                if (ResStockFormDefs.xWrite(false))
                {
                    xNode.Nodes.Add("Resource Stock Definitions");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Resource Stock Definitions").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Calls this class's own resource-stock writer and reports the result the same way.
        /// </summary>
        static void WriteResStock(TreeNode xNode)
        {
            try
            {
                if (xResStockWriteFile(false))
                {
                    xNode.Nodes.Add("Resource Stock");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing Resource Stock ").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Success is labelled just "Definition", while failure names "DC Definition".
        /// </summary>
        static void WriteDCDef(TreeNode xNode)
        {
            try
            {
                if (RDCDefs.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing DC Definition").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Success again shows only "Definition", so the parent node is what tells it apart from
        /// the DC entry.
        /// </summary>
        static void WriteLabTestDef(TreeNode xNode)
        {
            try
            {
                if (LabTestDefs.xWriteToFile(false))
                {
                    xNode.Nodes.Add("Definition");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing LabTest Definition").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// The success label includes a trailing space, "MoPlanWFItem ".
        /// </summary>
        static void WriteMoPlanWFItem(SqlConnection DBCQConn, TreeNode xTV)
        {
            try
            {
                if (ReadWrite.xMoPlanWFItemWriteFile(false))
                {
                    xTV.Nodes.Add("MoPlanWFItem ");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing MoPlanWFItem").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// The monthly planning writer takes the connection and no flag; its success label also has
        /// a trailing space.
        /// </summary>
        static void WriteMonthlyPerPlanning(SqlConnection DBCQConn, TreeNode xTV)
        {
            try
            {
                if (ReadWrite.xMoPlanPerWriteTableToFile(DBCQConn))
                {
                    xTV.Nodes.Add("Monthly Planning ");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing Monthly Planning").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        static void WriteProcessorAssign(SqlConnection DBCQConn, TreeNode xTV)
        {
            try
            {
                // The current month string is passed to the processor-assign writer, so the export
                // follows the current date.
                String xMonth = System.DateTime.Now.ToString("yyyyMM");
                // The yyyyMM format gives six digits, the four-digit year followed by the
                // two-digit month.
                if (xProcAssignWriteFile(DBCQConn, xMonth, false))
                {
                    xTV.Nodes.Add("Processor Assign");
                }
                else
                {
                    xTV.Nodes.Add("Error Writing Processor Assign").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds a node for the report definitions, or a red error node when that writer returns
        /// false.
        /// </summary>
        static void WriteRepDef(TreeNode xNode)
        {
            try
            {
                if (xRepDefWriteFile(false))
                {
                    xNode.Nodes.Add("Defination");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing  Defination ").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds a node for the strip-chart definitions, or a red error node when that writer
        /// returns false.
        /// </summary>
        static void WriteRepDefStripChart(TreeNode xNode)
        {
            try
            {
                if (xStripChartDefWriteFile(false))
                {
                    xNode.Nodes.Add("StripCharts Defination");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing StripCharts Defination ").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds a node for the RT report definitions, or a red error node when that writer returns
        /// false.
        /// </summary>
        static void WriteRTRepDef(TreeNode xNode)
        {
            try
            {
                if (xRTRepDefWriteFile(false))
                {
                    xNode.Nodes.Add("RT Defination");
                }
                else
                {
                    xNode.Nodes.Add("Error Writing RT Defination ").ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the tree from the files currently in the data folder, one root node per file.
        /// </summary>
        public static void PopFiles(TreeView TVReadWrite)
        {
            try
            {
                TVReadWrite.Nodes.Clear();
                // Only files directly in the folder are listed. If the folder cannot be read, the
                // exception is caught after the tree was already cleared, leaving it empty.
                List<String> lFIles = Directory.GetFiles(CQBClasses.GVar.Path.DataFile).ToList();
                for (int i = 0; i < lFIles.Count; i++)
                {
                    string fileName = System.IO.Path.GetFileName(lFIles[i]);
                    int xInd = fileName.IndexOf("_");
                    if (xInd != -1)
                    {
                        // The key keeps the underscore, so a file named "502_Pipes_x.csv" gets key
                        // "502_" and text equal to its full name. Several files can share one key,
                        // and files with no underscore are not listed.
                        string aFolderType = fileName.Substring(0, xInd + 1);
                        TVReadWrite.Nodes.Add(aFolderType, fileName);

                        // This sets the whole tree's text colour back to black, not the colour of
                        // the new node.
                        TVReadWrite.ForeColor = System.Drawing.Color.Black;
                    }

                }
            }
            catch { }
        }
    }
}
