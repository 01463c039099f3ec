/*
 * Shared helpers for the forms. They persist lists to XML files through XmlSerializer, check a
 * DataGridView selection, and fill a combo box from Dongle records. The Dongle records are held in
 * a static list that xPopCmbUsers and xGetByName reload on every call, so each call sees the
 * stored data as it is at that moment and nothing carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Data.SqlClient;
using System.Net.NetworkInformation;

namespace DaldaDex
{
    public static class Functions
    {
        /// <summary>
        /// The name suggests binary, but this writes XML through XmlSerializer. Any existing file
        /// is deleted first, and serialization errors are rethrown to the caller, though an empty or
        /// partial file can remain.
        /// </summary>
        public static void xBinSerialize<T>(List<T> xLst, string xFileNameWithPath)
        {
            if (File.Exists(xFileNameWithPath) == true)
            {
                File.Delete(xFileNameWithPath);
            }

            // After the delete above, this normally creates a new file; SetLength(0) below also
            // empties any file that is there when it opens.
            FileStream xFileStream = new FileStream(xFileNameWithPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            try
            {
                xFileStream.SetLength(0);

                // The list's runtime type, such as List<T> for the caller's T, sets the XML root,
                // so xBinDeSerialize must be called with the same T to read the file back.
                Type xMyType = xLst.GetType();
                XmlSerializer xXmlSerializer = new XmlSerializer(xMyType);
                xXmlSerializer.Serialize(xFileStream, xLst);
            }
            catch (Exception Ex)
            {
                throw;
            }
            finally
            {
                xFileStream.Flush();
                xFileStream.Dispose();
            }
        }

        /// <summary>
        /// Reads a list written by xBinSerialize. A missing file and any open or parse error inside
        /// the try both return an empty list, so a caller cannot tell them from a file with no
        /// items.
        /// </summary>
        public static List<T> xBinDeSerialize<T>(string xFileNameWithPath)
        {
            List<T> xLists = new List<T>();

            bool xFileExists = File.Exists(xFileNameWithPath);
            if (xFileExists == false)
            {
                xLists = new List<T>();
                return xLists;
            }

            FileStream xFileStream = new FileStream(xFileNameWithPath, FileMode.Open, FileAccess.ReadWrite);
            try
            {
                XmlSerializer xXmlSerializer = new XmlSerializer(xLists.GetType());
                xLists = (List<T>)xXmlSerializer.Deserialize(xFileStream);
            }
            catch (Exception Ex)
            {

            }
            finally
            {
                xFileStream.Flush();
                xFileStream.Dispose();
            }

            return xLists;
        }

        /// <summary>
        /// On success, xRowNo is the row of the first selected cell. It is -1 when the grid has no
        /// rows or no selection, but it still holds that row when false comes from an empty first
        /// cell.
        /// </summary>
        public static bool gIsDGVSelected(DataGridView DGV, out int xRowNo)
        {
            xRowNo = -1;
            if (DGV.Rows.Count == 0)
            {
                return false;
            }
            if (DGV.SelectedCells.Count == 0)
            {
                return false;
            }
            xRowNo = DGV.SelectedCells[0].RowIndex;
            if (DGV.Rows[xRowNo].Cells[0].Value == null)
            {
                return false;
            }
            return true;
        }

        private static string GetFilePath(string xFileName)
        {
            return "D:\\" + xFileName;
        }

        private static List<CQBClasses.Dongle> mLstDongle = new List<CQBClasses.Dongle>();

        private static void LoadUsers()
        {
            // Replaces the cached list with whatever the library call returns for "Settings" and
            // "Dongle.cqd".
            mLstDongle = CQBClasses.BCFunctions.xBinDeSerialize<CQBClasses.Dongle>("Settings", "Dongle.cqd");
        }

        public static void xPopCmbUsers(ComboBox Cmb)
        {
            LoadUsers();
            Cmb.Items.Clear();
            for (int i = 0; i < mLstDongle.Count; i++)
            {
                Cmb.Items.Add(mLstDongle[i].xName);
            }
        }

        /// <summary>
        /// Reloads first, then returns the first Dongle whose xName matches exactly, or null from
        /// List.Find when none does.
        /// </summary>
        public static CQBClasses.Dongle xGetByName(string xName)
        {
            LoadUsers();
            return mLstDongle.Find(p => p.xName == xName);
        }
    }
}
