/*
 * Stores project settings as name/value pairs in a static list, mirrored to dbo.PTM_PrjProperty,
 * and moves them between that list, the settings text boxes, a CSV file and the project's global
 * variables. Single settings change through xUpDateByName, which replaces the cached pair and then
 * deletes and reinserts its row; UpLoad and AddRange rewrite the whole table. Readers fall back to
 * a given default when a name is missing, and the populate methods seed defaults when the list is
 * empty. xReadFile ties the pieces together: it stores values from a file, rebuilds the calendar
 * and then reloads the globals through xInitialiseGlobalVariable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;


namespace DaldaDex
{
    public class ProjectPropertys
    {
        /// <summary>
        /// Pairs written through xUpDateByName replace any earlier pair of the same name.
        /// </summary>
        static List<ProjectProperty> mLst = new List<ProjectProperty>();

        /// <summary>
        /// Doubles single quotes and turns null into an empty string so values stay inside their
        /// quoted SQL literals.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds a new list from a reader the caller already executed, leaving the cache alone;
        /// any error returns an empty list rather than the rows read so far.
        /// </summary>
        public static List<ProjectProperty> ActualDBDownLoad(SqlDataReader oReader)

        {
            try

            {
                List<ProjectProperty> xLst = new List<ProjectProperty>();

                while (oReader.Read())
                {

                    ProjectProperty xPP = new ProjectProperty();
                    xPP.xName = oReader ["xName"].ToString().Trim();
                    xPP.xValue = oReader["xValue"].ToString().Trim();
                    xLst.Add(xPP);

                };
                return xLst;
            }
            catch
            {
                return new List<ProjectProperty>();
            };

        }

        /// <summary>
        /// Clears the cache before reading, so a failure mid-read leaves only the rows read before
        /// it and is not reported.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_PrjProperty", DBConn);
                command.CommandType = CommandType.Text;
                using (SqlDataReader oReader = command.ExecuteReader())
                {
                    while (oReader.Read())
                    {

                        ProjectProperty xPP = new ProjectProperty();
                        xPP.xName = oReader["xName"].ToString().Trim();
                        xPP.xValue = oReader["xValue"].ToString().Trim();
                        mLst.Add(xPP);

                    };
                }
            }
            catch
            {

            };

        }

        /// <summary>
        /// Empties the table and writes the whole cache back; the delete's result is ignored and
        /// only the insert outcome is returned.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
              _ =  CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProperty", false);

             return  ActualDBUpLoad(DBConn, mLst);


            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// Replaces the table row for one name with the cached pair, and returns false without
        /// inserting if the delete fails.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xName)
        {
            try
            {
                bool B1 = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjProperty WHERE xName = '" + xSqlStr(xName) + "' ", false);
                if (!B1) { return false; };
                ProjectProperty xp = mLst.Find(p => p.xName == xName);

                return ActualDBUpLoad(DBConn, new List<ProjectProperty>()  { xp});


            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Inserts in batches of 100 rows as in ParamDates.UpLoad. Every row in one call gets the
        /// same user id and timestamp. Every batch is sent; false is returned if any insert failed.
        /// </summary>
        public static bool  ActualDBUpLoad(SqlConnection DBConn, List<ProjectProperty> xLst )
        {

            try
            {
                bool xOK = true;
                int xStrt = 0;
                int xCt = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xValid = false;
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < 100; i++)
                    {
                        // The loop stops once the last index tried reaches the count: 150 pairs
                        // send rows 0-99 and then 100-149, leaving xStrt at 199.
                        xStrt = xCt * 100 + i;
                        if (xStrt < xLst.Count)
                        {
                            // Each row also records the connection's user id; the first row's
                            // leading comma is dropped by Substring(1).
                            sb.Append(",('" + xSqlStr(xLst[xStrt].xName) + "','" + xSqlStr(xLst[xStrt].xValue) + "','" + xSqlStr(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            xValid = true;
                        };
                    };
                    xCt += 1;
                    if (xValid)
                    {
                        string xCmd = "INSERT INTO dbo.PTM_PrjProperty (xName,xValue,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, xCmd.ToString(), false)) { xOK = false; };
                    };

                } while (xStrt < xLst.Count);

                return xOK; 


            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Saves the three fields only after each one is non-empty, then reloads the boxes from the
        /// cache so they show what was stored.
        /// </summary>
        public static void xSavePrj_Title_Desc(SqlConnection DBConn, TextBox xPrjName, TextBox xPrjDesc, TextBox txtPrjCost)
        {
            try
            {

                bool xValid = xValidation_Title_Desc_Cost(xPrjName, xPrjDesc,txtPrjCost);
                if (!xValid) { return; };

                xUpDateByName(DBConn, "PrjName", xPrjName.Text);
                xUpDateByName(DBConn, "PrjDesc", xPrjDesc.Text);
                xUpDateByName(DBConn, "PrjCost", txtPrjCost.Text);
                xPopData_Title_Desc_Cost(xPrjName, xPrjDesc, txtPrjCost);
            }
            catch
            {

            }

        }

        /// <summary>
        /// The validation may rewrite the boxes, so the saved values are the corrected ones; the
        /// boxes are then refreshed from the cache.
        /// </summary>
        public static void xSaveClick(SqlConnection DBConn, TextBox txtMajInt, TextBox txtMinInt)
        {
            try
            {
                bool xValid = xValidationCHInterval( txtMajInt, txtMinInt);
                if (!xValid) { return; };

                xUpDateByName(DBConn, "MajInt", txtMajInt.Text);
                xUpDateByName(DBConn, "MinInt", txtMinInt.Text);
                xPopDataCH(txtMajInt,  txtMinInt);
            }
            catch
            {

            }

        }


        /// <summary>
        /// Checks only that each box is non-empty; the cost is not parsed here.
        /// </summary>
        static bool xValidation_Title_Desc_Cost(TextBox xPrjName, TextBox xPrjDesc, TextBox txtPrjCost)
        {

            try
            {
                if (xPrjName.Text == "") { MessageBox.Show("Invalid Projet Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; };

                if (xPrjDesc.Text == "") { MessageBox.Show("Invalid Projet Description", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; };
                if (txtPrjCost.Text == "") { MessageBox.Show("Invalid Projet Cost", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; };

                return true;
            }
            catch { return false; };

        }
        /// <summary>
        /// Both boxes must hold integers. A major interval of 10 or less is replaced by 100, and a
        /// minor one of 1 or less by 10, and the result is written back into the box; for example,
        /// 5 becomes 100 and 0 becomes 10. A failed minor parse still leaves the major box
        /// rewritten.
        /// </summary>
        static bool xValidationCHInterval(TextBox txtMajInt, TextBox txtMinInt)
        {

            try
            {
                int xVl;
                if (!int.TryParse(txtMajInt.Text, out xVl))
                { MessageBox.Show("Invalid CH Interval Major", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; };
                if (Convert.ToInt32(xVl) <= 10) { xVl = 100; };
                txtMajInt.Text = xVl.ToString();

                if (!int.TryParse(txtMinInt.Text, out xVl))
                { MessageBox.Show("Invalid CH Interval Minor", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; };
                if (Convert.ToInt32(xVl) <= 1) { xVl = 10; };
                txtMinInt.Text = xVl.ToString();

                return true;
            }
            catch { return false; };

        }

        /// <summary>
        /// Replaces every cached pair with this name by one new pair, then rewrites its table row;
        /// a failed write is not reported and the cache keeps the new value.
        /// </summary>
        internal static void xUpDateByName(SqlConnection DBConn, string xName, string xValue)
        {
            try
            {
              
                mLst.RemoveAll(p => p.xName == xName);
                mLst.Add(new ProjectProperty(xName, xValue));
                ProjectPropertys.UpLoadSingle(DBConn, xName);
             
            }
            catch
            {
                
            }

        }

        /// <summary>
        /// Resets the cache to seven default pairs without writing them to the table, and sets the
        /// global minor interval to match the MinInt default.
        /// </summary>
        public static void xAddDefault()
        {
            try
            {
                mLst.Clear();
                mLst.Add(new ProjectProperty("PrjName", "New Project"));
                mLst.Add(new ProjectProperty("PrjDesc", "Road Project"));
                mLst.Add(new ProjectProperty("MajInt", "100"));
                mLst.Add(new ProjectProperty("MinInt", "10"));
                mLst.Add(new ProjectProperty("PrjLen", "5000"));
                mLst.Add(new ProjectProperty("PrjCost", "100000"));
                mLst.Add(new ProjectProperty("WHoliday", "0"));
                GVar.PTM.Prj.CHIntervalMinor = 10;


            }
            catch
            { }

        }

     

        /// <summary>
        /// Replaces the cache with the given pairs; with a null connection only the cache changes,
        /// otherwise the whole table is rewritten.
        /// </summary>
        public static void AddRange(List<ProjectProperty> xLst, SqlConnection DBConn)
        {

            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if (DBConn == null) { return; };
                ProjectPropertys.UpLoad(DBConn);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Returns a new list holding the same pair objects.
        /// </summary>
        public static List<ProjectProperty> xGetList()
        {
            try
            {

                return mLst.ToList();
            }
            catch
            {
                return new List<ProjectProperty>();
            }

        }

        /// <summary>
        /// Returns the default when the name is missing; if anything throws, it shows the message
        /// and returns the text -9999 instead of the default.
        /// </summary>
        public static string xGetPropertyValueByName(string xName, string xDefaultValue)
        {
            try
            {

                ProjectProperty xPrj = mLst.Find(p => p.xName == xName);
                if (xPrj == null ) { return xDefaultValue; };
                if (xPrj.ToString()  == "") { return xDefaultValue; };
                return xPrj.xValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message+"xGetPropertyValue");
                return "-9999";
            }

        }

        /// <summary>
        /// Writes a six-line name,value CSV into the data folder under a timestamped name, seeding
        /// defaults first if the cache is empty. The start and end dates come from the calendar
        /// rather than the cache and are written in dotted form. With xOpen, the file is opened
        /// through its shell association; any error returns false.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)

        {
            try
            {

                if (mLst.Count == 0) { xAddDefault(); };
                string xFilename = GVar.Path.DataFile + "200_ProjectProperties-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StreamWriter sw = new StreamWriter(xFilename);
                string xStartDate = CalenderDays.xGetPrjStartDate();
                xStartDate = CalenderDays.DBToDotDate(xStartDate);
                string xEndDate = CalenderDays.xGetPrjEndDate();
                xEndDate = CalenderDays.DBToDotDate(xEndDate);
                sw.WriteLine("ProjectName,"+xGetPropertyValueByName("PrjName", "Project1"));
                sw.WriteLine("ProjectDesc," +xGetPropertyValueByName("PrjDesc", "Road Project"));
                sw.WriteLine("Start Date,"+ xStartDate);
                sw.WriteLine("End Date," + xEndDate);
                sw.WriteLine("Cost," + xGetPropertyValueByName("PrjCost", "100000"));
                sw.WriteLine("Minorint," + xGetPropertyValueByName("MinInt", "10"));

                sw.Close();
                sw.Dispose();
                if (xOpen) { Process.Start(new ProcessStartInfo(xFilename) { UseShellExecute = true }); };
                return true;
            }
            catch
            {
                return false;
            }


        }
     
        /// <summary>
        /// Reads the first five lines as name, description, start date, end date and cost, taking
        /// the second comma-separated field of each line, so a value containing a comma is cut at
        /// it. The name and description are saved as soon as they are read, before the dates are
        /// checked, so a file with a bad date returns false with those two already stored. A line
        /// that is missing or has no comma also returns false.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {

                StreamReader rd = new StreamReader(xFileName);
                string xLine = "";
                string xStartDate = "-", xEndDate = "-",xMindInt="10";
                for (int i = 0; i < 5; i++)
                {
                    xLine =rd.ReadLine();
                    if (xLine == null) { return false; };
                    string[] xD = xLine.Split(',');
                    if (xD.Length < 2) { return false; };

                    if (i == 0) { xUpDateByName(DBConn, "PrjName", xD[1]); }
                    else if(i == 1) { xUpDateByName(DBConn, "PrjDesc", xD[1]); }
                    else if(i == 2) {xStartDate = xD[1];
                        bool xValid = PTMFunctions.xIsddMMyyyyDotDate(xStartDate);
                        if (!xValid) { MessageBox.Show("Invalid Start Date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; };
                    }
                    else if (i == 3) {xEndDate = xD[1];
                        bool xValid = PTMFunctions.xIsddMMyyyyDotDate(xEndDate);
                        if (!xValid) { MessageBox.Show("Invalid End Date", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; };
                    }
                    else if (i == 4) { xUpDateByName(DBConn, "PrjCost", xD[1]); }
                    else if (i == 5) {xMindInt = xD[1] ;  xUpDateByName(DBConn, "MinInt", xMindInt); }


                };
                rd.Close();

                // The dates are converted from dotted to stored form to rebuild the calendar; only
                // if that succeeds are the holidays, the full date range and the globals
                // refreshed, in that order.
                bool xRet = CalenderDays.CalCalenderDays(DBConn,CalenderDays.DotToDBDate(xStartDate),CalenderDays.DotToDBDate(xEndDate));
                if (!xRet) { return false; };
                CalenderDays.ApplyHolidays(DBConn);
                DateRanges.xAddFullRange(DBConn);
                ProjectPropertys.xInitialiseGlobalVariable(gCur.WFID3);
                return  true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;

        }

        /// <summary>
        /// Fills the five boxes from the cache, seeding defaults first if it is empty, so a new
        /// project shows usable values.
        /// </summary>
        public static void xPopData(TextBox xPrjName, TextBox xPrjDesc, TextBox xMajInt, TextBox xMinInt, TextBox txtPrjCost)

        {
            try
            {

                if (mLst.Count == 0) { xAddDefault(); };
                xPrjName.Text = xGetPropertyValueByName("PrjName", "Project1");
                xPrjDesc.Text = xGetPropertyValueByName("PrjDesc", "Road Project");
                xMajInt.Text = xGetPropertyValueByName("MajInt", "100");
                xMinInt.Text = xGetPropertyValueByName("MinInt", "10");
                txtPrjCost.Text = xGetPropertyValueByName("PrjCost", "100000");


            }
            catch
            {

            }

        }
        /// <summary>
        /// Same pattern as xPopData, for the two interval boxes only.
        /// </summary>
        public static void xPopDataCH( TextBox xMajInt, TextBox xMinInt)

        {
            try
            {

                if (mLst.Count == 0) { xAddDefault(); };
           
                xMajInt.Text = xGetPropertyValueByName("MajInt", "100");
                xMinInt.Text = xGetPropertyValueByName("MinInt", "10");


            }
            catch
            {

            }

        }
        /// <summary>
        /// Same pattern as xPopData, for the name, description and cost boxes.
        /// </summary>
        public static void xPopData_Title_Desc_Cost(TextBox xPrjName, TextBox xPrjDesc, TextBox txtPrjCost)

        {
            try
            {

                if (mLst.Count == 0) { xAddDefault(); };
                xPrjName.Text = xGetPropertyValueByName("PrjName", "Project1");
                xPrjDesc.Text = xGetPropertyValueByName("PrjDesc", "Road Project");
                txtPrjCost.Text = xGetPropertyValueByName("PrjCost", "100000");
             

            }
            catch
            {

            }

        }

        /// <summary>
        /// Loads the globals from KMs for WFID3, the calendar and the cached settings. The start
        /// and end dates are set before gCur's date range because they serve as its defaults. A
        /// setting that does not convert to a number throws and returns false, leaving the globals
        /// assigned before it changed.
        /// </summary>
        public static bool xInitialiseGlobalVariable (string WFID3)
        {
            try
            {


                GVar.PTM.Prj.StartRD = KMs.xGetPrjStartRD(WFID3);
                GVar.PTM.Prj.EndRD = KMs.xGetPrjEndRD(WFID3);
                GVar.PTM.Prj.StartDate = CalenderDays.xGetPrjStartDate();
                GVar.PTM.Prj.EndDate = CalenderDays.xGetPrjEndDate();
                GVar.PTM.Prj.CHInterval = Convert.ToDouble(xGetPropertyValueByName("MajInt", "100"));
                GVar.PTM.Prj.CHIntervalMinor = Convert.ToDouble(xGetPropertyValueByName("MinInt", "10"));
                gCur.DateFrom = CurrPropertys.xGetPropertyValueByName("DateFrom", GVar.PTM.Prj.StartDate);
                gCur.DateTo = CurrPropertys.xGetPropertyValueByName("DateTo", GVar.PTM.Prj.EndDate);
                gCur.RDFrom = KMs.xGetPrjStartRD(WFID3);
                gCur.RDTo = KMs.xGetPrjEndRD(WFID3);
                GVar.PTM.Prj.Length = Convert.ToDouble(xGetPropertyValueByName("PrjLen", "5000"));
                GVar.PTM.Prj.Cost = Convert.ToDouble(xGetPropertyValueByName("PrjCost", "100000"));
                return true;
            }
            catch
            {
                return false;
            }

        }

    }
}
