/*
 * Holds the program's current settings as a static list of name/value pairs. The list is saved to
 * and loaded from a binary file through PTMFunctions, and can be exported to and imported from
 * CSV. Some methods save after every change; others change only memory unless the caller asks for
 * a save. A name can appear more than once: the "Multiple" methods add and read all entries for a
 * name, while the single-value getters and setters use the first match. The first lookup on an
 * empty list loads it from the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using CQBClasses;
using System.Diagnostics;
using System.Windows.Forms;

namespace DaldaDex
{
    public class CurrPropertys
    {
        private static string mFileName = "CurrPropertys.cqd";
        internal static void xBinSerialize()
        {
            try
            {
                // Saves the whole list under mFileName; errors are reported in a message box
                // rather than thrown.
                PTMFunctions.xBinSerialize(mLst, mFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save data: " + ex.Message);
            }
        }
        public static void xBinDeserialize()
        {
            try
            {
                // If loading throws, the list is left as this new empty list and the error is
                // ignored.
                mLst = new List<CurrProperty>();
                mLst = PTMFunctions.xBinDeSerialize<CurrProperty>(mFileName);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Add a New Item
        /// </summary>
        /// <param name="xTemp">The Item to be Added</param>
        /// <param name="xSer">Is it serialize when adding</param>
        internal static void xAdd1(CurrProperty xTemp, Boolean xSer)
        {
            try
            {
                // Appends without checking the name, so duplicates are possible.
                mLst.Add(xTemp);
                if (xSer) { xBinSerialize(); }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Declared here but used by every method; the shared settings store.
        /// </summary>
        private static List<CurrProperty> mLst = new List<CurrProperty>();

        /// <summary>
        /// Add a Range of To the List
        /// </summary>
        /// <param name="xLst">New Itmes to Add</param>
        /// <param name="xClear">Should the Old Items be cleared</param>
        public static void AddRange(List<CurrProperty> xLst, Boolean xClear)
        {
            // Always saves the list after adding, whatever xClear is.
            try
            {
                if (xClear) { mLst.Clear(); }
                mLst.AddRange(xLst);
                xBinSerialize();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Remove All and Item With Given Name with xName
        /// </summary>
        /// <param name="xName"></param>
        public static void xClearValueForMultiple( string xName)
        {
            try
            {
                mLst.RemoveAll(p => p.xName == xName);
                xBinSerialize();
            }
            catch
            {

            }
        }

        internal static void xUpDateByName(string xName, string xValue, Boolean xser = false)
        {
            try
            {
                // Removing before adding collapses duplicates to one entry and moves it to the end
                // of the list.
                mLst.RemoveAll(p => p.xName == xName);
                mLst.Add(new CurrProperty(xName, xValue));
                if (xser) { xBinSerialize(); }
            }
            catch
            {

            }
        }
        /// <summary>
        /// clear the List
        /// </summary>
        public static void xClearList()
        {
            // Changes only memory; the file keeps its old contents until the next save.
            mLst.Clear();
        }
        /// <summary>
        /// Resets the list to a fixed set of 13 defaults and saves it at once.
        /// </summary>
        public static void xAddDefault()
        {
            try
            {
                mLst.Clear();
                mLst.Add(new CurrProperty("CurWFID", "101101"));
                mLst.Add(new CurrProperty("CurPhPID", "101101"));
                mLst.Add(new CurrProperty("CurPhAID", "102101"));
                mLst.Add(new CurrProperty("CurItemID", "101101"));
                mLst.Add(new CurrProperty("CurResID", "101101"));
                mLst.Add(new CurrProperty("CurRProID", "101101"));

                mLst.Add(new CurrProperty("CurWFSSID", "Road WFs"));
                mLst.Add(new CurrProperty("CurPhaseSSID", "Phase SS"));
                mLst.Add(new CurrProperty("CurItemSSID", "Road Layers"));
                mLst.Add(new CurrProperty("CurResSSID", "Res SS"));
                mLst.Add(new CurrProperty("CurRProSSID", "Processor SS"));
                mLst.Add(new CurrProperty("CurDisplay", "1"));
                mLst.Add(new CurrProperty("CurDisplayRoadNStr", "Road"));

                xBinSerialize();
            }
            catch
            {

            }
        }
        public static string xGetPropertyValueByName(string xName, string xDefaultValue)
        {
            try
            {
                // Loads from the file on the first lookup, or whenever the list has been emptied.
                if (mLst.Count == 0)
                {
                    xBinDeserialize();
                }

                CurrProperty temp = mLst.Find(p => p.xName == xName);
                // A missing entry, or one whose ToString text is blank, gives back the caller's
                // default. An error shows a message and returns "-9999".
                if (temp == null || temp.ToString().Trim() == "")
                {
                    return xDefaultValue;
                }
                else
                {
                    return temp.xValue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "xGetPropertyValue");
                return "-9999";
            }
        }
        public static void xSetPropertyValueByName(string xName, string xValue, Boolean xSer = false, int xxTemp = 0)
        {
            try
            {
                // Updates only the first entry with that name; any later duplicates keep their old
                // values. Nothing is saved unless xSer is true.
                int xIndex = mLst.FindIndex(p => p.xName == xName);
                if (xIndex != -1)
                {
                    mLst[xIndex].xValue = xValue;
                }
                else
                {
                    mLst.Add(new CurrProperty(xName, xValue));
                }

                if (xSer) { xBinSerialize(); }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Always appends, so repeated calls build several values under one name. Unlike the other
        /// setters, it saves by default.
        /// </summary>
        public static void xSetValueForMultiple( string xName, string xValue, Boolean xSer = true)
        {
            try
            {
                mLst.Add(new CurrProperty(xName, xValue));
                if (xSer) { xBinSerialize(); }
            }
            catch
            {

            }
        }
        public static List<string> xGetValueForMultiple(string xName)
        {
            try
            {
                // Returns the values in list order, or an empty list if the name is absent.
                return mLst.FindAll(p => p.xName == xName).Select(p => p.xValue).ToList();
            }
            catch
            {
                return new List<string> ();
            }
        }

        public static List<CurrProperty> xGetList()
        {
            // Returns the live list itself, so callers' changes go straight into the store.
            return mLst;
        }

        #region Import and Export  CSV
        /// <summary>
        /// Replaces the in-memory list with the CSV contents but doesn't save it to the binary
        /// file.
        /// </summary>
        public static bool xReadFromFile(string xFileName)
        {
            try
            {
                StreamReader reader = new StreamReader(xFileName);
                string line = "";
                string[] strRead;
                reader.ReadLine();

                // The list is cleared before parsing, so an error partway through leaves only the
                // rows read so far.
                mLst.Clear();
                reader = new StreamReader(xFileName);

                reader.ReadLine();

                do
                {
                    line = reader.ReadLine();
                    if (line == null) { break; }

                    strRead = line.Split(',');
                    // Lines with a single field are skipped. Single quotes become spaces, and
                    // fields after the second are ignored.
                    if (strRead.Count() > 1)
                    {
                        strRead[0] = strRead[0].Replace("'", " ");
                        strRead[1] = strRead[1].Replace("'", " ");
                        CurrProperty T1 = new CurrProperty();
                        T1.xName = strRead[0];
                        T1.xValue = strRead[1];
                        mLst.Add(T1);
                    }
                } while (line != null);
                reader.Close();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static bool xWriteToFile(Boolean xOpen)
        {
            try
            {
                // The path adds a backslash after DataFile, and the timestamp makes each export a
                // new file to the second. Names and values are written unescaped.
                string strFileName = CQBClasses.GVar.Path.DataFile + "\\" + "203_CurrProperty" + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (File.Exists(strFileName)) { File.Delete(strFileName); }
                string strData;
                StringBuilder sb = new StringBuilder();
                strData = "Name,Value";
                sb.AppendLine(strData);
                for (int i = 0; i < mLst.Count; i++)
                {
                    strData = mLst[i].xName + "," + mLst[i].xValue;
                    sb.AppendLine(strData);
                }
                StreamWriter outfile = new StreamWriter(strFileName);
                outfile.Write(sb);
                outfile.Close();
                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(strFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion
    }
}
