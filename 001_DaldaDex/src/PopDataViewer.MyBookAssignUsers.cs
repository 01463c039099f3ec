/*
 * Each of the six static methods copies one whole dbo.PTM_MyBook table into the given DevExpress
 * worksheet, replacing whatever the sheet held before. All six follow the same path. A SELECT *
 * reads every row into a list of typed records and closes the reader. Then, inside one
 * BeginUpdate/EndUpdate batch on the control's document, the method clears the used range, writes
 * the column names into row 0, freezes that row and writes record p into row p + 1. The methods
 * share no state. Each needs an already open connection and ends quietly on any exception.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using System.Data.SqlTypes;
using System.Dynamic;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Resources;
using System.Security.Policy;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Xsl;
using static DaldaDex.PopData;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Loads every row of dbo.PTM_MyBookAssignments into mWS as 14 columns under a header row.
        /// SpSh supplies the document whose updates are batched while the sheet is rewritten.
        /// </summary>
        public static void PopMyBookAssignments(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Records whether BeginUpdate has run, so the finally block calls EndUpdate only when
            // a matching BeginUpdate happened. A failure while querying or reading skips both
            // calls.
            bool updating = false;
            try
            {
                // Rows are buffered here and the reader is closed before the sheet is touched. If
                // the query or a conversion fails, the catch is reached before the clear, so the
                // sheet keeps its previous contents.
                List<MBAssignment> objfinalList = new List<MBAssignment>();
                SqlCommand cmdGetProj = new SqlCommand("SELECT * FROM dbo.PTM_MyBookAssignments", DBConn);
                cmdGetProj.CommandType = System.Data.CommandType.Text;
                // ExecuteReader needs DBConn to be open already. A closed connection throws at
                // this point and the method returns with the sheet unchanged.
                using (SqlDataReader dr = cmdGetProj.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MBAssignment objList = new MBAssignment();
                        if (dr["xTaskCode"] != null) { objList.xTaskCode = dr["xTaskCode"].ToString(); }
                        if (dr["xID15"] != null) { objList.xID15 = dr["xID15"].ToString(); }
                        if (dr["xTypeID"] != null) { objList.xTypeID = dr["xTypeID"].ToString(); }
                        if (dr["xDesc"] != null) { objList.xDesc = dr["xDesc"].ToString(); }
                        if (dr["xTargetDate"] != null) { objList.xTargetDate = dr["xTargetDate"].ToString(); }
                        if (dr["xAssignedBy"] != null) { objList.xAssignedBy = dr["xAssignedBy"].ToString(); }
                        if (dr["xAssignedTo1"] != null) { objList.xAssignedTo1 = dr["xAssignedTo1"].ToString(); }
                        if (dr["xAssignedTo2"] != null) { objList.xAssignedTo2 = dr["xAssignedTo2"].ToString(); }
                        if (dr["xAssignedTo3"] != null) { objList.xAssignedTo3 = dr["xAssignedTo3"].ToString(); }
                        if (dr["xStatus"] != null) { objList.xStatus = dr["xStatus"].ToString(); }
                        if (dr["xCompletionRemark"] != null) { objList.xCompletionRemark = dr["xCompletionRemark"].ToString(); }
                        if (dr["xCompletionDate"] != null) { objList.xCompletionDate = dr["xCompletionDate"].ToString(); }
                        // A NULL sequence number is skipped and the record keeps its own default.
                        // Otherwise the value goes through its text form, so 7 becomes "7" and
                        // then 7 again. Text that is not an integer throws, which ends the load
                        // through the catch.
                        if (dr["xSeqNo"] != DBNull.Value) { objList.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString()); }
                        if (dr["xTimestamp"] != null) { objList.xTimestamp = dr["xTimestamp"].ToString(); }
                        objfinalList.Add(objList);
                    }
                }
                int RowNo = 0;
                // Batching the document makes the clear and every cell write below count as one
                // update of the control, rather than one update per cell.
                SpSh.Document.BeginUpdate();
                updating = true;

                // Clearing the used range first removes rows left by an earlier, longer load. If
                // the sheet held 10 records and the table now has 4, rows 5 to 10 would otherwise
                // remain under the new data.
                mWS.GetUsedRange().Clear();
                // Row 0 holds headers named after the table columns. The column indexes 0 to 13
                // here must line up with the same indexes in the data loop below.
                Row hRow = mWS.Rows[RowNo];
                hRow[0].Value = "xTaskCode";
                hRow[1].Value = "xID15";
                hRow[2].Value = "xTypeID";
                hRow[3].Value = "xDesc";
                hRow[4].Value = "xTargetDate";
                hRow[5].Value = "xAssignedBy";
                hRow[6].Value = "xAssignedTo1";
                hRow[7].Value = "xAssignedTo2";
                hRow[8].Value = "xAssignedTo3";
                hRow[9].Value = "xStatus";
                hRow[10].Value = "xCompletionRemark";
                hRow[11].Value = "xCompletionDate";
                hRow[12].Value = "xSeqNo";
                hRow[13].Value = "xTimestamp";
                // RowNo is still 0 here, so this keeps the header row fixed while the data rows
                // scroll beneath it.
                mWS.FreezeRows(RowNo);

                for (int p = 0; p < objfinalList.Count; p++)
                {
                    // Incrementing before the write puts record p at row p + 1, so three records
                    // land in rows 1, 2 and 3 under the header. With no records the loop never
                    // runs and only the header remains.
                    RowNo = RowNo + 1;
                    Row dRow = mWS.Rows[RowNo];
                    dRow[0].Value = objfinalList[p].xTaskCode;
                    dRow[1].Value = objfinalList[p].xID15;
                    dRow[2].Value = objfinalList[p].xTypeID;
                    dRow[3].Value = objfinalList[p].xDesc;
                    dRow[4].Value = objfinalList[p].xTargetDate;
                    dRow[5].Value = objfinalList[p].xAssignedBy;
                    dRow[6].Value = objfinalList[p].xAssignedTo1;
                    dRow[7].Value = objfinalList[p].xAssignedTo2;
                    dRow[8].Value = objfinalList[p].xAssignedTo3;
                    dRow[9].Value = objfinalList[p].xStatus;
                    dRow[10].Value = objfinalList[p].xCompletionRemark;
                    dRow[11].Value = objfinalList[p].xCompletionDate;
                    dRow[12].Value = objfinalList[p].xSeqNo;
                    dRow[13].Value = objfinalList[p].xTimestamp;
                }
            }
            catch
            {
            }
            finally
            {
                // The finally block runs whether the write finished or failed partway. After a
                // mid-write failure, the rows written so far stay on the sheet, because the old
                // contents were already cleared.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Loads every row of dbo.PTM_MyBookAssignRemarks into mWS as six columns, following the
        /// same read-then-write order as the assignments loader above.
        /// </summary>
        public static void PopMyBookAssignRemarks(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                // The records are fully read before BeginUpdate, so a failed query leaves the
                // sheet's earlier contents in place.
                List<MBAssignRemark> objfinalList = new List<MBAssignRemark>();
                SqlCommand cmdGetProj = new SqlCommand("SELECT * FROM dbo.PTM_MyBookAssignRemarks", DBConn);
                cmdGetProj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmdGetProj.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MBAssignRemark objList = new MBAssignRemark();
                        if (dr["xID18"] != null) { objList.xID18 = dr["xID18"].ToString(); }
                        if (dr["xDate"] != null) { objList.xDate = dr["xDate"].ToString(); }
                        if (dr["xBy"] != null) { objList.xBy = dr["xBy"].ToString(); }
                        if (dr["xRemark"] != null) { objList.xRemark = dr["xRemark"].ToString(); }
                        // A NULL xSeqNo is skipped and keeps the record's default. A non-integer
                        // value throws and stops the whole load silently.
                        if (dr["xSeqNo"] != DBNull.Value) { objList.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString()); }
                        if (dr["xTimestamp"] != null) { objList.xTimestamp = dr["xTimestamp"].ToString(); }
                        objfinalList.Add(objList);
                    }
                }
                int RowNo = 0;
                SpSh.Document.BeginUpdate();
                updating = true;

                // Removes everything from the previous load, so no stale remark rows survive below
                // a shorter result.
                mWS.GetUsedRange().Clear();
                Row hRow = mWS.Rows[RowNo];
                hRow[0].Value = "xID18";
                hRow[1].Value = "xDate";
                hRow[2].Value = "xBy";
                hRow[3].Value = "xRemark";
                hRow[4].Value = "xSeqNo";
                hRow[5].Value = "xTimestamp";
                // This freezes the header row while it is still row 0.
                mWS.FreezeRows(RowNo);

                for (int p = 0; p < objfinalList.Count; p++)
                {
                    // Remark p goes to row p + 1. For example, the fifth remark (p = 4) lands in
                    // row 5.
                    RowNo = RowNo + 1;
                    Row dRow = mWS.Rows[RowNo];
                    dRow[0].Value = objfinalList[p].xID18;
                    dRow[1].Value = objfinalList[p].xDate;
                    dRow[2].Value = objfinalList[p].xBy;
                    dRow[3].Value = objfinalList[p].xRemark;
                    dRow[4].Value = objfinalList[p].xSeqNo;
                    dRow[5].Value = objfinalList[p].xTimestamp;
                }
            }
            catch
            {
            }
            finally
            {
                // EndUpdate is paired with the BeginUpdate above, and runs only if that call was
                // reached.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Loads every row of dbo.PTM_MyBookRelDate into mWS as five columns: the release date,
        /// start and end timestamps, user and remark.
        /// </summary>
        public static void PopMyBookRelDate(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<MBRelDate> objfinalList = new List<MBRelDate>();
                SqlCommand cmdGetProj = new SqlCommand("SELECT * FROM dbo.PTM_MyBookRelDate", DBConn);
                cmdGetProj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmdGetProj.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MBRelDate objList = new MBRelDate();
                        // The database column xRelDate is stored in the record's xDate member. Row
                        // 0 still labels column 0 "xRelDate", and the loop writes xDate back into
                        // column 0, so the sheet header matches the database column name.
                        if (dr["xRelDate"] != null) { objList.xDate = dr["xRelDate"].ToString(); }
                        if (dr["xStartTimestamp"] != null) { objList.xStartTimestamp = dr["xStartTimestamp"].ToString(); }
                        if (dr["xEndTimestamp"] != null) { objList.xEndTimestamp = dr["xEndTimestamp"].ToString(); }
                        if (dr["xUserID"] != null) { objList.xUserID = dr["xUserID"].ToString(); }
                        if (dr["xRemark"] != null) { objList.xRemark = dr["xRemark"].ToString(); }
                        objfinalList.Add(objList);
                    }
                }
                int RowNo = 0;
                SpSh.Document.BeginUpdate();
                updating = true;

                // The sheet is cleared only after the reader has been fully consumed, so a read
                // failure never leaves the sheet empty.
                mWS.GetUsedRange().Clear();
                Row hRow = mWS.Rows[RowNo];
                hRow[0].Value = "xRelDate";
                hRow[1].Value = "xStartTimestamp";
                hRow[2].Value = "xEndTimestamp";
                hRow[3].Value = "xUserID";
                hRow[4].Value = "xRemark";
                // The header row stays visible while the release entries scroll.
                mWS.FreezeRows(RowNo);

                for (int p = 0; p < objfinalList.Count; p++)
                {
                    // Each entry is written one row below the previous one, starting at row 1
                    // directly under the header.
                    RowNo = RowNo + 1;
                    Row dRow = mWS.Rows[RowNo];
                    dRow[0].Value = objfinalList[p].xDate;
                    dRow[1].Value = objfinalList[p].xStartTimestamp;
                    dRow[2].Value = objfinalList[p].xEndTimestamp;
                    dRow[3].Value = objfinalList[p].xUserID;
                    dRow[4].Value = objfinalList[p].xRemark;
                }
            }
            catch
            {
            }
            finally
            {
                // Balances the BeginUpdate above. If the reader failed, updating is still false
                // and no EndUpdate call is made.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Loads every row of dbo.PTM_MyBookMoAppPrjUser into mWS as two columns, one project and
        /// user pair per row.
        /// </summary>
        public static void PopMyBookMoAppPrjUser(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {            
            bool updating = false;
            try
            {
                // Holds all pairs in read order. No sorting or duplicate removal is done, so
                // duplicate pairs in the table appear as duplicate rows.
                List<MBMoAppPrjUser> objfinalList = new List<MBMoAppPrjUser>();
                SqlCommand cmdGetProj = new SqlCommand("SELECT * FROM dbo.PTM_MyBookMoAppPrjUser", DBConn);
                cmdGetProj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmdGetProj.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MBMoAppPrjUser objList = new MBMoAppPrjUser();
                        if (dr["xPrjID"] != null) { objList.xPrjID = dr["xPrjID"].ToString(); }
                        if (dr["xUserID"] != null) { objList.xUserID = dr["xUserID"].ToString(); }
                        objfinalList.Add(objList);
                    }
                }
                int RowNo = 0;
                SpSh.Document.BeginUpdate();
                updating = true;

                // Clears the used range, which removes any wider or longer layout that an earlier
                // load left on the same worksheet.
                mWS.GetUsedRange().Clear();
                Row hRow = mWS.Rows[RowNo];
                hRow[0].Value = "xPrjID";
                hRow[1].Value = "xUserID";
                // The header row is frozen at row 0 before any data is written.
                mWS.FreezeRows(RowNo);

                for (int p = 0; p < objfinalList.Count; p++)
                {
                    // Pair p goes to row p + 1, column 0 for the project and column 1 for the
                    // user.
                    RowNo = RowNo + 1;
                    Row dRow = mWS.Rows[RowNo];
                    dRow[0].Value = objfinalList[p].xPrjID;
                    dRow[1].Value = objfinalList[p].xUserID;
                }
            }
            catch
            {
            }
            finally
            {
                // Closes the batch opened before the clear, whether or not every pair was written.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Loads every row of dbo.PTM_MyBookProject into mWS as five columns: id, name,
        /// description, code and sequence number.
        /// </summary>
        public static void PopMyBookProject(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<MBProject> objfinalList = new List<MBProject>();
                SqlCommand cmdGetProj = new SqlCommand("SELECT * FROM dbo.PTM_MyBookProject", DBConn);
                cmdGetProj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmdGetProj.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MBProject objList = new MBProject();
                        if (dr["xID"] != null) { objList.xID = dr["xID"].ToString(); }
                        if (dr["xName"] != null) { objList.xName = dr["xName"].ToString(); }
                        if (dr["xDesc"] != null) { objList.xDesc = dr["xDesc"].ToString(); }
                        if (dr["xCode"] != null) { objList.xCode = dr["xCode"].ToString(); }
                        // As in the other loaders, xSeqNo is parsed from its text form only when
                        // it is not NULL. For example, 12 becomes "12" and then 12.
                        if (dr["xSeqNo"] != DBNull.Value) { objList.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString()); }
                        objfinalList.Add(objList);
                    }
                }
                int RowNo = 0;
                SpSh.Document.BeginUpdate();
                updating = true;

                // Wipes the previous contents so the sheet holds exactly the current project rows
                // plus the header.
                mWS.GetUsedRange().Clear();
                Row hRow = mWS.Rows[RowNo];
                hRow[0].Value = "xID";
                hRow[1].Value = "xName";
                hRow[2].Value = "xDesc";
                hRow[3].Value = "xCode";
                hRow[4].Value = "xSeqNo";
                mWS.FreezeRows(RowNo);

                for (int p = 0; p < objfinalList.Count; p++)
                {
                    // RowNo advances before each write, so the project at list index p sits in
                    // sheet row p + 1.
                    RowNo = RowNo + 1;
                    Row dRow = mWS.Rows[RowNo];
                    dRow[0].Value = objfinalList[p].xID;
                    dRow[1].Value = objfinalList[p].xName;
                    dRow[2].Value = objfinalList[p].xDesc;
                    dRow[3].Value = objfinalList[p].xCode;
                    dRow[4].Value = objfinalList[p].xSeqNo;
                }
            }
            catch
            {
            }
            finally
            {
                // Closes the update batch. An exception during the writes is already swallowed by
                // the empty catch above.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Loads every row of dbo.PTM_MyBookUser into mWS as ten columns, with every stored field
        /// written to its own column.
        /// </summary>
        public static void PopMyBookUser(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updating = false;
            try
            {
                // All users are read into this list before the sheet is changed, so a query
                // failure leaves the sheet as it was.
                List<MBUser> objfinalList = new List<MBUser>();
                SqlCommand cmdGetProj = new SqlCommand("SELECT * FROM dbo.PTM_MyBookUser", DBConn);
                cmdGetProj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader dr = cmdGetProj.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MBUser objList = new MBUser();
                        if (dr["xID"] != null) { objList.xID = dr["xID"].ToString(); }
                        if (dr["xName"] != null) { objList.xName = dr["xName"].ToString(); }
                        if (dr["xPassword"] != null) { objList.xPassword = dr["xPassword"].ToString(); }
                        if (dr["xEmailID1"] != null) { objList.xEmailID1 = dr["xEmailID1"].ToString(); }
                        if (dr["xEmailID2"] != null) { objList.xEmailID2 = dr["xEmailID2"].ToString(); }
                        if (dr["xIMEINo1"] != null) { objList.xIMEINo1 = dr["xIMEINo1"].ToString(); }
                        if (dr["xIMEINo2"] != null) { objList.xIMEINo2 = dr["xIMEINo2"].ToString(); }
                        if (dr["xMobileNo1"] != null) { objList.xMobileNo1 = dr["xMobileNo1"].ToString(); }
                        if (dr["xMobileNo2"] != null) { objList.xMobileNo2 = dr["xMobileNo2"].ToString(); }
                        // xIsLive is parsed through its text with Convert.ToInt16, so "1" becomes
                        // 1. A NULL is skipped, and text outside the short range throws and ends
                        // the load.
                        if (dr["xIsLive"] != DBNull.Value) { objList.xIsLive = Convert.ToInt16(dr["xIsLive"].ToString()); }
                        objfinalList.Add(objList);
                    }
                }
                int RowNo = 0;
                SpSh.Document.BeginUpdate();
                updating = true;

                // Removes rows from any earlier load, so the sheet lists only the users returned
                // now.
                mWS.GetUsedRange().Clear();
                Row hRow = mWS.Rows[RowNo];
                hRow[0].Value = "xID";
                hRow[1].Value = "xName";
                hRow[2].Value = "xPassword";
                hRow[3].Value = "xEmailID1";
                hRow[4].Value = "xEmailID2";
                hRow[5].Value = "xIMEINo1";
                hRow[6].Value = "xIMEINo2";
                hRow[7].Value = "xMobileNo1";
                hRow[8].Value = "xMobileNo2";
                hRow[9].Value = "xIsLive";
                // The header row stays in view while scrolling through the user rows.
                mWS.FreezeRows(RowNo);

                for (int p = 0; p < objfinalList.Count; p++)
                {
                    // User p is placed in row p + 1, directly below the previous user.
                    RowNo = RowNo + 1;
                    Row dRow = mWS.Rows[RowNo];
                    dRow[0].Value = objfinalList[p].xID;
                    dRow[1].Value = objfinalList[p].xName;
                    dRow[2].Value = objfinalList[p].xPassword;
                    dRow[3].Value = objfinalList[p].xEmailID1;
                    dRow[4].Value = objfinalList[p].xEmailID2;
                    dRow[5].Value = objfinalList[p].xIMEINo1;
                    dRow[6].Value = objfinalList[p].xIMEINo2;
                    dRow[7].Value = objfinalList[p].xMobileNo1;
                    dRow[8].Value = objfinalList[p].xMobileNo2;
                    // The stored short is widened to int before it goes into the cell, so the
                    // column holds a number such as 1 rather than text.
                    dRow[9].Value = (int)objfinalList[p].xIsLive;
                }
            }
            catch
            {
            }
            finally
            {
                // Ends the batch started before the clear, so the control redraws once with
                // whatever rows were written.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
    }
}
