/*
 * Exports the parent links of tasks in the phase gCur.PhID0 to a comma-separated file and imports
 * them back. xWriteFile writes one line per parent link: the child task's columns, then link style
 * and lag, then the parent task's columns; the xWrite* entry points choose which tasks go in. On
 * import, xxReadFromFile turns each valid line into a temporary task with one parent link, and
 * xReadFromFile filters those by scope, deletes that scope's links, attaches each parent to the
 * matching real task, recalculates dates and uploads the tasks. CreateTable creates
 * dbo.PTM_PrjLinkTask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public class LinkTasks
    {
        public static void xWriteFile(List<CQBClasses.Task> xLstAll, string xFileName)
        {
            try
            {
                // The old file goes first; because errors are swallowed, a failure after this
                // leaves no file at xFileName.
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                string xItem = "";
                string xWF = "";
                
                System.Text.StringBuilder sw = new StringBuilder();
                // Same ten columns as each data line; on import this header is dropped at the
                // latest by xChkLinkStyle, since LinkStyle is not an accepted style.
                sw.AppendLine("Workfront,Item,CH From, CH To,LinkStyle,LayerLag,Workfront,Item,CH From,CH To");

                // Tasks with no parents yield no lines. RemoveAll works on the list passed in, so
                // the caller's list loses them too.
                xLstAll.RemoveAll(p => p.xParents.Count == 0);

                // Lines come out grouped by workfront, then by item, each in order of first
                // appearance; tasks within a group keep list order.
                List<string> xLstWF = xLstAll.Select(p => p.xWFID9).Distinct().ToList();
                List<string> xLstItems = xLstAll.Select(p => p.xItemID).Distinct().ToList();

                for (int i = 0; i < xLstWF.Count; i++)
                {
                    List<CQBClasses.Task> xWFLST = xLstAll.FindAll(p => p.xWFID9 == xLstWF[i]);

                    for (int j = 0; j < xLstItems.Count; j++)
                    {
                        List<CQBClasses.Task> xTL1 = xWFLST.FindAll(p => p.xItemID == xLstItems[j]);

                        for (int xTL1C = 0; xTL1C < xTL1.Count; xTL1C++)
                        {
                            xWF = WorkFronts.xGetNameFromID(xTL1[xTL1C].xWFID9);
                            xItem = Resources.xGetNameFromID(xTL1[xTL1C].xItemID);

                            string xS1 = xWF + "," + xItem + "," + xTL1[xTL1C].xKMtrFrom + "," + xTL1[xTL1C].xKMtrTo;

                            // A parent ID that TasksP.xGetByIDP cannot find is skipped, so a child
                            // with only such parents writes nothing.
                            for (int p1 = 0; p1 < xTL1[xTL1C].xParents.Count; p1++)
                            {
                                var xTask2 = TasksP.xGetByIDP(xTL1[xTL1C].xParents[p1].xParentTaskID);
                                if (xTask2 == null)
                                {
                                    continue;
                                }

                                // Example line: WF1,Item1,10,20,End-Start,3,WF2,Item2,5,10 gives
                                // the WF1/Item1 task from 10 to 20 the WF2/Item2 task from 5 to 10
                                // as parent, with End-Start and lag 3.
                                string xS2 = xS1 + "," + xTL1[xTL1C].xParents[p1].xLinkStyle + "," + xTL1[xTL1C].xParents[p1].xDelayDays.ToString(); 

                                string xWF2 = WorkFronts.xGetByID(xTask2.xWFID9).xName;
                                string xItm2 = Resources.xGetByID(xTask2.xItemID).xName;

                                sw.AppendLine(xS2 + "," + xWF2 + "," + xItm2 + "," + xTask2.xKMtrFrom + "," + xTask2.xKMtrTo);
                            }
                        }
                    }
                }
                           
                StreamWriter sq = new StreamWriter(xFileName);
                sq.Write(sw);
                sq.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Every task of the phase that has a parent.
        /// </summary>
        public static void xWriteAll(string xFileName, string xFlag = "All")
        {
            try
            {
                xWriteFile(TasksP.GetList(gCur.PhID0), xFileName);
            }
            catch
            { }
        }

        /// <summary>
        /// Only tasks on both the current item and the current workfront.
        /// </summary>
        public static void xWriteCurItemCurWF(string xFileName, string xFlag = "CurItemCurWF")
        {
            try
            {
                var xLstAll = TasksP.GetList(gCur.PhID0);

                xLstAll.RemoveAll(p => p.xItemID != gCur.ItemID9);
                xLstAll.RemoveAll(p => p.xWFID9 != gCur.WFID9);
                

                xWriteFile(xLstAll, xFileName);
            }
            catch
            { }
        }

        /// <summary>
        /// Tasks whose item is in gCur.lstSSItems() and whose workfront is the current one.
        /// </summary>
        public static void xWriteSSItemCurWF(string xFileName, string xFlag = "SSItemCurWF")
        {
            try
            {
                var xLstAll = TasksP.GetList(gCur.PhID0);
                List<string> xItemSS = gCur.lstSSItems();

                xLstAll.RemoveAll(p =>  !xItemSS.Contains(p.xItemID));
                xLstAll.RemoveAll(p => p.xWFID9 != gCur.WFID9);

                xWriteFile(xLstAll, xFileName);
            }
            catch
            { }
        }


        /// <summary>
        /// Tasks whose item is in gCur.lstSSItems(), on any workfront.
        /// </summary>
        public static void xWriteSSItemSSWF(string xFileName, string xFlag = "SSItemSSWF")
        {
            try
            {
                var xLstAll = TasksP.GetList(gCur.PhID0);
                List<string> xItemSS = gCur.lstSSItems();

                xLstAll.RemoveAll(p => !xItemSS.Contains(p.xItemID));
                                
                xWriteFile(xLstAll, xFileName);
            }
            catch
            { }
        }

        /// <summary>
        /// Tasks on the current item, on any workfront.
        /// </summary>
        public static void xWriteCurItemSSWF(string xFileName, string xFlag = "CurItemSSWF")
        {
            try
            {
                var xLstAll = TasksP.GetList(gCur.PhID0);

                xLstAll.RemoveAll(p => p.xItemID != gCur.ItemID9);
                                

                xWriteFile(xLstAll, xFileName);
            }
            catch
            { }
        }


        /// <summary>
        /// Imports links from the file for the scope named by xFlag. The existing links for that
        /// scope are deleted once the file has given lines for it, so an unreadable file or an
        /// empty filtered list leaves those links as they were. The recalculation is not run in
        /// those cases.
        /// </summary>
        public static void xReadFromFile(string xFileName, string xFlag = "All")
        {
            // Opened inside try and closed in finally, so every return below closes it.
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                DBConn.Open();

                List<CQBClasses.Task> xLst1 = new List<CQBClasses.Task>();

                if (!xxReadFromFile(xFileName, out xLst1))
                {
                    return;
                }

                // Selected sets come from gCur.ItemSSID and gCur.WFSSID9, current ones from
                // ItemID9 and WFID9; "All" or any other flag keeps every line.
                if (xFlag == "SSItemSSWF")
                {
                    xLst1.RemoveAll(p => !gCur.ItemSSID.Contains(p.xItemID));
                    xLst1.RemoveAll(p => !gCur.WFSSID9.Contains( p.xWFID9));
                }
                else if (xFlag == "CurItemCurWF")
                {
                    xLst1.RemoveAll(p => p.xItemID != gCur.ItemID9);
                    xLst1.RemoveAll(p => p.xWFID9 != gCur.WFID9);
                }
                else if (xFlag == "CurItemSSWF")
                {
                    xLst1.RemoveAll(p => p.xItemID != gCur.ItemID9);
                    xLst1.RemoveAll(p =>  !gCur.WFSSID9.Contains(p.xWFID9));
                }
                else if (xFlag == "SSItemCurWF")
                {
                    xLst1.RemoveAll(p => !gCur.ItemSSID.Contains(p.xItemID));
                    xLst1.RemoveAll(p => p.xWFID9 != gCur.WFID9);
                }

                if (xLst1.Count == 0)
                {
                    return;
                }
                // Links for the flag's scope are removed only once the file has given lines for it.
                TasksP.DelLinks(DBConn,xFlag,false);

                // xGetByParams finds the real child task by workfront, item and the two CH values;
                // entries with no match are skipped and the rest still apply.
                for (int i=0; i < xLst1.Count; i++ )
                {
                    CQBClasses.Task xTmp11 = new CQBClasses.Task();
                    if (!TasksP.xGetByParams(xLst1[i].xWFID9, xLst1[i].xItemID, xLst1[i].xKMtrFrom, xLst1[i].xKMtrTo, out xTmp11))
                    {
                        continue;
                    }

                    short xNewID = 0;
                    // Each entry from xxReadFromFile holds exactly one parent, so xParents[0] is
                    // its whole link.
                    TasksP.xAddParent(xTmp11.xID, xLst1[i].xParents[0].xParentTaskID, xLst1[i].xParents[0].xLinkStyle, xLst1[i].xParents[0].xDelayDays, 
                        out xNewID, xLst1[i].xParents[0].ParentType, false);
                }

                // Tasks reach the database only after a successful recalculation; otherwise
                // TasksP.RefreshAll is called with the open connection in place of the upload.
                if (CalTaskDates.xReCalculatePhase1())
                {
                    TasksP.UpLoadDB(DBConn);
                }
                else
                {
                    PTMFunctions.ReCalFailMsg();
                    TasksP.RefreshAll(DBConn);
                    return;
                }


                var xRetT = TasksP.GetList(gCur.PhID0);

                return;

            }
            catch
            {
                return;

            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Returns false with a message when the file is missing or reading throws; otherwise true,
        /// even if no line qualified and xRetTask is empty.
        /// </summary>
        public static bool xxReadFromFile(string xFileName, out List<CQBClasses.Task> xRetTask)
        {
            // Set first so the out value is a list, not null, on every return path.
            xRetTask = new List<CQBClasses.Task>();

            try
            {

                if (!File.Exists(xFileName))
                {
                    System.Windows.Forms.MessageBox.Show("File Not found In" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                StreamReader reader = new StreamReader(xFileName);

                string strLine = "";
                string[] strArray;
                string xWFID_1 = "";
                string xItemID_1 = "";
                string xWFID_2 = "";
                string xItemID_2 = "";

                do
                {
                    strLine = reader.ReadLine();

                    if (strLine == null)
                    {
                        break;
                    }
                    // Split on every comma; columns 0 to 3 are the child task, 4 and 5 the link
                    // style and lag, 6 to 9 the parent task.
                    strArray = strLine.Split(',');

                    // Blank or short lines are skipped; fields past the tenth are ignored.
                    if (strArray.Count() < 10)
                    {
                        continue;
                    }

                    // process it
                    if (!WorkFronts.xGetIDFromName(strArray[0], out xWFID_1))
                    {
                        continue;
                    }

                    if (!Resources.xGetIDFromName(strArray[1], out xItemID_1))
                    {
                        continue;
                    }


                    // Each CH value must pass KMs.xCheckKM for the workfront on its own side of
                    // the line.
                    if (!KMs.xCheckKM(xWFID_1, strArray[2]))
                    {
                        continue;
                    }

                    if (!KMs.xCheckKM(xWFID_1, strArray[3]))
                    {
                        continue;
                    }

                    if (!xChkLinkStyle(strArray[4]))
                    {
                        continue;
                    }

                    int xDelayDays = 0;
                    // A lag that doesn't parse as an integer becomes 0 instead of rejecting the
                    // line.
                    int.TryParse(strArray[5],out xDelayDays);

                    if (!WorkFronts.xGetIDFromName(strArray[6], out xWFID_2))
                    {
                        continue;
                    }

                    if (!Resources.xGetIDFromName(strArray[7], out xItemID_2))
                    {
                        continue;
                    }

                    if (!KMs.xCheckKM(xWFID_2, strArray[8]))
                    {
                        continue;
                    }

                    if (!KMs.xCheckKM(xWFID_2, strArray[9]))
                    {
                        continue;
                    }

                    CQBClasses.Task xTmpTask = new CQBClasses.Task();
                    // The parent must already exist, matched by columns 6 to 9; the child is
                    // matched later, in xReadFromFile.
                    if (!TasksP.xGetByParams(xWFID_2,xItemID_2, strArray[8],strArray[9],out xTmpTask))
                    {
                        continue;
                    }

                    // The parent's workfront ID, cut to its first three characters, is paired with
                    // the child's CH values from columns 2 and 3.
                    double xRD1 = KMs.xGetRD(xTmpTask.xWFID9.Substring(0, 3), strArray[2]);
                    double xRD2 = KMs.xGetRD(xTmpTask.xWFID9.Substring(0, 3), strArray[3]);

                    // Temporary child with an empty ID; xReadFromFile reads only its workfront,
                    // item, CH values and the parent added below.
                    CQBClasses.Task xP1 = new CQBClasses.Task("", "", xWFID_1, xItemID_1, "", "", strArray[2], strArray[3], xRD1, xRD2, 0, "-");
                    // 'R' unless the checks below change it; a parent item ID beginning with 2
                    // gives 'S'.
                    char xParentType ='R';
                    if ( strArray[4].Substring(0,3) =="Loc")
                    {
                        xParentType = 'L';
                    }
                    else if ( (xItemID_2.Substring(0,1) =="2"))
                    {
                        xParentType = 'S';
                    }

                    xP1.xParents.Add(new LinkTask(0, xP1.xID, xTmpTask.xID, strArray[4], xDelayDays,xParentType));
                    xRetTask.Add(xP1);

                } while (strLine != null);

                reader.Close();
                return true;
            }
            catch
            {
                // Lines gathered before the failure stay in xRetTask, but false makes
                // xReadFromFile stop before using them.
                System.Windows.Forms.MessageBox.Show("Error while importing Data", GVar.PTM.Prj.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match, so end-start or a value with spaces around it is rejected.
        /// </summary>
        public static bool xChkLinkStyle(string xLinlstyle)
        {
            try
            {
                List<string> xLstLinkStyles = new List<string>() { "End-End", "End-Start", "Start-Start", "Start-End" };
                return xLstLinkStyles.Contains(xLinlstyle);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool from ExeNonQuery is discarded and exceptions are swallowed, so the caller gets
        /// no sign of whether the table was made.
        /// </summary>
        public static void CreateTable(SqlConnection DBConn)
        {
            try
            {
                // The embedded line break and spaces are only whitespace inside the statement.
                string xSQL = "CREATE TABLE dbo.PTM_PrjLinkTask (PhaseID varchar(20), TaskID varchar(20) ,xID smallint,xParentTaskID varchar(20),xLinkStyle varchar(20),xDelayDays INT," +
                    "\r\n                    xPerDelayDays INT,xReqdStartDate varchar(20),xReqdEndDate varchar(20),xReady bit,xLayerLinkCH FLOAT,ExtLink bit,ParentType CHAR(1),xReqdStartWDNo INT,xReqdEndWDNo INT);";

                CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            { }
        }

    }
}
