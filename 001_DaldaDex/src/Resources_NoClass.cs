/*
 * Keeps the static list mLst of non-item resources in step with a worksheet, a tree view, CSV
 * files and the database. Resource IDs are hierarchical: a 3-character group, a 6-character
 * subgroup that starts with it, 9-character resources and 12-character entries below those.
 * Parents are found by ID prefix, and tree nodes are keyed by the same prefixes. Each editor or
 * importer first changes entries in mLst and then writes them out with UpLoadSingle or
 * RIUpLoadAll. Tree-based edits then rebuild the tree with RPopTVSelected and reselect the node by
 * walking the prefixes. Most methods swallow exceptions, so a failure part way can leave mLst
 * changed but unsaved.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Text;
using System.Drawing;

namespace DaldaDex
{
    public partial class Resources
    {
        /// <summary>
        /// Rebuilds the active sheet as an outline: each non-item group, then its 6-character
        /// subgroups, then their 9-character resources with unit, rate and settings. 12-character
        /// entries are not written. Row indexes come from the single counter xRNo, so rows follow
        /// the nested loop order with no gaps. An exception ends the fill silently and keeps the
        /// rows written so far.
        /// </summary>
        public static void RPopWS(IWorkbook xWB)
        {
            // Batches the sheet edits; the finally block pairs this with EndUpdate on every path,
            // including a thrown exception.
            xWB.BeginUpdate();
            try
            {
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clearing the old used range first means a shorter list leaves no stale rows
                // below the new ones.
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                Row xRow = xWS.Rows[0];
                xRow.Font.Bold = true;
                int xRNo = 0;
                xRow[0].Value = "ID";
                xRow[1].Value = "Code";
                xRow[2].Value = "Name";
                xRow[3].Value = "Description";
                xRow[4].Value = "Unit";
                xRow[5].Value = "Rate";
                xRow[6].Value = "Capacity";
                xRow[7].Value = "MTask Dist";
                xRow[8].Value = "TimeDependent";
                xRow[9].Value = "Multitask";
                xRow[10].Value = "AdvNoticeDays";
                // The ID column is hidden but still filled, and xSaveRate reads resource IDs from
                // column 0.
                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 300;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 600;
                // Only non-item 3-character IDs form the top level, sorted as strings, e.g. "001"
                // before "002".
                List<CQBClasses.Resource> xLst3 = mLst.FindAll(p => p.xIsItem == false && p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int I = 0; I <= xLst3.Count - 1; I++)
                {
                    xRNo = xRNo + 1;
                    xRow = xWS.Rows[xRNo];
                    xRow.Font.Color = Color.DarkRed;
                    xRow[0].Value = xLst3[I].xID;
                    xRow[1].Value = xLst3[I].xCode;
                    xRow[2].Value = xLst3[I].xName;
                    xRow[3].Value = xLst3[I].xDescription;
                    // Groups carry no unit or settings, so columns 4 to 10 are set to empty text.
                    xRow[4].Value = "";
                    xRow[5].Value = "";
                    xRow[6].Value = "";
                    xRow[7].Value = "";
                    xRow[8].Value = "";
                    xRow[9].Value = "";
                    xRow[10].Value = "";
                    // Children are matched by prefix: subgroup "001004" sits under group "001"
                    // because its first three characters equal the group ID. This filter does not
                    // check xIsItem.
                    List<CQBClasses.Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[I].xID).OrderBy(p => p.xID).ToList();
                    for (int J = 0; J <= xLst6.Count - 1; J++)
                    {
                        xRNo = xRNo + 1;
                        xRow = xWS.Rows[xRNo];
                        xRow.Font.Color = Color.DarkBlue;
                        xRow[0].Value = xLst6[J].xID;
                        xRow[1].Value = xLst6[J].xCode;
                        xRow[2].Value = xLst6[J].xName;
                        xRow[3].Value = xLst6[J].xDescription;
                        xRow[4].Value = "";
                        xRow[5].Value = "";
                        xRow[6].Value = "";
                        xRow[7].Value = "";
                        xRow[8].Value = "";
                        xRow[9].Value = "";
                        xRow[10].Value = "";
                        List<CQBClasses.Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[J].xID).OrderBy(p => p.xID).ToList();
                        int K = 0;
                        for (K = 0; K <= xLst9.Count - 1; K++)
                        {
                            xRNo = xRNo + 1;
                            xRow = xWS.Rows[xRNo];
                            xRow[0].Value = xLst9[K].xID;
                            xRow[1].Value = xLst9[K].xCode;
                            xRow[2].Value = xLst9[K].xName;
                            xRow[3].Value = xLst9[K].xDescription;
                            // The unit is written by name, TimeDependent shows the xRoundOff flag,
                            // and the multitask value is cast to an integer.
                            xRow[4].Value = Units.xGetNameFromID(xLst9[K].xUnitID);
                            xRow[5].Value = xLst9[K].xRate;
                            xRow[6].Value = xLst9[K].xCapacity;
                            xRow[7].Value = xLst9[K].xMTDist;
                            xRow[8].Value = xLst9[K].xRoundOff;
                            xRow[9].Value = (int)xLst9[K].xMultiTask;
                            xRow[10].Value = xLst9[K].xAdvNoticeDays;
                        }
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        public static void xUpdateClick(SqlConnection DBConn, TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDescription, TextBox txtRate, TreeView TVUnit, CheckBox chkTimeDependent, TextBox txtCapacity, TextBox txtClubDist, CheckBox chkMTAcrossItems, TextBox txtAdvNoticeDays)
        {
            try
            {

                if (xValidation(TVResource, txtCode, txtName, txtDescription, txtRate, TVUnit, "Edit", chkTimeDependent, txtCapacity, txtClubDist, txtAdvNoticeDays) == false)
                {
                    return;
                }
                string xResID = TVResource.SelectedNode.Name;
                if (xResID.Length < 6) { return; }
                string xUnitID = TVUnit.SelectedNode.Name;
                xUpdate(DBConn, xResID, txtCode.Text, txtName.Text, txtDescription.Text, xUnitID, Convert.ToDouble(txtRate.Text), chkTimeDependent.Checked, Convert.ToDouble(txtCapacity.Text), Convert.ToDouble(txtClubDist.Text), chkMTAcrossItems.Checked, Convert.ToDouble(txtAdvNoticeDays.Text));
                // Rebuilding the tree replaces its nodes, so the selection is restored by walking
                // from the root through each ID prefix. For example, "001004007" selects
                // Nodes["001"].Nodes["001004"].Nodes["001004007"].
                RPopTVSelected(TVResource, "B");
                if (xResID.Length == 6)
                {
                    TVResource.SelectedNode = TVResource.Nodes[xResID.Substring(0, 3)].Nodes[xResID];
                }
                else if (xResID.Length == 9)
                {
                    TVResource.SelectedNode = TVResource.Nodes[xResID.Substring(0, 3)].Nodes[xResID.Substring(0, 6)].Nodes[xResID];
                }
                else if (xResID.Length == 12)
                {
                    TVResource.SelectedNode = TVResource.Nodes[xResID.Substring(0, 3)].Nodes[xResID.Substring(0, 6)].Nodes[xResID.Substring(0, 9)].Nodes[xResID];
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Copies the edited values onto the matching mLst entry and saves only that entry with
        /// UpLoadSingle. An ID not found in mLst changes nothing and uploads nothing.
        /// </summary>
        private static void xUpdate(SqlConnection DBConn, string xResourceID, string xCode, string xName, string xDescription, string xUnitID, double xRate, bool xTimeDependent, double xCapacity, double xClubDist, bool xMultiTask, double xAdvNoticeDays)
        {
            try
            {


                if (mLst.Exists(p => p.xID == xResourceID))
                {
                    int xInd = mLst.FindIndex(p => p.xID == xResourceID);

                    mLst[xInd].xCode = xCode;
                    mLst[xInd].xName = xName;
                    mLst[xInd].xDescription = xDescription;
                    mLst[xInd].xUnitID = xUnitID;
                    // The rate is stored rounded to two decimals, e.g. 12.3456 becomes 12.35.
                    mLst[xInd].xRate = Math.Round(Convert.ToDouble(xRate), 2);
                    // The time-dependent checkbox is kept in xRoundOff, and the multitask checkbox
                    // maps to 1 or 0.
                    mLst[xInd].xRoundOff = xTimeDependent;
                    if (xMultiTask == true)
                    {
                        mLst[xInd].xMultiTask = 1;
                    }
                    else
                    {
                        mLst[xInd].xMultiTask = 0;
                    }

                    mLst[xInd].xCapacity = xCapacity;
                    mLst[xInd].xMTDist = xClubDist;
                    mLst[xInd].xAdvNoticeDays = xAdvNoticeDays;
                    UpLoadSingle(DBConn, xResourceID);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Marks the resource time dependent and sets its capacity in mLst only. The change reaches
        /// the database only when a later upload runs. Unknown IDs are ignored.
        /// </summary>
        public static void xUpDateResCapacity1(string xResID, int xCapacity)
        {
            try
            {
                int xInd = mLst.FindIndex(p => p.xID == xResID);
                if (xInd == -1) { return; }
                mLst[xInd].xRoundOff = true;
                mLst[xInd].xCapacity = xCapacity;
            }
            catch
            {
            }

        }
        /// <summary>
        /// Sets the rate in mLst and saves just that resource; unlike xUpdate, the rate is not
        /// rounded.
        /// </summary>
        public static void xUpdateRate(SqlConnection DBConn, string xResID, double xRate)
        {
            try
            {
                CQBClasses.Resource xRes = mLst.Find(p => p.xID == xResID);
                if (xRes != null)
                {
                    xRes.xRate = xRate;
                }
                UpLoadSingle(DBConn, xRes.xID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads rates back from the active sheet. Row 0 is skipped as a header, column 0 must hold
        /// an ID known to xGetByID, and column 3 supplies the rate. Rows with a blank ID or blank
        /// rate cell are skipped. One unparsable or negative rate shows a message and returns
        /// before RIUpLoadAll. Rates from earlier rows have already been changed in mLst at that
        /// point.
        /// </summary>
        public static void xSaveRate(SqlConnection DBConn, IWorkbook xWB)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange xRng = xWS.GetUsedRange();
                int xTRow = xRng.BottomRowIndex;
                for (int J = 1; J <= xTRow; J++)
                {
                    if (xWS[J, 0].Value == null) { continue; }
                    if (xWS[J, 0].Value.ToString() == "") { continue; }
                    if (xWS[J, 3].Value == null) { continue; }
                    string xResID = xWS[J, 0].Value.ToString();
                    CQBClasses.Resource xRes = new CQBClasses.Resource();
                    if (!xGetByID(xResID, out xRes)) { continue; }
                    double xRate = 0;
                    // The single | evaluates both sides. A failed TryParse leaves xRate at 0,
                    // which passes the second test, so the first test alone catches text like
                    // "abc".
                    if (double.TryParse(xWS[J, 3].Value.ToString(), out xRate) == false | xRate < 0)
                    {
                        MessageBox.Show("Invalid Rate");
                        return;
                    }
                    xRes = mLst.Find(p => p.xID == xResID);
                    if (xRes != null)
                    {
                        xRes.xRate = xRate;
                    }
                }
                RIUpLoadAll(DBConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Replaces all non-item resources with the rows of a CSV file and uploads them. The first
        /// line is a header, and LineNo counts data lines from 1. On a false return, LineNo tells
        /// which data line stopped the import. A bad group prefix or, for 9-character IDs, an
        /// unknown unit name aborts the whole import before mLst is changed.
        /// </summary>
        public static bool RReadAll(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;
            try
            {
                List<CQBClasses.Resource> lstResource = new List<CQBClasses.Resource>();
                // Sequence numbers start at 100001 and rise once per parsed row, so file order
                // becomes the stored order. Rows later dropped as duplicates still use up a
                // number.
                int xSeqNo = 100000;
                if (File.Exists(xFileName) == false)
                {
                    MessageBox.Show("File Not found In." + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                StreamReader objReader = new StreamReader(xFileName);
                string sLine = "";
                sLine = objReader.ReadLine();
                string[] xData;
                CQBClasses.Resource xRes = new CQBClasses.Resource();
                double xRate = 0;
                // Valid groups are taken from the current list before it is replaced, so every ID
                // in the file must start with a group that already exists.
                List<string> XLstValues = xGetList3().Select(p => p.xID).ToList();
                while (sLine != null)
                {
                    LineNo = LineNo + 1;
                    sLine = objReader.ReadLine();
                    if (sLine == null) { break; }
                    xData = sLine.Split(',');
                    // Lines with fewer than five fields, blank lines included, are skipped without
                    // error.
                    if (xData.Count() < 5) { continue; }
                    string xID = xData[0];
                    if (XLstValues.Contains(xID.Substring(0, 3)) == false)
                    {
                        MessageBox.Show("Invalid Group, Line No :  " + LineNo.ToString());
                        return false;
                    }
                    string xCode = xData[1];
                    string xName = (xData[2]);
                    string xDescription = (xData[3]);
                    // A description shorter than three characters is replaced by the name, e.g.
                    // "-" becomes the name.
                    if (xDescription.Length < 3)
                    {
                        xDescription = xName;
                    }
                    string xUnitID = "-";//specfic for col 4
                    // The unit check only fails the import for 9-character resources; other rows
                    // keep whatever ID the lookup returns.
                    if (Units.xGetIDFromName(xData[4], out xUnitID) == false && xID.Length == 9)
                    {
                        MessageBox.Show("InValid Units, Line No : " + LineNo.ToString());
                        return false;
                    }
                    xRate = 0;
                    // Columns 5 to 10 are optional. Missing columns default to rate 0, capacity 8,
                    // ClubDist 0, not time dependent, multitask 0 and 0 notice days. A present but
                    // unparsable value becomes 0, because TryParse sets its output to 0 on
                    // failure. So a bad capacity gives 0, not 8.
                    if (xData.Length > 5)
                    {
                        double.TryParse(xData[5], out xRate);
                    }
                    double xCapacity = 8;
                    if (xData.Length > 6)
                    {
                        double.TryParse(xData[6], out xCapacity);
                    }
                    double xClubDist = 0;
                    if (xData.Length > 7)
                    {
                        double.TryParse(xData[7], out xClubDist);
                    }
                    bool xRound = false;
                    if (xData.Length > 8)
                    {
                        // Only the exact text "1" marks a row time dependent; "true" or " 1" stay
                        // false.
                        if (xData[8] == "1") { xRound = true; }
                    }
                    short xMultiTask = 0;
                    if (xData.Length > 9)
                    {
                        short.TryParse(xData[9], out xMultiTask);
                    }
                    double xAdvNoticeDays = 0;
                    if (xData.Length > 10)
                    {
                        double.TryParse(xData[10].Trim(), out xAdvNoticeDays);
                    }
                    if (xRate < 0) { xRate = 0; }
                    xRes = new CQBClasses.Resource();
                    xRes.xIsItem = false;
                    xRes.xID = xID;
                    xRes.xCode = xCode;
                    xRes.xName = xName;
                    xRes.xDescription = xDescription;
                    xRes.xUnitID = xUnitID;
                    xRes.xRate = xRate;
                    xRes.xRoundOff = xRound;
                    xRes.xMultiTask = xMultiTask;
                    xRes.xCapacity = xCapacity;
                    xRes.xMTDist = xClubDist;
                    xRes.xAdvNoticeDays = xAdvNoticeDays;
                    xRes.xSeqNo = (xSeqNo = xSeqNo + 1);
                    // Names and codes must be unique, ignoring case and surrounding spaces. A
                    // later row matching an earlier one is dropped silently, e.g. " Crane " after
                    // "crane".
                    if (lstResource.Exists(p => p.xName.Trim().ToLower() == xRes.xName.Trim().ToLower()) == true)
                    {
                        continue;
                    }
                    if (lstResource.Exists(p => p.xCode.Trim().ToLower() == xRes.xCode.Trim().ToLower()) == true)
                    {
                        continue;
                    }
                    lstResource.Add(xRes);
                }
                objReader.Close();
                // Deeper rows survive only if their first six characters match a 6-character ID
                // present in the file. For example, "001004007" is dropped unless "001004" is also
                // in the file. 3-character rows are kept.
                List<string> xLstID6 = lstResource.FindAll(p => p.xID.Length == 6).Select(p => p.xID).Distinct().ToList();
                lstResource.RemoveAll(p => p.xID.Length > 3 && xLstID6.Contains(p.xID.Substring(0, 6)) == false);
                // Every non-item entry, groups included, is removed and replaced, while item
                // entries in mLst stay. CheckAllGrps then runs over the new list before the full
                // upload.
                mLst.RemoveAll(p => p.xIsItem == false);
                mLst.AddRange(lstResource);
                CheckAllGrps();
                RIUpLoadAll(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Exports non-item resources below group level, sorted by ID, to a new CSV in the data
        /// folder, optionally opening it with the shell's default program. Fields are joined with
        /// commas as they stand. Columns 8 and 9 hold the time-dependent flag as 0 or 1 and then
        /// the multitask value, the order RReadAll reads them in.
        /// </summary>
        public static bool RWriteAll(bool xOpen)
        {
            try
            {
                // The yyyyMMddHHmmss stamp gives each export its own name, so exports made in
                // different seconds do not overwrite each other.
                string xFileName = CQBClasses.GVar.Path.DataFile + "101_Resource_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<CQBClasses.Resource> lstResource = mLst.FindAll(p => p.xIsItem == false).OrderBy(p => p.xID).ToList();
                lstResource.RemoveAll(p => p.xID.Length == 3);
                string xData;        // for item resource
                string xUnit;
                string xIsMultiTask;
                string xTimeDependent;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("xID,Code,Resource Name,Description,Unit,Rate,Capacity,ClubDist,MultiTask,TimeDependent,AdvNoticeDays");
                if (lstResource.Count > 0)
                {
                    for (int I = 0; I <= lstResource.Count - 1; I++)
                    {
                        xData = "";
                        xUnit = Units.xGetNameFromID(lstResource[I].xUnitID);
                        xIsMultiTask = Convert.ToString(lstResource[I].xMultiTask);
                        xTimeDependent = "0";
                        if (lstResource[I].xRoundOff == true) { xTimeDependent = "1"; }
                        xData = lstResource[I].xID + "," + lstResource[I].xCode + "," + lstResource[I].xName + "," + lstResource[I].xDescription
                                + "," + xUnit + "," + lstResource[I].xRate.ToString() + "," + lstResource[I].xCapacity.ToString() + "," + lstResource[I].xMTDist.ToString() + "," + xTimeDependent + "," + xIsMultiTask + "," + lstResource[I].xAdvNoticeDays.ToString();
                        sb.AppendLine(xData);
                    }
                }
                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(sb);
                sw.Close();
                sw.Dispose();
                if (xOpen == true)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets capacities from a CSV whose first line is a header; column 0 is the resource ID and
        /// column 3 the capacity. Lines with fewer than four fields, unknown IDs or unparsable
        /// numbers are skipped. Negative capacities become 0, and each updated resource is also
        /// marked time dependent. The whole list is then uploaded, with a message if that reports
        /// failure.
        /// </summary>
        public static void RReadFileCapacity(SqlConnection DBConn, string xFileName)
        {
            try
            {
                // A missing file throws; the catch reports it and leaves the data unchanged.
                using StreamReader objReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string sLine = "";
                double xCapacity = 1;
                sLine = objReader.ReadLine().Trim();
                // Testing EndOfStream before each read processes every line after the header, the
                // last one included. An empty file makes the header ReadLine return null, and Trim
                // then throws into the catch.
                while (objReader.EndOfStream == false)
                {
                    sLine = objReader.ReadLine().Trim();
                    string[] xData = sLine.Split(',');

                    if (xData.Length >= 4)
                    {
                        int xInd = mLst.FindIndex(p => p.xID == xData[0]);
                        if (xInd != -1)
                        {
                            if (double.TryParse(xData[3].Trim(), out xCapacity) == true)
                            {
                                if (xCapacity < 0) { xCapacity = 0; }
                                mLst[xInd].xRoundOff = true;
                                mLst[xInd].xCapacity = xCapacity;
                            }
                        }
                    }
                }
                if (!RIUpLoadAll(DBConn)) MessageBox.Show("Data Not Saved");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Writes a Resource,Unit,Rate CSV for everything below a group (3-character ID) or a
        /// subgroup (6-character ID), deleting any existing file first. Any other ID length yields
        /// just the header. Resources are written by name, which RReadFileForRate later matches by
        /// name or code.
        /// </summary>
        public static void RWriteToFileForRate(string xFileName, string xResID, bool xOpen = true)
        {
            try
            {
                List<CQBClasses.Resource> xLst = new List<CQBClasses.Resource>();
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                // Under a group, every deeper level is listed, e.g. "001" takes in "001004",
                // "001004007" and their 12-character entries. Under a subgroup, only 9- and
                // 12-character IDs appear.
                if (xResID.Length == 3)
                {
                    xLst = mLst.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xResID).OrderBy(p => p.xID).ToList();
                }
                else if (xResID.Length == 6)
                {
                    xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xResID).OrderBy(p => p.xID).ToList();
                }
                StringBuilder sb2 = new StringBuilder();
                sb2.AppendLine("Resource,Unit,Rate");
                for (int I = 0; I <= xLst.Count - 1; I++)
                {
                    sb2.AppendLine(xGetNameFromID(xLst[I].xID) + "," + Units.xGetNameFromID(xLst[I].xUnitID) + "," + xLst[I].xRate.ToString());
                }
                StreamWriter sw2 = new StreamWriter(xFileName);
                sw2.Write(sb2);
                sw2.Close();
                sw2.Dispose();
                if (xOpen == true)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads a Resource,Unit,Rate CSV back, looking up each row by name or code. Only
        /// 9-character resources are updated, so other matches, such as 12-character entries, are
        /// passed over. The unit must be a known unit name but is only checked, not stored. Each
        /// bad row shows a message and is skipped, and the good rows are still uploaded with
        /// RIUpLoadAll.
        /// </summary>
        public static void RReadFileForRate(SqlConnection DBConn, string xFileName)
        {
            try
            {
                using StreamReader objReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string sLine = "";
                string xStr = "";
                double xRate = 0;
                sLine = objReader.ReadLine().Trim();
                while (objReader.EndOfStream == false)
                {
                    sLine = objReader.ReadLine().Trim();
                    string[] xData = sLine.Split(',');

                    if (xData.Length >= 3)
                    {
                        string xRess = xData[0].Trim();
                        CQBClasses.Resource xRes = new CQBClasses.Resource();
                        if (xGetByNameOrCode(xRess, out xRes) == false) { MessageBox.Show("InValid Resource Name" + xData[0].Trim()); continue; }
                        xStr = xData[1].Trim();
                        if (xRes.xID.Length == 9)
                        {
                            if (Units.xIsUnitNameExits(xStr) == false) { MessageBox.Show("InValid Resource Unit" + xData[1].Trim()); continue; }
                            if (double.TryParse(xData[2].Trim(), out xRate) == false | xRate < 0) { MessageBox.Show("InValid Resource Rate" + xData[2].Trim()); continue; }
                            int xInd = mLst.FindIndex(p => p.xID == xRes.xID);
                            if (xInd != -1)
                            {
                                mLst[xInd].xRate = xRate;
                            }
                        }
                    }
                }
                if (!RIUpLoadAll(DBConn)) MessageBox.Show("Data Not Saved");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
        /// <summary>
        /// Moves the selected 12-character entry one place up or down among entries sharing its
        /// 9-character parent by swapping sequence numbers. It then saves, rebuilds the tree and
        /// reselects the entry. It does nothing unless the selected node is at tree level 3, has a
        /// 12-character ID and has at least one sibling.
        /// </summary>
        public static void UpOrDown12(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                // BeginUpdate comes before the early returns, and the finally block calls
                // EndUpdate on every exit, so the tree resumes drawing.
                TV.BeginUpdate();
                if (TV.SelectedNode == null) { return; }
                if (TV.SelectedNode.Level != 3) { return; };
                string xID = TV.SelectedNode.Name;
                List<CQBClasses.Resource> xLst = new List<CQBClasses.Resource>();
                if (xID.Length != 12) { return; }
                xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID.Substring(0, 9));
                if (xLst.Count < 2) { return; }
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Duplicate sequence numbers would make a swap meaningless, so the siblings are
                // first renumbered 0, 1, 2 and on in their sorted order, e.g. 5, 5, 7 become 0, 1,
                // 2.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int I = 0; I <= xLst.Count - 1; I++)
                    {
                        xLst[I].xSeqNo = I;
                    }
                }//Reset
                // Reversing lets one loop handle both directions: the neighbour at I - 1 is the
                // one above when moving up and the one below when moving down. An entry already
                // first in this order is at the top or bottom, so nothing changes.
                if (MoveUp == false) { xLst.Reverse(); }
                if (xLst[0].xID == xID) { return; }
                for (int I = 1; I <= xLst.Count - 1; I++)
                {
                    if (xLst[I].xID == xID)
                    {
                        // Only sequence numbers are exchanged; IDs stay the same. For example,
                        // moving up the entry with seq 3 past one with seq 2 leaves it with 2 and
                        // the other with 3.
                        int xSeqNo = xLst[I].xSeqNo;
                        xLst[I].xSeqNo = xLst[I - 1].xSeqNo;
                        xLst[I - 1].xSeqNo = xSeqNo;
                    }
                }
                // The full list is uploaded first, then the tree is rebuilt and the moved entry
                // reselected through its three ID prefixes.
                RIUpLoadAll(DBConn);
                RPopTVSelected(TV, "B");
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID.Substring(0, 9)].Nodes[xID];
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                TV.EndUpdate();
            }
        }
    }
}
