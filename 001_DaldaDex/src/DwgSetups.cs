/*
 * Keeps a process-wide list of drawing-setup name/value pairs in memory and moves it between SQL
 * Server table dbo.PTM_PrjDwgSetup, a two-column CSV file, WinForms text boxes and a grid. Loading
 * from the database or a file fills the static list, the getters read it, and the setters change
 * it only in memory. Nothing reaches the database until UpLoad runs, which deletes every row and
 * re-inserts the whole list. Getters also append a default entry for any missing name, so reads
 * can grow the list that the next upload writes. Every public method catches its own exceptions
 * and falls back to a default, false, or doing nothing.
 */
using System;
using System.IO;
using System.Text;
using CQBClasses;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public class DwgSetups
    {

        /// <summary>
        /// The single in-memory cache that all methods share; lookups use List.Find, so if a name
        /// occurs twice (possible after DownLoad, AddRange or xReadFile) only the first entry is
        /// read.
        /// </summary>
        static List<DwgSetup> mLst = new List<DwgSetup>();

        /// <summary>
        /// Builds the text placed between single quotes in the hand-built INSERT statements: each '
        /// is doubled, so it's becomes it''s, and null becomes "".
        /// </summary>
        static string SqlText(object xValue)
        {
            return Convert.ToString(xValue)?.Replace("'", "''") ?? "";
        }

        /// <summary>
        /// Replaces the whole table with mLst, stamping each row with the connection's user id and
        /// one shared yyyyMMddHHmmss time, and inserting in batches of up to 100 rows per
        /// statement.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                string xDelString = "DELETE FROM dbo.PTM_PrjDwgSetup";
                // If the delete fails, nothing is inserted and the table keeps its old rows.
                if (!CQSQL.ExeNonQuery(DBConn, xDelString, false)) { return; }
                int cnt = 0;
                int index = 0;
                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool isAdded = false;
                    var stbBuild = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // cnt runs across all slots of the current batch, so for 250 items batch 0
                        // covers 0-99, batch 1 covers 100-199, and batch 2 appends 200-249 and
                        // ends with cnt 299, which stops the loop; with an empty list the first
                        // pass adds nothing and ends.
                        cnt = index * 100 + i;
                        if (cnt < mLst.Count)
                        {
                            stbBuild.Append(",('" + SqlText(mLst[cnt].xName) + "','" + SqlText(mLst[cnt].xValue) + "','" + SqlText(GVar.ConnString.UserID) + "','" + mTimeStamp + "')");
                            isAdded = true;
                        }
                    }
                    index++;
                    if (isAdded)
                    {
                        // Substring(1) drops the leading comma that every appended row carries;
                        // the result of each insert is not checked.
                        string xString = "INSERT INTO dbo.PTM_PrjDwgSetup (xName,xValue,xUserId,xTimeStamp) VALUES" + stbBuild.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xString, false);
                    }
                } while (cnt < mLst.Count);
            }
            catch { }
        }

        /// <summary>
        /// Reads xName and xValue from a reader the caller supplies and returns them as a new list
        /// without touching mLst or closing the reader; any exception discards the rows read so far
        /// and returns an empty list.
        /// </summary>
        public static List<DwgSetup> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<DwgSetup> xLst = new List<DwgSetup>();

                while (oReader.Read())
                {
                    DwgSetup xItem = new DwgSetup();
                    xItem.xName = oReader["xName"].ToString().Trim();
                    xItem.xValue = oReader["xValue"].ToString().Trim();
                    xLst.Add(xItem);
                }

                return xLst;
            }
            catch
            {
                return new List<DwgSetup>();
            }
        }

        /// <summary>
        /// Reloads mLst from the table, trimming both columns; the list is cleared first, so a
        /// failed query leaves it empty or partly filled.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string xString = "SELECT * FROM dbo.PTM_PrjDwgSetup";
                SqlCommand oCmd = new SqlCommand(xString, DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        DwgSetup xItem = new DwgSetup();
                        xItem.xName = oReader["xName"].ToString().Trim();
                        xItem.xValue = oReader["xValue"].ToString().Trim();
                        mLst.Add(xItem);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Inserts xLst in the same 100-row batches as UpLoad but without deleting existing rows or
        /// writing the user id and timestamp columns. True means only that no exception was thrown,
        /// not that each insert succeeded.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<DwgSetup> xLst)
        {
            try
            {
                int cnt = 0;
                int index = 0;
                do
                {
                    bool isAdded = false;
                    var stbBuild = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        cnt = index * 100 + i;
                        if (cnt < xLst.Count)
                        {
                            stbBuild.Append(",('" + SqlText(xLst[cnt].xName) + "','" + SqlText(xLst[cnt].xValue) + "')");
                            isAdded = true;
                        }
                    }
                    index++;
                    if (isAdded)
                    {
                        string xString = "INSERT INTO dbo.PTM_PrjDwgSetup (xName,xValue) VALUES" + stbBuild.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xString, false);
                    }
                } while (cnt < xLst.Count);

                return true;

            }
            catch { return false; }
        }


        /// <summary>
        /// Replaces the cache with the caller's items and writes it through to the table straight
        /// away.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<DwgSetup> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);

            }
            catch { }
        }

        /// <summary>
        /// Expects at least six text boxes in the same fixed order as xPopTextBoxes; each entry
        /// that parses as a double is stored in its reformatted form (for example "09" becomes
        /// "9"), and any entry that does not parse keeps its old value.
        /// </summary>
        public static void xSave(SqlConnection DBConn, List<TextBox> xLstTB)
        {
            try
            {
                double xNum = 0;
                if (double.TryParse(xLstTB[0].Text, out xNum))
                {
                    xSetValue("ToolTipTextSize", xNum.ToString());
                }
                if (double.TryParse(xLstTB[1].Text, out xNum))
                {
                    xSetValue("XScale", xNum.ToString());
                }
                if (double.TryParse(xLstTB[2].Text, out xNum))
                {
                    xSetValue("YScale", xNum.ToString());
                }
                if (double.TryParse(xLstTB[3].Text, out xNum))
                {
                    xSetValue("ReportChartTextsize", xNum.ToString());
                }
                if (double.TryParse(xLstTB[4].Text, out xNum))
                {
                    xSetValue("ReportChartDatumBoxWD", xNum.ToString());
                }
                if (double.TryParse(xLstTB[5].Text, out xNum))
                {
                    xSetValue("LTScale", xNum.ToString());
                }

                // Uploading before repopulating means the boxes then show the stored values, so a
                // rejected entry reverts on screen; if fewer than six boxes are passed, the
                // exception skips both steps and the values already set stay only in memory.
                UpLoad(DBConn);
                xPopTextBoxes(xLstTB);
            }
            catch { }
        }

        /// <summary>
        /// Discards the current cache, seeds it with the built-in defaults and uploads them,
        /// returning false only if an exception occurs.
        /// </summary>
        public static bool xAddDefault(SqlConnection DBConn)
        {
            try
            {
                //Fixed Elements
                List<DwgSetup> lst = new List<DwgSetup>();

                lst.Add(new DwgSetup("ToolTipTextSize", "9"));
                lst.Add(new DwgSetup("XScale", "0.1"));
                lst.Add(new DwgSetup("YScale", "1"));
                lst.Add(new DwgSetup("ReportChartTextsize", "15"));
                lst.Add(new DwgSetup("ReportChartDatumBoxWD", "50"));


                //OFF-ON switches
                lst.Add(new DwgSetup("TaskOnOff", "ON"));
                lst.Add(new DwgSetup("TaskLinkOnOff", "ON"));
                lst.Add(new DwgSetup("CalDaysOnOff", "OFF"));
                lst.Add(new DwgSetup("TaskCHOnOff", "OFF"));
                lst.Add(new DwgSetup("ArrowOnOff", "OFF"));
                lst.Add(new DwgSetup("StructureCHOnOff", "OFF"));
                lst.Add(new DwgSetup("AnnotationOnOff", "OFF"));
                lst.Add(new DwgSetup("CircleOnOff", "OFF"));
                lst.Add(new DwgSetup("InActiveTaskOnOff", "OFF"));
                lst.Add(new DwgSetup("StrBorderOnOff", "OFF"));
                lst.Add(new DwgSetup("Days", "False"));
                lst.Add(new DwgSetup("Weeks", "False"));
                lst.Add(new DwgSetup("Months", "True"));


                //Structure CH
                lst.Add(new DwgSetup("CH10", "False"));
                lst.Add(new DwgSetup("CH100", "False"));
                lst.Add(new DwgSetup("KM", "True"));

                //Report
                lst.Add(new DwgSetup("ReportName", "Report Name"));
                lst.Add(new DwgSetup("ReportType", "Grid"));

                //Text Box Values
                lst.Add(new DwgSetup("StructureTextShow", "1"));
                lst.Add(new DwgSetup("STDist", "150"));
                lst.Add(new DwgSetup("STItemWST", "10"));
                lst.Add(new DwgSetup("STItemWRS", "0.1"));


                //Reference Plan
                lst.Add(new DwgSetup("RefPlan", "None"));


                //View number
                lst.Add(new DwgSetup("ViewCenterX", "0"));
                lst.Add(new DwgSetup("ViewCenterY", "0"));
                lst.Add(new DwgSetup("ViewScale", "3"));
                lst.Add(new DwgSetup("ShowBorder", "False"));
                lst.Add(new DwgSetup("LinkRadius", "0.2"));
                mLst.Clear();
                mLst.AddRange(lst);
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// RemoveAll deletes every entry with this name, duplicates included, and the new pair is
        /// appended at the end, so a changed setting moves to the end of the list and of any later
        /// upload or file.
        /// </summary>
        public static void xSetValue(string xName, string xValue)
        {
            try
            {
                mLst.RemoveAll(p => p.xName == xName);
                mLst.Add(new DwgSetup(xName, xValue));
            }
            catch { }
        }

        /// <summary>
        /// A missing name is added with the default and the default is returned; a stored value
        /// that is not an integer, such as "0.1", returns the default without replacing it; an
        /// exception returns 0 rather than the default.
        /// </summary>
        public static int xGetNumericValue(string xName, int xDefaultValue)
        {
            try
            {
                DwgSetup xItem = mLst.Find(p => p.xName == xName);
                if (xItem == null)
                {
                    mLst.Add(new DwgSetup(xName, xDefaultValue.ToString()));
                    return xDefaultValue;
                }
                int xNum = 0;
                if (!Int32.TryParse(xItem.xValue, out xNum))
                {
                    return xDefaultValue;
                }
                else
                {
                    return xNum;
                }

            }
            catch { return 0; }
        }

        /// <summary>
        /// Same lookup rules as the integer overload, but parsing a double, so "0.1" is returned as
        /// 0.1.
        /// </summary>
        public static double xGetNumericValue(string xName, double xDefaultValue)
        {
            try
            {
                DwgSetup xItem = mLst.Find(p => p.xName == xName);
                if (xItem == null)
                {
                    mLst.Add(new DwgSetup(xName, xDefaultValue.ToString()));
                    return xDefaultValue;
                }
                double xNum = 0;
                if (!double.TryParse(xItem.xValue, out xNum))
                {
                    return xDefaultValue;
                }
                else
                {
                    return xNum;
                }

            }
            catch { return 0; }
        }

        /// <summary>
        /// A stored value is returned as is, even when it is empty; only a missing name yields, and
        /// stores, the default.
        /// </summary>
        public static string xGetValue(string xName, string xDefaultVal)
        {
            try
            {
                DwgSetup xItem = mLst.Find(p => p.xName == xName);
                if (xItem == null)
                {
                    mLst.Add(new DwgSetup(xName, xDefaultVal));
                    return xDefaultVal;
                }
                else
                {
                    return xItem.xValue;
                }

            }
            catch { return ""; }
        }

        /// <summary>
        /// Returns a new list, so callers can add or remove entries without changing the cache.
        /// </summary>
        public static List<DwgSetup> xGetList()
        {
            try
            {

                return mLst.ToList();
            }
            catch
            {
                return new List<DwgSetup>();
            }
        }

        /// <summary>
        /// Reading these settings also adds any missing ones to the cache with the defaults shown;
        /// the link line type is always set to SOLID, whatever is stored.
        /// </summary>
        public static void xInitialiseGlobalVariable()
        {
            try
            {
                GVar.Misc.XScale = xGetNumericValue("XScale", 0.1);
                // The literal 1.0 is a double, so this picks the double overload and "1.5" is
                // kept.
                GVar.Misc.YScale = xGetNumericValue("YScale", 1.0);
                GVar.PTM.TaskLinkLineType = "SOLID";
                GVar.PTM.Show.Annotation = xGetValue("AnnotationOnOff", "OFF");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the six boxes in the order xSave reads them back; each missing setting is added to
        /// the cache with its fallback, for example LTScale with 1.
        /// </summary>
        public static void xPopTextBoxes(List<TextBox> xLstTB)
        {
            try
            {
                // Shows the absolute value, so -9 is shown as 9.
                xLstTB[0].Text = Math.Abs(DwgSetups.xGetNumericValue("ToolTipTextSize", 10.0)).ToString();
                xLstTB[1].Text = DwgSetups.xGetNumericValue("XScale", 0.1).ToString();
                xLstTB[2].Text = DwgSetups.xGetNumericValue("YScale", 1.0).ToString();
                xLstTB[3].Text = DwgSetups.xGetNumericValue("ReportChartTextsize", 15.0).ToString();
                xLstTB[4].Text = DwgSetups.xGetNumericValue("ReportChartDatumBoxWD", 50.0).ToString();
                xLstTB[5].Text = DwgSetups.xGetNumericValue("LTScale", 1.0).ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the two columns and adds one row per cached entry, in list order.
        /// </summary>
        public static void PopDGVViewer(DataGridView DGV)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("xName", "xName");
                DGV.Columns.Add("xValue", "xValue");
                for (int i = 0; i < mLst.Count; i++)
                {
                    int index = DGV.Rows.Add();
                    DGV.Rows[index].Cells["xName"].Value = mLst[i].xName;
                    DGV.Rows[index].Cells["xValue"].Value = mLst[i].xValue;
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes a header line and then one unquoted name,value line per entry, replacing any
        /// existing file.
        /// </summary>
        public static void xWriteToFile(string xFileName)
        {
            try
            {
                if (System.IO.File.Exists(xFileName))
                {
                    System.IO.File.Delete(xFileName);
                }
                string xString = "";
                StringBuilder xStgBuilder = new StringBuilder();
                xStgBuilder.AppendLine("xName,xValue");
                for (int i = 0; i < mLst.Count; i++)
                {
                    xString = mLst[i].xName + "," + mLst[i].xValue;
                    xStgBuilder.AppendLine(xString);
                }
                System.IO.StreamWriter oSW = new System.IO.StreamWriter(xFileName);
                oSW.Write(xStgBuilder);
                oSW.Close();
                oSW.Dispose();

            }
            catch { }
        }

        /// <summary>
        /// Replaces the cache with the file's rows and then the table with the cache; the cache is
        /// cleared first, so a missing or unreadable file returns false with the cache empty and
        /// the table unchanged.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                mLst.Clear();
                System.IO.StreamReader oSR = new System.IO.StreamReader(xFileName);
                string xString = "";
                string xName = "";
                string xValue = "";
                List<string> strInfo = new List<string>();
                oSR.ReadLine();//Skip First Row
                do
                {
                    xString = oSR.ReadLine();
                    if (xString == null)
                    {
                        break;
                    }
                    // Only the first two comma-separated fields are kept, so a value written with
                    // a comma comes back as the text before it, and blank or one-field lines are
                    // skipped; unlike DownLoad, nothing is trimmed.
                    strInfo = xString.Split(',').ToList();
                    if (strInfo.Count >= 2)
                    {
                        xName = strInfo[0];
                        xValue = strInfo[1];

                        DwgSetup xItem = new DwgSetup();
                        xItem.xName = xName;
                        xItem.xValue = xValue;
                        mLst.Add(xItem);
                    }
                } while (xString != null);
                oSR.Close();
                // UpLoad catches its own errors, so true here does not confirm that the table was
                // written.
                UpLoad(DBConn);

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
