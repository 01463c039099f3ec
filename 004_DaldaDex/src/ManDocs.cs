/*
 * Manages the rows of dbo.ALVORIA_ManDocs, where each row holds a document's twelve-character ID,
 * type, file name, user, revision and its bytes in xDocData. The list readers select only the
 * metadata columns. DownLoadSingle is the one path that reads xDocData, and it writes the bytes to
 * a local file. The delete methods first set xDocData to NULL and then delete the matching rows,
 * both through CQSQL. xGetDocMaxID12 builds the next twelve-character ID for a nine-character
 * group from a stored procedure. PopTLForRel joins documents with ManDocTypes, ManDocStatuss,
 * ManDocStatusTypes and ManDocRels to fill a two-level DevExpress TreeList.
 */
namespace DaldaDex;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public class ManDocs
{
    /// <summary>
    /// Column list shared by DLLstByID3or6or9 and DLLstByAll. It leaves out xDocData, so listing
    /// documents never loads their bytes.
    /// </summary>
    private static String mColName = " xDocType, xID12, xFileName, xTimeStamp, xUserName, xRevisionNo ";

    private static String SqlStr(String xVal) => xVal?.Replace("'", "''");

    public static Boolean UpLoadSingle1(string xGrFolderName, string xFolderName, string xFullFileName)
    {
        try
        {
            return true;
        }
        catch { return false; }
    }
  
    //=============================================================================================

