/*
 * Each method reads every row of one fixed database table into a list of typed records and then
 * rewrites a worksheet with a header row of column names followed by one row per record. The
 * reading finishes before the sheet is touched, and the writing happens between BeginUpdate and
 * EndUpdate on the spreadsheet document, with a flag so that EndUpdate only runs after BeginUpdate
 * did. xLoadMB picks which loader to run from the name of the selected tree node, and
 * PopTVDistTime adds child nodes to that node instead of writing a sheet. Every method swallows
 * exceptions, so a failure only shows as a sheet or tree that stayed as it was or was partly
 * filled.
 */
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Loads the email table into mWS as three columns. The caller's connection must already be
        /// open, because ExecuteReader throws otherwise and the catch below turns that into a
        /// silent return.
        /// </summary>
        public static void PopEmail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Set only after BeginUpdate succeeds, so the finally block never calls EndUpdate
            // without a matching BeginUpdate when the query or the reading loop throws first.
            bool updating = false;
            try
            {
                List<CQBClasses.Email> rateList_ = new List<CQBClasses.Email>();
                // Columns are read back by name, so their order in the table does not matter, but
                // a column that the table lacks makes the indexer throw and the sheet is left
                // unchanged.
                SqlCommand SQLCommand_ = new SqlCommand("SELECT * FROM dbo.PTM_Email", DBConn);
                SQLCommand_.CommandType = CommandType.Text;
                using (SqlDataReader reader = SQLCommand_.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.Email rate = new CQBClasses.Email();

                        // The reader's indexer returns DBNull.Value, not null, for a SQL NULL, so
                        // this test passes on every row and a NULL is stored as the empty string
                        // that DBNull.ToString() gives.
                        if (reader["xID"] != null)
                        {
                            rate.xID = reader["xID"].ToString();
                        }
                        if (reader["xEmailID"] != null)
                        {
                            rate.xEmailID = reader["xEmailID"].ToString();
                        }
                        if (reader["xName"] != null)
                        {
                            rate.xName = reader["xName"].ToString();
                        }

                        rateList_.Add(rate);
                    }
                }

                // Index of the sheet row last written; it starts at the header row 0 and is raised
                // before each write.
                int xR = 0;
                // Batches the cell changes into one update of the control. It comes after the
                // reader is closed so that a failed query leaves the previous contents on screen.
                SpSh.Document.BeginUpdate();
                updating = true;
                // Removes everything the previous table left behind, including rows and columns
                // beyond what this table fills and cell formatting such as the red font set by
                // PopMyBookComposition.
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xID";
                r0[1].Value = "xEmailID";
                r0[2].Value = "xName";
                // Keeps header row 0 fixed in view while the data rows scroll.
                mWS.FreezeRows(0);

                // Record i lands on sheet row i + 1, so three records fill rows 1, 2 and 3
                // directly under the header, and an empty table leaves only the header.
                for (int i = 0; i < rateList_.Count; i++)
                {
                    xR = xR + 1;
                    Row r = mWS.Rows[xR];
                    r[0].Value = rateList_[i].xID;
                    r[1].Value = rateList_[i].xEmailID;
                    r[2].Value = rateList_[i].xName;
                }
            }
            catch
            {
                // The finally block still runs after this return, so an exception during the
                // writing loop still ends the update and leaves a partly filled sheet visible.
                return;
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }

        /// <summary>
        /// Same read, clear and write sequence as PopEmail, for the compose-mail table with four
        /// columns. The cell columns written in the loop must stay in the same order as the header
        /// labels, because nothing else ties a value to its label.
        /// </summary>
        public static void PopComposeMail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<CQBClasses.ComposeMail> rateList_ = new List<CQBClasses.ComposeMail>();
                SqlCommand SQLCommand_ = new SqlCommand("SELECT * FROM dbo.PTM_ComposeMail", DBConn);
                SQLCommand_.CommandType = CommandType.Text;
                using (SqlDataReader reader = SQLCommand_.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.ComposeMail rate = new CQBClasses.ComposeMail();

                        // As in PopEmail, a NULL in any of these four columns becomes an empty
                        // string rather than being skipped.
                        if (reader["xEmailID"] != null)
                        {
                            rate.xEmailID = reader["xEmailID"].ToString();
                        }
                        if (reader["xSubject"] != null)
                        {
                            rate.xSubject = reader["xSubject"].ToString();
                        }
                        if (reader["xBody"] != null)
                        {
                            rate.xBody = reader["xBody"].ToString();
                        }
                        if (reader["xFilePath"] != null)
                        {
                            rate.xFilePath = reader["xFilePath"].ToString();
                        }

                        rateList_.Add(rate);
                    }
                }

                int xR = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                // Clearing happens only after all rows were read, so a read error keeps the old
                // sheet intact.
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xEmailID";
                r0[1].Value = "xSubject";
                r0[2].Value = "xBody";
                r0[3].Value = "xFilePath";
                mWS.FreezeRows(0);

                for (int i = 0; i < rateList_.Count; i++)
                {
                    xR = xR + 1;
                    Row r = mWS.Rows[xR];
                    r[0].Value = rateList_[i].xEmailID;
                    r[1].Value = rateList_[i].xSubject;
                    r[2].Value = rateList_[i].xBody;
                    r[3].Value = rateList_[i].xFilePath;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Loads the document-type detail table into five columns, the last of which holds a number
        /// instead of text.
        /// </summary>
        public static void PopManDocTypeDtls(SqlConnection DBConn, System.Windows.Forms.TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<CQBClasses.ManDocTypeDtl> rateList_ = new List<CQBClasses.ManDocTypeDtl>();
                SqlCommand SQLCommand_ = new SqlCommand("SELECT * FROM dbo.PTM_ManDocTypeDtls", DBConn);
                SQLCommand_.CommandType = CommandType.Text;
                using (SqlDataReader reader = SQLCommand_.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.ManDocTypeDtl rate = new CQBClasses.ManDocTypeDtl();
                        if (reader["xType"] != null)
                        {
                            rate.xType = reader["xType"].ToString();
                        }
                        if (reader["xDocTypeID"] != null)
                        {
                            rate.xDocTypeID = reader["xDocTypeID"].ToString();
                        }
                        if (reader["xKey"] != null)
                        {
                            rate.xKey = reader["xKey"].ToString();
                        }
                        if (reader["xValue"] != null)
                        {
                            rate.xValue = reader["xValue"].ToString();
                        }
                        // Unlike the text columns, this test really compares against DBNull.Value,
                        // so a NULL sequence number is skipped and the field keeps whatever a new
                        // ManDocTypeDtl holds.
                        if (reader["xSeqNo"] != DBNull.Value)
                        {
                            // The value passes through its text form, so a stored 12 becomes "12"
                            // and then 12. Text that is not a whole number throws FormatException,
                            // which drops the whole load before the sheet is cleared.
                            rate.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());
                        }
                        rateList_.Add(rate);
                    }
                }

                int xR = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                mWS.GetUsedRange().Clear();

                Row r0 = mWS.Rows[0];
                r0[0].Value = "xType";
                r0[1].Value = "xDocTypeID";
                r0[2].Value = "xKey";
                r0[3].Value = "xValue";
                r0[4].Value = "xSeqNo";
                mWS.FreezeRows(0);

                for (int i = 0; i < rateList_.Count; i++)
                {
                    xR = xR + 1;
                    Row r = mWS.Rows[xR];
                    r[0].Value = rateList_[i].xType;
                    r[1].Value = rateList_[i].xDocTypeID;
                    r[2].Value = rateList_[i].xKey;
                    r[3].Value = rateList_[i].xValue;
                    // Written as a number, so the spreadsheet can sort and sum this column
                    // numerically.
                    r[4].Value = rateList_[i].xSeqNo;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }

        /// <summary>
        /// Adds one child node under the selected tree node for each distinct pair of DelTimeStamp
        /// and DelUserID in the table named xTBName. Existing children are not removed, so calling
        /// it twice for the same node lists each pair twice.
        /// </summary>
        public static void PopTVDistTime(SqlConnection DBConn, System.Windows.Forms.TreeView TV, string xTBName)
        {
            SqlCommand SQLCommand_;
            try
            {
                // The name is wrapped in square brackets and each "]" in it is doubled so the
                // whole name stays one bracketed identifier; for example a]b becomes [a]]b].
                // DISTINCT applies to the pair of columns, so one timestamp deleted by two users
                // gives two rows.
                SQLCommand_ = new SqlCommand("SELECT DISTINCT (DelTimeStamp) , DelUserID FROM dbo.[" + xTBName.Replace("]", "]]") + "]", DBConn);
                SQLCommand_.CommandType = CommandType.Text;
                using (SqlDataReader reader = SQLCommand_.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL timestamp or user turns into an empty string here, giving node
                        // text such as " : " for a row with both columns NULL.
                        string xTStamp = reader["DelTimeStamp"].ToString();
                        string xUserID = reader["DelUserID"].ToString();
                        // The timestamp text serves as the node key and the text shown is the
                        // timestamp, a colon and the user id. If no node is selected this throws,
                        // and the empty catch below discards the error.
                        TV.SelectedNode.Nodes.Add(xTStamp, xTStamp + " : " + xUserID);
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Dispatches on the selected tree node's name, which must equal a table name exactly,
        /// including case. For example, a node named PTM_MyBookIDC runs PopMyBookIDC with the same
        /// connection, tree, control and worksheet.
        /// </summary>
        public static void xLoadMB(SqlConnection dbMBCon, System.Windows.Forms.TreeView TV, SpreadsheetControl SPSC, Worksheet xWS)
        {
            try
            {
                string xSQLSql = "";

                // Without a selected node there is nothing to load, and the sheet keeps its
                // current contents.
                if (TV.SelectedNode == null)
                    return;

                // The node's Name, not its displayed Text, identifies the table.
                xSQLSql = TV.SelectedNode.Name;

                // Plain string equality is used, so a name with different casing or extra spaces
                // matches no branch.
                if (xSQLSql == "PTM_MyBookComposition")
                {
                    PopMyBookComposition(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookIDC")
                {
                    PopMyBookIDC(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookProcessor")
                {
                    PopMyBookProcessor(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookUnit")
                {
                    PopMyBookUnit(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_SAPResMap")
                {
                    PopSAPResMap(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookResource")
                {
                    PopMyBookResource(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookRPResMap")
                {
                    PopMyBookRPResMap(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookMeeting")
                {
                    PopMyBookMeeting(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookMeetingParticipants")
                {
                    PopMyBookMeetingParticipants(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookMeetingAttendees")
                {
                    PopMyBookMeetingAttendees(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookMeetingSentMails")
                {
                    PopMyBookMeetingSentMails(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookMeetingAgenda")
                {
                    PopMyBookMeetingAgenda(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookMeetingMinutes")
                {
                    PopMyBookMeetingMinutes(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookAssignments")
                {
                    PopMyBookAssignments(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookAssignRemarks")
                {
                    PopMyBookAssignRemarks(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookRelDate")
                {
                    PopMyBookRelDate(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookMoAppPrjUser")
                {
                    PopMyBookMoAppPrjUser(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookProject")
                {
                    PopMyBookProject(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookUser")
                {
                    PopMyBookUser(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookPrjUser")
                {
                    PopMyBookPrjUser(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookSS")
                {
                    PopMyBookSS(dbMBCon, TV, SPSC, xWS);
                }
                else if (xSQLSql == "PTM_MyBookPrjReCon")
                {
                    // A name that matches none of the branches falls through without loading
                    // anything or clearing the sheet.
                    PopMyBookPrjReCon(dbMBCon, TV, SPSC, xWS);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the composition table into ten columns. Beside each of the two resource ids it
        /// adds a column holding that resource's name, looked up through Resources.xGetByID.
        /// </summary>
        public static void PopMyBookComposition(SqlConnection DBConn, System.Windows.Forms.TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                // Runs on the same connection before the composition query, so the resource name
                // lookups further down happen after it. If it throws, the sheet is not touched.
                MyBookResS.DownLoadAll(DBConn);
                List<CQBClasses.ResComposition> rateList_ = new List<CQBClasses.ResComposition>();
                SqlCommand SQLCommand_ = new SqlCommand("SELECT * FROM dbo.PTM_MyBookComposition", DBConn);
                SQLCommand_.CommandType = CommandType.Text;
                using (SqlDataReader reader = SQLCommand_.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.ResComposition rate = new CQBClasses.ResComposition();

                        if (reader["xxID"] != null)
                        {
                            rate.xxID = reader["xxID"].ToString();
                        }
                        if (reader["xVerID"] != null)
                        {
                            rate.xVerID = reader["xVerID"].ToString();
                        }
                        if (reader["xPResID"] != null)
                        {
                            rate.xPResID = reader["xPResID"].ToString();
                        }
                        if (reader["xPCompName"] != null)
                        {
                            rate.xPCompName = reader["xPCompName"].ToString();
                        }
                        if (reader["xCResID"] != null)
                        {
                            rate.xCResID = reader["xCResID"].ToString();
                        }
                        if (reader["xCCompName"] != null)
                        {
                            rate.xCCompName = reader["xCCompName"].ToString();
                        }
                        // Quantity and sequence number are tested against DBNull.Value, so a NULL
                        // keeps the record's default instead of making Convert throw.
                        if (reader["xQuantity"] != DBNull.Value)
                        {
                            // Parsed back from its text form in the current culture, the same
                            // culture ToString used to produce that text.
                            rate.xQuantity = Convert.ToDouble(reader["xQuantity"].ToString());
                        }
                        if (reader["xSeqNo"] != DBNull.Value)
                        {
                            rate.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());
                        }
                        rateList_.Add(rate);
                    }
                }

                int xR = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                mWS.GetUsedRange().Clear();

                // The header has two more columns than the record has fields: columns 3 and 6 hold
                // looked-up names, so xPCompName moves to column 4 and xCCompName to column 7. The
                // loop below writes to these same positions.
                Row r0 = mWS.Rows[0];
                r0[0].Value = "xxID";
                r0[1].Value = "xVerID";

                r0[2].Value = "xPResID";
                r0[3].Value = "xPRes Name";
                r0[4].Value = "xPCompName";
                r0[5].Value = "xCResID";
                r0[6].Value = "xCRes Name";
                r0[7].Value = "xCCompName";
                r0[8].Value = "xQuantity";
                r0[9].Value = "xSeqNo";
                mWS.FreezeRows(0);

                for (int i = 0; i < rateList_.Count; i++)
                {
                    xR = xR + 1;
                    Row r = mWS.Rows[xR];
                    r[0].Value = rateList_[i].xxID;
                    r[1].Value = rateList_[i].xVerID;

                    r[2].Value = rateList_[i].xPResID;
                    // Only a placeholder, because the out argument of xGetByID replaces it on
                    // every call.
                    CQBClasses.Resource Resfind = new CQBClasses.Resource();
                    // When the id is found, column 3 shows that resource's xName. Otherwise it
                    // shows "-" in red, so unresolved parent ids stand out, and a NULL id, stored
                    // as an empty string, falls into that branch too if no resource has an empty
                    // id.
                    if (Resources.xGetByID(rateList_[i].xPResID, out Resfind))
                    {
                        r[3].Value = Resfind.xName;
                    }
                    else
                    {
                        r[3].Value = "-";
                        r[3].Font.Color = Color.Red;
                    }
                    r[4].Value = rateList_[i].xPCompName;
                    r[5].Value = rateList_[i].xCResID;
                    // The child id gets the same lookup. The red font stays on the cell until the
                    // next GetUsedRange().Clear().
                    if (Resources.xGetByID(rateList_[i].xCResID, out Resfind))
                    {
                        r[6].Value = Resfind.xName;
                    }
                    else
                    {
                        r[6].Value = "-";
                        r[6].Font.Color = Color.Red;
                    }
                    r[7].Value = rateList_[i].xCCompName;
                    // Quantity and sequence number go in as numbers in the last two columns.
                    r[8].Value = rateList_[i].xQuantity;
                    r[9].Value = rateList_[i].xSeqNo;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }

        /// <summary>
        /// Loads the IDC table into eighteen columns, one per record field, in the same order as
        /// the header.
        /// </summary>
        public static void PopMyBookIDC(SqlConnection DBConn, System.Windows.Forms.TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<DrareRel.MBIDC> rateList_ = new List<DrareRel.MBIDC>();
                SqlCommand SQLCommand_ = new SqlCommand("SELECT * FROM dbo.PTM_MyBookIDC", DBConn);
                SQLCommand_.CommandType = CommandType.Text;
                using (SqlDataReader reader = SQLCommand_.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.MBIDC rate = new DrareRel.MBIDC();

                        if (reader["xID"] != null)
                        {
                            rate.xID = reader["xID"].ToString();
                        }
                        if (reader["xCode"] != null)
                        {
                            rate.xCode = reader["xCode"].ToString();
                        }
                        if (reader["xDesc"] != null)
                        {
                            rate.xDesc = reader["xDesc"].ToString();
                        }
                        if (reader["xName"] != null)
                        {
                            rate.xName = reader["xName"].ToString();
                        }
                        if (reader["xUnitID"] != null)
                        {
                            rate.xUnitID = reader["xUnitID"].ToString();
                        }
                        if (reader["xIDCType"] != null)
                        {
                            rate.xIDCType = reader["xIDCType"].ToString();
                        }
                        // This column and xSeqNo and xRate are converted with a null test that
                        // never fails. A NULL here therefore reaches Convert as an empty string,
                        // throws FormatException, and the catch returns before the sheet is
                        // cleared.
                        if (reader["xIDCTypeValue"] != null)
                        {
                            rate.xIDCTypeValue = Convert.ToDouble(reader["xIDCTypeValue"].ToString());
                        }
                        // Whole-number text such as "7" becomes 7. Decimal text such as "7.5"
                        // throws and ends the load in the same way.
                        if (reader["xSeqNo"] != null)
                        {
                            rate.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString());
                        }
                        if (reader["xV1"] != null)
                        {
                            rate.xV1 = reader["xV1"].ToString();
                        }
                        if (reader["xV2"] != null)
                        {
                            rate.xV2 = reader["xV2"].ToString();
                        }
                        if (reader["xV3"] != null)
                        {
                            rate.xV3 = reader["xV3"].ToString();
                        }
                        // A NULL rate takes the same path as a NULL xIDCTypeValue, and the sheet
                        // keeps its previous contents.
                        if (reader["xRate"] != null)
                        {
                            rate.xRate = Convert.ToDouble(reader["xRate"].ToString());
                        }
                        if (reader["xV11"] != null)
                        {
                            rate.xV11 = reader["xV11"].ToString();
                        }
                        if (reader["xV12"] != null)
                        {
                            rate.xV12 = reader["xV12"].ToString();
                        }
                        if (reader["xV13"] != null)
                        {
                            rate.xV13 = reader["xV13"].ToString();
                        }
                        if (reader["xV14"] != null)
                        {
                            rate.xV14 = reader["xV14"].ToString();
                        }
                        if (reader["xV15"] != null)
                        {
                            rate.xV15 = reader["xV15"].ToString();
                        }
                        if (reader["xV16"] != null)
                        {
                            rate.xV16 = reader["xV16"].ToString();
                        }

                        rateList_.Add(rate);
                    }
                }

                // Row counter for the writes below; the first record lands on row 1, under the
                // header.
                int xR = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                mWS.GetUsedRange().Clear();

                // Header labels are the database column names. Numeric fields are written as
                // numbers and the rest as text.
                Row r0 = mWS.Rows[0];
                r0[0].Value = "xID";
                r0[1].Value = "xCode";
                r0[2].Value = "xDesc";
                r0[3].Value = "xName";
                r0[4].Value = "xUnitID";
                r0[5].Value = "xIDCType";
                r0[6].Value = "xIDCTypeValue";
                r0[7].Value = "xSeqNo";
                r0[8].Value = "xV1";
                r0[9].Value = "xV2";
                r0[10].Value = "xV3";
                r0[11].Value = "xRate";
                r0[12].Value = "xV11";
                r0[13].Value = "xV12";
                r0[14].Value = "xV13";
                r0[15].Value = "xV14";
                r0[16].Value = "xV15";
                r0[17].Value = "xV16";
                mWS.FreezeRows(0);

                // Record i fills row i + 1 across columns 0 to 17. The column indexes must stay in
                // line with the header labels above.
                for (int i = 0; i < rateList_.Count; i++)
                {
                    xR = xR + 1;
                    Row r = mWS.Rows[xR];
                    r[0].Value = rateList_[i].xID;
                    r[1].Value = rateList_[i].xCode;
                    r[2].Value = rateList_[i].xDesc;
                    r[3].Value = rateList_[i].xName;
                    r[4].Value = rateList_[i].xUnitID;
                    r[5].Value = rateList_[i].xIDCType;
                    r[6].Value = rateList_[i].xIDCTypeValue;
                    r[7].Value = rateList_[i].xSeqNo;
                    r[8].Value = rateList_[i].xV1;
                    r[9].Value = rateList_[i].xV2;
                    r[10].Value = rateList_[i].xV3;
                    r[11].Value = rateList_[i].xRate;
                    r[12].Value = rateList_[i].xV11;
                    r[13].Value = rateList_[i].xV12;
                    r[14].Value = rateList_[i].xV13;
                    r[15].Value = rateList_[i].xV14;
                    r[16].Value = rateList_[i].xV15;
                    r[17].Value = rateList_[i].xV16;
                }
            }
            catch
            {
                // Any exception raised while the cells are being written leaves the rows already
                // written on the sheet. The finally block below still ends the document update.
                return;
            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
    }
}
