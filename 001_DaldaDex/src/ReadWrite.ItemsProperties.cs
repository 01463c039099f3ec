/*
 * Exports and imports project data as comma-separated text files: items in three ID-prefix
 * categories, major/minor item links, CH/N/E rows, project properties and current properties. Each
 * writer builds its rows from an in-memory list or a table and saves them under GVar.Path.DataFile
 * with a timestamped name; several writers can also open the file in the shell. The item,
 * major/minor and CH/N/E readers parse a file, check its rows, replace the stored rows in the
 * database and then reload the in-memory copy through Resources.DownLoad, ItemMajorMinors.DownLoad
 * or ChNEs.DownLoadAll. Writers and readers come in pairs, so the column order and quoting on one
 * side must match what the other side expects. Most methods catch exceptions and report failure by
 * returning false, often after a message box.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    internal partial class ReadWrite
    {
        //Item read and write
        public static bool xItemWriteFile(string xLinOrNonLin, bool xOpen)
        {
            // Writes one category of items to a CSV file, where xLinOrNonLin "1", "2" or "3" picks
            // both the file name prefix and the items whose ID starts with that digit. Any other
            // value leaves the file name empty, so the StreamWriter constructor throws and the
            // method returns false. It returns true once the file is written and, if xOpen is set,
            // opened.
            try
            {
                List<Resource> xLstAll = Resources.xGetListAll();

                string xFileName = "";

                if (xLinOrNonLin == "1")
                {
                    // The timestamp runs to the second, so exports made at different times get
                    // different names.
                    xFileName = GVar.Path.DataFile + "221_Items-Linear-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                }

                if (xLinOrNonLin == "2")
                {
                    xFileName = GVar.Path.DataFile + "222_Items-NonLinear-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                }

                if (xLinOrNonLin == "3")
                {
                    xFileName = GVar.Path.DataFile + "223_Items-Building-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                }

                string xLine;
                System.Text.StringBuilder xSB = new System.Text.StringBuilder();

                // Columns 6 to 8 are Rate, Amount and Rate of execution, in that order.
                // xItemReadFile reads them by position, taking 7 as the amount and 8 as the rate
                // of execution, so any reordering here must be matched in the reader.
                xLine = "xID,Item Code,Short Name,Description,Quantity,Unit,Rate,Amount,Rate of execution,Comp By," +
                    "  Width, Depth, Fixed Duration,Layer Lag, Percent,SumActivity,RefCode1,RefCode2";
                // Only category "2" gets a trailing Count column, and the reader takes it as field
                // 18 for that category alone.
                if (xLinOrNonLin == "2")
                {
                    xLine = xLine + ",Count";
                }

                xSB.AppendLine(xLine);

                // Sorting by ID places an ID before any longer ID that begins with it, for example
                // "101" before "101001" and "101001" before "101002".
                List<Resource> xLst = xLstAll.FindAll(p => p.xIsItem && p.xID.Substring(0, 1) == xLinOrNonLin).OrderBy(p => p.xID).ToList();
                for (int k = 0; k < xLst.Count; k++)
                {
                    xLine = "";
                    string xUnitName = Units.xGetNameFromID(xLst[k].xUnitID);
                    string xLaDu = xLst[k].xFixedDuration.ToString();
                    short xLayLag = xLst[k].xLayerLag;
                    // SumActivity is written as "1" or "0", and the reader turns only "1" back
                    // into true.
                    string xSumActivity = "1";

                    if (xLst[k].xSumActivity == false)
                    {
                        xSumActivity = "0";
                    }

                    // Commas are removed from the ID, code, short name and description so each row
                    // still splits into the same fields on import. For example, the description
                    // "Earthwork, cutting" is written as "Earthwork cutting".
                    xLine = xLst[k].xID.Replace(",", "") + "," + xLst[k].xCode.Replace(",", "") + "," + xLst[k].xName.Replace(",", "") + "," + xLst[k].xDescription.Replace(",", "") + "," +
                    xLst[k].xQuantityT.ToString() + "," + xUnitName + "," + xLst[k].xRate.ToString() + "," + xLst[k].xAmount.ToString()
                    + "," + xLst[k].xRateExec.ToString() + "," + xLst[k].xCompletionBy.ToString() + "," + xLst[k].xWidth.ToString() + "," + xLst[k].xDepth.ToString() + "," + xLaDu + "," + xLayLag.ToString() +
                    "," + xLst[k].xPercent.ToString() + "," + xSumActivity + "," + xLst[k].xRefCode1 + "," + xLst[k].xRefCode2;

                    if (xLinOrNonLin == "2")
                    {
                        xLine = xLine + "," + xLst[k].xCount.ToString();
                    }

                    xSB.AppendLine(xLine);
                }

                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(xSB);
                sw.Close();
                if (xOpen)
                {
                    // UseShellExecute hands the file to whatever program the shell associates with
                    // .csv files.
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
        /// Imports one category of items from a CSV in the layout written by xItemWriteFile. Each
        /// data row is split on commas, checked against the rows already accepted and turned into a
        /// Resource whose fields depend on the ID length (3, 6, 9 or 12 characters). The collected
        /// list then replaces the category's stored items through IUpLoad. A rejected row stops the
        /// import with a message naming the line, before the database is touched.
        /// </summary>
        public static bool xItemReadFile(SqlConnection DBCQConn, string xFileName, string xLinOrNonLin)
        {
            // iLine counts data rows from 1, leaving out the header. It is used in error messages
            // and is also stored as each item's xSeqNo, so skipped rows leave gaps in the
            // sequence.
            int iLine = 0;
            int xSeqNos = 0;

            try
            {
                if (System.IO.File.Exists(xFileName) == false)
                {
                    System.Windows.Forms.MessageBox.Show("File Does Not Exist.. " + Environment.NewLine + xFileName + Environment.NewLine + " ");

                    return false;
                }

                string xError = "";

                if (File.Exists(xFileName) == false)
                {
                    System.Windows.Forms.MessageBox.Show("File Not found In." + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                StreamReader sr = new StreamReader(xFileName);
                string sLine = "";

                string[] aLine;

                String xID, xRefCode1, xRefCode2, xPercent;
                double cQty = 0, cRate = 0, cRateExec = 0, cAmount = 0, cLength = 0, cWidth = 0, cPercent = 0, cCount = 0;
                short cDuration, cLayerLag;

                string xItemCode, xShortName, xQuantity, xUnit, xWidth, xRate, xRateExec, xAmount, xDepth, xFixedDuration, xCompletionBy, xLayerLag, xSumActivity;
                bool cExt = false;
                string cPercentOrCount = "1";

                List<Resource> xLst = new List<Resource>();

                // The first line is the header and is discarded without being checked.
                sr.ReadLine();

                do
                {
                    // Keeps the window responsive while a long file is processed.
                    Application.DoEvents();

                    iLine += 1;

                    sLine = sr.ReadLine();

                    if (sLine == null) { break; }

                    // Apostrophes are stripped from the whole line before it is split.
                    sLine = sLine.Trim().Replace("'", "");

                    aLine = sLine.Split(',');

                    if (xLinOrNonLin == "2")
                    {
                        if (aLine.Length < 16)
                        {
                            System.Windows.Forms.MessageBox.Show("Column Missing In Row No " + iLine.ToString());
                            return false;
                        }
                    }
                    else
                    {
                        if (aLine.Length < 16)
                        {
                            System.Windows.Forms.MessageBox.Show("Column Missing In Row No " + iLine.ToString());
                            return false;
                        }
                    }

                    xID = aLine[0].Trim();

                    if (xID.Length == 0)
                    {
                        continue;
                    }

                    // Rows from other categories are skipped without a message, so a file holding
                    // several categories can be imported one category at a time.
                    if (xID.Substring(0, 1) != xLinOrNonLin)
                    {
                        continue;
                    }

                    xItemCode = aLine[1].Trim();
                    xShortName = aLine[2].Trim();

                    string xFullName = aLine[3].Trim();

                    xQuantity = aLine[4].Trim();
                    xUnit = aLine[5].Trim();
                    xRate = aLine[6].Trim();
                    // Field 8 is the rate of execution and field 7 the amount, matching the write
                    // order Rate, Amount, Rate of execution.
                    xRateExec = aLine[8].Trim();
                    xAmount = aLine[7].Trim();
                    xCompletionBy = aLine[9].Trim();
                    xWidth = aLine[10].Trim();
                    xDepth = aLine[11].Trim();
                    xFixedDuration = aLine[12].Trim();
                    xLayerLag = aLine[13].Trim();
                    xPercent = aLine[14].Trim();
                    xSumActivity = aLine[15].Trim();
                    xRefCode1 = aLine[16].Trim();
                    xRefCode2 = aLine[17].Trim();

                    if (xLinOrNonLin == "2")
                    {
                        // Only category "2" reads a Count field. The field is optional and
                        // defaults to "1" when the row has no field 18, and for other categories
                        // cPercentOrCount stays at its initial "1".
                        cPercentOrCount = aLine.Length > 18 ? aLine[18].Trim() : "1";
                    }

                    cExt = false;

                    // Only the exact text "1" makes SumActivity true; "0", "true" or an empty cell
                    // all give false.
                    if (xSumActivity == "1")
                    {
                        cExt = true;
                    }

                    // Validation runs before the ID length is examined, and it returns false for
                    // any length other than 3, 6, 9 or 12. Such a row therefore ends the import
                    // with an empty error text followed by the line number.
                    if (ReadWrite.IValidationReadFile(xLst, xID, xItemCode, xShortName, xQuantity, xUnit, xRate,
                                 xRateExec, xAmount, xDepth, xWidth, xFixedDuration, xCompletionBy, xLayerLag, xPercent, cPercentOrCount, out xError) == false)
                    {
                        System.Windows.Forms.MessageBox.Show(xError + " : Error Near Line No " + iLine.ToString());
                        return false;
                    }

                    // The results of these parses are not checked here. For 9- and 12-character
                    // IDs validation has already proved that the values parse, while for 3- and
                    // 6-character IDs an unparseable value simply becomes 0.
                    double.TryParse(xPercent, out cPercent);
                    double.TryParse(xQuantity, out cQty);
                    double.TryParse(xRate, out cRate);
                    double.TryParse(xDepth, out cLength);
                    double.TryParse(xWidth, out cWidth);
                    double.TryParse(xRateExec, out cRateExec);
                    double.TryParse(xAmount, out cAmount);
                    short.TryParse(xFixedDuration, out cDuration);
                    short.TryParse(xLayerLag, out cLayerLag);
                    double.TryParse(cPercentOrCount, out cCount);

                    Resource xItem = new Resource();

                    // A 3-character ID is a top-level group: its quantities and amounts are
                    // zeroed, its unit is "0", depth and width are 1 and completion is 'Q'. Only
                    // its percent and SumActivity are taken from the file.
                    if (xID.Length == 3)
                    {
                        xItem.xID = xID;
                        xItem.xCode = xItemCode;
                        xItem.xRefCode1 = xRefCode1;
                        xItem.xRefCode2 = xRefCode2;
                        xItem.xName = xShortName;
                        xItem.xDescription = xFullName;

                        xItem.xQuantityT = 0;
                        xItem.xUnitID = "0";
                        xItem.xRate = 0;
                        xItem.xRateExec = 0;
                        xItem.xAmount = 0;
                        xItem.xSeqNo = iLine;

                        xSeqNos += 1;

                        xItem.xDepth = 1;
                        xItem.xWidth = 1;
                        xItem.xCompletionBy = 'Q';
                        xItem.xFixedDuration = 0;
                        xItem.xLayerLag = 0;
                        xItem.xPercent = cPercent;
                        xItem.xSumActivity = cExt;
                        xItem.xCount = 1;
                    }
                    else if (xID.Length == 6)
                    {
                        xItem.xID = xID;
                        xItem.xCode = xItemCode;
                        xItem.xRefCode1 = xRefCode1;
                        xItem.xRefCode2 = xRefCode2;
                        xItem.xName = xShortName;
                        xItem.xDescription = xFullName;

                        // Values are rounded before they are stored: quantity and rate of
                        // execution to 3 decimals, rate and amount to 2. For example, 12.34567
                        // becomes 12.346 as a quantity and 12.35 as a rate.
                        xItem.xQuantityT = Math.Round(cQty, 3);
                        xItem.xUnitID = Units.xGetIDFromName(xUnit);
                        xItem.xRate = Math.Round(cRate, 2);
                        xItem.xRateExec = Math.Round(cRateExec, 3);
                        xItem.xAmount = Math.Round(cAmount, 2);
                        xItem.xSeqNo = iLine;

                        xSeqNos += 1;

                        // Only the first character of the Completion By text is kept, and an empty
                        // cell throws here so that the catch reports the line number.
                        xItem.xCompletionBy = xCompletionBy[0];
                        xItem.xDepth = cLength;
                        xItem.xWidth = cWidth;

                        if (xItem.xCompletionBy == 'L')
                        {
                            xItem.xDepth = cLength;
                            xItem.xWidth = cWidth;
                        }

                        xItem.xLayerLag = cLayerLag;
                        xItem.xPercent = cPercent;
                        xItem.xSumActivity = cExt;
                        xItem.xCount = 1;
                    }
                    else if (xID.Length == 9)
                    {
                        // Only 9-character items take the Count column value, and percent is
                        // forced to 0 here. The count comes from cPercentOrCount, read from the
                        // Count column.
                        xItem.xID = xID;
                        xItem.xCode = xItemCode;
                        xItem.xRefCode1 = xRefCode1;
                        xItem.xRefCode2 = xRefCode2;
                        xItem.xName = xShortName;
                        xItem.xDescription = xFullName;

                        xItem.xQuantityT = Math.Round(cQty, 3);
                        xItem.xUnitID = Units.xGetIDFromName(xUnit);
                        xItem.xRate = Math.Round(cRate, 2);
                        xItem.xRateExec = Math.Round(cRateExec, 3);
                        xItem.xAmount = Math.Round(cAmount, 2);

                        xItem.xSeqNo = iLine;

                        xSeqNos += 1;

                        xItem.xCompletionBy = xCompletionBy[0];
                        xItem.xDepth = cLength;
                        xItem.xWidth = cWidth;

                        if (xItem.xCompletionBy == 'L')
                        {
                            xItem.xDepth = cLength;
                            xItem.xWidth = cWidth;
                        }

                        xItem.xLayerLag = cLayerLag;
                        xItem.xPercent = 0;
                        xItem.xSumActivity = cExt;
                        xItem.xCount = cCount;
                    }
                    else if (xID.Length == 12)
                    {
                        xItem.xID = xID;
                        xItem.xCode = xItemCode;
                        xItem.xName = xShortName;
                        xItem.xDescription = xFullName;
                        xItem.xQuantityT = Math.Round(cQty, 3);
                        xItem.xUnitID = Units.xGetIDFromName(xUnit);
                        xItem.xRate = Math.Round(cRate, 2);
                        xItem.xRateExec = Math.Round(cRateExec, 3);
                        xItem.xAmount = Math.Round(cAmount, 2);
                        xItem.xSeqNo = iLine;

                        xSeqNos += 1;

                        xItem.xCompletionBy = xCompletionBy[0];
                        xItem.xDepth = cLength;
                        xItem.xWidth = cWidth;

                        if (xItem.xCompletionBy == 'L')
                        {
                            xItem.xDepth = cLength;
                            xItem.xWidth = cWidth;
                        }

                        xItem.xLayerLag = cLayerLag;
                        // 12-character IDs also store a percent of 0, and their count is always 1
                        // whatever the Count column holds.
                        xItem.xPercent = 0;
                        xItem.xCount = 1;
                    }
                    else
                    {
                        continue;
                    }

                    // The fixed duration from the file is applied at every level after the branch,
                    // so the 0 set for 3-character IDs is replaced by the parsed value, which is 0
                    // if it does not parse.
                    xItem.xFixedDuration = cDuration;

                    xLst.RemoveAll(p => p.xID == xItem.xID);

                    xLst.Add(xItem);
                }
                while (sLine != null);

                sr.Close();

                // The reload runs whether or not the upload succeeded, so afterwards the in-memory
                // item list matches the database in either case.
                if (IUpLoad(DBCQConn, xLinOrNonLin, xLst) == false)
                {
                    Resources.DownLoad(DBCQConn);
                    return false;
                }
                Resources.DownLoad(DBCQConn);

                return true;
            }
            catch (System.Exception ex)
            {
                // Exceptions from parsing or from the database are shown with the number of the
                // data row reached.
                System.Windows.Forms.MessageBox.Show(ex.Message + " : Error Near Line No " + iLine.ToString());
                return false;
            }
        }
        /// <summary>
        /// Replaces every stored item whose ID starts with LinOrNonLinear by the items in xLst, and
        /// a null category is sent as an empty string. It returns the result of
        /// Resources.ActualDBUpLoad. If an exception occurs it rolls the transaction back and
        /// returns false.
        /// </summary>
        public static bool IUpLoad(SqlConnection DBConn, string LinOrNonLinear, List<Resource> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // LEFT(xID,1) compares only the first ID character, so the delete touches just the
                // category being imported and leaves the other categories in place.
                SqlCommand DBCommand = new SqlCommand("DELETE FROM dbo.PTM_PrjResource WHERE xIsItem = 'true' AND LEFT(xID,1) = @LinOrNonLinear", DBConn);
                DBCommand.CommandType = CommandType.Text;
                DBCommand.Parameters.AddWithValue("@LinOrNonLinear", LinOrNonLinear ?? "");
                DBCommand.ExecuteNonQuery();

                // The delete and the insert run in one transaction. If the insert fails, the
                // category keeps its stored items and the method returns false.
                bool xDone = Resources.ActualDBUpLoad(DBConn, xLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                return false;
            }
        }
        /// <summary>
        /// Checks one file row against the rows accepted so far (xLst) and returns false, with a
        /// message in xError, on the first problem. The ID must be new, and the item code must be
        /// new across all accepted rows of any level. The short name is checked within its parent
        /// group, and numbers, unit and completion are checked only for 9- and 12-character IDs.
        /// </summary>
        private static bool IValidationReadFile(List<Resource> xLst, string xID, string xItemCode, string xShortName, string xQty, string xUnit, string xRate, string xRateExec, string xAmount,
            string xLength, string xWidth, string xDuration, string xCompBy, string xLayerLag, string xPercent, string xCount, out string xError)
        {
            xError = "";

            try
            {
                if (xLst.Exists(p => p.xID == xID))
                {
                    xError = "Id Repeated";
                    return false;
                }

                if (xID.Length == 3)
                {
                    if (xLst.Exists(p => p.xCode == xItemCode))
                    {
                        xError = "Item Code Repeated";
                        return false;
                    }

                    if (xLst.Exists(p => p.xID.Length == 3 && p.xID == xID && p.xName == xShortName))
                    {
                        xError = "Item Name Repeated";
                        return false;
                    }

                    return true;
                }

                if (xID.Length == 6)
                {
                    if (xLst.Exists(p => p.xCode == xItemCode))
                    {
                        xError = "Item Code Repeated";
                        return false;
                    }

                    // For a 6-character ID the name must be unique among 6-character IDs that
                    // share its first three characters. For example, "101001" and "101002" cannot
                    // share a name, but "102001" may reuse it.
                    if (xLst.Exists(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3) && p.xName == xShortName))
                    {
                        xError = "Item Name Repeated";
                        return false;
                    }

                    return true;
                }

                if (xID.Length == 9 || xID.Length == 12)
                {
                    if (xLst.Exists(p => p.xCode == xItemCode))
                    {
                        xError = "Item Short Code Repeated";
                        return false;
                    }

                    // For 9- and 12-character IDs the name is compared with 9-character IDs under
                    // the same 6-character prefix, so "101001003" clashes with a "101001001" of
                    // the same name.
                    if (xLst.Exists(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID.Substring(0, 6) && p.xName == xShortName))
                    {
                        xError = "Item Name Repeated, In The Same SubGroup";
                        return false;
                    }

                    double xQty0 = 0;

                    if (double.TryParse(xQty, out xQty0) == false)
                    {
                        xError = "InVaild Quantity";
                        return false;
                    }

                    double xRate0 = 0;

                    if (double.TryParse(xRate, out xRate0) == false)
                    {
                        xError = "InValid Rate";
                        return false;
                    }

                    double xRateExec0 = 0;

                    if (double.TryParse(xRateExec, out xRateExec0) == false)
                    {
                        xError = "Invalid Rate Of Exec";
                        return false;
                    }


                    double xAmount0 = 0;

                    if (double.TryParse(xAmount, out xAmount0) == false)
                    {
                        xError = "Invalid Amount";
                        return false;
                    }

                    // The unit text must match a known unit name; xItemReadFile later turns that
                    // name into a unit ID.
                    if (Units.xIsUnitNameExits(xUnit) == false)
                    {
                        xError = "Invalid Unit";
                        return false;
                    }

                    double xLength0 = 0;

                    if (double.TryParse(xLength, out xLength0) == false)
                    {
                        xError = "Invalid Depth";
                        return false;
                    }

                    double xWidth0 = 0;

                    if (double.TryParse(xWidth, out xWidth0) == false)
                    {
                        xError = "Invalid Width";
                        return false;
                    }

                    short xDuration0 = 0;

                    // Duration and layer lag must fit in a short, so a value such as 40000 is
                    // rejected.
                    if (short.TryParse(xDuration, out xDuration0) == false)
                    {
                        xError = "Invalid Duration";
                        return false;
                    }

                    // Completion By must be exactly "Q" or "L", in upper case and with no other
                    // characters.
                    if (xCompBy != "Q" && xCompBy != "L")
                    {
                        xError = "Completion By must be    Q    or     L";
                        return false;
                    }

                    short xLayerLag0 = 0;

                    if (short.TryParse(xLayerLag, out xLayerLag0) == false)
                    {
                        xError = "Invalid Layer Lag";
                        return false;
                    }

                    double xPercent0 = 0;

                    if (double.TryParse(xPercent, out xPercent0) == false)
                    {
                        xError = "Invalid Percent";
                        return false;
                    }

                    // The count check always passes when the caller sends the default "1", which
                    // it does for every category other than "2".
                    double xCount0 = 1;

                    if (double.TryParse(xCount, out xCount0) == false)
                    {
                        xError = "Invalid Count";
                        return false;
                    }

                    return true;
                }

                // Any other ID length fails with an empty xError.
                return false;
            }
            catch (Exception ex)
            {
                // An exception shows its own message here, and the caller then shows a second
                // message built from the empty xError.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        internal static bool ValidateItem(Resource T)
        {
            try
            {
                // Cleans each text field of the item with xRemoveUnwantedChar1 and writes the
                // cleaned value back into T. Values longer than the limits are only written to the
                // error log; they are not shortened and the method still returns true. Only an
                // exception gives false.
                T.xID = xRemoveUnwantedChar1(T.xID);

                if (T.xID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ItemID " + T.xID);
                }

                T.xCode = xRemoveUnwantedChar1(T.xCode);

                if (T.xCode.Length > 50)
                {
                    PTMFunctions.WriteToErrorLog("ItemCode " + T.xCode);
                }

                T.xName = xRemoveUnwantedChar1(T.xName);

                if (T.xName.Length > 1000)
                {
                    PTMFunctions.WriteToErrorLog("ItemName " + T.xName);
                }

                T.xDescription = xRemoveUnwantedChar1(T.xDescription);

                if (T.xDescription.Length > 1000)
                {
                    PTMFunctions.WriteToErrorLog("ItemDesc " + T.xDescription);
                }

                T.xRefCode1 = xRemoveUnwantedChar1(T.xRefCode1);

                if (T.xRefCode1.Length > 50)
                {
                    PTMFunctions.WriteToErrorLog("ItemRefCode1 " + T.xRefCode1);
                }

                T.xRefCode2 = xRemoveUnwantedChar1(T.xRefCode2);

                if (T.xRefCode2.Length > 50)
                {
                    PTMFunctions.WriteToErrorLog("ItemRefCode2 " + T.xRefCode2);
                }

                T.xWBSLevel = xRemoveUnwantedChar1(T.xWBSLevel);

                if (T.xWBSLevel.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ItemWBSLevel " + T.xWBSLevel);
                }

                T.xType = xRemoveUnwantedChar1(T.xType);

                if (T.xType.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ItemType " + T.xType);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        //Major minor read write
        public static bool xMajorMinorWriteTableToFile(SqlConnection DBConn)
        {
            // Dumps every row of dbo.PTM_PrjItemMajorMinor to a CSV file with no header. Each row
            // has seven comma-separated fields, which is the shape xMajorMinorReadFileToTable
            // accepts.
            try
            {
                string xFileName = GVar.Path.DataFile + "223_Major_Minor-" + System.DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";

                SqlCommand DBCommand = new SqlCommand("SELECT * FROM dbo.PTM_PrjItemMajorMinor ", DBConn);
                DBCommand.CommandType = CommandType.Text;

                System.Text.StringBuilder xSB = new System.Text.StringBuilder();

                using (SqlDataReader DBReader = DBCommand.ExecuteReader())
                {
                    while (DBReader.Read() == true)
                    {
                        // Take an xID of 5, major 12, minor 13, remark "ok", seq 1, minor seq 2
                        // and lead/lag "0". The row reads 5','12','13','ok',1,2,'0', and
                        // xMajorMinorField trims the stray quotes from each field, so the first
                        // field "5'" still comes back as "5".
                        string xLine = DBReader["xID"].ToString().Trim() + "','" + DBReader["xItemIDMajor"].ToString().Trim() + "','" + DBReader["xItemIDMinor"].ToString().Trim() + "'";
                        xLine = xLine + ",'" + DBReader["xRemark"].ToString().Trim() + "'," + DBReader["xSeqNo"].ToString().Trim() + "," + DBReader["xMinorSeqNo"].ToString().Trim();
                        xLine = xLine + (",'") + DBReader["xLeadLag"].ToString().Trim() + "'";
                        xSB.AppendLine(xLine);
                    }
                }

                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(xSB);
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        public static bool xMajorMinorReadFileToTable(SqlConnection DBConn, string xFileName)
        {
            // Replaces all major/minor links with the rows of a file in the layout written by
            // xMajorMinorWriteTableToFile. A missing file returns false without a message, and
            // every line is treated as data because the file has no header.
            SqlTransaction xTran = null;

            try
            {
                List<Resource> xLstItems = new List<Resource>();

                if (File.Exists(xFileName) == false)
                {
                    return false;
                }

                // The file is opened first, then the table is emptied and reloaded in one
                // transaction, so a failure leaves the existing rows in place.
                StreamReader sr = new StreamReader(xFileName);
                string xLine = "";

                xTran = DBConn.BeginTransaction();
                new SqlCommand("DELETE FROM dbo.PTM_PrjItemMajorMinor", DBConn, xTran).ExecuteNonQuery();

                SqlCommand DBCommand = new SqlCommand("INSERT INTO dbo.PTM_PrjItemMajorMinor(xID,xItemIDMajor,xItemIDMinor,xRemark,xSeqNo,xMinorSeqNo,xLeadLag) " +
                    "VALUES(@xID,@xItemIDMajor,@xItemIDMinor,@xRemark,@xSeqNo,@xMinorSeqNo,@xLeadLag)", DBConn, xTran);
                DBCommand.CommandType = CommandType.Text;

                string[] xColumns = { "@xID", "@xItemIDMajor", "@xItemIDMinor", "@xRemark", "@xSeqNo", "@xMinorSeqNo", "@xLeadLag" };

                do
                {
                    xLine = sr.ReadLine();

                    if (xLine == null)
                    {
                        break;
                    }

                    string[] xItems = xLine.Split(',');

                    // A line that does not split into exactly seven fields is skipped without a
                    // message; this includes any row whose remark contains a comma.
                    if (xItems.Length != 7)
                    {
                        continue;
                    }

                    // The same command is reused for every row, so the previous row's parameters
                    // are cleared before the next seven are added.
                    DBCommand.Parameters.Clear();

                    for (int c = 0; c < xColumns.Length; c++)
                    {
                        // Every value is passed as a string, which leaves SQL Server to convert
                        // the sequence numbers to the column types. A value that does not convert
                        // throws and rolls back the whole import.
                        DBCommand.Parameters.AddWithValue(xColumns[c], xMajorMinorField(xItems[c]));
                    }

                    DBCommand.ExecuteNonQuery();
                }
                while (xLine != null);

                sr.Close();

                xTran.Commit();
                // Clearing xTran after the commit stops the catch from rolling back an already
                // committed transaction if the reload below throws.
                xTran = null;

                ItemMajorMinors.DownLoad(DBConn);

                return true;
            }
            catch (Exception ex)
            {
                xTran?.Rollback();
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Undoes the quoting used in the major/minor file. It trims spaces, drops one leading and
        /// one trailing single quote if present, and turns doubled quotes into single ones, so "
        /// 'it''s' " becomes it's.
        /// </summary>
        private static string xMajorMinorField(string xField)
        {
            string xValue = xField.Trim();

            if (xValue.StartsWith("'"))
            {
                xValue = xValue.Substring(1);
            }

            if (xValue.EndsWith("'"))
            {
                xValue = xValue.Substring(0, xValue.Length - 1);
            }

            return xValue.Replace("''", "'");
        }


        // CHNE
        public static bool xCHNEWriteFile(bool xOpen)
        {
            // Writes all CH/N/E rows after a "CH,N,E,xRemark" header and returns false on any
            // exception.
            try
            {
                List<ChNE> xLstChNE = ChNEs.xGetList();

                string xFileName = GVar.Path.DataFile + "205_CHNE- " + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                string xLine = "";

                System.Text.StringBuilder xSB = new System.Text.StringBuilder();

                xSB.AppendLine("CH,N,E,xRemark");

                if (xLstChNE.Count > 0)
                {
                    for (int i = 0; i < xLstChNE.Count; i++)
                    {
                        string xCH = xLstChNE[i].CH;

                        // A CH that starts with "-0" is written inside parentheses, so "-0.500"
                        // becomes "(-0.500)", and xCHNEReadFile removes the parentheses again.
                        if (xCH.StartsWith("-0"))
                        {
                            xCH = "(" + xCH + ")";
                        }

                        // N and E use the invariant culture, so the decimal separator is always a
                        // point and no grouping commas are added. This matches the invariant parse
                        // in xCHNEReadFile and keeps each number in a single field.
                        xLine = xCH + "," + xLstChNE[i].N.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + xLstChNE[i].E.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + xLstChNE[i].xRemark;

                        xSB.AppendLine(xLine);
                    }
                }

                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(xSB);
                sw.Close();
                sw.Dispose();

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
        public static bool xCHNEReadFile(SqlConnection DBConn, string xFileName)
        {
            // Reads a CH/N/E file written by xCHNEWriteFile, skipping its header, then replaces
            // the stored rows and reloads the in-memory list. Rows with fewer than three fields,
            // an N or E that does not parse, or a failed ValidateCHNE are dropped without a
            // message. A fourth field becomes the remark and any further fields are ignored. The
            // method returns true even when UpLoadAll reports an error, because UpLoadAll handles
            // its own exceptions.
            try
            {
                int iLine = 0;

                StreamReader sr = new StreamReader(xFileName);
                string sLine = "";
                string[] aLine;

                List<ChNE> xLstRead = new List<ChNE>();

                sr.ReadLine();

                do
                {
                    iLine += 1;

                    sLine = sr.ReadLine();

                    if (sLine == null) { break; }

                    aLine = sLine.Split(',');

                    if (aLine.Count() >= 3)
                    {
                        ChNE xChNE = new ChNE();

                        xChNE.CH = aLine[0].Replace("(", "").Replace(")", "");

                        // Both coordinates are parsed with the invariant culture, so "123.45"
                        // reads the same under any system locale.
                        if (double.TryParse(aLine[1], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out xChNE.N) && double.TryParse(aLine[2], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out xChNE.E))
                        {
                            if (aLine.Length > 3)
                            {
                                xChNE.xRemark = aLine[3];
                            }

                            if (ValidateCHNE(xChNE) == false)
                            {
                                continue;
                            }

                            xLstRead.Add(xChNE);
                        }
                    }
                }
                while (sLine != null);

                sr.Close();

                UpLoadAll(DBConn, xLstRead);

                ChNEs.DownLoadAll(DBConn);

                return true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        public static void UpLoadAll(SqlConnection DBConn, List<ChNE> xLst)
        {
            // Deletes every stored CH/N/E row and then inserts xLst as two separate calls.
            // Exceptions are shown in a message box and not passed to the caller.
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjCHNE", false);

                ChNEs.ActualDBUpLoad(DBConn, xLst);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        internal static bool ValidateCHNE(ChNE T)
        {
            // Cleans CH and the remark with xRemoveUnwantedChar1. A CH over 20 characters or a
            // remark over 200 is only logged, and the method returns true unless an exception
            // occurs.
            try
            {
                T.CH = xRemoveUnwantedChar1(T.CH);

                if (T.CH.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("CHNECH " + T.CH);
                }

                T.xRemark = xRemoveUnwantedChar1(T.xRemark);

                if (T.xRemark.Length > 200)
                {
                    PTMFunctions.WriteToErrorLog("CHNERemark " + T.xRemark);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        //Project Property
        public static bool xPrjProWriteFile(bool xOpen)
        {
            // Writes the project properties as six label,value rows with no header, in the order
            // xPrjProReadFile expects. If there are no properties yet, defaults are added first.
            // It returns false on any exception.
            try
            {
                if (ProjectPropertys.xGetList().Count == 0)
                {
                    ProjectPropertys.xAddDefault();
                }

                string xFileName = GVar.Path.DataFile + "200_ProjectProperties-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StreamWriter sw = new StreamWriter(xFileName);

                // The start and end dates are read in database form and converted to the dotted
                // form. xPrjProReadFile checks that form with xIsddMMyyyyDotDate and converts it
                // back with DotToDBDate.
                string xPrjStartDate = CalenderDays.xGetPrjStartDate();
                xPrjStartDate = CalenderDays.DBToDotDate(xPrjStartDate);

                string xPrjEndDate = CalenderDays.xGetPrjEndDate();
                xPrjEndDate = CalenderDays.DBToDotDate(xPrjEndDate);

                // Only the value column matters on import, because the label in the first field is
                // never read back.
                sw.WriteLine("ProjectName," + ProjectPropertys.xGetPropertyValueByName("PrjName", "Project1"));
                sw.WriteLine("ProjectDesc," + ProjectPropertys.xGetPropertyValueByName("PrjDesc", "Road Project"));
                sw.WriteLine("Start Date," + xPrjStartDate);
                sw.WriteLine("End Date," + xPrjEndDate);
                sw.WriteLine("Cost," + ProjectPropertys.xGetPropertyValueByName("PrjCost", "100000"));
                sw.WriteLine("Minorint," + ProjectPropertys.xGetPropertyValueByName("MinInt", "10"));

                sw.Close();
                sw.Dispose();

                if (xOpen == true)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool xPrjProReadFile(SqlConnection DBConn, string xFileName)
        {
            // Imports project properties from the six-row file written by xPrjProWriteFile. Name,
            // description, cost and minor interval are saved to the database as soon as their row
            // is read, so a later failure such as a bad end date leaves the earlier values already
            // changed. The two dates are only checked inside the loop and are applied afterwards
            // by rebuilding the calendar.
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(xFileName);

                string sLine = "";

                // These placeholders never reach the calendar step, because the loop returns false
                // unless rows 3 and 4 are present and valid.
                string xPrjStartDate = "-";
                string xPrjEndDate = "-";
                string xMinorint = "10";

                string[] aLine;

                // Rows are read in this fixed order: name, description, start date, end date,
                // cost, then an optional minor interval. Each row needs at least two fields, or
                // the import stops with false.
                for (int i = 0; i < 6; i++)
                {
                    sLine = sr.ReadLine();

                    if (sLine == null)
                    {
                        // A missing sixth row is allowed and leaves MinInt unchanged, while a
                        // missing earlier row aborts the import.
                        if (i == 5)
                            break;
                        return false;
                    }

                    aLine = sLine.Split(',');

                    if (aLine.Length < 2)
                        return false;

                    if (i == 0) //Project Name
                        ProjectPropertys.xUpDateByName(DBConn, "PrjName", aLine[1]);
                    else if (i == 1)    //Project Desc
                        ProjectPropertys.xUpDateByName(DBConn, "PrjDesc", aLine[1]);
                    else if (i == 2)    //Start Date
                    {
                        xPrjStartDate = aLine[1];
                        if (PTMFunctions.xIsddMMyyyyDotDate(xPrjStartDate) == false)
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid Start Date", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (i == 3)    //End Date
                    {
                        xPrjEndDate = aLine[1];
                        if (PTMFunctions.xIsddMMyyyyDotDate(xPrjEndDate) == false)
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid End Date", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (i == 4)    //Cost
                        ProjectPropertys.xUpDateByName(DBConn, "PrjCost", aLine[1]);
                    else if (i == 5)
                    {
                        //Minorint
                        xMinorint = aLine[1];
                        ProjectPropertys.xUpDateByName(DBConn, "MinInt", xMinorint);
                    }
                }

                sr.Close();

                // The calendar is rebuilt for the new date range first; then holidays are applied,
                // the full date range is added and the global values are re-initialised. If the
                // rebuild fails, nothing after it runs and the method returns false.
                if (CalenderDays.CalCalenderDays(DBConn, CalenderDays.DotToDBDate(xPrjStartDate), CalenderDays.DotToDBDate(xPrjEndDate)) == false) { return false; }

                CalenderDays.ApplyHolidays(DBConn);
                DateRanges.xAddFullRange(DBConn);
                ProjectPropertys.xInitialiseGlobalVariable(gCur.WFID3);

                return true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }


        //Current Property
        public static bool xCurProWriteFile(bool xOpen)
        {
            // Writes every current property as a Name,Value row after a header, and returns false
            // after a message box on any exception.
            try
            {
                List<CurrProperty> xLstC = CurrPropertys.xGetList();
                CurrProperty xProC = new CurrProperty();

                string xFileName = GVar.Path.DataFile + @"\203_CurrProperty_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                if (File.Exists(xFileName))
                    File.Delete(xFileName);

                string xLine;
                System.Text.StringBuilder xSB = new System.Text.StringBuilder();

                xLine = "Name,Value";
                xSB.AppendLine(xLine);

                for (int i = 0; i < xLstC.Count; i++)
                {
                    xLine = xLstC[i].xName + "," + xLstC[i].xValue;
                    xSB.AppendLine(xLine);
                }

                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(xSB);
                sw.Close();

                if (xOpen == true)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });

                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }
        public static bool xCurPropReadFile(string xFileName)
        {
            // Reads the Name,Value rows that follow the header into a list and hands them to
            // CurrPropertys.AddRange. Rows with fewer than two fields are skipped and fields
            // beyond the second are ignored. Single quotes in the name and value become spaces, so
            // "Engineer's" becomes "Engineer s".
            try
            {
                StreamReader sr = new StreamReader(xFileName);
                string sLine = "";

                sr.ReadLine();

                string[] aLine;

                List<CurrProperty> xLst1 = new List<CurrProperty>();

                sr = new StreamReader(xFileName);
                sr.ReadLine();

                do
                {
                    sLine = sr.ReadLine();
                    if (sLine == null)
                        break;

                    aLine = sLine.Split(',');

                    if (aLine.Count() > 1)
                    {
                        aLine[0] = aLine[0].Replace("'", " ");
                        aLine[1] = aLine[1].Replace("'", " ");

                        CurrProperty xCurr = new CurrProperty();

                        xCurr.xName = aLine[0];
                        xCurr.xValue = aLine[1];

                        xLst1.Add(xCurr);
                    }
                }
                while (sLine != null);
                sr.Close();

                CurrPropertys.AddRange(xLst1, true);

                return true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
