/*
 * Keeps one process-wide list of gPTMFont text styles in the static mLst and syncs it with the
 * table dbo.PTM_PrjFonts. Each style holds a size, orientation, offsets, a precision string,
 * alignments, colour, layer, prefix, suffix and separator. DownLoad replaces the list with the
 * table's rows, and UpLoad deletes every row and writes the list back through batched,
 * parameterised INSERTs. LoadDefaults adds the built-in styles, all numbered below 999, whenever a
 * style of that exact name is missing. The lookups, xSave, xDelete and the Pop methods tie the
 * list to WinForms controls. PopTV keys tree nodes by font number, so xSave can select the entry
 * it just saved.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQ_PTM_DLL;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static and reads or changes the same mLst, so a change made through one
    /// caller is seen by every other caller in the process.
    /// </summary>
    public static class gPTMFonts
    {
        /// <summary>
        /// Replaces the whole table with the in-memory list: all rows are deleted first, then mLst
        /// is inserted. Any exception thrown here is swallowed without a message.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Deleting every row first lets the insert below write each font without checking
                // for rows already stored.
                string QSQL = "DELETE FROM dbo.PTM_PrjFonts";
                CQSQL.ExeNonQuery(DBConn, QSQL, false);
                // ActualDBUpLoad catches its own errors and shows them in a message box, so a
                // failed insert does not reach the empty catch here.
                ActualDBUpLoad(DBConn, mLst);
            }
            catch { }
        }

        /// <summary>
        /// Writes xLst to dbo.PTM_PrjFonts in batches of up to 100 rows, one INSERT with a
        /// multi-row VALUES list per batch. With 250 items it runs three batches (rows 0–99,
        /// 100–199, 200–249) and then stops. The first exception ends the upload, and batches
        /// already executed stay in the table.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<gPTMFont> xLst)
        {
            try
            {
                // Insert rows in batches of 100
                int j = 0;
                // xCount ends each pass at j*100+99, whether or not that slot existed. The loop
                // repeats while that value is still below the list count. With Count 100 there is
                // one extra pass that adds no rows, so no INSERT is run. With Count 0 the single
                // pass inserts nothing.
                int xCount = -1;
                do
                {
                    bool xEmpty = false;
                    // xValues collects the "(params)" groups for this batch only. The command and
                    // its parameters are also rebuilt for each batch, so parameter names can
                    // repeat between batches.
                    StringBuilder xValues = new StringBuilder();
                    using (SqlCommand xCmd = new SqlCommand())
                    {
                        xCmd.Connection = DBConn;
                        xCmd.CommandType = CommandType.Text;
                        // Each batch adds at most 100 rows of 14 parameters, so one command never
                        // carries more than 1,400 parameters.
                        for (int i = 0; i < 100; i++)
                        {
                            // This is the absolute list index for slot i of batch j. For example,
                            // batch 2, slot 5 is index 205.
                            xCount = j * 100 + i;
                            if (xCount < xLst.Count)
                            {
                                gPTMFont xItem = xLst[xCount];
                                // The order of these values must match the column list in the
                                // INSERT text below, because the parameters are bound by position
                                // inside each VALUES group.
                                object[] xRow = new object[]
                                {
                                    xItem.xNo,
                                    xItem.xName,
                                    xItem.Size,
                                    xItem.Oritentation,
                                    xItem.dX,
                                    xItem.dY,
                                    xItem.Precision,
                                    xItem.HorAln,
                                    xItem.VerAln,
                                    xItem.Color,
                                    xItem.Layer,
                                    xItem.Prefix,
                                    xItem.Suffix,
                                    xItem.Seprator
                                };

                                // Each row group starts with a comma. The leading comma of the
                                // first group is removed later with Substring(1).
                                xValues.Append(",(");
                                for (int k = 0; k < xRow.Length; k++)
                                {
                                    // Parameter names are unique within one command, for example
                                    // @p3_0 … @p3_13 for the fourth row of the batch.
                                    string xParam = "@p" + i + "_" + k;
                                    xValues.Append((k == 0 ? "" : ",") + xParam);
                                    // A null field is sent as an empty string rather than as
                                    // DBNull.
                                    xCmd.Parameters.AddWithValue(xParam, xRow[k] ?? "");
                                }
                                xValues.Append(")");

                                // Despite its name, xEmpty becomes true once at least one row was
                                // added, and it gates the INSERT.
                                xEmpty = true;
                            }
                        }
                        // j is advanced before the loop test, so the next pass starts at index
                        // j*100.
                        j++;
                        if (xEmpty)
                        {
                            // Substring(1) removes the comma before the first "(" so the statement
                            // reads VALUES(…),(…).
                            string QSQLIn = "INSERT INTO dbo.PTM_PrjFonts (xNo,xName,Size,Oritentation,dX, dY,Precision,HorAln,VerAln,Color,Layer,Prefix,Suffix,Seprator) VALUES" + xValues.ToString().Substring(1);
                            xCmd.CommandText = QSQLIn;
                            xCmd.ExecuteNonQuery();
                        }
                    }
                }
                while (xCount < xLst.Count);
            }
            catch (Exception ex)
            {
                // Only the message text is shown, and the method then returns normally to its
                // caller.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Turns every remaining row of oReader into a gPTMFont. Numeric columns are converted
        /// through their string form, so a NULL or non-numeric value throws. On any exception the
        /// rows read so far are discarded and an empty list is returned.
        /// </summary>
        public static List<gPTMFont> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<gPTMFont> xLst = new List<gPTMFont>();
                while (oReader.Read() == true)
                {
                    gPTMFont n = new gPTMFont();
                    // xNo and xName are kept untrimmed, while the text columns further down are
                    // trimmed. Name lookups elsewhere compare xName exactly, so surrounding spaces
                    // stored in the table still count.
                    n.xNo = oReader["xNo"].ToString();
                    n.xName = oReader["xName"].ToString();
                    n.Size = Convert.ToDouble(oReader["Size"].ToString());
                    n.Oritentation = Convert.ToDouble(oReader["Oritentation"].ToString());
                    n.dX = Convert.ToDouble(oReader["dX"].ToString());
                    n.dY = Convert.ToDouble(oReader["dY"].ToString());
                    n.Precision = oReader["Precision"].ToString().Trim();
                    n.HorAln = oReader["HorAln"].ToString().Trim();
                    n.VerAln = oReader["VerAln"].ToString().Trim();
                    // Color is read as an integer. A stored value such as "6.5" makes
                    // Convert.ToInt32 throw, which ends the read with an empty list.
                    n.Color = Convert.ToInt32(oReader["Color"].ToString());
                    n.Layer = oReader["Layer"].ToString().Trim();
                    n.Prefix = oReader["Prefix"].ToString().Trim();
                    n.Suffix = oReader["Suffix"].ToString().Trim();
                    n.Seprator = oReader["Seprator"].ToString().Trim();
                    xLst.Add(n);
                }
                return xLst;
            }
            catch
            {
                return new List<gPTMFont>();
            }
        }

        /// <summary>
        /// Replaces mLst with the table's contents. The list is cleared before the query runs, so
        /// if the query fails mLst stays empty rather than keeping its old entries.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string QSQL = "SELECT * FROM dbo.PTM_PrjFonts";

                // Requires DBConn to be open already. The reader is disposed by the using block,
                // but the command object is not.
                SqlCommand Dcmd = new SqlCommand(QSQL, DBConn);
                Dcmd.CommandType = CommandType.Text;
                using (SqlDataReader xReader = Dcmd.ExecuteReader())
                {
                    // If reading fails, ActualDBDownLoad returns a new empty list, and that empty
                    // list becomes mLst.
                    mLst = DaldaDex.gPTMFonts.ActualDBDownLoad(xReader);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns a new list holding the same gPTMFont objects. Adding or removing entries in it
        /// does not touch mLst, but changing an item's fields does.
        /// </summary>
        public static List<gPTMFont> GetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<gPTMFont>();
            }
        }

        /// <summary>
        /// The single store shared by every method here. It starts empty until DownLoad, AddRange,
        /// Add or LoadDefaults fills it.
        /// </summary>
        static List<gPTMFont> mLst = new List<gPTMFont>();


        /// <summary>
        /// Unlike GetList(), this returns mLst itself, so callers that add to or remove from the
        /// result change the shared store.
        /// </summary>
        public static List<gPTMFont> GetList(bool xAppendDefault)
        {
            try
            {
                // Defaults are added only when the list is completely empty. A list holding even
                // one font is returned as is, with no defaults appended.
                if (mLst.Count == 0)
                {
                    if (xAppendDefault)
                    {
                        LoadDefaults();
                    }
                }
                return mLst;
            }
            catch (Exception)
            {
                 return new List<gPTMFont>();
            }
        }

        /// <summary>
        /// Looks up a font by exact xNo. When none matches, a new default gPTMFont is returned
        /// instead of null, so callers cannot tell a miss from a real entry.
        /// </summary>
        public static gPTMFont GetByID(string xID)
        {
            gPTMFont xRet = new gPTMFont();
            try
            {
                xRet = mLst.Find(p => p.xNo == xID);
                if (xRet == null)
                {
                    return new gPTMFont();
                }
                else
                {
                    return xRet;
                }
            }
            catch (Exception)
            {
                return new gPTMFont();
            }
        }

        /// <summary>
        /// Reports whether xNo was found. After a miss, xRet holds the null that Find returned, not
        /// the object created on the next line.
        /// </summary>
        public static bool GetByID(string xID, out gPTMFont xRet)
        {
            xRet = new gPTMFont();
            try
            {
                xRet = mLst.Find(p => p.xNo == xID);
                if (xRet == null)
                {
                    return false;
                }
                else
                {

                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the font by xNo and writes the given size, orientation and colour into the stored
        /// object itself. The change remains in mLst and is written by the next UpLoad. A miss
        /// returns a new default object, and nothing in the list changes.
        /// </summary>
        internal static gPTMFont GetByID(string xID, double xSize, double xOr, int xColour)
        {
            try
            {
                gPTMFont oItem = mLst.Find(p => p.xNo == xID);
                if (oItem == null)
                {
                    return new gPTMFont();
                }
                else
                {
                    oItem.Size = xSize;
                    oItem.Oritentation = xOr;
                    oItem.Color = xColour;
                    return oItem;
                }
            }
            catch
            {
                return new gPTMFont();
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on xName. On a miss it returns false and xRet is null.
        /// </summary>
        public static bool GetByName(string xName, out gPTMFont xRet)
        {            
            xRet = new gPTMFont();
            try
            {                
                xRet = mLst.Find(p => p.xName == xName);
                if (xRet == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exact name lookup that returns a new default gPTMFont on a miss instead of null.
        /// </summary>
        public static gPTMFont GetByName(string xName)
        {
            gPTMFont xRet = new gPTMFont();
            try
            {
                xRet = mLst.Find(p => p.xName == xName);
                if (xRet == null)
                {
                    return new gPTMFont();
                }
                else
                {
                    return xRet;
                }
            }
            catch
            {
                return new gPTMFont();
            }
        }

        /// <summary>
        /// Tries xName first, then xDefaultName, and falls back to a new default object only when
        /// both names are missing.
        /// </summary>
        public static gPTMFont GetByName(string xName, string xDefaultName)
        {
            gPTMFont xRet = new gPTMFont();
            try
            {
                xRet = mLst.Find(p => p.xName == xName);
                if (xRet == null)
                {
                    xRet = mLst.Find(p => p.xName == xDefaultName);
                }
                if (xRet == null)
                {
                    return new gPTMFont();
                }
                else
                {
                    return xRet;
                }
            }
            catch
            {
                return new gPTMFont();
            }
        }

        /// <summary>
        /// Builds the next font number from the numeric xNo values in mLst. Numbers are never below
        /// 100001 unless the list is empty, which returns "100000". For example, ids "501" and
        /// "100003" give "100004", and a list holding only the built-in styles gives "100001". Ids
        /// that do not parse as numbers are skipped.
        /// </summary>
        public static string GetNewId()
        {
            string xNewId = "100000";
            if (mLst.Count == 0)
            {
                return xNewId;
            }

            double xNo = 0;
            // Starting the maximum at 100000 keeps new numbers above the built-in range. xDelete
            // treats numbers below 999 as protected.
            double xMaxNo = 100000;
            for (int i = 0; i < mLst.Count; i++)
            {
                if (double.TryParse(mLst[i].xNo, out xNo))
                {
                    if (xNo > xMaxNo)
                    {
                        xMaxNo = xNo;
                    }
                }
            }
            xMaxNo = xMaxNo + 1;
            // double.ToString prints a whole number without decimals here, for example 100004
            // becomes "100004", so the result matches the string form of the xNo keys.
            return xMaxNo.ToString();
        }

        /// <summary>
        /// Exact, case-sensitive test used by LoadDefaults. "kx-general" would not match
        /// "KX-General", whereas xSave matches names case-insensitively.
        /// </summary>
        public static bool CheckFontName(string xName)
        {
            try
            {
                return mLst.Exists(p => p.xName == xName);   
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends xEntity to the shared list, first emptying it when xClr is true. No name or
        /// number is checked for duplicates.
        /// </summary>
        public static void AddRange(List<gPTMFont> xEntity, bool xClr = false)
        {
            try
            {
                if (xClr)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xEntity);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one font without any check for a duplicate name or number.
        /// </summary>
        public static void Add(gPTMFont xEntity)
        {
            try
            {
                mLst.Add(xEntity);
            }
            catch
            {
            }
        }
        

        /// <summary>
        /// Adds each built-in style whose exact name is not in mLst yet. Styles already present,
        /// including ones the user has edited, keep their stored values. Every built-in number is
        /// below 999, which xDelete refuses to delete. Only names are checked, so an existing font
        /// that already uses one of these numbers under a different name is not detected.
        /// </summary>
        public static void LoadDefaults()
        {
            try
            {
                gPTMFont xRet = new gPTMFont();
                // Each block that follows has the same shape: a name test and then one Add, so
                // adding a new default style means copying one block with a new name and number.
                if (!CheckFontName("KX-General"))
                {                    
                    mLst.Add(
                        new gPTMFont
                            {
                                xNo = "501",
                                xName = "KX-General",
                                Size = 0.2,
                                Oritentation = 0,
                                dX = 0,
                                dY = 0,
                                Precision = "0.0",
                                HorAln = "Left",
                                VerAln = "Bot",
                                Color = 6,
                                Layer = "0",
                                Prefix = "-",
                                Suffix = "-",
                                Seprator = "-"
                            }
                        );
                }

                if (!CheckFontName("KX-Linear"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "502", xName = "KX-Linear", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "Center", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-"}
                        );
                }

                if (!CheckFontName("KX-Hor Width"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "503", xName = "KX-Hor Width", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "Center", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-% Slope"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "511", xName = "KX-% Slope", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "Center", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Side-Slope"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "512", xName = "KX-Side-Slope", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0", HorAln = "Left", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Slope"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "513", xName = "KX-Slope", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0", HorAln = "Left", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Leader"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "521", xName = "KX-Leader", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "Left", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-BTR"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "522", xName = "KX-BTR", Size = 0.2, Oritentation = 90, dX = 0, dY = 0, Precision = "0.00", HorAln = "Left", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Data Block Area"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "531", xName = "KX-Data Block Area", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0.000", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Data Block CH"))
                {
                    // Unlike the other defaults, this style carries a real prefix and suffix, and
                    // its "0." precision offers no decimal places.
                    mLst.Add(
                        new gPTMFont { xNo = "532", xName = "KX-Data Block CH", Size = 0.3, Oritentation = 0, dX = 0, dY = 0, Precision = "0.", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "CH : ", Suffix = " Mt", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Data Block Title"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "533", xName = "KX-Data Block Title", Size = 0.3, Oritentation = 0, dX = 0, dY = 0, 
                            Precision = "0", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Verticals"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "541", xName = "KX-Verticals", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, 
                            Precision = "0", HorAln = "Center", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-Variable"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "542", xName = "KX-Variable", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, 
                            Precision = "0.0", HorAln = "Center", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }
                if (!CheckFontName("KX-ASD"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "551", xName = "KX-ASD", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, 
                            Precision = "0.00", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-RL Chart"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "552", xName = "KX-RL Chart", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, 
                            Precision = "0.00", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }
                
                if (!CheckFontName("KX-ASDLoops"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "553", xName = "KX-ASDLoops", Size = 0.2, Oritentation = 0, dX = 0, dY = 0,
                            Precision = "0.00", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("KX-TTR"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "554", xName = "KX-TTR", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, 
                            Precision = "0.00", HorAln = "Center", VerAln = "Bot", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LDT-Pt Group"))
                {
                    mLst.Add(
                    new gPTMFont
                        {
                            xNo = "100",
                            xName = "LDT-Pt Group",
                            Size = 1,
                            Oritentation = 0,
                            dX = 0,
                            dY = 0,
                            Precision = "0.00",
                            HorAln = "Center",
                            VerAln = "Center",
                            Color = 6,
                            Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-"
                        }
                        );
                }

                if (!CheckFontName("LDT-Aln Name"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "200", xName = "LDT-Aln Name", Size = 1, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LDT-String"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "300", xName = "LDT-String", Size = 1, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }
                if (!CheckFontName("LDT-L Sec1"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "210", xName = "LDT-L Sec1", Size = 1, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "Center", VerAln = "Center", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LDT-L Sec2"))
                {
                    mLst.Add(
                        new gPTMFont
                        {
                            xNo = "220",
                            xName = "LDT-L Sec2",
                            Size = 1,
                            Oritentation = 0,
                            dX = 0,
                            dY = 0,
                            Precision = "0.00",
                            HorAln = "Center",
                            VerAln = "Center",
                            Color = 6,
                            Layer = "0",
                            Prefix = "-",
                            Suffix = "-",
                            Seprator = "-"
                        }
                        );
                }
                if (!CheckFontName("LDT-Plan"))
                {
                    mLst.Add(
                        new gPTMFont
                        {
                            xNo = "305",
                            xName = "LDT-Plan",
                            Size = 1,
                            Oritentation = 0,
                            dX = 0,
                            dY = 0,
                            Precision = "0.00",
                            HorAln = "Center",
                            VerAln = "Center",
                            Color = 6,
                            Layer = "0",
                            Prefix = "-",
                            Suffix = "-",
                            Seprator = "-"
                        }
                        );
                }

                if (!CheckFontName("LDT-HIP CH"))
                {
                    mLst.Add(
                        new gPTMFont
                        {
                            xNo = "307",
                            xName = "LDT-HIP CH",
                            Size = 1,
                            Oritentation = 0,
                            dX = 0,
                            dY = 0,
                            Precision = "0.00",
                            HorAln = "Center",
                            VerAln = "Center",
                            Color = 6,
                            Layer = "0",
                            Prefix = "-",
                            Suffix = "-",
                            Seprator = "-"
                        }
                        );
                }

                if (!CheckFontName("LDT-HIP St"))
                {
                    mLst.Add(
                        new gPTMFont
                        {
                            xNo = "306",
                            xName = "LDT-HIP St",
                            Size = 1,
                            Oritentation = 0,
                            dX = 0,
                            dY = 0,
                            Precision = "0.00",
                            HorAln = "Center",
                            VerAln = "Center",
                            Color = 6,
                            Layer = "0",
                            Prefix = "-",
                            Suffix = "-",
                            Seprator = "-"
                        }
                        );
                }


                if (!CheckFontName("LDT-Pts Text"))
                {
                    mLst.Add(
                    new gPTMFont
                        {
                            xNo = "101",
                            xName = "LDT-Pts Text",
                            Size = 1,
                            Oritentation = 0,
                            dX = 0,
                            dY = 0,
                            Precision = "0.00",
                            HorAln = "Center",
                            VerAln = "Center",
                            Color = 6,
                            Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-"
                        }
                        );
                }


                // These two grid styles use colour 3 and HorAln "0", and differ from each other
                // only in number, name and orientation.
                if (!CheckFontName("LDT-Grid-Vol-AvgRL-Ini"))
                {
                    mLst.Add(
                    new gPTMFont
                    {
                        xNo = "310",
                        xName = "LDT-Grid-Vol-AvgRL-Ini",
                        Size = 1,
                        Oritentation = 0.785,
                        dX = 0,
                        dY = 0,
                        Precision = "0.00",
                        HorAln = "0",
                        VerAln = "Center",
                        Color = 3,
                        Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-"
                    }
                        );
                }

                if (!CheckFontName("LDT-Grid-Vol-AvgRL-Fin"))
                {
                    mLst.Add(
                    new gPTMFont
                    {
                        xNo = "311",
                        xName = "LDT-Grid-Vol-AvgRL-Fin",
                        Size = 1,
                        Oritentation = 5.495,
                        dX = 0,
                        dY = 0,
                        Precision = "0.00",
                        HorAln = "0",
                        VerAln = "Center",
                        Color = 3,
                        Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-"
                    }
                        );
                }

                // The "LS-" styles store HorAln "0" and VerAln "Solid", which are not among the
                // choices offered by PopTextAlignment.
                if (!CheckFontName("LS-Datum"))
                {
                    mLst.Add(
                    new gPTMFont
                        {
                            xNo = "702",
                            xName = "LS-Datum",
                            Size = 0.2,
                            Oritentation = 0,
                            dX = 0,
                            dY = 0,
                            Precision = "0.00",
                            HorAln = "0",
                            VerAln = "Solid",
                            Color = 7,
                            Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-"
                        }
                        );
                }

                if (!CheckFontName("LS-Title"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "703", xName = "LS-Title", Size = 0.5, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 6, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-Leader"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "704", xName = "LS-Leader", Size = 0.2, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 3, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-FRL"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "705", xName = "LS-BTR-FRL", Size = 0.2, Oritentation = 90, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 0, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-OGL"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "706", xName = "LS-BTR-OGL", Size = 0.2, Oritentation = 90, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 2, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-HorC"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "707", xName = "LS-BTR-HorC", Size = 0.3, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 1, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-VerC"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "708", xName = "LS-BTR-VerC", Size = 0.3, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 4, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-SE-L"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "709", xName = "LS-BTR-SE-L", Size = 0.3, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 4, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-SE-R"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "710", xName = "LS-BTR-SE-R", Size = 0.3, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 1, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-SE"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "711", xName = "LS-BTR-SE", Size = 0.3, Oritentation = 0, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 2, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }

                if (!CheckFontName("LS-BTR-CH"))
                {
                    mLst.Add(
                        new gPTMFont { xNo = "712", xName = "LS-BTR-CH", Size = 0.2, Oritentation = 90, dX = 0, dY = 0, Precision = "0.00", HorAln = "0", VerAln = "Solid", Color = 5, Layer = "0", Prefix = "-", Suffix = "-", Seprator = "-" }
                        );
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves the editor fields as a font. A font whose name matches ignoring case keeps its
        /// number and is replaced, and a new name gets a number from GetNewId. The tree is then
        /// rebuilt and the saved node selected. Any exception is swallowed.
        /// </summary>
        public static void xSave(TreeView TV, 
            TextBox txtName, 
            TextBox txtSize,
            TextBox txtOritentation,
            TextBox txtdX,
            TextBox txtdY,
            TextBox txtLayer,
            TextBox txtPrefix,
            TextBox txtSuffix,
            TextBox txtSeprator,
            ComboBox CmbPrecision,
            ComboBox CmbHorAln,
            ComboBox CmbVerAln,
            int xColorIndex
            )
        {
            try
            {
                string xID="";

                // A blank or whitespace-only name saves nothing and leaves the tree unchanged.
                if (txtName.Text.Trim() == "")
                {
                    return;
                }

                double dSize = 0.2;
                // TryParse writes its out value even when it fails, so text that cannot be parsed
                // leaves dSize at 0, and the same holds for dOr, dX and dY below. The Convert call
                // re-parses the text that has already been accepted.
                if (double.TryParse(txtSize.Text, out dSize))
                {
                    dSize = Convert.ToDouble(txtSize.Text);
                }

                double dOr = 90;
                if (double.TryParse(txtOritentation.Text, out dOr))
                {
                    dOr = Convert.ToDouble(txtOritentation.Text);
                }

                double dX = 0;
                if (double.TryParse(txtdX.Text, out dX))
                {
                    dX = Convert.ToDouble(txtdX.Text);
                }

                double dY = 0;
                if (double.TryParse(txtdY.Text, out dY))
                {
                    dY = Convert.ToDouble(txtdY.Text);
                }

                // The three combo box texts are taken as typed, so values outside their item lists
                // are stored unchanged.
                string xPrecision = CmbPrecision.Text;
                string xHorAln = CmbHorAln.Text;
                string xVerAln = CmbVerAln.Text;

                // Layer and suffix use the trimmed text only for the emptiness test and store the
                // untrimmed text. The prefix test does not trim, so a prefix made only of spaces
                // is kept.
                string xLayer = "0";
                if (txtLayer.Text.Trim() != "")
                {
                    xLayer = txtLayer.Text;
                }

                string xPrefix = "-";
                if (txtPrefix.Text != "")
                {
                    xPrefix = txtPrefix.Text;
                }

                string xSuffix = "-";
                if (txtSuffix.Text.Trim() != "")
                {
                    xSuffix = txtSuffix.Text;
                }

                // The separator falls back to ":" and is stored trimmed, while the built-in styles
                // use "-".
                string xSeprator = ":";
                if (txtSeprator.Text.Trim() != "")
                {
                    xSeprator = txtSeprator.Text.Trim();
                }

                string xName = txtName.Text.Trim();
                // The name match here ignores case, so saving "kx-general" overwrites the
                // "KX-General" entry under its number. A font whose xName is null makes ToLower
                // throw, and the save is abandoned.
                gPTMFont n = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (n == null)
                {
                    xID = GetNewId();
                }
                else
                {
                    xID = n.xNo;
                }

                gPTMFont xItem = new gPTMFont();
                xItem = new gPTMFont(xID, xName, dSize, dOr, dX, dY, xPrecision, xHorAln, xVerAln, xColorIndex, xLayer, xPrefix, xSuffix, xSeprator);

                // Removing by number and re-adding moves an edited font to the end of mLst, so it
                // also appears last in PopTV and PopLst.
                mLst.RemoveAll(p => p.xNo == xID);
                mLst.Add(xItem);
                PopTV(TV);
                // This works because PopTV uses xNo as the node key. Nodes[key] gives null if no
                // node has that key.
                TV.SelectedNode = TV.Nodes[xID.ToString()];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the font with this number unless the number is below 999. The refusal covers
        /// every built-in style, numbered 100 to 712, with a message box. A non-numeric id makes
        /// Convert.ToInt32 throw, so nothing is removed and no message is shown.
        /// </summary>
        public static void xDelete(string xID)
        {
            try
            {
                if (Convert.ToInt32(xID) < 999)
                {
                    MessageBox.Show("Default font cannot be deleted.");
                    return;
                }                
                mLst.RemoveAll(p => p.xNo == xID);                
            }
            catch
            {
            }
        }

        public static void Clear()
        {
            try
            {
                mLst.Clear();
            }
            catch
            {
            }
        }        

        /// <summary>
        /// Replaces each non-negative Color in mLst with the value PTMFunctions.xGetARGBColor
        /// returns for it. A Color outside the Int16 range makes Convert.ToInt16 throw, and the
        /// loop stops with the earlier entries already replaced.
        /// </summary>
        public static void xUpDateColor()
        {
            try
            {
                // Returns early when every Color is negative, so the loop below runs only if at
                // least one entry needs converting.
                if (mLst.FindAll(p => p.Color  > -1).Count() == 0)
                {
                    return;
                }
                for (int i = 0; i < mLst.Count; i++)
                {
                    if (mLst[i].Color > -1)
                    {
                        mLst[i].Color = PTMFunctions.xGetARGBColor(Convert.ToInt16(mLst[i].Color));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the list box with font names in mLst order. The items are plain strings, so a
        /// selection has to be mapped back with GetByName.
        /// </summary>
        public static void PopLst(ListBox lst)
        {
            try
            {
                lst.Items.Clear();
                for (int i = 0; i < mLst.Count; i++)
                {
                    lst.Items.Add(mLst[i].xName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the tree with one top-level node per font, keyed by xNo and labelled with
        /// xName. xSave depends on this key to reselect a node.
        /// </summary>
        public static void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                for (int i = 0; i < mLst.Count; i++)
                {
                    TV.Nodes.Add(mLst[i].xNo, mLst[i].xName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Read as .NET custom numeric formats, "0" is a required digit and "#" an optional one.
        /// For example, 2.5 shows as "2.50" with "0.00" and as "2.5" with "0.0#".
        /// </summary>
        public static void PopPrecision(ComboBox CmbPrecision)
        {            
            CmbPrecision.Items.Clear();
            CmbPrecision.Items.Add("0.");
            CmbPrecision.Items.Add("0.0");
            CmbPrecision.Items.Add("0.00");
            CmbPrecision.Items.Add("0.000");
            CmbPrecision.Items.Add("0.0000");
            CmbPrecision.Items.Add("0.#");
            CmbPrecision.Items.Add("0.0#");
            CmbPrecision.Items.Add("0.00#");
            CmbPrecision.Items.Add("0.000#");
            CmbPrecision.Items.Add("0.##");
            CmbPrecision.Items.Add("0.0##");
            CmbPrecision.Items.Add("0.00##");
            CmbPrecision.Items.Add("0.###");
            CmbPrecision.Items.Add("0.0###");
            CmbPrecision.Items.Add("0.####");
        }

        /// <summary>
        /// Fills the two alignment lists with the values the built-in styles mostly use ("Left",
        /// "Center", "Bot"). Both lists are cleared first, so repeated calls do not duplicate
        /// entries.
        /// </summary>
        public static void PopTextAlignment(ComboBox CmbHorAln, ComboBox CmbVerAln)
        {
            CmbHorAln.Items.Clear();
            CmbVerAln.Items.Clear();
            CmbHorAln.Items.Add("Left");
            CmbHorAln.Items.Add("Center");
            CmbHorAln.Items.Add("Right");
            CmbVerAln.Items.Add("Bot");
            CmbVerAln.Items.Add("Center");
            CmbVerAln.Items.Add("Top");
        }
    }
}
