/*
 * Fills a spreadsheet worksheet with rows archived in xDel_ tables on SQL Server, and fills a tree
 * with the delete batches those tables hold. PopTVDistTime reads the distinct DelTimeStamp and
 * DelUserID pairs of one table and lists them as children of the selected tree node. Selecting one
 * of those children lets xLoadMB pick a sheet loader by the Name of that child's parent node. Each
 * sheet loader wraps its work in BeginUpdate and EndUpdate, wipes the used range, writes a header
 * row, then writes one sheet row per record whose DelTimeStamp equals the first 23 characters of
 * the selected node's text. Errors go to debug output only and are never rethrown.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Rebuilds mWS from dbo.xDel_PTM_ComposeMail for the delete batch picked in TV. A null
        /// selection or node text shorter than 23 characters throws inside the try after the header
        /// is written, so the error is logged and the sheet is left cleared with only its header.
        /// </summary>
        public static void PopComposeMail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Count of records written so far. It is raised before each write, so the first
                // record lands in row 1 just under the header in row 0, and three records fill
                // rows 1 to 3.
                int xRC = 0;
                // Batches the cell edits so the control redraws once. The finally block's
                // EndUpdate closes this on every path, including the early returns and caught
                // errors.
                SpSh.Document.BeginUpdate();

                // Now clear all the data so data is cleared in the Excel pick at first
                mWS.GetUsedRange().Clear();

                // Header texts match, by position, the reader columns written below, so a column
                // added to one list must be added to the other at the same index.
                Row mR = mWS.Rows[0];
                mR[0].Value = "xEmailID";
                mR[1].Value = "xSubject";
                mR[2].Value = "xBody";
                mR[3].Value = "xFilePath";
                mR[4].Value = "MCName";
                mR[5].Value = "ServerName";
                mR[6].Value = "DelTimeStamp";
                mR[7].Value = "DelUserID";
                mWS.FreezeRows(0);

                // The timestamp is passed as a parameter rather than joined into the SQL text, and
                // only rows of that one delete batch are read.
                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_ComposeMail WHERE DelTimeStamp = @DelTS", DBConn);
                xCmd.CommandType = CommandType.Text;
                // Keeps the first 23 characters of the node text, which drops the " : " and user
                // suffix that PopTVDistTime appends when the leading text is 23 characters long.
                // Shorter text throws ArgumentOutOfRangeException, which the catch below logs.
                xCmd.Parameters.AddWithValue("@DelTS", TV.SelectedNode.Text.Substring(0, 23));
                // ExecuteReader needs DBConn already open, and a closed connection throws
                // InvalidOperationException into the catch. The using block closes the reader
                // before EndUpdate runs.
                using (SqlDataReader xRd = xCmd.ExecuteReader())
                {
                    while (xRd.Read())
                    {
                        xRC++;
                        Row mR1 = mWS.Rows[xRC];
                        // ToString turns a database NULL into an empty string, so NULL and empty
                        // values look alike in the sheet.
                        mR1[0].Value = xRd["xEmailID"].ToString();
                        mR1[1].Value = xRd["xSubject"].ToString();
                        mR1[2].Value = xRd["xBody"].ToString();
                        mR1[3].Value = xRd["xFilePath"].ToString();
                        mR1[4].Value = xRd["MCName"].ToString();
                        mR1[5].Value = xRd["ServerName"].ToString();
                        mR1[6].Value = xRd["DelTimeStamp"].ToString();
                        mR1[7].Value = xRd["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // The failure is only written to debug output with the current time. The caller
                // gets no signal, and the sheet keeps the header plus any rows already written.
                Debug.WriteLine("PTM | PopulateDeletedData(PopComposeMail) Error: {0} : {1}", DateTime.Now, ex.ToString());
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow as PopComposeMail, reading dbo.xDel_PTM_ManDocTypeDtls into nine columns, with
        /// xSeqNo written as text.
        /// </summary>
        public static void PopManDocTypeDtls(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int xRC = 0;
                SpSh.Document.BeginUpdate();

                // Now clear all the data so data is cleared in the Excel pick at first
                mWS.GetUsedRange().Clear();

                Row mR = mWS.Rows[0];
                mR[0].Value = "xType";
                mR[1].Value = "xDocTypeID";
                mR[2].Value = "xKey";
                mR[3].Value = "xValue";
                mR[4].Value = "xSeqNo";
                mR[5].Value = "MCName";
                mR[6].Value = "ServerName";
                mR[7].Value = "DelTimeStamp";
                mR[8].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_ManDocTypeDtls WHERE DelTimeStamp = @DelTS", DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.AddWithValue("@DelTS", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader xRd = xCmd.ExecuteReader())
                {
                    while (xRd.Read())
                    {
                        xRC++;
                        Row mR1 = mWS.Rows[xRC];
                        mR1[0].Value = xRd["xSeqNo"].ToString();
                        mR1[0].Value = xRd["xType"].ToString();
                        mR1[1].Value = xRd["xDocTypeID"].ToString();
                        mR1[2].Value = xRd["xKey"].ToString();
                        mR1[3].Value = xRd["xValue"].ToString();
                        mR1[4].Value = xRd["xSeqNo"].ToString();
                        mR1[5].Value = xRd["MCName"].ToString();
                        mR1[6].Value = xRd["ServerName"].ToString();
                        mR1[7].Value = xRd["DelTimeStamp"].ToString();
                        mR1[8].Value = xRd["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("PTM | PopulateDeletedData(PopComposeMail) Error: {0} : {1}", DateTime.Now, ex.ToString());
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the delete batches of one table under the selected tree node, one child per
        /// distinct DelTimeStamp and DelUserID pair, replacing any children it had. It touches only
        /// TV, so the sheet is unchanged, and it needs a selected node or it throws into the catch.
        /// </summary>
        public static void PopTVDistTime(SqlConnection DBConn, TreeView TV, String xTBName)
        {
            try
            {
                // A table name cannot be a SQL parameter, so it is spliced into the text inside
                // brackets. Doubling each "]" keeps the name from closing the bracketed identifier
                // early, so a]b becomes [a]]b]. The dbo. prefix fixes the schema.
                SqlCommand xCmd = new SqlCommand("SELECT DISTINCT (DelTimeStamp) , DelUserID FROM dbo.[" + xTBName.Replace("]", "]]") + "]", DBConn);
                xCmd.CommandType = CommandType.Text;
                List<V1V2V3> xLst = new List<V1V2V3>();
                // Gives each entry its read order: 0 for the first record, 1 for the next, and so
                // on.
                int xCount = 0;
                using (SqlDataReader xRd = xCmd.ExecuteReader())
                {
                    while (xRd.Read())
                    {
                        String xtmpTS = xRd["DelTimeStamp"].ToString();
                        String xUser = xRd["DelUserID"].ToString();
                        xLst.Add(new V1V2V3(xtmpTS, xUser, xCount++, true));
                    }
                }

                // Sorts by xV1 with the default string comparer, so the order is textual and not
                // by any parsed value.
                xLst = xLst.OrderBy(p => p.xV1).ToList();
                // Old children are removed first so a repeat call shows the current batches
                // instead of appending duplicates. If the read above failed, the catch is reached
                // before this line and the old children stay.
                TV.SelectedNode.Nodes.Clear();
                for (int itm = 0; itm < (xLst.Count); itm++)
                {
                    // Key and text both start with xV1, and the text adds " : " and xV2; the sheet
                    // loaders later take the first 23 characters of this text. Two users under one
                    // timestamp give two children with the same key, which TreeNodeCollection
                    // accepts.
                    TV.SelectedNode.Nodes.Add(xLst[itm].xV1, (xLst[itm].xV1 + " : " + xLst[itm].xV2));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("PTM | PopulateDeletedData(PopComposeMail) Error: {0} : {1}", DateTime.Now, ex.ToString());
            }
        }
        /// <summary>
        /// Routes a click on a batch node to the loader for its table, chosen by the Name of the
        /// node's parent.
        /// </summary>
        public static void xLoadMB(SqlConnection dbMBCon, TreeView TV, SpreadsheetControl SPSC, Worksheet xWS)
        {
            try
            {
                string xPTBName = "";

#pragma warning disable CS0253 // Possible unintended reference comparison; right hand side needs cast
                // Level-0 nodes are table nodes, not batches. They, and an empty selection, load
                // nothing and leave the sheet as it was.
                if (TV.SelectedNode == null || TV.SelectedNode.Level==0)
#pragma warning restore CS0253 // Possible unintended reference comparison; right hand side needs cast
                {
                    return;
                }
                // A node past level 0 always has a Parent, so this read cannot meet null.
                xPTBName = TV.SelectedNode.Parent.Name;

                // Names are compared exactly and case-sensitively. A parent name matching none of
                // the branches falls through, and nothing is loaded.
                if (xPTBName == "PTM_MyBookComposition")
                {
                    PopMyBookComposition(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookIDC")
                {
                    PopMyBookIDC(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookProcessor")
                {
                    PopMyBookProcessor(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookUnit")
                {
                    PopMyBookUnit(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_SAPResMap")
                {
                    PopSAPResMap(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookResource")
                {
                    PopMyBookResource(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookRPResMap")
                {
                    PopMyBookRPResMap(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookMeeting")
                {
                    PopMyBookMeeting(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookMeetingParticipants")
                {
                    PopMyBookMeetingParticipants(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookMeetingAttendees")
                {
                    PopMyBookMeetingAttendees(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookMeetingSentMails")
                {
                    PopMyBookMeetingSentMails(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookMeetingAgenda")
                {
                    PopMyBookMeetingAgenda(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookMeetingMinutes")
                {
                    PopMyBookMeetingMinutes(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookAssignments")
                {
                    PopMyBookAssignments(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookAssignRemarks")
                {
                    PopMyBookAssignRemarks(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookRelDate")
                {
                    PopMyBookRelDate(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookMoAppPrjUser")
                {
                    PopMyBookMoAppPrjUser(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookProject")
                {
                    PopMyBookProject(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookUser")
                {
                    PopMyBookUser(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookPrjUser")
                {
                    PopMyBookPrjUser(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookSS")
                {
                    PopMyBookSS(dbMBCon, TV, SPSC, xWS);
                }
                else if (xPTBName == "PTM_MyBookPrjReCon")
                {
                    PopMyBookPrjReCon(dbMBCon, TV, SPSC, xWS);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("xLoadMB Error: {0} : {1}", DateTime.Now, ex.ToString());
            }
        }

        /// <summary>
        /// Fills fourteen columns from dbo.xDel_PTM_MyBookComposition. For both xPResID and xCResID
        /// it adds a column filled by MyBookResS.xGetNameFromID beside the stored ID.
        /// </summary>
        public static void PopMyBookComposition(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int xRC = 0;
                SpSh.Document.BeginUpdate();

                // Now clear all the data so data is cleared in the Excel pick at first
                mWS.GetUsedRange().Clear();

                Row mR = mWS.Rows[0];
                mR[0].Value = "xxID";
                mR[1].Value = "xVerID";
                mR[2].Value = "xPResID";
                mR[3].Value = "xPRes Name";
                mR[4].Value = "xPCompName";
                mR[5].Value = "xCResID";
                mR[6].Value = "xCRes Name";
                mR[7].Value = "xCCompName";
                mR[8].Value = "xQuantity";
                mR[9].Value = "xSeqNo";
                mR[10].Value = "MCName";
                mR[11].Value = "ServerName";
                mR[12].Value = "DelTimeStamp";
                mR[13].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookComposition WHERE DelTimeStamp = @DelTS", DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.AddWithValue("@DelTS", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader xRd = xCmd.ExecuteReader())
                {
                    while (xRd.Read())
                    {
                        xRC++;
                        Row mR1 = mWS.Rows[xRC];
                        mR1[0].Value = xRd["xxID"].ToString();
                        mR1[1].Value = xRd["xVerID"].ToString();
                        mR1[2].Value = xRd["xPResID"].ToString();
                        // The name column holds whatever xGetNameFromID returns for the ID text,
                        // while the raw ID stays in the column to its left.
                        mR1[3].Value = MyBookResS.xGetNameFromID(xRd["xPResID"].ToString());
                        mR1[4].Value = xRd["xPCompName"].ToString();
                        mR1[5].Value = xRd["xCResID"].ToString();
                        mR1[6].Value = MyBookResS.xGetNameFromID(xRd["xCResID"].ToString());
                        mR1[7].Value = xRd["xCCompName"].ToString();
                        mR1[8].Value = xRd["xQuantity"].ToString();
                        // xSeqNo is stored as an integer cell so the sheet orders it numerically,
                        // putting 10 after 9 rather than after 1. A NULL or non-numeric value
                        // makes Convert.ToInt32 throw FormatException, which ends the load at that
                        // record and keeps the earlier rows.
                        mR1[9].Value = Convert.ToInt32(xRd["xSeqNo"].ToString());
                        mR1[10].Value = xRd["MCName"].ToString();
                        mR1[11].Value = xRd["ServerName"].ToString();
                        mR1[12].Value = xRd["DelTimeStamp"].ToString();
                        mR1[13].Value = xRd["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("PTM | PopulateDeletedData(PopMyBookComposition) Error: {0} : {1}", DateTime.Now, ex.ToString());
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills twenty-two columns from dbo.xDel_PTM_MyBookIDC, writing every value as text,
        /// xSeqNo and xRate included.
        /// </summary>
        public static void PopMyBookIDC(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int xRC = 0;
                SpSh.Document.BeginUpdate();


                // Now clear all the data so data is cleared in the Excel pick at first
                mWS.GetUsedRange().Clear();

                Row mR = mWS.Rows[0];
                mR[0].Value = "xID";
                mR[1].Value = "xCode";
                mR[2].Value = "xDesc";
                mR[3].Value = "xName";
                mR[4].Value = "xUnitID";
                mR[5].Value = "xIDCType";
                mR[6].Value = "xIDCTypeValue";
                mR[7].Value = "xSeqNo";
                mR[8].Value = "xV1";
                mR[9].Value = "xV2";
                mR[10].Value = "xV3";
                mR[11].Value = "xRate";
                mR[12].Value = "xV11";
                mR[13].Value = "xV22";
                mR[14].Value = "xV23";
                mR[15].Value = "xV14";
                mR[16].Value = "xV15";
                mR[17].Value = "xV16";
                mR[18].Value = "MCName";
                mR[19].Value = "ServerName";
                mR[20].Value = "DelTimeStamp";
                mR[21].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MyBookIDC WHERE DelTimeStamp = @DelTS", DBConn);
                xCmd.CommandType = CommandType.Text;
                xCmd.Parameters.AddWithValue("@DelTS", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader xRd = xCmd.ExecuteReader())
                {
                    while (xRd.Read())
                    {
                        xRC++;
                        // Each header at index i names the reader column written at the same index
                        // in this row, so the two lists must stay aligned.
                        Row mR1 = mWS.Rows[xRC];
                        mR1[0].Value = xRd["xID"].ToString();
                        mR1[1].Value = xRd["xCode"].ToString();
                        mR1[2].Value = xRd["xDesc"].ToString();
                        mR1[3].Value = xRd["xName"].ToString();
                        mR1[4].Value = xRd["xUnitID"].ToString();
                        mR1[5].Value = xRd["xIDCType"].ToString();
                        mR1[6].Value = xRd["xIDCTypeValue"].ToString();
                        mR1[7].Value = xRd["xSeqNo"].ToString();
                        mR1[8].Value = xRd["xV1"].ToString();
                        mR1[9].Value = xRd["xV2"].ToString();
                        mR1[10].Value = xRd["xV3"].ToString();
                        mR1[11].Value = xRd["xRate"].ToString();
                        mR1[12].Value = xRd["xV11"].ToString();
                        mR1[13].Value = xRd["xV22"].ToString();
                        mR1[14].Value = xRd["xV23"].ToString();
                        mR1[15].Value = xRd["xV14"].ToString();
                        mR1[16].Value = xRd["xV15"].ToString();
                        mR1[17].Value = xRd["xV16"].ToString();
                        mR1[18].Value = xRd["MCName"].ToString();
                        mR1[19].Value = xRd["ServerName"].ToString();
                        mR1[20].Value = xRd["DelTimeStamp"].ToString();
                        mR1[21].Value = xRd["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("PTM | PopulateDeletedData(PopMyBookIDC) Error: {0} : {1}", DateTime.Now, ex.ToString());
                return;
            }
            finally
            {
                // Runs after the return in either the try or the catch, so the control always
                // leaves update mode and repaints with whatever rows were written.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
