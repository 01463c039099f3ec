/*
 * Reads four project tables (fix durations, lookup definitions, pre-process definitions and
 * per-structure parameter data) from a SQL Server connection and writes each one into a given
 * DevExpress worksheet as a header row plus one row per record. Each method runs the same
 * sequence: it buffers every record into a typed list, then clears the sheet, writes column titles
 * in row 0 and fills rows from 1 onward inside a BeginUpdate/EndUpdate pair on the spreadsheet
 * document. Only the fix-duration view resolves IDs into names, through the WorkFronts, Structures
 * and Resources collections that it downloads first. Any exception ends a method quietly, and the
 * finally block still calls EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;


//Procedures and Functions related to the Functions Viewer

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        #region PopFixDuration

            //Population Functions *****************************************************************************************************************
            //Load the Fix Durations recorded in the PTM_PrjStFD in the JobDbx, and write into the mWS.
            public static void PopFixduration(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
            {
            try
            {

            // Every record is read into memory before the sheet is touched, so the reader is
            // disposed and the connection is free before any sheet writes or name lookups run.
            List<StFD> lStFD = new List<StFD>();

            // The three downloads are called ahead of the loop whose ID lookups fill the name
            // columns 1, 3 and 5.
            Structures.DownLoadByAln(DBConn);
            Resources.DownLoad(DBConn);
            WorkFronts.DownLoadAllAln(DBConn);

            string xSqll = "SELECT * FROM dbo.PTM_PrjStFD";
            SqlCommand cmdd = new SqlCommand(xSqll, DBConn);
            cmdd.CommandType = System.Data.CommandType.Text;

            using (SqlDataReader re = cmdd.ExecuteReader())
                {
                while (re.Read())
                    {
                    StFD nStFD = new StFD();

                    if (re["xWFID9"] != null) nStFD.xWFID9 = re["xWFID9"].ToString();
                    if (re["xStId"] != null) nStFD.xStId9 = re["xStId"].ToString();
                    if (re["xItemId"] != null) nStFD.xItemId = re["xItemId"].ToString();
                    // xDuration is parsed as a 16-bit integer, so text outside -32768..32767 or
                    // non-numeric text throws; the catch then returns before the sheet is cleared,
                    // and the sheet keeps its earlier content.
                    if (re["xDuration"] != DBNull.Value) nStFD.xDuration = Convert.ToInt16(re["xDuration"].ToString());

                    lStFD.Add(nStFD);
                    }
                }

            // Row 0 holds the titles, so the index is incremented before each write; with three
            // records the data lands in rows 1, 2 and 3.
            int nRowIdx = 0;

            //Show
            SpSh.Document.BeginUpdate();
            // Clearing the whole used range removes rows left by an earlier, longer load, which
            // the new rows would otherwise not overwrite.
            mWS.GetUsedRange().Clear();

            Row Row1 = mWS.Rows[0];
            Row1[0].Value = "xWFID9";
            Row1[1].Value = "xWFName";
            Row1[2].Value = "xStId";
            Row1[3].Value = "xStName";
            Row1[4].Value = "xItemId";
            Row1[5].Value = "xItemName";
            Row1[6].Value = "xDuration";

            // With offset 0 only the title row is frozen, which keeps it visible while scrolling.
            mWS.FreezeRows(0);

            for (int i = 0; i < lStFD.Count; i++)
                {
                nRowIdx++;

                Row iRow = mWS.Rows[nRowIdx];
                iRow[0].Value = lStFD[i].xWFID9;

                // The new instance is replaced by the out argument, and when the lookup fails the
                // code uses only the placeholder branch, not mWK.
                WorkFront mWK = new WorkFront();
                if (WorkFronts.xGetByID(lStFD[i].xWFID9, out mWK)==true)
                    {
                    iRow[1].Value = mWK.xName;
                    }
                else
                    {
                    // An ID with no match shows a red dash, while the raw ID stays in the column
                    // to its left so the broken reference can be traced.
                    iRow[1].Value = "-";
                    iRow[1].Font.Color = System.Drawing.Color.Red;
                    }

                iRow[2].Value = lStFD[i].xStId9;

                Structure mST = new Structure();
                // Structures are looked up with GetByID, whereas the other two collections use
                // xGetByID.
                if (Structures.GetByID(lStFD[i].xStId9, out mST)==true)
                    {
                    iRow[3].Value = mST.xName;
                    }
                else
                    {
                    iRow[3].Value = "-";
                    iRow[3].Font.Color = System.Drawing.Color.Red;
                    }

                iRow[4].Value = lStFD[i].xItemId;

                Resource mRc = new Resource();
                if (Resources.xGetByID(lStFD[i].xItemId, out mRc)==true)
                    {
                    iRow[5].Value = mRc.xName;
                    }
                else
                    {
                    iRow[5].Value = "-";
                    iRow[5].Font.Color = System.Drawing.Color.Red;
                    }

                // The cast writes the duration as a plain integer cell value; a row whose
                // xDuration was DBNull keeps whatever default the StFD type gives it.
                iRow[6].Value = (int)lStFD[i].xDuration;
                }

            return;
            }
        catch
            {
            return;
            }
        finally
            {
            // EndUpdate runs on every exit path, including after an exception, so the control does
            // not stay in update mode.
            SpSh.Document.EndUpdate();
            }
        }

        //Population Functions *****************************************************************************************************************
        //Load the LookUps recorded in the PTM_PrjSTLookUpDef in the JobDbx, and write into the mWS.
        public static void PopSTLookUpDef(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
            {
            try
                {

                // Lookup definitions pair a child parameter ID with a master parameter ID and hold
                // one numeric value for each side; they are shown as stored, with no name
                // resolution.
                List<STLookUpDef> lstLookUpDef = new List<STLookUpDef>();

                string xSqll = "SELECT * FROM dbo.PTM_PrjSTLookUpDef";
                SqlCommand cmdd = new SqlCommand(xSqll, DBConn);
                cmdd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader re = cmdd.ExecuteReader())
                    {
                    while (re.Read())
                        {
                        STLookUpDef mSTDef = new STLookUpDef();

                        if (re["xChildParId"] != null) mSTDef.xChildParId = re["xChildParId"].ToString();
                        if (re["xMasterParId"] != null) mSTDef.xMasterParId = re["xMasterParId"].ToString();
                        // Both values are converted from text to double, so a non-numeric entry
                        // throws and the catch leaves the sheet untouched.
                        if (re["xChildValue"] != DBNull.Value) mSTDef.xChildValue = Convert.ToDouble(re["xChildValue"].ToString());
                        if (re["xMasterValue"] != DBNull.Value) mSTDef.xMasterValue = Convert.ToDouble(re["xMasterValue"].ToString());

                        lstLookUpDef.Add(mSTDef);
                        }
                    }

                int nRowIdx = 0;

                //Show
                SpSh.Document.BeginUpdate();
                // The used range is cleared after all records have been read, so a failed read
                // never leaves the sheet half-empty.
                mWS.GetUsedRange().Clear();

                Row Row1 = mWS.Rows[0];
                Row1[0].Value = "xChildParId";
                Row1[1].Value = "xMasterParId";
                Row1[2].Value = "xChildValue";
                Row1[3].Value = "xMasterValue";

                mWS.FreezeRows(0);

                for (int i = 0; i < lstLookUpDef.Count; i++)
                    {
                    nRowIdx++;

                    Row iRow = mWS.Rows[nRowIdx];
                    iRow[0].Value = lstLookUpDef[i].xChildParId;
                    iRow[1].Value = lstLookUpDef[i].xMasterParId;
                    // Numbers are written as doubles, so the cells hold numeric values the
                    // spreadsheet can sort and calculate with.
                    iRow[2].Value = lstLookUpDef[i].xChildValue;
                    iRow[3].Value = lstLookUpDef[i].xMasterValue;
                    }

                return;
                }
            catch
                {
                return;
                }
            finally
                {
                SpSh.Document.EndUpdate();
                }
            }

        /// <summary>
        /// Loads pre-processing definitions the same way as the lookups: read all rows, then
        /// rewrite the sheet with five titled columns.
        /// </summary>
        public static void PopSTPreProDef(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
            {
            try
                {

                List<STPreProcDef> lstPreProDef = new List<STPreProcDef>();

                string xSqll = "SELECT * FROM dbo.PTM_PrjSTPreProcDef";
                SqlCommand cmdd = new SqlCommand(xSqll, DBConn);
                cmdd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader re = cmdd.ExecuteReader())
                    {
                    while (re.Read())
                        {
                        STPreProcDef mPreProDef = new STPreProcDef();

                        if (re["xId"] != null) mPreProDef.xId = re["xId"].ToString();
                        // The sequence number is parsed as a 32-bit integer; when xSeqNo is
                        // DBNull, the record keeps its default value.
                        if (re["xSeqNo"] != DBNull.Value) mPreProDef.xSeqNo = Convert.ToInt32(re["xSeqNo"].ToString());
                        if (re["xArg1"] != null) mPreProDef.xArg1 = re["xArg1"].ToString();
                        if (re["xStItemId"] != null) mPreProDef.xStItemId = re["xStItemId"].ToString();
                        if (re["xCmdType"] != null) mPreProDef.xCmdType = re["xCmdType"].ToString();                        
                        if (re["xWFID9"] != null) mPreProDef.xWFID9 = re["xWFID9"].ToString();


                        lstPreProDef.Add(mPreProDef);
                        }
                    }

                int nRowIdx = 0;

                //Show
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // The titles in row 0 follow the order of the values written into each data row
                // below.
                Row Row1 = mWS.Rows[0];
                Row1[0].Value = "xId";
                Row1[1].Value = "xSeqNo";
                Row1[2].Value = "xArg1";
                Row1[3].Value = "xStItemId";
                Row1[4].Value = "xCmdType";

                mWS.FreezeRows(0);

                // Records appear in the order the query returned them; the SELECT has no ORDER BY,
                // so xSeqNo does not decide row order.
                for (int i = 0; i < lstPreProDef.Count; i++)
                    {
                    nRowIdx++;

                    Row iRow = mWS.Rows[nRowIdx];
                    iRow[0].Value = lstPreProDef[i].xId;
                    iRow[1].Value = lstPreProDef[i].xSeqNo;
                    iRow[2].Value = lstPreProDef[i].xArg1;
                    iRow[3].Value = lstPreProDef[i].xStItemId;
                    iRow[4].Value = lstPreProDef[i].xCmdType;
                    }

                return;
                }
            catch
                {
                return;
                }
            finally
                {
                SpSh.Document.EndUpdate();
                }
            }

        /// <summary>
        /// Loads the per-structure parameter values using the same read-then-write sequence as the
        /// other loaders.
        /// </summary>
        public static void PopSTData(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
            {
            try
                {

                List<STData> lstData = new List<STData>();

                string xSqll = "SELECT * FROM dbo.PTM_PrjSTData";
                SqlCommand cmdd = new SqlCommand(xSqll, DBConn);
                cmdd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader re = cmdd.ExecuteReader())
                    {
                    while (re.Read())
                        {
                        // One STData record is built for each row read.
                        STData mPreProDef = new STData();

                        if (re["xSTId"] != null) mPreProDef.xSTId = re["xSTId"].ToString();
                        if (re["xParamID"] != null) mPreProDef.xParamID = re["xParamID"].ToString();
                        if (re["xParamVal"] != DBNull.Value) mPreProDef.xParamVal = Convert.ToDouble(re["xParamVal"].ToString());
                        // Convert.ToBoolean accepts the text "True" or "False",
                        // case-insensitively, which is how a bit value prints through ToString;
                        // other text throws and ends the load.
                        if (re["IsCalc"] != DBNull.Value) mPreProDef.IsCalc = Convert.ToBoolean(re["IsCalc"].ToString());

                        lstData.Add(mPreProDef);
                        }
                    }

                int nRowIdx = 0;

                //Show
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row Row1 = mWS.Rows[0];
                Row1[0].Value = "xSTId";
                // The title is spelled xParamId while the field is xParamID; only the title text
                // differs.
                Row1[1].Value = "xParamId";
                Row1[2].Value = "xParamVal";
                Row1[3].Value = "IsCalc";

                mWS.FreezeRows(0);

                for (int i = 0; i < lstData.Count; i++)
                    {
                    nRowIdx++;

                    Row iRow = mWS.Rows[nRowIdx];
                    iRow[0].Value = lstData[i].xSTId;
                    iRow[1].Value = lstData[i].xParamID;
                    iRow[2].Value = lstData[i].xParamVal;
                    // The flag is written as a boolean, so the cell shows TRUE or FALSE rather
                    // than text.
                    iRow[3].Value = lstData[i].IsCalc;
                    }

                return;
                }
            catch
                {
                return;
                }
            finally
                {
                SpSh.Document.EndUpdate();
                }
            }
        //End region Population Functions*******************************************************************************************************
        #endregion
    }
}
