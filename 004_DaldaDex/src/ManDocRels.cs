/*
 * Reads and writes the rows of dbo.ALVORIA_ManDocRel, where each row ties one twelve-character
 * document ID to start and end dates, user IDs, a remark and a timestamp. The read methods run
 * parameterized queries: one returns every row, one matches a full ID, and two match the first six
 * or three characters. The write methods send text commands through CQSQL, with values quoted by
 * SqlStr. xUpDate keeps at most one row for each nine-character prefix. xDeleteGarbage removes
 * rows whose nine-character prefix is missing from the IDs returned by ManDocTypes.DownLoad9.
 * Every method catches its own exceptions and reports failure as an empty list or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex;

public class ManDocRels
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
    /// O'Neil becomes O''Neil; null stays null and joins the command text as an empty string.
    /// </summary>
    private static String SqlStr(String xVal) => xVal?.Replace("'", "''");

    /// <summary>
    /// Loads the whole table into a DataTable and maps each row. DBNull columns become "" through
    /// ToString. Any exception gives an empty list with no message, so callers cannot tell a failed
    /// read from an empty table.
    /// </summary>
    public static List<CQBClasses.ManDocRel> xDownLoad(SqlConnection DBConn)
    {

        try
        {
            var xLst = new List<CQBClasses.ManDocRel>();

            var oCmd = new SqlCommand("SELECT * FROM dbo.ALVORIA_ManDocRel", DBConn) { CommandType = CommandType.Text };

            using (SqlDataReader oReader = oCmd.ExecuteReader())
            {
                using (DataTable dt = new DataTable())
                {
                    dt.Load(oReader);

                    foreach (DataRow oRow in dt.Rows)
                    {

                        // Every column is trimmed, so padded char columns come back without
                        // trailing spaces.
                        var oT = new CQBClasses.ManDocRel();
                        oT.xDocID12 = oRow["xDocID12"].ToString().Trim();
                        oT.xStartDate = oRow["xStartDate"].ToString().Trim();
                        oT.xEndDate = oRow["xEndDate"].ToString().Trim();
                        oT.xStartUserID = oRow["xStartUserID"].ToString().Trim();
                        oT.xEndUserID = oRow["xEndUserID"].ToString().Trim();
                        oT.xRemark = oRow["xRemark"].ToString().Trim();
                        oT.xTimestamp = oRow["xTimestamp"].ToString().Trim();
                        xLst.Add(oT);
                    }
                }
            }

            return xLst;
        }
        catch
        {
            return new List<CQBClasses.ManDocRel>();
        }

    }
    /// <summary>
    /// Matches the full ID exactly; a null ID is sent as "", so only rows with an empty ID match.
    /// Unlike the other readers, it shows the exception text before returning an empty list.
    /// </summary>
    public static List<CQBClasses.ManDocRel> xDownLoadByID12(SqlConnection DBConn, String xID12)
    {

        try
        {

            var xLst = new List<CQBClasses.ManDocRel>();

            var oCmd = new SqlCommand("SELECT * FROM dbo.ALVORIA_ManDocRel WHERE xDocID12 = @xID12 ", DBConn) { CommandType = CommandType.Text };
            oCmd.Parameters.AddWithValue("@xID12", xID12 ?? "");

            using (SqlDataReader oReader = oCmd.ExecuteReader())
            {
                using (DataTable dt = new DataTable())
                {
                    dt.Load(oReader);

                    foreach (DataRow oRow in dt.Rows)
                    {

                        var oT = new CQBClasses.ManDocRel();
                        oT.xDocID12 = oRow["xDocID12"].ToString().Trim();
                        oT.xStartDate = oRow["xStartDate"].ToString().Trim();
                        oT.xEndDate = oRow["xEndDate"].ToString().Trim();
                        oT.xStartUserID = oRow["xStartUserID"].ToString().Trim();
                        oT.xEndUserID = oRow["xEndUserID"].ToString().Trim();
                        oT.xRemark = oRow["xRemark"].ToString().Trim();
                        oT.xTimestamp = oRow["xTimestamp"].ToString().Trim();
                        xLst.Add(oT);
                    }
                }
            }

            return xLst;
        }
        catch (Exception ex)
        {

            MessageBox.Show(ex.Message);
            return new List<CQBClasses.ManDocRel>();
        }

    }
    /// <summary>
    /// Matches on the first six characters of xDocID12. Only xDocID12 and xTimestamp are filled in;
    /// the other fields of each ManDocRel are not set here.
    /// </summary>
    public static List<CQBClasses.ManDocRel> xDownLoadByID6(SqlConnection DBCQConn, String xID6)
    {

        try
        {

            var xLst = new List<CQBClasses.ManDocRel>();

            var oCmd = new SqlCommand("SELECT * FROM dbo.ALVORIA_ManDocRel WHERE LEFT(xDocID12,6) = @xID6", DBCQConn) { CommandType = CommandType.Text };
            oCmd.Parameters.AddWithValue("@xID6", xID6 ?? "");

            using (SqlDataReader oReader = oCmd.ExecuteReader())
            {
                using (DataTable dt = new DataTable())
                {
                    dt.Load(oReader);

                    foreach (DataRow oRow in dt.Rows)
                    {

                        var oT = new CQBClasses.ManDocRel();
                        oT.xDocID12 = oRow["xDocID12"].ToString().Trim();
                        oT.xTimestamp = oRow["xTimestamp"].ToString().Trim();
                        xLst.Add(oT);
                    }
                }
            }

            return xLst;
        }
        catch
        {
            return new List<CQBClasses.ManDocRel>();
        }

    }

    /// <summary>
    /// Same as xDownLoadByID6, but the prefix is the first three characters. Only xDocID12 and
    /// xTimestamp are filled in.
    /// </summary>
    public static List<CQBClasses.ManDocRel> xDownLoadByID3(SqlConnection DBCQConn, String xID3)
    {

        try
        {

            var xLst = new List<CQBClasses.ManDocRel>();

            var oCmd = new SqlCommand("SELECT * FROM dbo.ALVORIA_ManDocRel WHERE LEFT(xDocID12,3) = @xID3", DBCQConn) { CommandType = CommandType.Text };
            oCmd.Parameters.AddWithValue("@xID3", xID3 ?? "");

            using (SqlDataReader oReader = oCmd.ExecuteReader())
            {
                using (DataTable dt = new DataTable())
                {
                    dt.Load(oReader);

                    foreach (DataRow oRow in dt.Rows)
                    {

                        var oT = new CQBClasses.ManDocRel();
                        oT.xDocID12 = oRow["xDocID12"].ToString().Trim();
                        oT.xTimestamp = oRow["xTimestamp"].ToString().Trim();
                        xLst.Add(oT);
                    }
                }
            }

            return xLst;
        }
        catch
        {
            return new List<CQBClasses.ManDocRel>();
        }

    }

    /// <summary>
    /// Acts as a toggle. If the exact ID already has a row, that row is deleted and the method
    /// returns false. If not, every row sharing the ID's first nine characters is deleted and the
    /// new row is inserted, and the result is the insert's result.
    /// </summary>
    public static Boolean xUpDate(SqlConnection DBConn, CQBClasses.ManDocRel xNew)
    {

        try
        {


            {

                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT(*) FROM dbo.ALVORIA_ManDocRel WHERE xDocID12 = '" + SqlStr(xNew.xDocID12) + "'", true) == 0)
                {

                    // Substring throws when xDocID12 is shorter than nine characters; the catch
                    // then returns false. Clearing the whole nine-character group first leaves at
                    // most one relation per group after the insert.
                    if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.ALVORIA_ManDocRel WHERE LEFT(xDocID12,9) = '" + SqlStr(xNew.xDocID12.Substring(0, 9)) + "'  ", false))
                    {

                        // The order of the values must match the column list in the INSERT text on
                        // the next line. Every value, including the dates and the timestamp, is
                        // sent as a quoted string.
                        var xNewVals = "'" + SqlStr(xNew.xDocID12) + "','" + SqlStr(xNew.xStartDate) + "','" + SqlStr(xNew.xEndDate) + "','" + SqlStr(xNew.xStartUserID) + "','" + SqlStr(xNew.xEndUserID) + "','" + SqlStr(xNew.xRemark) + "','" + SqlStr(xNew.xTimestamp) + "'";
                        var oInsertCmd = "INSERT INTO dbo.ALVORIA_ManDocRel (xDocID12,xStartDate,xEndDate,xStartUserID,xEndUserID,xRemark,xTimestamp) ";
                        oInsertCmd += " VALUES (" + xNewVals + ")";

                        return CQSQL.ExeNonQuery(DBConn, oInsertCmd, false);
                    }
                }
                else
                {
                    // The delete's result is ignored, and control falls through to return false.
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.ALVORIA_ManDocRel WHERE xDocID12 = '" + SqlStr(xNew.xDocID12) + "'  ", false);
                }

                // Reached when a row existed and was removed, or when the group delete failed.
                return false;
            }
        }
        catch
        {
            return false;
        }

    }
    public static Boolean xDBDeleteAll(SqlConnection dbConn)
    {

        try
        {

            // Removes every relation row and returns whatever CQSQL reports for the command.
            return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.ALVORIA_ManDocRel   ", false);
        }
        catch
        {
            return false;
        }

    }

    public static Boolean xDeleteByID6(SqlConnection dbConn, String xID6)
    {

        try
        {

            // Uses a prefix match on the first six characters. An empty xID6 matches only rows
            // whose six-character prefix is empty.
            return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.ALVORIA_ManDocRel WHERE LEFT(xDocID12,6) = '" + SqlStr(xID6) + "'  ", false);
        }
        catch
        {
            return false;
        }

    }

    public static Boolean xDeleteByID12(SqlConnection dbConn, String xID12)
    {

        try
        {

            // Uses an exact match on the full twelve-character ID.
            return CQSQL.ExeNonQuery(dbConn, "DELETE FROM dbo.ALVORIA_ManDocRel WHERE xDocID12  = '" + SqlStr(xID12) + "'  ", false);
        }
        catch
        {
            return false;
        }

    }

    /// <summary>
    /// Takes the valid nine-character IDs from ManDocTypes.DownLoad9, finds the relation IDs whose
    /// prefix is not among them, and deletes those IDs one by one.
    /// </summary>
    public static Boolean xDeleteGarbage(SqlConnection DBCQConn)
    {
        try
        {

            var xLstDocId9 = ManDocTypes.DownLoad9(DBCQConn).Select(p => p.xID).ToList();
            // If xDownLoad fails it returns an empty list, so nothing is deleted and the method
            // still returns true. Distinct stops the same ID from being deleted twice.
            var xLstDocs12 = xDownLoad(DBCQConn).FindAll(p => !xLstDocId9.Contains(p.xDocID12.Substring(0, 9))).Select(p => p.xDocID12).Distinct().ToList();

            for (int i = 0; i < xLstDocs12.Count; i++)
            {
                // Stops at the first failed delete and returns false. Rows deleted before that
                // point stay deleted.
                if (!xDeleteByID12(DBCQConn, xLstDocs12[i]))
                    return false;
            }

            return true;
        }
        catch
        {
            return false;

        }
    }

}
