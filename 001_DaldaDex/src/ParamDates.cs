/*
 * Keeps the project's named dates in a static list and mirrors it to dbo.PTM_PrjParamDate.
 * DownLoad fills the list from the table. Edits change the list first and then write rows, either
 * the whole table (UpLoad, AddRange) or one name (UpLoadSingle, UpLoadByName), while xDelete only
 * flags a row inactive. The TreeView helpers read the list, not the database. Each public method
 * catches its own exceptions, so a failure can leave the list or table partly changed with no
 * error returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;




namespace DaldaDex
{
   public class ParamDates
    {
        /// <summary>
        /// Shared for the life of the process; xAdd lets two entries share a name when their dates
        /// differ.
        /// </summary>
        private static List<ParamDate> mLst = new List<ParamDate>();

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal, and turns null
        /// into an empty string.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Deletes every row, then inserts the list in multi-row batches of up to 100. With 250
        /// entries the batches are 0-99, 100-199 and 200-249; xStrt then ends at 299 and the loop
        /// stops. An empty list sends no INSERT.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                _ = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjParamDate", false);
                int xStrt = 0;
                int xCt = 0;
                do
                {
                    bool xValid = false;
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < 100; i++)
                    {
                        xStrt = xCt * 100 + i;
                        if (xStrt < mLst.Count)
                        {
                            // Each row starts with a comma that Substring(1) drops when the
                            // command is built; the flag is written as the text True or False.
                            sb.Append(",('" + xSqlStr(mLst[xStrt].xName) + "','" + xSqlStr(mLst[xStrt].xDate) + "','" + xSqlStr(mLst[xStrt].xDesc) + "','" + mLst[xStrt].xIsAlive.ToString() + "')");
                            xValid = true;
                        };
                    };
                    xCt += 1;
                    if (xValid)
                    {
                        string xCmd = "INSERT INTO dbo.PTM_PrjParamDate (xName,xDate,xDesc,xIsAlive) VALUES" + sb.ToString().Substring(1);
                        _ = CQSQL.ExeNonQuery(DBConn, xCmd.ToString(), false);
                    };

                } while (xStrt < mLst.Count);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); };
        }

        /// <summary>
        /// Inserts one row without removing an existing row of that name and without touching the
        /// list.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, ParamDate xT)
        {
            try
            {
                string xStr = " ('" + xSqlStr(xT.xName) + "','" + xSqlStr(xT.xDate) + "','" + xSqlStr(xT.xDesc) + "','" + xT.xIsAlive.ToString() + "')";
                string xCmd = "INSERT INTO dbo.PTM_PrjParamDate (xName,xDate,xDesc,xIsAlive) VALUES" + xStr;
                _ = CQSQL.ExeNonQuery(DBConn, xCmd.ToString(), false);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); };
        }

        public static void UpLoadByName(SqlConnection DBConn, string xName)
        {
            try
            {
                // Removes every row with this name, then reinserts only the first list entry that
                // has it; if the delete reports failure, nothing is inserted.
                bool B1 = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjParamDate WHERE xName = '" + xSqlStr(xName) + "' ", false);
                if (!B1) { return; };
                ParamDate xT = mLst.Find(p => p.xName == xName);
                string xStr = " ('" + xSqlStr(xT.xName) + "','" + xSqlStr(xT.xDate) + "','" + xSqlStr(xT.xDesc) + "','" + xT.xIsAlive.ToString() + "')";
                string xCmd = "INSERT INTO dbo.PTM_PrjParamDate (xName,xDate,xDesc,xIsAlive) VALUES" + xStr;
                _ = CQSQL.ExeNonQuery(DBConn, xCmd.ToString(), false);

            }

            catch (Exception ex) { MessageBox.Show(ex.Message); };

        }

        /// <summary>
        /// Reads from a reader the caller already executed into a new list, leaving the cache
        /// alone; any error returns an empty list.
        /// </summary>
        public static List<ParamDate> ActualDBDownLoad(SqlDataReader oReader)
        {
            try

            {
                List<ParamDate> xLst = new List<ParamDate>();

                while (oReader.Read())
                {

                    ParamDate pInt = new ParamDate();
                    pInt.xName = oReader["xName"].ToString().Trim();
                    pInt.xDate = oReader["xDate"].ToString().Trim();
                    pInt.xDesc = oReader["xDesc"].ToString().Trim();
                    // The value is parsed from its text form, which must read True or False.
                    pInt.xIsAlive = Convert.ToBoolean( oReader["xIsAlive"].ToString());
                    xLst.Add(pInt);

                };
                return xLst;
            }
            catch
            {
                return new List<ParamDate>();
            };

        }
        /// <summary>
        /// The cache is cleared first, so an error mid-read leaves only the rows read before it.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand command = new SqlCommand("SELECT * FROM dbo.PTM_PrjParamDate", DBConn);
                command.CommandType = CommandType.Text;
                using (SqlDataReader oReader = command.ExecuteReader())
                {
                    while (oReader.Read())
                    {

                        ParamDate pInt = new ParamDate();
                        pInt.xName = oReader["xName"].ToString().Trim();
                        pInt.xDate = oReader["xDate"].ToString().Trim();
                        pInt.xDesc = oReader["xDesc"].ToString().Trim();
                        pInt.xIsAlive = Convert.ToBoolean(oReader["xIsAlive"].ToString());
                        mLst.Add(pInt);

                    };
                }
            }
            catch
            {

            };

        }

        /// <summary>
        /// Returns a new list holding the same entry objects, so reordering it leaves the cache
        /// alone but editing an entry does not.
        /// </summary>
        public static List<ParamDate> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<ParamDate>();
            }
        }

        /// <summary>
        /// On a missing name, returns false with xDate left at the project start date.
        /// </summary>
        public static bool xGetDate(string xName, out string xDate)
        {
            xDate = GVar.PTM.Prj.StartDate;
            try
            {
                ParamDate xp = mLst.Find(p => p.xName == xName);
                if (xp == null) { return false; };
                xDate = xp.xDate;
                return true;
            }
            catch { return false; };
        }

        public static ParamDate xGetByName(string xName)
        {
            try
            {
                return mLst.Find(p => p.xName == xName);
            }
            catch
            {
                return new ParamDate();
            }
        }


        /// <summary>
        /// The add is skipped only when an entry has both the same name and the same date; the list
        /// is updated before the table.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, string xName,string xDesc, string xDate)
        {
            try
            {

                ParamDate xp = new ParamDate();
                ParamDate xr = mLst.Find(p => p.xName == xName && p.xDate == xDate);
                if (xr != null) { return; };
                xp.xName = xName;
                xp.xDate = xDate;
                xp.xDesc = xDesc;

                mLst.Add(xp);
                UpLoadSingle(DBConn, xp);

            }

            catch
            {

            }

        }

        /// <summary>
        /// Only the description and date can change; the typed name must match the tree's. Task
        /// state is saved first so that a failed recalculation with the new date can restore both
        /// the tasks and the entry, and the row is rewritten only after success.
        /// </summary>
        public static bool xUpdate(SqlConnection DBConn, string xTVName,string xtxtName, string xDesc, string xDate)
        {
            try
            {
                TasksP.xXMLSerialize();
                if (xtxtName != xTVName) {MessageBox.Show("You Can not Update Name");  return false; } ;
                int xIndx = mLst.FindIndex(p => p.xName == xTVName);
                if (xIndx == -1) { return false; };

                string xOldDesc = mLst[xIndx].xDesc;
                string xOldDate = mLst[xIndx].xDate;
                mLst[xIndx].xDesc = xDesc;
                mLst[xIndx].xDate = xDate;

                if (!CalTaskDates.xReCalculatePhase1())
                {
                    // The task data and the cached milestone's description and date are restored
                    // here, and nothing is written to the database.
                    mLst[xIndx].xDesc = xOldDesc; mLst[xIndx].xDate = xOldDate;
                    TasksP.xXMLDeserialize(); PTMFunctions.ReCalFailMsg(); return false;
                };
                UpLoadByName(DBConn, xTVName);
                return true;
            }

            catch
            {
                return false;
            }

        }
        public static void AddRange(SqlConnection DBConn, List<ParamDate> xLst) 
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
        /// Flags the selected entry inactive in the list and the table rather than removing it;
        /// with no selection or no match, the exception is swallowed and nothing changes.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                TreeNode tn = TV.SelectedNode;
                string xName = TV.SelectedNode.Name;
                int xIndx = mLst.FindIndex(p => p.xName == xName);
                mLst[xIndx].xIsAlive = false;
                _ = CQSQL.ExeNonQuery(DBConn, "UPDATE  dbo.PTM_PrjParamDate SET xIsAlive = 0  WHERE xName = '" + xSqlStr(xName) + "' ", false);

            }

            catch
            {
                
            }

        }

        /// <summary>
        /// Sorts by xDate compared as text; each node's key is the entry name, which xPopInRev and
        /// xDelete read back.
        /// </summary>
        public static void xPopTV(TreeView TV, bool xShowAll=false)
        {
            try
            {
                TV.Nodes.Clear();
                List<ParamDate> xLst = new List<ParamDate>(); 
                if (xShowAll)
                {
                    xLst = mLst.ToList().OrderBy(p => p.xDate).ToList();

                }
                else
                {
                    xLst = mLst.FindAll(p => p.xIsAlive).OrderBy(p => p.xDate).ToList();
                };

                for (int i = 0; i < xLst.Count; i++)
                {
                    TreeNode tn = TV.Nodes.Add(xLst[i].xName, xLst[i].xName + " : " + CalenderDays.DBToDotDate(xLst[i].xDate));
                    // Only inactive entries shown through xShowAll reach this line.
                    if (!xLst[i].xIsAlive) { tn.ForeColor = System.Drawing.Color.Blue; };
                }

            }

            catch
            {
                
            }

        }

        /// <summary>
        /// Fills the edit boxes from the selected entry, showing the date in dotted form.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtDesc, TextBox txtDate)
        {
            try
            {
                if (TV.SelectedNode == null) { return; };
                ParamDate xPD = xGetByName(TV.SelectedNode.Name);
                txtName.Text = xPD.xName;
                txtDesc.Text = xPD.xDesc;
                txtDate.Text = CalenderDays.DBToDotDate(xPD.xDate);

            }

            catch
            {
                
            }

        }



    }
}