    public static Boolean UpLoadSingle(SqlConnection DBCQConn, string xID9, string xFullFileName, string xRevisionNo)
    {
        try
        {
            return true;
        }
        catch
        {
            return false;
        }


    }
    /// <summary>
    /// Creates the target folder if needed and asks before replacing an existing file. It then
    /// reads xDocData for the row matching the ID and the bare file name, and writes those bytes to
    /// xFileName. Errors are shown in a message box rather than thrown.
    /// </summary>
    public static void DownLoadSingle(SqlConnection dbConn, string xID12, string xFileName)
    {
        try
        {
            string directoryPath = Path.GetDirectoryName(xFileName);

            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            // If the user answers Yes, the old file is deleted before the query runs. If the query
            // then finds no row, the file is gone and nothing replaces it.
            if (File.Exists(xFileName))
            {
                DialogResult result = MessageBox.Show(
                    "File Already Exists , Do You Wish To DownLoad ? ",
                    "",
                    MessageBoxButtons.YesNo
                );

                if (result == DialogResult.Yes)
                {
                    File.Delete(xFileName);
                }
                else
                {
                    return;
                }
            }

            using (SqlCommand cmd = new SqlCommand(
                $"SELECT xDocData " +
                $" FROM dbo.ALVORIA_ManDocs " +
                $" WHERE xID12 = @xID12 " +
                $" AND xFileName = @xFileName " +
                $" ",
                dbConn))
            {
                cmd.Parameters.AddWithValue("@xID12", xID12 ?? "");
                // Only the file-name part is compared, so the same stored document can be written
                // to any local folder.
                cmd.Parameters.AddWithValue("@xFileName", Path.GetFileName(xFileName));

                using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.Default))
                {
                    // Only the first matching row is used. When no row matches, no file is
                    // created.
                    if (reader.Read())
                    {
                        // A NULL xDocData cannot be cast to byte[]; the exception ends up in the
                        // catch and its message is shown.
                        byte[] fileBytes = (byte[])reader.GetValue(0);
                        using (FileStream fileStream = new FileStream(xFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                        {
                            using (BinaryWriter writer = new BinaryWriter(fileStream))
                            {
                                writer.Write(fileBytes);
                                writer.Close();
                            }
                        }
                    }
                    reader.Close(); // Ensure the reader is closed
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Picks the prefix length from the argument's length. For example, a six-character argument
    /// matches LEFT(xID12,6). Any other length leaves the command text empty, so ExecuteReader
    /// throws and an empty list is returned. A null argument throws at Length and also gives an
    /// empty list.
    /// </summary>
    public static List<CQBClasses.ManDoc> DLLstByID3or6or9(SqlConnection DBConn, string xID3or6or9)
    {

        try
        {

            var xLst = new List<CQBClasses.ManDoc>();

            String mSQLCmd = "";
            if (xID3or6or9.Length == 3) mSQLCmd = "SELECT " + mColName + " FROM dbo.ALVORIA_ManDocs WHERE LEFT(xID12,3) = @xID ";
            else if (xID3or6or9.Length == 6) mSQLCmd = "SELECT " + mColName + " FROM dbo.ALVORIA_ManDocs WHERE LEFT(xID12,6) = @xID ";
            else if (xID3or6or9.Length == 9) mSQLCmd = "SELECT " + mColName + " FROM dbo.ALVORIA_ManDocs WHERE LEFT(xID12,9) = @xID ";

            var oCmd = new SqlCommand(mSQLCmd, DBConn) { CommandType = CommandType.Text };
            oCmd.Parameters.AddWithValue("@xID", xID3or6or9);

            using (SqlDataReader oReader = oCmd.ExecuteReader())
            {
                using (DataTable dt = new DataTable())
                {
                    dt.Load(oReader);

                    foreach (DataRow oRow in dt.Rows)
                    {
                        var oT = new CQBClasses.ManDoc();

                        oT.xID12 = oRow["xID12"].ToString().Trim();
                        oT.xDocType = oRow["xDocType"].ToString().Trim();
                        oT.xFileName = oRow["xFileName"].ToString().Trim();
                        oT.xTimeStamp = oRow["xTimeStamp"].ToString().Trim();
                        oT.xUserName = oRow["xUserName"].ToString().Trim();
                        oT.xRevisionNo = oRow["xRevisionNo"].ToString().Trim();
                        xLst.Add(oT);
                    }
                }
            }

            return xLst;
        }
        catch
        {
            return new List<CQBClasses.ManDoc>();
        }

    }
    /// <summary>
    /// Returns metadata for every document. Any exception gives an empty list with no message.
    /// </summary>
    public static List<CQBClasses.ManDoc> DLLstByAll(SqlConnection DBConn)
    {

        try
        {

            var xLst = new List<CQBClasses.ManDoc>();

            String mSQLCmd = "SELECT " + mColName + " FROM dbo.ALVORIA_ManDocs  ";

            var oCmd = new SqlCommand(mSQLCmd, DBConn) { CommandType = CommandType.Text };

            using (SqlDataReader oReader = oCmd.ExecuteReader())
            {
                using (DataTable dt = new DataTable())
                {
                    dt.Load(oReader);

                    foreach (DataRow oRow in dt.Rows)
                    {
                        var oT = new CQBClasses.ManDoc();

                        oT.xID12 = oRow["xID12"].ToString().Trim();
                        oT.xDocType = oRow["xDocType"].ToString().Trim();
                        oT.xFileName = oRow["xFileName"].ToString().Trim();
                        oT.xTimeStamp = oRow["xTimeStamp"].ToString().Trim();
                        oT.xUserName = oRow["xUserName"].ToString().Trim();
                        oT.xRevisionNo = oRow["xRevisionNo"].ToString().Trim();
                        xLst.Add(oT);
                    }
                }
            }

            return xLst;
        }
        catch
        {
            return new List<CQBClasses.ManDoc>();
        }

    }

    // Delete
    public static Boolean xDelByID6(SqlConnection DBConn, String xID6)
    {

        try
        {

            // The same two-step pattern is used by every delete in this class: xDocData is set to
            // NULL first, and the DELETE runs only if that update reports success. Otherwise the
            // method returns false and leaves the rows in place.
            if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.ALVORIA_ManDocs SET xDocData =  NULL WHERE LEFT(xID12,6) = '" + SqlStr(xID6) + "'", false))
            {
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.ALVORIA_ManDocs WHERE LEFT(xID12,6) = '" + SqlStr(xID6) + "' ", false);
            }
            else
                return false;
        }
        catch
        {
            return false;
        }

    }
    /// <summary>
    /// Same as xDelByID6, but matches on the first nine characters.
    /// </summary>
    public static Boolean xDelByID9(SqlConnection DBConn, String xID9)
    {

        try
        {

            if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.ALVORIA_ManDocs SET xDocData =  NULL WHERE LEFT(xID12,9) = '" + SqlStr(xID9) + "'", false))
            {
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.ALVORIA_ManDocs WHERE LEFT(xID12,9) = '" + SqlStr(xID9) + "' ", false);
            }
            else
                return false;
        }
        catch
        {
            return false;
        }

    }
    /// <summary>
    /// Same two-step delete, limited to one exact twelve-character ID.
    /// </summary>
    public static Boolean xDelByID12(SqlConnection DBConn, String xID12)
    {

        try
        {

            if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.ALVORIA_ManDocs SET xDocData =  NULL WHERE xID12 = '" + SqlStr(xID12) + "'", false))
            {
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.ALVORIA_ManDocs WHERE xID12 = '" + SqlStr(xID12) + "' ", false);
            }
            else
                return false;
        }
        catch
        {
            return false;
        }

    }
    /// <summary>
    /// Clears xDocData on every row, then deletes the whole table.
    /// </summary>
    public static Boolean xDBDeleteAll(SqlConnection DBConn)
    {

        try
        {

            if (CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.ALVORIA_ManDocs SET xDocData =  NULL ", false))
            {
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.ALVORIA_ManDocs  ", false);
            }
            else
                return false;

        }
        catch
        {
            return false;
        }

    }

    /// <summary>
    /// Deletes every document whose first nine characters are not among the IDs returned by
    /// ManDocTypes.DownLoad9. It stops and returns false at the first failed delete.
    /// </summary>
    public static Boolean xDeleteGarbage(SqlConnection DBCQConn)
    {
        try
        {
            var xLstDocId9 = ManDocTypes.DownLoad9(DBCQConn).Select(p => p.xID).ToList();
            // An xID12 shorter than nine characters makes Substring throw, which ends in the catch
            // and returns false before any delete runs. The list is not de-duplicated.
            var xLstDocs = DLLstByAll(DBCQConn).Select(p => p.xID12).ToList().FindAll(p => !xLstDocId9.Contains(p.Substring(0, 9)));

            for (int i = 0; i < xLstDocs.Count; i++)
            {
                if (!xDelByID12(DBCQConn, xLstDocs[i]))
                    return false;
            }

            return true;
        }
        catch
        {
            return false;
        }

    }

    /// <summary>
    /// Asks the stored procedure for an integer tied to xID9, adds one, and appends it to xID9. On
    /// any failure it returns false and xID12 stays "-".
    /// </summary>
    public static Boolean xGetDocMaxID12(SqlConnection DBCQConn, String xID9, out String xID12)
    {
        xID12 = "-";

        try
        {
            SqlCommand myCommand = new SqlCommand("dbo.xGetDocMaxID12", DBCQConn);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add(new SqlParameter("@xID9", xID9));

            SqlParameter xParInt = new SqlParameter("@xxID12", SqlDbType.Int);
            xParInt.Direction = ParameterDirection.Output;

            myCommand.Parameters.Add(xParInt);
            myCommand.ExecuteNonQuery();

            // The string form of the output must be exactly three characters. A NULL output gives
            // "", and values below 100 fail this check too.
            if (xParInt.Value.ToString().Length != 3)
            {
                MessageBox.Show("Error");
                return false;
            }

            // For example, an output of 100 becomes 101, so the result is xID9 followed by "101".
            // An output of 999 passes the check but gives "1000", a four-digit suffix.
            xID12 = xID9 + (Convert.ToInt32(xParInt.Value) + 1).ToString();


            return true;

        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Loads all the lists for the six-character group before touching the control. It then builds
    /// one top-level node per nine-character document type, with one child per document under it.
    /// </summary>
    public static void PopTLForRel(SqlConnection DBCQConn, String xID6, DevExpress.XtraTreeList.TreeList TL)
    {
        try
        {
            var xLst9 = ManDocTypes.DLLst9ByID6(DBCQConn, xID6);
            var xLstDocsA = DLLstByID3or6or9(DBCQConn, xID6);
            var xLstDocStatus = ManDocStatuss.DownLoadByID6(DBCQConn, xID6);
            var xReleaseLst = ManDocRels.xDownLoadByID6(DBCQConn, xID6).Select(p => p.xDocID12).ToList();
            var xLstStatusTypes = ManDocStatusTypes.DownLoad(DBCQConn);

            // Columns are rebuilt on every call. The values passed to AppendNode are matched to
            // them by position: ID, file name, status, release.
            TL.BeginUpdate();

            TL.Columns.Clear();
            var mColxID = TL.Columns.Add();
            mColxID.Name = "xID";
            mColxID.Caption = "xID";
            mColxID.VisibleIndex = 0;
            mColxID.Visible = false;

            var mColFile = TL.Columns.Add();
            mColFile.Caption = "FileName - > Actual File";
            mColFile.Name = "xFileName";
            mColFile.VisibleIndex = 1;
            mColFile.OptionsColumn.AllowEdit = false;
            mColFile.Width = 600;

            var mColStatus = TL.Columns.Add();
            mColStatus.Caption = "Status";
            mColStatus.Name = "Status";
            mColStatus.VisibleIndex = 2;
            mColStatus.OptionsColumn.AllowEdit = false;
            mColStatus.Width = 300;

            var mColRelease = TL.Columns.Add();
            mColRelease.Caption = "Release";
            mColRelease.Name = "xRelease";
            mColRelease.VisibleIndex = 3;
            mColRelease.OptionsColumn.AllowEdit = false;
            mColRelease.Width = 300;

            TL.EndUpdate();
            TL.Nodes.Clear();

            TL.BeginUnboundLoad();

            for (int i = 0; i < xLst9.Count; i++)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode xStructure = null;

                // A null parent makes this a top-level node. Only three values are given, so the
                // Release cell of a type node stays empty.
                var value = TL.AppendNode(new object[] { xLst9[i].xID, xLst9[i].xName, "-" }, xStructure);

                // A document belongs to a type when the first nine characters of its ID equal the
                // type's ID.
                var xLstDocs12 = xLstDocsA.FindAll(p => p.xID12.Substring(0, 9) == xLst9[i].xID);

                for (int k = 0; k < xLstDocs12.Count; k++)
                {
                    var xLstDocStatus12 = xLstDocStatus.FindAll(p => p.xDocID12 == xLstDocs12[k].xID12);
                    var xCurStr = "-";

                    if (xLstDocStatus12.Count > 0)
                    {

                        // The newest status wins. Timestamps are compared as Int64, so a
                        // non-numeric timestamp throws and the whole fill ends in the catch's
                        // message box.
                        xLstDocStatus12 = xLstDocStatus12.OrderByDescending(p => Convert.ToInt64(p.xTimestamp)).ToList();
                        var xTDC = xLstDocStatus12.First();
                        var xTDS = xLstStatusTypes.Find(p => p.xID == xTDC.xStatusTypeID);

                        // A status ID with no matching status type leaves the cell as "-".
                        if (xTDS != null)
                            xCurStr = xTDS.xName;
                    }

                    var xReleaseStr = "";
                    // A document shows "Yes" when any ManDocRels row has its exact ID; otherwise
                    // the cell is blank.
                    if (xReleaseLst.Contains(xLstDocs12[k].xID12))
                        xReleaseStr = "Yes";


                    TL.AppendNode(new object[] { xLstDocs12[k].xID12, xLstDocs12[k].xFileName, xCurStr, xReleaseStr }, value);

                }
            }



            TL.EndUnboundLoad();


        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
}
