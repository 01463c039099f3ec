/*
 * Static helpers for a WinForms app: owner-drawing of tree nodes, backing up data files, building
 * paths inside the current project folder, loading XML lists, a ping check, and registering a
 * machine against SQL Server. The path builders, GetDwgName, xBinDeSerialize and SetProjectName
 * all read GVar.Path.Drive and GVar.PTM.Prj.Name, so SetProjectName should run before any path is
 * built. Registration goes through the public MCRegister, which reads past registrations and
 * validity rows, asks the user to confirm, calls the private MCRegister, then fills the report
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using DevExpress.XtraGantt;
using DevExpress.XtraEditors;


namespace CQBClasses
{
    public class BCFunctions
    {
        /// <summary>
        /// Meant as a DrawNode handler for a TreeView that owner-draws. When the tree has lost
        /// focus it still paints the selected node in highlight colours, so the selection stays
        /// visible. Every other node falls back to default drawing.
        /// </summary>
        public static void TVDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null)
            { return; }
            bool selected = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected;
            bool unfocused = !e.Node.TreeView.Focused;
            // Only if node is selected
            if (selected && unfocused)
            {
                // A node without its own font uses the tree's font.
                Font font = e.Node.NodeFont ?? e.Node.TreeView.Font;

                // Draw the background and node text for a selected node.
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, font,
                    e.Bounds, SystemColors.HighlightText, TextFormatFlags.Default);
            }
            else e.DrawDefault = true;
        }
        public static void BackUpFiles(string xPartialFileName)
        {
            try
            {
                // GetFiles lists only files at the top level, so the BackUp_Files folder itself is
                // never matched. An empty prefix matches every file.
                List<string> files = Directory.GetFiles(GVar.Path.DataFile).ToList().FindAll(p => Path.GetFileName(p).StartsWith(xPartialFileName)).ToList();

                // Built by plain concatenation, so DataFile is expected to end with a path
                // separator.
                string xRecyclePath = GVar.Path.DataFile + "BackUp_Files";
                if (!Directory.Exists(xRecyclePath)) Directory.CreateDirectory(xRecyclePath);
                for (int i = 0; i < files.Count; i++)
                {
                    string target = xRecyclePath + "\\" + Path.GetFileName(files[i]);
                    // File.Move throws if a file of the same name is already in the backup folder.
                    // That error is ignored and the file stays where it is.
                    try { File.Move(files[i], target); } catch { }
                }
            }
            catch { }
        }
        public static TreeNode FindRootNode(TreeNode treeNode)
        {
            // Climbs parent links until it reaches a top-level node. A node with no parent is
            // returned as it is, and a null argument throws.
            while (treeNode.Parent != null)
            {
                treeNode = treeNode.Parent;
            }

            return treeNode;
        }
        public static void ShowVideo(string xPath)
        {
            try
            {
                // Any failure to start the process is ignored.
                Process.Start(xPath);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads an XML-serialized List&lt;T&gt; from the folder under the project path. A missing
        /// file or any deserialization error gives an empty list rather than an exception.
        /// </summary>
        public static List<T> xBinDeSerialize<T>(string xFolderName, string xFileName)
        {
            string fName = BCFunctions.GetFileName.AnyFolder(xFolderName, xFileName);

            List<T> _pNodes = new List<T>();
            if (!File.Exists(fName))
            {
                return new List<T>();
            }
            // Opened for reading only and shared, so a read-only file or one open in another
            // process can still be read.
            FileStream fs = new FileStream(fName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            try
            {
                XmlSerializer serializer = new XmlSerializer(_pNodes.GetType());

                return (List<T>)serializer.Deserialize(fs);
            }
            catch
            {
                return _pNodes;
            }
            finally { fs.Flush(); fs.Dispose(); }
        }
        /// <summary>
        /// Returns true only when a single ping gets IPStatus.Success. Null replies, timeouts and
        /// exceptions all give false. The call blocks the caller for up to the 10-second timeout.
        /// </summary>
        public static bool ConnectToServer()
        {
            try
            {
                Ping pingSender = new Ping();
                // The host the check pings (google.com) is pointed at this machine by the appSetting ConnectCheckHost.
                string host = System.Configuration.ConfigurationManager.AppSettings["ConnectCheckHost"] ?? "google.com";

                // Create a buffer of 32 bytes of data to be transmitted.
                byte[] buffer = new byte[32];
                // Milliseconds, so 10 seconds.
                int timeout = 10000;

                // Create a Ping options.
                PingOptions options = new PingOptions();

                // Send the ping.
                PingReply reply = pingSender.Send(host, timeout, buffer, options);

                if (reply == null)

                    return false;

                if (reply.Status == IPStatus.Success)
                {
                    return true;

                }
                else return false;
            }
            catch (Exception) { return false; }
        }
        public static void SetProjectName(string xName)
        {
            // Sets the global project name that every path builder in this class reads, then makes
            // sure its folder exists. Drive is concatenated directly, so it must end with a
            // separator.
            GVar.PTM.Prj.Name = xName;
            if (!Directory.Exists(GVar.Path.Drive + GVar.PTM.Prj.Name))
            {
                Directory.CreateDirectory(GVar.Path.Drive + GVar.PTM.Prj.Name);
            }
        }
        public static DateTime GetDateTimeFromDBDate(string DBDate)
        {
            // Expects exactly eight digits in year-month-day order. Any other text throws
            // FormatException.
            return DateTime.ParseExact(DBDate, "yyyyMMdd", null);
        }
        public static string GetDwgName(double xCH)
        {
            // The "0000000" format pads to seven digits and rounds away the fraction. For example,
            // 1234.6 gives CS-0001235.dxf. Values with more than seven digits keep all their
            // digits.
            return GVar.Path.Drive + GVar.PTM.Prj.Name + @"\DWGCS\CS-" + String.Format("{0:0000000}", xCH) + ".dxf";

        }
   

        private static void MCRegister(SqlConnection DBKXConn, string xMCID, string xRegNo, string xDateTimeStamp)
        {
            try
            {
                // Runs a stored procedure, so DBKXConn must already be open. Errors are shown to
                // the user and are not passed back to the caller.
                SqlCommand comm = new SqlCommand("CPC.xMCRegistration", DBKXConn);
                comm.CommandType = CommandType.StoredProcedure;

                comm.Parameters.Add(new SqlParameter("@xMCID", xMCID));
                comm.Parameters.Add(new SqlParameter("@xRegNo", xRegNo));
                comm.Parameters.Add(new SqlParameter("@xDateTimeStamp", xDateTimeStamp));
                comm.ExecuteNonQuery();
            }

            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        private static List<string> xGetValidity(SqlConnection CQKXEUConn, string xRegNo)
        {
            try
            {
                List<string> tDates = new List<string>();
                using (var comm = new SqlCommand(@"SELECT * from CPC.DLLstValidityDates  (@xRegNo) ", CQKXEUConn))
                {
                    comm.Parameters.Add(new SqlParameter("@xRegNo", (object)xRegNo ?? DBNull.Value));
                    using (IDataReader dR = comm.ExecuteReader())
                    {

                        while (dR.Read())
                        {

                            // Each row becomes "xValDate : xCount : xMaxCount".
                            tDates.Add(dR["xValDate"].ToString().Trim() + " : " + dR["xCount"].ToString().Trim() + " : " + dR["xMaxCount"].ToString().Trim());

                        }
                    }
                }
                // This is a string sort, so entries come newest first only when the leading date
                // text sorts lexically. The public MCRegister shows element 0 of this list.
                tDates = tDates.OrderByDescending(p => p).ToList();
                return tDates;
            }


            catch (Exception ex) { MessageBox.Show(ex.Message); return new List<string>(); }
        }
        private static List<string> xGetMCRegistrations(SqlConnection CQKXEUConn, string xRegNo)
        {

            try
            {
                List<string> RegNos = new List<string>();
                using (var comm = new SqlCommand(@"SELECT * from CPC.DLLstMCRegistration  (@xRegNo) ", CQKXEUConn))
                {
                    comm.Parameters.Add(new SqlParameter("@xRegNo", (object)xRegNo ?? DBNull.Value));
                    using (IDataReader dR = comm.ExecuteReader())
                    {

                        while (dR.Read())
                        {
                            string xdtstr = dR["xMCID"].ToString().Trim().Replace("-", "");
                            // After the dashes are gone, the eight Remove calls keep the first
                            // character and then keep two characters out of every four. Tracing
                            // it, s0 stays, s1-s2 go, s3-s4 stay, s5-s6 go, and so on. The string
                            // needs at least 31 characters at this point, or Remove throws and the
                            // catch returns an empty list.
                            xdtstr = xdtstr.Remove(1, 2).Remove(3, 2).Remove(5, 2).Remove(7, 2).Remove(9, 2).Remove(11, 2).Remove(13, 2).Remove(15, 2);

                            RegNos.Add(dR["xDateTimeStamp"].ToString().Trim() + " : " + xdtstr + " : " + dR["xValDate"].ToString().Trim());

                        }
                    }
                }
                RegNos = RegNos.OrderByDescending(p => p).ToList();

                return RegNos;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return new List<string>(); }
        }

        public class Pop
        {
            public static void BlockLocation(ComboBox cmb)
            {
                // Clears the box first so repeated calls don't duplicate entries. The insertion
                // order fixes each entry's index from 0 to 5.
                cmb.Items.Clear();
                cmb.Items.Add("LeftBottom");
                cmb.Items.Add("LeftTop");
                cmb.Items.Add("RightBottom");
                cmb.Items.Add("RightTop");
                cmb.Items.Add("CentreBottom");
                cmb.Items.Add("CentreTop");
            }
        }

        public static bool MCRegister(SqlConnection CQKXEUConn, string xMCID, string xRegNo, TextBox txtReport, Label lblReg)
        {
            string xstr = "";
            try
            {
                // Both lists are read before the new registration is written, so the report shows
                // the registrations as they stood before this one.
                List<string> RegNos = xGetMCRegistrations(CQKXEUConn, xRegNo);

                List<string> ValDates = xGetValidity(CQKXEUConn, xRegNo);

            
                // Without any validity rows the method returns false silently, without asking the
                // user.
                if (ValDates.Count == 0) return false;
                if (MessageBox.Show("Machine Registeration Can Be Shifted For a Limited Count , Are You Sure You Wish To Register This Machine ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
                // The registration number is stored in the per-user registry before the procedure
                // runs.
                Application.UserAppDataRegistry.SetValue("KXRegNo", xRegNo);
                // Local time in the same yyyyMMddHHmmss form that the report header describes.
                string xDateTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                MCRegister(CQKXEUConn, xMCID, xRegNo, xDateTimeStamp);

                xstr = "Validity / Reset Count / MaxCount ";
                xstr += Environment.NewLine + ValDates[0] + Environment.NewLine;
                lblReg.Text = "Machine Registered";
                xstr += "Date Time yyyyMMddHHmmss : MC ID : Validity" + Environment.NewLine;
                for (int i = 0; i < RegNos.Count; i++)
                {
                    xstr += RegNos[i] + Environment.NewLine;
                }


                txtReport.Text = xstr;
                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }
        public static bool xChkFolderName(string xName)
        {
            try
            {
                // Eleven reserved names in total. Matching ignores case, so "Data" returns false
                // and "Survey" returns true. A null name throws inside the try and also gives
                // false.
                List<string> xNames = new List<string> { "data", "blocks", "templates", "masters", "common", "recyclebin" };
                xNames.AddRange(new List<string> { "books", "mybook", "mybooks", "meetings", "backup", });

                if (xNames.Contains(xName.ToLower())) return false;
                return true;
            }
            catch (Exception) { return false; }

        }
        public static class GetFileName
        {
            /// <summary>
            /// Every builder here roots its path at Drive plus the project name. For example,
            /// AnyFolder("Blocks", "a.xml") gives Drive + Name + "\Blocks\a.xml".
            /// </summary>
            public static string AnyFolder(string xFolderName, string xFileName)
            {
                return GVar.Path.Drive + GVar.PTM.Prj.Name + "\\" + xFolderName + "\\" + xFileName;

            }
            public static string MiscExt(string xFileName)
            {
                // Unlike CSV, Setting and Data, this uses the configurable GVar.Misc.FileExt
                // rather than a fixed extension.
                return GVar.Path.Drive + GVar.PTM.Prj.Name + "\\" + xFileName + GVar.Misc.FileExt;

            }

            public static string CSV(string xFileName)
            {
                return GVar.Path.Drive + GVar.PTM.Prj.Name + "\\" + xFileName + ".csv";

            }
            public static string Setting(string xFileName)
            {
                // Settings and Data files share the fixed .CQD extension and differ only in
                // subfolder.
                return GVar.Path.Drive + GVar.PTM.Prj.Name + "\\Settings\\" + xFileName + ".CQD";
            }
            public static string Data(string xFileName)
            {
                return GVar.Path.Drive + GVar.PTM.Prj.Name + "\\Data\\" + xFileName + ".CQD";

            }
            public static string LDT(string xFileName)
            {
                // Same extension rule as MiscExt, but inside the LDT subfolder.
                return GVar.Path.Drive + GVar.PTM.Prj.Name + "\\LDT\\" + xFileName + GVar.Misc.FileExt;

            }
        }
    }

  

}
