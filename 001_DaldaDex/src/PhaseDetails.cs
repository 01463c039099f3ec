/*
 * Holds phase detail rows in the static list mLst and mirrors them to the table
 * dbo.PTM_PrjPhaseDetail; each row carries a column code, name, type, value and sequence number.
 * DownLoad fills the list from the table, and UpLoad replaces the whole table with the list inside
 * one transaction. UpLoadSingle and xDelete change the row keyed by ID and column code in both
 * places; xDelForPhase changes the rows matching one ID. The WinForms handlers move data between
 * controls and the list, and xPopSpSh shows one phase's twenty slots, V1 to V20, on a spreadsheet.
 * xWriteToFile and xReadFile round-trip the list through a CSV file, which xReadFile then uploads;
 * lookups by phase compare the first six characters of xID with a phase ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Data;

namespace DaldaDex
{
    public class PhaseDetails
    {
        /// <summary>
        /// Shared cache used by every method here. DownLoad, AddRange and xReadFile replace its
        /// contents, and UpLoad writes it back as the full table, so anything missing from it is
        /// deleted from the table on the next full upload.
        /// </summary>
        public static List<CQBClasses.PhaseDetail> mLst = new List<CQBClasses.PhaseDetail>();

        #region DBMethod
        /// <summary>
        /// Runs one parameterised statement, opening the connection first if it is closed, and
        /// leaves the connection open afterwards. Any exception, from opening or from executing,
        /// becomes a false return, so callers learn only success or failure, not the error.
        /// </summary>
        private static bool xExeNonQuery(SqlConnection DBConn, string SQL, List<SqlParameter> xParams)
        {
            try
            {
                if (DBConn.State == ConnectionState.Closed)
                {
                    DBConn.Open();
                }

                using (SqlCommand xCmd = new SqlCommand(SQL, DBConn))
                {
                    xCmd.CommandType = CommandType.Text;
                    xCmd.Parameters.AddRange(xParams.ToArray());
                    xCmd.ExecuteNonQuery();
                }

                return true;
            }
            catch
            { return false; }
        }

        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.PhaseDetail> xLst)
        {
            try
            {
                int i1 = 0;
                int xBatch = 0;

                // Taken once, so every row of every batch in this call gets the same xTimeStamp.
                String cTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                // The do-while test uses the last i1 of the batch. With 250 rows, batches end at
                // i1 = 99, 199 and 299; the third batch writes rows 200 to 249, then 299 < 250
                // fails and the loop stops. With exactly 100 rows a second batch runs and finds
                // nothing, so xFound stays false and no statement is sent.
                do
                {
                    bool xFound = false;

                    StringBuilder TSB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();

                    for (int i = 0; i < 100; i++)
                    {
                        // Absolute index into xLst: batch 2, slot 5 gives 205.
                        i1 = ((xBatch * 100) + i);

                        if (i1 < xLst.Count)
                        {
                            TSB.Append(",(@ID" + i + ",@SeqNo" + i + ",@Name" + i + ",@Type" + i + ",@Value" + i + ",@ColName" + i + ",@Desc" + i + ",@UserId,@TimeStamp)");

                            // Null strings reach the database as empty strings, not NULL.
                            xParams.Add(new SqlParameter("@ID" + i, (object)xLst[i1].xID ?? ""));
                            xParams.Add(new SqlParameter("@SeqNo" + i, xLst[i1].xSeqNo));
                            xParams.Add(new SqlParameter("@Name" + i, (object)xLst[i1].xName ?? ""));
                            xParams.Add(new SqlParameter("@Type" + i, (object)xLst[i1].xType ?? ""));
                            xParams.Add(new SqlParameter("@Value" + i, (object)xLst[i1].xValue ?? ""));
                            xParams.Add(new SqlParameter("@ColName" + i, (object)xLst[i1].xColName ?? ""));
                            xParams.Add(new SqlParameter("@Desc" + i, (object)xLst[i1].xDesc ?? ""));

                            xFound = true;
                        }
                    }
                    ++xBatch;

                    if (xFound)
                    {
                        xParams.Add(new SqlParameter("@UserId", (object)CQBClasses.GVar.ConnString.UserID ?? ""));
                        xParams.Add(new SqlParameter("@TimeStamp", cTimeStamp));

                        // Each tuple is appended with a leading comma, and Substring(1) drops the
                        // first one, giving "VALUES(@ID0,…),(@ID1,…)".
                        string SQL = "INSERT INTO dbo.PTM_PrjPhaseDetail (xID,xSeqNo,xName,xType,xValue,xColName,xDesc,xUserId,xTimeStamp) VALUES" +
                               TSB.ToString().Substring(1);

                        // A batch that fails stops the upload, and the method returns false.
                        if (!xExeNonQuery(DBConn, SQL, xParams)) { return false; }
                    }
                }
                while (i1 < xLst.Count);
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Maps each reader row to a PhaseDetail, trimming every column read as text. If any row
        /// fails, for example an xSeqNo that Convert.ToInt32 cannot parse or a missing column, the
        /// rows already read are dropped and an empty list is returned.
        /// </summary>
        public static List<CQBClasses.PhaseDetail> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.PhaseDetail> xLst = new List<CQBClasses.PhaseDetail>();
                CQBClasses.PhaseDetail xBc;
                while (oReader.Read())
                {
                    xBc = new CQBClasses.PhaseDetail();
                    xBc.xID = oReader["xID"].ToString().Trim();
                    xBc.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xBc.xName = oReader["xName"].ToString().Trim();
                    xBc.xType = oReader["xType"].ToString().Trim();
                    xBc.xValue = oReader["xValue"].ToString().Trim();
                    xBc.xColName = oReader["xColName"].ToString().Trim();
                    xBc.xDesc = oReader["xDesc"].ToString().Trim();
                    xLst.Add(xBc);
                }
                return xLst;
            }
            catch
            { return new List<CQBClasses.PhaseDetail>(); }
        }

        /// <summary>
        /// Replaces the whole table with the cache. The delete and the inserts run in one
        /// transaction, so if the inserts fail the stored rows are kept.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // Empties the table, so after commit it holds exactly the rows in mLst.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhaseDetail");

                bool xDone = ActualDBUpLoad (DBConn, mLst);
                // Commit or rollback is chosen from the insert result alone.
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
 
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Treats xID plus xColName as the key: the cached row and the stored row with that key are
        /// replaced by T. The cache changes first, so it holds T even if the database calls fail.
        /// The delete's result is not checked, and the return value reports only the insert.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, CQBClasses.PhaseDetail T)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == T.xID && p.xColName == T.xColName);

                mLst.Add(T);

                xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhaseDetail WHERE xID = @ID AND xColName = @ColName",
                             new List<SqlParameter> { new SqlParameter("@ID", (object)T.xID ?? ""), new SqlParameter("@ColName", (object)T.xColName ?? "") });

                return ActualDBUpLoad(DBConn, new List<CQBClasses.PhaseDetail> { T });
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Reloads the cache from the table. The list is cleared first, so if the query fails the
        /// cache is left empty or partly filled, and the error is swallowed.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();

                // Unlike xExeNonQuery, this path does not open a closed connection, and
                // ExecuteReader throws on one, so DBConn must already be open.
                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjPhaseDetail", DBConn);
                xCmd.CommandType = CommandType.Text;

                using (SqlDataReader oReader = xCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                // Rows with the column codes "Qty" and "KMtrTo" are dropped from the cache only.
                // The table keeps them until the next UpLoad, which rewrites the table from the
                // cache and so removes them.
                mLst.RemoveAll(p => p.xColName == "Qty");
                mLst.RemoveAll(p => p.xColName == "KMtrTo");

            }
            catch
            { }
        }

        /// <summary>
        /// Copies back the rows that dbo.xDel_PTM_PrjPhaseDetail holds under the given
        /// DelTimeStamp, keeping their original user and timestamp. xDesc is not in the column
        /// list, so it is not restored. The cache is not touched; call DownLoad afterwards to see
        /// the recovered rows.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string SQL = "INSERT INTO dbo.PTM_PrjPhaseDetail (xID,xSeqNo,xName,xType,xValue,xColName,xUserId,xTimeStamp)" +
                             "SELECT " +
                             "xID,xSeqNo,xName,xType,xValue,xColName,xUserId,xTimeStamp FROM dbo.xDel_PTM_PrjPhaseDetail WHERE DelTimeStamp = @DelTimeStamp";

                return xExeNonQuery(DBConn, SQL, new List<SqlParameter> { new SqlParameter("@DelTimeStamp", (object)xDelTimeStamp ?? "") });
            }
            catch
            { return false; }
        }

        #endregion


        #region Method

        /// <summary>
        /// Returns the cached details whose xID starts with the six-character phase ID, sorted by
        /// xSeqNo. Substring(0, 6) throws for an xID shorter than six characters, and the catch
        /// then returns an empty list for the whole call, not just for that row.
        /// </summary>
        public static List<CQBClasses.PhaseDetail> xGetList(string xPhID)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Substring(0, 6) == xPhID).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<CQBClasses.PhaseDetail>();
            }
        }

        /// <summary>
        /// ToList gives a new list, so callers can add or remove items without changing mLst; the
        /// PhaseDetail objects themselves are shared.
        /// </summary>
        public static List<CQBClasses.PhaseDetail> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.PhaseDetail>();
            }
        }

        /// <summary>
        /// Finds the first cached detail of the phase whose display name equals FieldName
        /// (case-sensitive) and returns its xValue. It returns "-" when nothing matches or the
        /// lookup throws.
        /// </summary>
        public static string xGetFieldValueFromName(string PhaseId, string FieldName)
        {
            try
            {
                CQBClasses.PhaseDetail xFind = mLst.Find(p => p.xID.Length > 3 && p.xID.Substring(0, 6) == PhaseId && p.xName == FieldName);

                if (xFind == null || xFind == null)
                {
                    return "-";
                }

                return xFind.xValue;
            }
            catch
            { return "-"; }
        }

        /// <summary>
        /// On a match, xPhDtl is the cached object itself, so changing it changes mLst. With no
        /// match, Find returns null and so does xPhDtl, not the empty PhaseDetail created at the
        /// start; that object survives only if the lookup throws.
        /// </summary>
        public static bool xGetByName(string PhaseId, string FieldName, out CQBClasses.PhaseDetail xPhDtl)
        {
            xPhDtl = new CQBClasses.PhaseDetail();
            try
            {
                xPhDtl = mLst.Find(p => p.xID.Length > 3 && p.xID.Substring(0, 6) == PhaseId && p.xName == FieldName);

                if (xPhDtl == null)
                {
                    return false;
                }

                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Same as xGetByName but matches on the column code, such as "V3", which is the key that
        /// saves and deletes use.
        /// </summary>
        public static bool xGetByColName(string PhaseId, string ColName, out CQBClasses.PhaseDetail xPhDtl)
        {
            xPhDtl = new CQBClasses.PhaseDetail();
            try
            {
                xPhDtl = mLst.Find(p => p.xID.Length > 3 && p.xID.Substring(0, 6) == PhaseId && p.xColName == ColName);

                if (xPhDtl == null)
                {
                    return false;
                }

                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Turns a stored value into display text by type. Text and Number pass through, Date goes
        /// through CalenderDays.DBToDotDate, Res SS becomes a resource name, and RPro SS and RProC
        /// SS become the processor's name or code. Other types, a failed processor lookup or an
        /// exception leave xTemp as "".
        /// </summary>
        public static void xGetPhDetails(string xType, string xValue, out string xTemp)
        {
            xTemp = "";
            try
            {
                if (xType == "Text" || xType == "Number")
                {
                    xTemp = xValue;
                }
                else if (xType == "Date")
                {
                    xTemp = CalenderDays.DBToDotDate(xValue);
                }
                else if (xType == "Res SS")
                {
                    xTemp = Resources.xGetNameFromID(xValue);
                }
                else if (xType == "RPro SS")
                {
                    CQBClasses.Processor xPR = new CQBClasses.Processor();
                    if (Processors.xGetByID(xValue, out xPR))
                    {
                        xTemp = xPR.xName;
                    }
                }
                else if (xType == "RProC SS")
                {
                    CQBClasses.Processor xPR = new CQBClasses.Processor();
                    if (Processors.xGetByID(xValue, out xPR))
                    {
                        xTemp = xPR.xCode;
                    }
                }
            }
            catch
            { }
        }

        #endregion

        #region Events

        /// <summary>
        /// Replaces the cache with xLst. A null connection makes the change cache-only; otherwise
        /// the whole table is rewritten and UpLoad's result is discarded.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.PhaseDetail> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if (DBConn == null)
                { 
                    return; 
                }

                UpLoad(DBConn);
                
            }
            catch
            { }

        }

        /// <summary>
        /// Adds or replaces the detail keyed by xID and xColName, then rewrites the whole table
        /// through UpLoad rather than a single row. An empty field name leaves everything
        /// unchanged.
        /// </summary>
        public static void xAddDirect(SqlConnection DBConn, string xID, int xSeqNo, string xFieldName, string xFieldDesc, string xFieldType, string xFieldValue, string xColName)
        {
            try
            {
                if (xFieldName == "")
                {
                    return;
                }

                mLst.RemoveAll(p => p.xID == xID && p.xColName == xColName);

                // Constructor argument order is ID, sequence, name, description, type, value,
                // column code; xReadFile uses the same order.
                CQBClasses.PhaseDetail xPhDtl = new CQBClasses.PhaseDetail(xID, xSeqNo, xFieldName, xFieldDesc, xFieldType, xFieldValue, xColName);

                mLst.Add(xPhDtl);

                UpLoad(DBConn);
            }
            catch
            { }
        }

        /// <summary>
        /// Saves the form's field into slot xColName of the phase. The column code must be "V"
        /// followed by a number from 1 to 20: "V5" passes, while "V0", "V21" and "v5" return
        /// silently. short.TryParse reads "05" as 5, so "V05" also passes and is stored as typed.
        /// </summary>
        public static void xSaveClick(SqlConnection DBConn, string xPhaseID, TextBox txtSeqNo, TextBox txtName, TextBox txtDesc, ComboBox cmbType, ComboBox cmbValue, TextBox txtColName)
        {
            try
            {
                string xColName = txtColName.Text;

                if (xColName.Substring(0, 1) != "V")
                {
                    return;
                }

                string value = xColName.Substring(1);

                short ik = 0;

                if (!short.TryParse(value, out ik))
                {
                    return;
                }

                if (ik < 1 || ik > 20)
                {
                    return;
                }

                CQBClasses.PhaseDetail xPH = new CQBClasses.PhaseDetail();

                // xValidationUpdate shows its own message box on failure, so this handler only
                // returns.
                if (!xValidationUpdate(xPhaseID, txtName, cmbType, cmbValue))
                {
                    return;
                }

                int xSeq = 0;
                int.TryParse(txtSeqNo.Text, out xSeq);

                // "-" is the stored value for types without a list selection, such as Text or
                // Date.
                string xVal = "-";

                if (cmbValue.SelectedItem != null)
                {
                    // The value combo holds KeyValuePair<string,string> items; the key, an ID, is
                    // stored and the display text is not.
                    xVal = ((KeyValuePair<string, string>)cmbValue.SelectedItem).Key;
                }

                xPH.xID = xPhaseID;
                xPH.xSeqNo = xSeq;
                xPH.xName = txtName.Text;
                xPH.xDesc = txtDesc.Text.Trim();
                if (xPH.xDesc == "")
                {
                    xPH.xDesc = xPH.xName;
                }
                xPH.xType = cmbType.Text;
                xPH.xValue = xVal;
                xPH.xColName = xColName;

                // The row is replaced in cache and table by xID plus xColName; the result is not
                // shown to the user.
                UpLoadSingle(DBConn, xPH);
            }
            catch
            { }

        }

        /// <summary>
        /// Checks only the type combo. A type must be picked, and a type outside the five
        /// free-entry ones (Text, Date, Time, Number, Header Text), that is RPro SS, RProC SS or
        /// Auto Gen No., also needs a value picked. Each failure shows an error box titled with the
        /// project caption and returns false.
        /// </summary>
        private static bool xValidationUpdate(string xPhaseId, TextBox txtFieldName, ComboBox cmbType, ComboBox cmbValue)
        {
            try
            {
                CQBClasses.PhaseDetail xPhDtl = mLst.Find(p => p.xName.ToLower() == txtFieldName.Text.ToLower() && p.xID == xPhaseId);

                if (cmbType.SelectedIndex == -1)
                {
                    MessageBox.Show("Select Field Type", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!(new List<string>() { "Text", "Date", "Time", "Number", "Header Text" }).Contains(cmbType.Text))
                {
                    if (cmbValue.SelectedIndex == -1)
                    {
                        string xSSType = "";

                        // Auto Gen No. needs a number series; the SS types need a processor type.
                        if (cmbType.Text == "Auto Gen No.")
                        {
                            xSSType = "Select Auto Gen Series.";
                        }

                        else
                        {
                            xSSType = "Select Type For Processor From SS List";
                        }

                        MessageBox.Show(xSSType, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Deletes the row keyed by phase ID and column code from the table, then from the cache.
        /// The cache entry is removed even if the database delete fails.
        /// </summary>
        public static void  xDelete(SqlConnection DBConn, string xPhaseID, string xColName)
        {
            try
            {
                xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhaseDetail WHERE xID = @ID AND  xColName = @ColName ",
                             new List<SqlParameter> { new SqlParameter("@ID", (object)xPhaseID ?? ""), new SqlParameter("@ColName", (object)xColName ?? "") });

                mLst.RemoveAll(p => p.xID == xPhaseID && p.xColName == xColName); 

            }
            catch
            { }
        }

        /// <summary>
        /// Reloads phases and details, then lists on the sheet every detail whose six-character
        /// prefix matches no phase from Phases.xGetList6. It drops those details from the cache and
        /// rewrites the table from the cache. DownLoad has already removed Qty and KMtrTo rows from
        /// the cache, so that upload deletes them from the table as well.
        /// </summary>
        public static void xDelGarbage(DevExpress.Spreadsheet.Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();

                // Header row 0 spans columns 0 to 7; only the first six cells get labels.
                var xRng = xWS.Range.FromLTRB(0, 0, 7, 0);

                xRng[0].Value = "ID";
                xRng[1].Value = "Phase";
                xRng[2].Value = "Type";
                xRng[3].Value = "Value";
                xRng[4].Value = "ColName";
                xRng[5].Value = "Remark";



                // Both reloads run before the comparison, so it is made against the current
                // database contents rather than earlier caches.
                Phases.DownLoad(dbConn);
                PhaseDetails.DownLoad(dbConn);

                List<string> xLst1 = Phases.xGetList6().Select(p => { return p.xID; }).ToList();

                // Collected before the RemoveAll below, so the sheet shows exactly the rows about
                // to be deleted.
                List<CQBClasses.PhaseDetail> xLstNull = mLst.FindAll(p => !xLst1.Contains(p.xID.Substring(0, 6)));

                PopInvalidPhaseDetail(xWS, xLstNull, "Invalid Phase");

                //In-Valid Phases
                mLst.RemoveAll(p => !xLst1.Contains(p.xID.Substring(0, 6)));

                UpLoad(dbConn);
            }
            catch
            { }
        }

        /// <summary>
        /// Appends one row per detail after the last used row, which is row 1 when only the header
        /// exists. Each row shows the phase name from Phases.xGetNameFromID and the given remark in
        /// column 5.
        /// </summary>
        private static void PopInvalidPhaseDetail(DevExpress.Spreadsheet.Worksheet xWS, List<CQBClasses.PhaseDetail> xLst, string xRemark)
        {
            try
            {
                int xStartRow = xWS.GetUsedRange().BottomRowIndex + 1;


                for (int i = 0; i < xLst.Count; i++)
                {
                    var xRng = xWS.Range.FromLTRB(0, xStartRow + i, 7, xStartRow + i);

                    xRng[0].Value = xLst[i].xID;
                    xRng[1].Value = Phases.xGetNameFromID(xLst[i].xID);
                    xRng[2].Value = xLst[i].xType;
                    xRng[3].Value = xLst[i].xValue;
                    xRng[4].Value = xLst[i].xColName;
                    xRng[5].Value = xRemark;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Deletes rows whose xID equals PhID6 exactly; unlike xGetList it does not match on a
        /// prefix. The cache is updated only when the database delete succeeds.
        /// </summary>
        public static void xDelForPhase(SqlConnection DBConn, string PhID6)
        {
            try
            {
                bool xRes = xExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjPhaseDetail WHERE xID = @ID  ",
                                         new List<SqlParameter> { new SqlParameter("@ID", (object)PhID6 ?? "") });

                if (!xRes)
                {
                    return;
                }

                mLst.RemoveAll(p => p.xID == PhID6);
                
            }
            catch
            { }
        }

        #endregion

        #region Excel

        /// <summary>
        /// Fills the active sheet with the selected phase's twenty slots, V1 to V20, one per row
        /// from row 1; empty slots show only the phase ID and column code. BeginUpdate is paired
        /// with EndUpdate in the finally block, so the workbook is released on every early return
        /// and on exceptions.
        /// </summary>
        public static void xPopSpSh(TreeView TVPhase, DevExpress.Spreadsheet.IWorkbook WB)
        {
            try
            {
                WB.BeginUpdate();

                if (TVPhase.SelectedNode == null)
                {
                    return;
                }
                // Level-0 nodes are not phases; only nodes below them carry a phase ID in Name.
                if (TVPhase.SelectedNode.Level == 0)
                {
                    return;
                }

                string xPhaseID = TVPhase.SelectedNode.Name;

                DevExpress.Spreadsheet.Worksheet WS = WB.Worksheets.ActiveWorksheet;

                WS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row Row = WS.Rows[0];
                Row.Font.Bold = true;
                // FreezeRows(0) keeps the header row in view while scrolling.
                WS.FreezeRows(0);

                Row[0].Value = "Phase ID";
                Row[1].Value = "Field ID";
                Row[2].Value = "Column Code";
                Row[3].Value = "Name";
                Row[4].Value = "Type";
                Row[5].Value = "Value";
                Row[6].Value = "Seq No";
                Row[7].Value = "Description";

                // Col Width
                {
                    WS.DefaultColumnWidth = 500;
                    WS.Columns[1].Width = 200;
                    WS.Columns[6].Width = 300;
                }
                // Col Width

                // Col Visible
                {
                    // The hidden columns keep the phase and field IDs on each row out of view.
                    WS.Columns[0].Visible = false; // For Phase ID
                    WS.Columns[1].Visible = false; // For Field ID
                }
                // Col Visible


                CQBClasses.Phase xPh = Phases.xGetByID(xPhaseID);

                // An unknown phase leaves the sheet with only its header row.
                if (xPh == null)
                {
                    return;
                }

                int IRow = 1;

                // xGetList matches on the six-character prefix, so details whose xID extends the
                // phase ID are included.
                List<CQBClasses.PhaseDetail> xLst = xGetList(xPh.xID);

                for (int i = 1; i <= 20; i++)
                {
                    Row = WS.Rows[IRow++];
                    Row[0].Value = xPh.xID;
                    Row[2].Value = "V" + i.ToString();

                    CQBClasses.PhaseDetail xPhDtl = xLst.Find(p => p.xColName == "V" + i.ToString());

                    if (xPhDtl != null)
                    {
                        Row[1].Value = xPhDtl.xID;
                        Row[3].Value = xPhDtl.xName;
                        Row[4].Value = xPhDtl.xType;

                        // Only the SS types and Auto Gen No. get a display value here; for other
                        // types the Value column stays blank.
                        if (xPhDtl.xType == "RPro SS" || xPhDtl.xType == "RProC SS")
                        {
                            Row[5].Value = SSs.GetNameFromID(xPhDtl.xValue);
                        }
                        else if (xPhDtl.xType == "Auto Gen No.")
                        {
                            string xTemp = "";
                            AutoGenNos.xGetPrefixFromID(xPhDtl.xValue, out xTemp);
                            Row[5].Value = xTemp;
                        }


                        Row[6].Value = xPhDtl.xSeqNo;
                        Row[7].Value = xPhDtl.xDesc;
                        // The description falls back to the name, as xSaveClick does when it
                        // stores an empty description.
                        if (xPhDtl.xDesc == "")
                        {
                            Row[7].Value = xPhDtl.xName;
                        }
                    }


                }

            }
            catch
            { }
            finally {
                WB.EndUpdate();
            }
            
        }

        #endregion


        #region Cls

        /// <summary>
        /// Refills the type combo from xGetListPhaseType. The item strings are the stored xType
        /// values, which xPopInRev selects by string.
        /// </summary>
        public static void xPopFieldType(ComboBox cmbType)
        {
            try
            {
                cmbType.Items.Clear();

                List<string> xLst = xGetListPhaseType();

                for (int i = 0; i < xLst.Count; i++)
                {
                    cmbType.Items.Add(xLst[i]);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads slot ColName of the phase into the edit controls. The controls are blanked first,
        /// so an empty slot shows a cleared form. xGetByColName yields null when nothing matches,
        /// which ends the method there.
        /// </summary>
        public static void xPopInRev(string PhaseId, string ColName, TextBox txtColName, TextBox txtName, TextBox txtSeqNo, TextBox txtFieldDesc, ComboBox cmbType, ComboBox cmbValue)
        {
            try
            {
                txtColName.Text = ColName;
                txtName.Text = "";
                txtFieldDesc.Text = "";
                cmbType.SelectedIndex = -1;
                cmbValue.SelectedIndex = -1;
                txtSeqNo.Text = "";

                CQBClasses.PhaseDetail xPhDtl = new CQBClasses.PhaseDetail();
 

                xGetByColName(PhaseId, ColName, out xPhDtl);

                if (xPhDtl == null)
                {
                    return;
                }

                txtName.Text = xPhDtl.xName;
                txtColName.Text = xPhDtl.xColName;
                txtFieldDesc.Text = xPhDtl.xDesc;
                cmbType.SelectedItem = xPhDtl.xType;

                if (xPhDtl.xType == "RProC SS" || xPhDtl.xType == "RPro SS")
                {
                    // SelectedItem matches only a combo item whose key and display text both equal
                    // this pair, because KeyValuePair compares by field values.
                    cmbValue.SelectedItem = new KeyValuePair<string, string>(xPhDtl.xValue, SSs.xGetNameFromID(xPhDtl.xValue));
                }
                else if (xPhDtl.xType == "Auto Gen No.")
                {
                    cmbValue.SelectedItem = new KeyValuePair<string, string>(xPhDtl.xValue, AutoGenNos.xGetByID(xPhDtl.xValue).xPrefix);
                }
                else
                {
                    // Free-entry types put the stored value into the combo text.
                    cmbValue.Text = xPhDtl.xValue;
                }

                txtSeqNo.Text = xPhDtl.xSeqNo.ToString();
            }
            catch (Exception exc)
            {
                throw exc.InnerException;
            }

        }

        /// <summary>
        /// The eight field types. The first four and Header Text need no value selection in
        /// xValidationUpdate.
        /// </summary>
        public static List<string> xGetListPhaseType()
        {
            try
            {
                return new List<string>() { "Text", "Number", "Date", "Time", "RPro SS", "RProC SS", "Header Text", "Auto Gen No." };
            }

            catch
            { return new List<string>(); }
        }

        #endregion


        #region Cls

        /// <summary>
        /// Writes the cached details of each phase from Phases.xGetList6 to a timestamped CSV in
        /// the data folder, sorted by xSeqNo within a phase. Details are matched by exact xID
        /// equality with the phase ID. The columns are the layout xReadFile expects: phase name,
        /// column code, name, type, value text, sequence, description. The file is opened with the
        /// shell when xOpen is true.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string xFileName = CQBClasses.GVar.Path.DataFile + "212_PhaseDetails-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StringBuilder T = new StringBuilder();

                T.AppendLine("Phase,Col Code,Name,Type,Value,SeqNo,Desc");

                List<CQBClasses.Phase> xLstPhase = Phases.xGetList6();

                for (int i = 0; i < xLstPhase.Count; i++)
                {
                    List<CQBClasses.PhaseDetail> xLst = mLst.FindAll(p => p.xID == xLstPhase[i].xID).OrderBy(p => p.xSeqNo).ToList();

                    for (int k = 0; k < xLst.Count; k++)
                    {
                        string xStr = xLstPhase[i].xName + "," + xLst[k].xColName + "," + xLst[k].xName + "," + xLst[k].xType;

                        // The stored value is an ID. The file gets the SS name or the Auto Gen
                        // prefix so that xReadFile can map it back, or "-" when no name is found
                        // or the type has no list value.
                        if (xLst[k].xType == "RPro SS" || xLst[k].xType == "RProC SS")
                        {
                            string xTemp = "-";
                            if (SSs.GetNameFromID(xLst[k].xValue, out xTemp))
                            {
                                xStr = xStr + "," + xTemp;
                            }
                            else
                            {
                                xStr += ",-";
                            }
                        }
                        else if (xLst[k].xType == "Auto Gen No.")
                        {
                            string xTemp = "-";
                            if (AutoGenNos.xGetPrefixFromID(xLst[k].xValue, out xTemp))
                            {
                                xStr = xStr + "," + xTemp;
                            }
                            else
                            {
                                xStr += ",-";
                            }
                        }
                        else
                        {
                            xStr += ",-";
                        }

                        T.AppendLine(xStr + "," + xLst[k].xSeqNo.ToString() + "," + xLst[k].xDesc);
                    }
                }

                // Close flushes and releases the file before the shell opens it.
                System.IO.StreamWriter TW = new System.IO.StreamWriter(xFileName);
                TW.Write(T);
                TW.Close();
                TW.Dispose();

                if (xOpen)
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
        /// Rebuilds the cache from a CSV in xWriteToFile's layout and rewrites the table from it.
        /// LineNo counts data lines from 1, excluding the header, and tells the caller where
        /// reading stopped. An unknown phase name shows a message and returns false with the cache
        /// unchanged, since the cache is replaced only after the whole file has been read.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName, out int LineNo)
        {
            LineNo = 0;

            try
            {
                List<CQBClasses.PhaseDetail> xLst = new List<CQBClasses.PhaseDetail>();


                System.IO.StreamReader SR = new System.IO.StreamReader(xFileName);

                string xRdLine = "";

                SR.ReadLine();  //Escape First Line
                do
                {
                    LineNo = LineNo + 1;

                    xRdLine = SR.ReadLine();

                    if (xRdLine == null)
                    {
                        break;
                    }
                    string[] xA = xRdLine.Split(',');

                    if (xA.Count () >= 2)
                    {
                        string xPhaseId = "";
                        if (!Phases.xGetIDFromName(xA[0], out xPhaseId))
                        {
                            MessageBox.Show("InValid Phase, Line No : " + LineNo.ToString());
                            return false;
                        }

                        string xColCode = xA[1];
                        string xName = xA[2];
                        string xType = xA[3];
                        string xSSType = xA[4];
                        int xSeq = 0;
                        int.TryParse(xA[5], out xSeq);

                        // The value text is mapped back to an ID; "-" stays for other types or
                        // when the SS lookup finds nothing.
                        string xSSID = "-";
                        if (xType == "RPro SS" || xType == "RProC SS")
                        {
                            if (SSs.GetIDFromName("Processor", xSSType, out xSSID))
                            {
                            }
                        }
                        else if (xType == "Auto Gen No.")
                        {
                            AutoGenNos.xGetIDFromPrefix(xSSType, out xSSID);
                        }

                        // "T-" becomes the description when the line has only six fields.
                        string xDesc = "T-";

                        if (xA.Length > 6)
                        {
                            xDesc = xA[6];
                        }

                        CQBClasses.PhaseDetail xPhDtl = new CQBClasses.PhaseDetail(xPhaseId, xSeq, xName, xDesc, xType, xSSID, xColCode);

                        // Only column codes v1 to v20 are kept, with the "v" in either case; other
                        // codes and numbers outside 1 to 20 skip the line.
                        if (xColCode.Substring(0, 1).ToLower() == "v")
                        {
                            string value = xColCode.Substring(1);

                            short ik = 0;

                            if (!short.TryParse(value, out ik))
                            {
                                // continue in a do-while jumps to the loop test, which passes
                                // because xRdLine is not null, so reading goes on with the next
                                // line.
                                continue;
                            }

                            if (ik < 1 || ik > 20)
                            {
                                continue;
                            }

                            // The first line wins: a later line for the same phase with the same
                            // name or the same column code is dropped. For example, of two lines
                            // for V3 of one phase, only the first is kept.
                            if (!(xLst.Exists(p => p.xID == xPhaseId && p.xName == xName)))
                            {
                                if (!(xLst.Exists(p => p.xID == xPhaseId && p.xColName == xColCode)))
                                {
                                    xLst.Add(xPhDtl);
                                }
                            }
                        }

                    }

                } while (xRdLine != null);

                SR.Close();

                mLst.Clear();

                mLst.AddRange(xLst);
 

                // The method returns true even if the upload fails.
                UpLoad(DBConn);
                return true;
            }

            catch
            {
                return false;
            }
        }

        #endregion


    }
}
