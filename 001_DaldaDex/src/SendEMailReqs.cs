/*
 * Keeps a static in-memory list of e-mail request records and mirrors it to the table
 * dbo.PTM_SendEMailReq. DownLoad fills the list from the table, and AddRange replaces the list and
 * rewrites the whole table through UpLoad. xAdd and xUpDateStatus change one entry and push only
 * that row through UpLoadSingle, which deletes the row by xId and reinserts it from the list.
 * xPopTV draws the list into a TreeView keyed by xId, so callers can select a node by id. Each
 * public method catches exceptions and returns an empty result or does nothing.
 */
namespace DaldaDex
{
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
#endregion

public class SendEMailReqs
{
    #region Member Methods
    /// <summary>
    /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; null becomes an empty string.
    /// </summary>
    private static string xEsc(string s)
    {
        return s == null ? "" : s.Replace("'", "''");
    }

    /// <summary>
    /// Replaces the whole table with the list: every row is deleted, then one INSERT runs per
    /// entry. The delete and the inserts run in one transaction, so a failed insert keeps the
    /// stored rows.
    /// </summary>
    public static void UpLoad(SqlConnection DBConn)
    {
        try
        {
            CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
            CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_SendEMailReq", false);
            bool xDone = true;

            foreach (CQBClasses.SendEMailReq p in mLst)
            {
                // Numeric and bool fields are not passed through xEsc; bools render as True or
                // False inside the quotes.
                string FldStr = "'"
                + p.xDongleNo.ToString() + "','"
                + xEsc(p.xId) + "','"
                + xEsc(p.xSubject) + "','"
                + xEsc(p.xNote) + "','"
                + xEsc(p.xEMailId) + "','"
                + xEsc(p.xMobileNo) + "','"
                + p.xAttachFile.ToString() + "','"
                + xEsc(p.xDate) + "','"
                + p.xStatus.ToString() + "'";

                string Str = "INSERT INTO dbo.PTM_SendEMailReq"
                    + " (xDongleNo,xId,xSubject,xNote,xEMailId,xMobileNo,xAttachFile,xDate,xStatus)"
                    + " VALUES (" + FldStr + ")";
                // The first insert that reports failure stops the loop, and the run ends in a
                // rollback.
                if (!CQSQL.ExeNonQuery(DBConn, Str, false)) { xDone = false; break; }
            }
            CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Deletes the row first and returns without inserting if that delete reports failure; if xID
    /// has no entry in the list, the row is left deleted and nothing is reinserted.
    /// </summary>
    public static void UpLoadSingle(SqlConnection DBConn, string xID)
    {
        try
        {
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_SendEMailReq WHERE xId = '" + xEsc(xID) + "' ", false)) return;

            CQBClasses.SendEMailReq p = mLst.Find(p => p.xId == xID);
            if (p == null) return;

            string FldStr = "'"
                + p.xDongleNo.ToString() + "','"
                + xEsc(p.xId) + "','"
                + xEsc(p.xSubject) + "','"
                + xEsc(p.xNote) + "','"
                + xEsc(p.xEMailId) + "','"
                + xEsc(p.xMobileNo) + "','"
                + p.xAttachFile.ToString() + "','"
                + xEsc(p.xDate) + "','"
                + p.xStatus.ToString() + "'";

                string Str = "INSERT INTO dbo.PTM_SendEMailReq"
                    + " (xDongleNo,xId,xSubject,xNote,xEMailId,xMobileNo,xAttachFile,xDate,xStatus)"
                    + " VALUES (" + FldStr + ")";
                CQSQL.ExeNonQuery(DBConn, Str, false);
        }
        catch
        {
        }
    }
  
    /// <summary>
    /// Reads every remaining row from a reader the caller opened and leaves it open; a conversion
    /// error on any row discards the rows read so far and yields an empty list.
    /// </summary>
    public static List<CQBClasses.SendEMailReq> ActualDBDownLoad(SqlDataReader oReader)
    {
        try
        {
            List<CQBClasses.SendEMailReq> Lst = new List<CQBClasses.SendEMailReq>();

            while (oReader.Read())
            {
                CQBClasses.SendEMailReq p = new CQBClasses.SendEMailReq();
                // A NULL or non-numeric xDongleNo makes the conversion throw, which ends the read.
                p.xDongleNo = Convert.ToInt32(oReader["xDongleNo"].ToString());
                p.xId = oReader["xId"].ToString().Trim();
                p.xSubject = oReader["xSubject"].ToString().Trim();

                p.xNote = oReader["xNote"].ToString().Trim();
                p.xEMailId = oReader["xEMailId"].ToString().Trim();
                p.xMobileNo = oReader["xMobileNo"].ToString().Trim();
                p.xAttachFile = Convert.ToBoolean(oReader["xAttachFile"].ToString());
                p.xDate = oReader["xDate"].ToString().Trim();
                p.xStatus = Convert.ToBoolean(oReader["xStatus"].ToString());
                Lst.Add(p);
            }
            return Lst; ;
        }
        catch
        {
            return new List<CQBClasses.SendEMailReq>();
        }
    }
    /// <summary>
    /// The list is cleared before the query runs, so a failed query or bad row leaves it empty or
    /// partly filled.
    /// </summary>
    public static void DownLoad(SqlConnection DBConn)
    {
        try
        {
            mLst.Clear();
            SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_SendEMailReq", DBConn);
            Cmd.CommandType = System.Data.CommandType.Text;
            using (SqlDataReader oReader = Cmd.ExecuteReader())
            {
                while (oReader.Read())
                {
                    CQBClasses.SendEMailReq p = new CQBClasses.SendEMailReq();
                    p.xDongleNo = Convert.ToInt32(oReader["xDongleNo"].ToString());
                    p.xId = oReader["xId"].ToString().Trim();
                    p.xSubject = oReader["xSubject"].ToString().Trim();

                    p.xNote = oReader["xNote"].ToString().Trim();
                    p.xEMailId = oReader["xEMailId"].ToString().Trim();
                    p.xMobileNo = oReader["xMobileNo"].ToString().Trim();
                    p.xAttachFile =Convert.ToBoolean( oReader["xAttachFile"].ToString());
                    p.xDate = oReader["xDate"].ToString().Trim();
                    p.xStatus = Convert.ToBoolean(oReader["xStatus"].ToString());
                    mLst.Add(p);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Ids are sorted as strings, so the top one is chosen lexically: with 100001 and 100002 the
    /// top is 100002 and the result is 100003. An empty list gives 100001, and a non-numeric top id
    /// makes the conversion throw and gives an empty string.
    /// </summary>
    private static string xGetNewID()
    {
        try
        {
            var Lst = mLst.Select(p=>p.xId).OrderByDescending(p=>p).ToList();

            if (Lst.Count == 0) return "100001";
            return Convert.ToString(Convert.ToInt64(Lst[0]) + 1);
        }
        catch
        {
            return "";
        }
    }

    public static List<CQBClasses.SendEMailReq> xGetList()
    {
        try
        {
            // Returns a new list holding the same record objects, so reordering it leaves the
            // cache alone while edits to an entry change the cached record.
            return mLst.Select(p => p).ToList();
        }
        catch
        {
            return new List<CQBClasses.SendEMailReq>();
        }
    }
   
    /// <summary>
    /// Replaces the whole cache with the caller's list and then rewrites the table from it.
    /// </summary>
    public static void AddRange(SqlConnection DBConn,List<CQBClasses.SendEMailReq> xLst)
    {
        try
        {
            mLst.Clear();
            mLst.AddRange(xLst);
            UpLoad(DBConn);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Each missing input shows a message and returns before anything is stored. The new record
    /// keeps the default xStatus, is appended to the list, written as a single row, and then the
    /// tree is redrawn and the node keyed by the new id is selected.
    /// </summary>
    public static void xAdd(SqlConnection DBConn, TreeView TV, ListBox LstSubject,TextBox txtNote,
       TextBox txtEMailId, TextBox txtMobileNo, CheckBox ChkAttachData,string xDate,int xDongleNo)
    {
        try
        {
            if (LstSubject.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Select Subject");
                    return;
                }

            if (txtEMailId.Text == "")
                {
                    MessageBox.Show("Please Enter EMailId");
                    return;
                }
            if (txtMobileNo.Text == "")
                {
                    MessageBox.Show("Please Enter txtMobileNo");
                    return;
                }
            
            CQBClasses.SendEMailReq Det = new CQBClasses.SendEMailReq();
            string xID = xGetNewID();
            Det.xId = xID;
            Det.xDongleNo = xDongleNo;
            Det.xSubject = LstSubject.Text;
            Det.xNote = txtNote.Text.Trim();
            Det.xEMailId = txtEMailId.Text.Trim();
            Det.xMobileNo = txtMobileNo.Text.Trim();
            Det.xAttachFile = ChkAttachData.Checked;
            Det.xDate = xDate;
            mLst.Add(Det);
            UpLoadSingle(DBConn, xID);
            xPopTV(TV);
            TV.SelectedNode = TV.Nodes[xID.ToString()];
        }
        catch
        {
        }
    }

    public static void xUpDateStatus(SqlConnection DBConn, string xID, bool xStatus)
    {
        try
        {
            // An unknown id gives index -1, so the indexer throws, the exception is caught, and
            // neither list nor table changes.
            int IX = mLst.FindIndex(p => p.xId == xID);
            mLst[IX].xStatus = xStatus;
            UpLoadSingle(DBConn, xID);
        }
        catch
        {
        }
    }
   

    /// <summary>
    /// Node keys are xId values and node text is dongle number, subject and date joined by " : ";
    /// entries whose xStatus is true are drawn in light green.
    /// </summary>
    public static void xPopTV(TreeView TV)
    {
        try
        {
            TV.Nodes.Clear();
            var Lst = mLst.Select(p => p).ToList();
            for (int I = 0; I < Lst.Count; I++)
            {
                var N = TV.Nodes.Add(Lst[I].xId, Lst[I].xDongleNo.ToString() + " : " + Lst[I].xSubject + " : " + Lst[I].xDate);
                if (Lst[I].xStatus)
                {
                    N.ForeColor = System.Drawing.Color.LightGreen;
                }
            }
        }
        catch
        {
        }
    }
    #endregion
    #region Member Data
    /// <summary>
    /// Shared cache used by every method here; its order is the order rows were read or added.
    /// </summary>
    static private List<CQBClasses.SendEMailReq> mLst = new List<CQBClasses.SendEMailReq>();
    #endregion
}
}
