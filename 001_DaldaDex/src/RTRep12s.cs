/*
 * Builds the transposed summary supply report, with resources as rows and processors as columns.
 * xGenRep resolves the resource selection into groups. For each group, xCalculate writes a header
 * row of the processors found in that group's transfers, then one row per member resource that
 * resolves. Each cell is the RTCalc quantity for that processor and resource, rounded to two
 * decimals. The layout has a title at row 0, the first header at row 2, one blank row between
 * groups, and IDs in a hidden column 0.
 */
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    public class RTRep12s
    {
        /// <summary>
        /// An xRes1SS starting with "121" is expanded into its member IDs; any other value is one
        /// group. If the string is shorter than three characters, Substring throws and the method
        /// returns false.
        /// </summary>
        public static bool xGenRep(RTRepDef1 xTemp, SqlConnection DBConn,Worksheet xWS, StyleCollection xStyles,bool xApplyDateRange, string xQtyFlag) {
            try
            {
                List<string> xLstSSResources = new List<string>();
                if (xTemp.xRes1SS.Substring(0, 3) == "121")
                {
                    xLstSSResources = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                }
                else
                {
                    xLstSSResources.Add(xTemp.xRes1SS);
                }

                return xCalculate(DBConn, xWS, xStyles, xLstSSResources,xApplyDateRange, xQtyFlag);
            }
            catch {
                return false;
            }
        }

        

    private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, List<string> xLstSSResources, bool xApplyDateRange, string xQtyFlag)
        {
            try {

                xWS.GetUsedRange().Clear();
                {
                    Row vRow = xWS.Rows[0];  //BOlD at Row 1
                    vRow[1].Value = xWS.Name;
                    vRow[2].Value = "Date From";
                    vRow[3].Value = gCur.DateFrom;
                    vRow[4].Value = "Date To";
                    vRow[5].Value = gCur.DateTo;
                    vRow.Font.Bold = true;
                }

                // Each group takes a header row and its resource rows, then two increments leave
                // one blank row before the next header.
                int RowIndex = 2;
                for (int i = 0; i < xLstSSResources.Count; i++)
                {
                    string xName = SSs.GetNameFromID(xLstSSResources[i]);

                    List<string> xLstSSResources1 = SSs.xGetLstSSMemberID_BySSID(xLstSSResources[i]);
                    // One processor list serves both the header and every row in the group, which
                    // keeps quantities under their processor names.
                    List<CQBClasses.Processor> Lst = Processors.xGetLstByLstID1(RTCalc.xGetRT_Supply_LstProc1_ByRes(DBConn, xLstSSResources1));
                    //Add Headers.
                    xAddHeaders(xWS, xStyles,Lst, xName,RowIndex);

                    for (int ir = 0; ir < xLstSSResources1.Count; ir++)
                    {
                        CQBClasses.Resource xRes = new CQBClasses.Resource();
                        // Resources that do not resolve are skipped without using up a row.
                        if (Resources.xGetByID(xLstSSResources1[ir],out xRes))
                        {
                            RowIndex++;
                            Row vRow = xWS.Rows[RowIndex];
                            PopRow(DBConn, vRow, xRes, Lst, xApplyDateRange, xQtyFlag);
                        }
                    }
                    //Blank Row
                    RowIndex++;

                    RowIndex++;
                }
                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                xWS.Columns[0].Visible = false;
                return true;
            } catch
            {
                return false;
            }
        } //xCalculate

        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, List<CQBClasses.Processor> xLstRes, string SSName, int RowNo)
        {
            try {
                Row vRow = xWS.Rows[RowNo];
                vRow.Style = xStyles["BOLD"];
                vRow[0].Value = "Header";
                vRow[1].Value = SSName;
                int ColIndex = 1;
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    ColIndex++;
                    vRow[ColIndex].Value = xLstRes[i].xName;
                }
                xWS.DefaultColumnWidth = 400;

            } catch
            {
            }
        }

        /// <summary>
        /// Processor i goes to column i+2. Each cell runs its own RTCalc query, so a row with n
        /// processors makes n database calls.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, CQBClasses.Resource xRes, List<CQBClasses.Processor> xLstProc, bool xApplyDateRange, string xQtyFlag)
        {

            try {

                xRow[0].Value = xRes.xID;
                xRow[1].Value = xRes.xName;
                int ColIndex = 1;
                for (int i = 0; i < xLstProc.Count; i++)
                {
                    ColIndex++;
                    double xQty = RTCalc.xGetRT_Supply_ByProc1_Qty(DBConn, xLstProc[i].xID, xRes.xID, xApplyDateRange, xQtyFlag);
                    xRow[ColIndex].Value = Math.Round(xQty,2);
                }
                return true;
            } catch
            {
                return false;
            }
        } //PopRow
    }
}
