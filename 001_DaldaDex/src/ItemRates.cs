/*
 * Keeps an in-memory list of item rates that mirrors the dbo.PTM_PrjItemRate table, and moves
 * those rates between the table, DevExpress worksheets, WinForms tree views and CSV files. A row's
 * category depends on which of PhaseID, RPID and Date hold something other than "-". If all three
 * are "-" it is a general rate; if exactly one is set it is a phase, processor or month rate. Each
 * edit path (xSaveFor*, xReadFile*) first rebuilds one category inside mLst. The matching
 * UpLoadFor* call then deletes that category from the table and reinserts it through
 * UpLoadDBActual. Lookups and the PopWS* grids read only mLst, so DownLoad, AddRange or
 * xCalcItemCompGenRates has to fill it first. Most methods catch exceptions and return false, 0,
 * an empty list or nothing.
 */
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace DaldaDex
{
    public class ItemRates
    {
        /// <summary>
        /// Shared cache behind every lookup, grid and upload in this class. Its rows stay in mLst
        /// until DownLoad or AddRange clears it, or until a save, read or xCalcItemCompGenRates
        /// replaces one category.
        /// </summary>
        private static List<CQBClasses.ItemRate> mLst = new List<CQBClasses.ItemRate>();

        /// <summary>
        /// Inserts xLst into dbo.PTM_PrjItemRate in multi-row INSERT commands of up to 100 rows
        /// each. Each row gets its own numbered parameters, so each command carries at most 800
        /// parameters. It returns false as soon as one command throws, and true otherwise,
        /// including when xLst is empty.
        /// </summary>
        public static bool UpLoadDBActual ( SqlConnection DBConn , List<CQBClasses.ItemRate> xLst )
        {
            try
            {
                int mRecNo = 0;
                int xRound = 0;
                // One stamp is taken per call, so every row of every batch from this call gets the
                // same xTimeStamp value.
                string xReplicatedNo = DateTime.Now.ToString( "yyyyMMddHHmmss" );
                do
                {
                    bool prepared = false;
                    StringBuilder xSB = new StringBuilder();
                    SqlCommand xCmd = new SqlCommand();
                    xCmd.Connection = DBConn;
                    // The suffix p makes each parameter name unique within the command, for
                    // example @ItemID0 to @ItemID99. The same names are reused in the next round,
                    // which is possible because each round builds a new SqlCommand.
                    for ( int p = 0 ; p < 100 ; p++ )
                    {
                        // mRecNo is the absolute list index. Round 2, slot 5 gives 2 * 100 + 5 =
                        // 205. After the inner loop it always ends at xRound * 100 + 99, and the
                        // do-while test uses that value.
                        mRecNo = xRound * 100 + p;
                        if ( mRecNo < xLst.Count )
                        {
                            CQBClasses.ItemRate x = xLst [ mRecNo ];
                            // Every tuple starts with a comma, and Substring(1) strips the first
                            // one when the statement is assembled.
                            xSB.Append( $",(@ItemID{p},@CompName{p},@PhaseID{p},@RPID{p},@Date{p},@Rate{p},@UserID{p},@TimeStamp{p})" );
                            // Null strings are sent as "" so that AddWithValue never receives
                            // null.
                            xCmd.Parameters.AddWithValue ( $"@ItemID{p}" , x.ItemID ?? "" );
                            xCmd.Parameters.AddWithValue ( $"@CompName{p}" , x.CompName ?? "" );
                            xCmd.Parameters.AddWithValue ( $"@PhaseID{p}" , x.PhaseID ?? "" );
                            xCmd.Parameters.AddWithValue ( $"@RPID{p}" , x.RPID ?? "" );
                            xCmd.Parameters.AddWithValue ( $"@Date{p}" , x.Date ?? "" );
                            xCmd.Parameters.AddWithValue ( $"@Rate{p}" , x.Rate );
                            // Concatenating with "" turns the user ID into a string, and a null ID
                            // becomes "".
                            xCmd.Parameters.AddWithValue ( $"@UserID{p}" , "" + CQBClasses.GVar.ConnString.UserID );
                            xCmd.Parameters.AddWithValue ( $"@TimeStamp{p}" , xReplicatedNo );
                            prepared = true;
                        }
                    }

                    // How rounds run: with 250 rows, the rounds end at mRecNo 99, 199 and 299, and
                    // the loop stops after the third round. With exactly 200 rows, a third round
                    // still runs, but it has nothing to send.
                    xRound++;
                    // prepared stays false when a round begins past the end of the list. That
                    // happens for an empty list, or for the extra round when Count is a multiple
                    // of 100, and no INSERT is run in that case.
                    if ( prepared )
                    {
                        string xSQL = $"INSERT INTO dbo.PTM_PrjItemRate " +
                          $"(ItemID,CompName,PhaseID,RPID,Date,Rate," +
                          $"xUserId,xTimeStamp)" +
                          $" VALUES" +
                          $"" + xSB.ToString().Substring(1)
                          ;
                        xCmd.CommandText = xSQL;
                        // A batch that fails to insert stops the upload and false is returned, so
                        // a true result means every batch was sent without error.
                        try
                        {
                            xCmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            return false;
                        }
                    }

                } while ( mRecNo < xLst.Count );

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole table with mLst. Every row is deleted first, then the cache is
        /// reinserted through UpLoadDBActual.
        /// </summary>
        public static bool UpLoad ( SqlConnection DBConn )
        {
            try
            {
                string xSQL = "DELETE FROM dbo.PTM_PrjItemRate";
                // If the delete fails, nothing is inserted. The delete and the inserts run as
                // separate commands, so once the delete succeeds, the table holds only the batches
                // that were sent before any failing one.
                if ( !CQSQL.ExeNonQuery ( DBConn , xSQL , false ) )
                {
                    return false;
                }
                
                return UpLoadDBActual ( DBConn , mLst );
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces only the phase-rate rows in the table: PhaseID set, RPID and Date both "-".
        /// Rows of the other categories are left as they are.
        /// </summary>
        public static bool UpLoadForPhase ( SqlConnection DBConn )
        {
            try
            {
                string xSQL = "DELETE FROM dbo.PTM_PrjItemRate " +
                    "WHERE PhaseID != '-' AND RPID = '-' AND Date = '-' ";
                if ( !CQSQL.ExeNonQuery ( DBConn , xSQL , false ) )
                {
                    return false;
                }

                // This filter mirrors the WHERE clause above, so the rows reinserted are exactly
                // the category that was just deleted.
                List<CQBClasses.ItemRate> xLstInDB = mLst.FindAll ( p => p.PhaseID != "-" && p.RPID == "-" && p.Date == "-" );
                return UpLoadDBActual ( DBConn , xLstInDB );
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Processor counterpart of UpLoadForPhase. It deletes and reinserts only the rows where
        /// RPID is set and PhaseID and Date are "-".
        /// </summary>
        public static bool UpLoadForProcessor ( SqlConnection DBConn )
        {
            try
            {
                string xSQL = "DELETE FROM dbo.PTM_PrjItemRate " +
                    "WHERE PhaseID = '-' AND RPID != '-' AND Date = '-' ";
                if ( !CQSQL.ExeNonQuery ( DBConn , xSQL , false ) )
                {
                    return false;
                }

                List<CQBClasses.ItemRate> xLstInDB = mLst.FindAll ( p => p.PhaseID == "-" && p.RPID != "-" && p.Date == "-" );
                return UpLoadDBActual ( DBConn , xLstInDB );
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month counterpart of UpLoadForPhase. It deletes and reinserts only the rows where Date
        /// is set and PhaseID and RPID are "-".
        /// </summary>
        public static bool UpLoadForMonth ( SqlConnection DBConn )
        {
            try
            {
                string xSQL = "DELETE FROM dbo.PTM_PrjItemRate " +
                    "WHERE PhaseID = '-' AND RPID = '-' AND Date != '-' ";
                if ( !CQSQL.ExeNonQuery ( DBConn , xSQL , false ) )
                {
                    return false;
                }

                List<CQBClasses.ItemRate> xLstInDB = mLst.FindAll ( p => p.PhaseID == "-" && p.RPID == "-" && p.Date != "-" );
                return UpLoadDBActual ( DBConn , xLstInDB );
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads every remaining row of a reader the caller supplies into a new list and leaves
        /// mLst alone. The caller keeps ownership of the reader, which is not closed here.
        /// </summary>
        public static List<CQBClasses.ItemRate> ActualDBDownLoad ( SqlDataReader oReader )
        {
            try
            {
                List<CQBClasses.ItemRate> xLst = new List<CQBClasses.ItemRate>();

                while ( oReader.Read() )
                {
                    CQBClasses.ItemRate x = new CQBClasses.ItemRate();
                    x.ItemID = oReader [ "ItemID" ].ToString().Trim();
                    x.CompName = oReader [ "CompName" ].ToString().Trim();
                    x.PhaseID = oReader [ "PhaseID" ].ToString().Trim();
                    x.RPID = oReader [ "RPID" ].ToString().Trim();
                    x.Date = oReader [ "Date" ].ToString().Trim();
                    x.Rate = Convert.ToDouble ( oReader [ "Rate" ].ToString() );

                    xLst.Add ( x );
                }

                return xLst;                
            }
            catch
            {
                return new List<CQBClasses.ItemRate>();
            }
        }
        /// <summary>
        /// Reloads mLst from the whole table. Column values are trimmed, so padded text in the
        /// table compares equal to the unpadded keys that the lookups use.
        /// </summary>
        public static void DownLoad ( SqlConnection DBConn )
        {
            try
            {
                // The cache is cleared before the query. If the query or a Rate conversion throws,
                // mLst keeps only the rows read up to that point, and the error is swallowed.
                mLst.Clear();
                string xSQL = $"SELECT * FROM dbo.PTM_PrjItemRate";
                SqlCommand xCmd = new SqlCommand ( xSQL , DBConn );
                xCmd.CommandType = CommandType.Text;

                using ( SqlDataReader xReader = xCmd.ExecuteReader() )
                {
                    while ( xReader.Read() )
                    {
                        CQBClasses.ItemRate x = new CQBClasses.ItemRate();
                        x.ItemID = xReader [ "ItemID" ].ToString().Trim();
                        x.CompName = xReader [ "CompName" ].ToString().Trim();
                        x.PhaseID = xReader [ "PhaseID" ].ToString().Trim();
                        x.RPID = xReader [ "RPID" ].ToString().Trim();
                        x.Date = xReader [ "Date" ].ToString().Trim();
                        x.Rate = Convert.ToDouble ( xReader [ "Rate" ].ToString() );

                        mLst.Add ( x );
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Replaces the cache with the caller's list and then rewrites the entire table from it.
        /// </summary>
        public static void AddRange ( SqlConnection DBConn , List<CQBClasses.ItemRate> xLst )
        {
            try
            {
                mLst.Clear();
                mLst.AddRange ( xLst );
                // UpLoad's result is ignored, so the cache holds xLst even when the database write
                // fails.
                UpLoad ( DBConn );
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row for one phase from the table, whatever its RPID and Date. The rows
        /// leave the cache only after ExecuteNonQuery returns without throwing.
        /// </summary>
        public static void xDeleteByPhase ( SqlConnection DBConn , string xPhaseID )
        {
            try
            {
                string xSQL = $"DELETE FROM dbo.PTM_PrjItemRate" +
                    $" WHERE PhaseID = @PhaseID ";
                SqlCommand xCmd = new SqlCommand ( xSQL , DBConn );
                xCmd.Parameters.AddWithValue ( "@PhaseID" , xPhaseID ?? "" );
                xCmd.ExecuteNonQuery();

                mLst.RemoveAll ( p=> p.PhaseID == xPhaseID );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties every cell in the worksheet's used range and ignores any exception.
        /// </summary>
        public static void xDelGarbage ( Worksheet xWS , SqlConnection dbConn )
        {
            try
            {
                xWS.GetUsedRange().Clear();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the cached rate for one phase, item and composition, with a lookup that does not
        /// check RPID or Date. When no such row exists and UseDefault is set, it falls back to the
        /// resource's own rate. It returns false when neither source gives a value.
        /// </summary>
        public static bool xGetPhaseRate ( string xPhaseID , string xItemId , string xCompName , bool UseDefault , out double xRate )
        {
            // xRate is assigned before the try, so the out value is 0 on every path that returns
            // false.
            xRate = 0;

            try
            {
                CQBClasses.ItemRate x = mLst.Find ( p =>
                p.PhaseID == xPhaseID &&
                p.ItemID == xItemId &&
                p.CompName == xCompName );
                if ( x == null )
                {
                    if ( UseDefault )
                    {
                        // Fallback: the resource's xRate is used whatever composition was
                        // requested. If no resource has that ID, the result is false.
                        CQBClasses.Resource xRes = Resources.xGetByID ( xItemId );
                        if ( xRes == null ) return false;
                        xRate = xRes.xRate;

                        return true;
                    }
                    else return false;
                }
                xRate = x.Rate;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the latest rate for an item and composition whose month does not come after
        /// xMonth. If no row qualifies, it uses the resource's rate.
        /// </summary>
        public static double xGetMonthRate ( string xItemId , string xCompName , string xMonth )
        {
            try
            {
                // Only Dates of six or more characters qualify, which rules out the "-"
                // placeholder. For example, with xMonth "202402", Dates "20240115" and "202401"
                // pass (202401 <= 202402), while "20240301" fails. If a Date or xMonth is not
                // numeric, Convert throws and the method returns 0.
                List<CQBClasses.ItemRate> xLst = mLst.FindAll ( p =>
                p.Date.Length >= 6 &&
                p.ItemID == xItemId &&
                p.CompName == xCompName &&
                Convert.ToDouble ( p.Date.Substring ( 0 , 6 ) ) <= Convert.ToDouble ( xMonth ) );

                if ( xLst.Count == 0 )
                {
                    // No dated row at or before the month, so the resource's own rate is returned
                    // instead.
                    return Resources.xGetRateFromID ( xItemId );
                }
                // The candidates are sorted by Date as a string, and the first one is taken. For
                // equal-length digit strings this gives the latest date, so "20240115" wins over
                // "20240105".
                CQBClasses.ItemRate xRes = xLst.OrderByDescending ( p => p.Date ).ToList() [ 0 ];
                return xRes.Rate;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the general rate (PhaseID, RPID and Date all "-") for an item. It tries the
        /// requested composition first, then "Direct", and then the resource's own rate.
        /// </summary>
        public static double xGetGenRate ( string xItemId , string xCompName )
        {
            try
            {
                CQBClasses.ItemRate xItem = mLst.Find ( p =>
                p.PhaseID == "-" &&
                p.Date == "-" &&
                p.RPID == "-" &&
                p.ItemID == xItemId &&
                p.CompName == xCompName );
                if ( xItem == null )
                {
                    xItem = mLst.Find ( p =>
                    p.PhaseID == "-" &&
                    p.Date == "-" &&
                    p.RPID == "-" &&
                    p.ItemID == xItemId &&
                    p.CompName == "Direct" );
                    if ( xItem == null )
                    {
                        return Resources.xGetRateFromID ( xItemId );
                    }

                    return xItem.Rate;
                }
                return xItem.Rate;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns a general rate for an item without a composition being given. It tries the
        /// "Default" composition first, then any general row for the item, and then the resource's
        /// rate.
        /// </summary>
        public static double xGetDefaultRate ( string xItemId )
        {
            try
            {
                //CompName Should be "Default"
                //So Set at Master Resource
                string xCompName = "Default";
                CQBClasses.ItemRate xItem = mLst.Find ( p =>
                p.PhaseID == "-" &&
                p.Date == "-" &&
                p.RPID == "-" &&
                p.ItemID == xItemId &&
                p.CompName == xCompName );
                if ( xItem != null )
                {
                    return xItem.Rate;
                }

                //Get Master Resource Comp
                List<string> xCompNames = mLst.FindAll ( p =>
                     p.PhaseID == "-" &&
                    p.Date == "-" &&
                    p.RPID == "-" &&
                    p.ItemID == xItemId
                    ).Select ( p => p.CompName ).Distinct().ToList();

                // xCompNames.First() is the composition of the first general row for the item, so
                // this Find returns that same row. Its Rate cannot be null-dereferenced here,
                // because the list is non-empty only when such a row exists.
                if ( xCompNames.Count > 0 )
                {
                    return mLst.Find ( p =>
                            p.PhaseID == "-" &&
                            p.Date == "-" &&
                            p.RPID == "-" &&
                            p.ItemID == xItemId &&
                            p.CompName == xCompNames.First()
                            ).Rate;
                }

                //Find "Direct"
                xItem = mLst.Find ( p =>
                p.PhaseID == "-" &&
                p.Date == "-" &&
                p.RPID == "-" &&
                p.ItemID == xItemId &&
                p.CompName == "Direct" );

                // Reached only when the item has no general rows in the cache at all.
                return Resources.xGetRateFromID ( xItemId );
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Lists each distinct PhaseID among the cached phase rows, in the order they first appear
        /// in mLst.
        /// </summary>
        public static List<string> xGetDistPhases ()
        {
            try
            {
                return mLst.FindAll ( p =>
                p.PhaseID != "-" &&
                p.RPID == "-" &&
                p.Date == "-" )
                    .Select ( p => p.PhaseID ).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Lists the distinct six-character month prefixes of the cached month rows. A Date shorter
        /// than six characters makes Substring throw, and the method then returns an empty list.
        /// </summary>
        public static List<string> xGetDistMonths ()
        {
            try
            {
                return mLst.FindAll ( p =>
                p.PhaseID == "-" &&
                p.RPID == "-" &&
                p.Date != "-" )
                    .Select ( p => p.Date.Substring ( 0 , 6 ) ).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Lists each distinct RPID among the cached processor rows.
        /// </summary>
        public static List<string> xGetDistProcessor ()
        {
            try
            {
                return mLst.FindAll ( p =>
                p.PhaseID == "-" &&
                p.RPID != "-" &&
                p.Date == "-" )
                    .Select ( p => p.RPID ).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Returns the cached phase rows as a new list, so adding or removing entries in it leaves
        /// mLst unchanged.
        /// </summary>
        public static List<CQBClasses.ItemRate> xGetListForPhases ()
        {
            try
            {
                return mLst.FindAll ( p =>
                p.PhaseID != "-" &&
                p.RPID == "-" &&
                p.Date == "-" ).ToList();
            }
            catch
            {
                return new List<CQBClasses.ItemRate>();
            }
        }
        /// <summary>
        /// Returns the cached month rows as a new list.
        /// </summary>
        public static List<CQBClasses.ItemRate> xGetListForMonth ()
        {
            try
            {
                return mLst.FindAll ( p =>
                p.PhaseID == "-" &&
                p.RPID == "-" &&
                p.Date != "-" ).ToList();
            }
            catch
            {
                return new List<CQBClasses.ItemRate>();
            }
        }
        /// <summary>
        /// Returns the cached processor rows as a new list.
        /// </summary>
        public static List<CQBClasses.ItemRate> xGetListForProcessor ()
        {
            try
            {
                return mLst.FindAll ( p =>
                p.PhaseID == "-" &&
                p.RPID != "-" &&
                p.Date == "-" ).ToList();
            }
            catch
            {
                return new List<CQBClasses.ItemRate>();
            }
        }
        /// <summary>
        /// Returns a copy of the whole cache, which callers can reorder or trim without affecting
        /// mLst.
        /// </summary>
        public static List<CQBClasses.ItemRate> xGetList ()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.ItemRate>();
            }
        }

        //--------------------------------------- Subs -----------------------------------

        public static void PopWSItems ( Worksheet xWS , string xFlagLinOrNonLin )
        {
            // Lays out the item rows shared by the three PopWS* grids. Each second-level resource
            // gets a grey heading row with an empty Rate and Composition. Each third-level
            // resource under it gets one row per composition, with its ID, name, rate, unit and
            // composition in columns 0 to 4.
            try
            {
                //Set Heading
                Row xRow = xWS.Rows [ 0 ];
                // Row 0 holds the captions. The PopWSBy* callers add their own captions from
                // column 5 onward.
                xRow [ 0 ].Value = "xID";
                xRow [ 1 ].Value = "Item";
                xRow [ 2 ].Value = "Rate";
                xRow [ 3 ].Value = "Unit";
                xRow [ 4 ].Value = "Composition";

                // mRecNo is the next worksheet row to write. It is incremented before each write,
                // so the first data row is 1.
                int mRecNo = 0;
                // Keeps item resources whose ID starts with the flag character. An empty xID makes
                // Substring throw, which leaves the sheet filled only up to that point.
                List<CQBClasses.Resource> xLstLinear = Resources.xGetList3().
                      FindAll ( p => p.xID.Substring ( 0 , 1 ) == xFlagLinOrNonLin && p.xIsItem );
                xLstLinear.RemoveAll ( p => p.xID.Substring ( 0 , 1 ) == "9" );    //! Don't Need "Tours & TA"

                for ( int p = 0 ; p < xLstLinear.Count ; p++ )
                {
                    // A top resource without children writes no row at all, not even a heading
                    // row.
                    List<CQBClasses.Resource> x9 = Resources.xGetList6 ( xLstLinear [ p ].xID );
                    if ( x9.Count == 0 ) continue;
                    for ( int q = 0 ; q < x9.Count ; q++ )
                    {
                        mRecNo++;
                        xRow = xWS.Rows [ mRecNo ];
                        xRow [ 0 ].Value = x9 [ q ].xID;
                        xRow [ 1 ].Value = xLstLinear [ p ].xName + " : " + x9 [ q ].xName;

                        xRow [ 2 ].Value = "";
                        xRow [ 3 ].Value = "";
                        xRow [ 4 ].Value = "";

                        // The grey fill marks the heading rows. The empty Rate cell written above
                        // is also what makes the xSaveFor* methods skip these rows.
                        xRow.Fill.BackgroundColor = Color.FromArgb ( 200 , 200 , 200 );

                        // Each composition of a third-level resource gets its own row, so an item
                        // with two compositions appears twice, with the same ID and name.
                        List<CQBClasses.Resource> x12 = Resources.xGetList9 ( x9 [ q ].xID );
                        if ( x12.Count != 0 )
                        {
                            for ( int r = 0 ; r < x12.Count ; r++ )
                            {
                                var xComps = ResCompositions.xGetDistComp ( x12 [ r ].xID );
                                for ( int s = 0 ; s < xComps.Count ; s++ )
                                {
                                    mRecNo++;
                                    xRow = xWS.Rows [ mRecNo ];
                                    xRow [ 0 ].Value = x12 [ r ].xID;
                                    xRow [ 1 ].Value = x12 [ r ].xName;

                                    xRow [ 2 ].Value = x12 [ r ].xRate;
                                    CQBClasses.Unit xUnit = new CQBClasses.Unit();
                                    // If the unit is not found, column 3 keeps whatever value it
                                    // already had. The callers clear the sheet beforehand, so it
                                    // stays empty.
                                    if ( Units.xGetByID ( x12 [ r ].xUnitID , out xUnit ) )
                                    {
                                        xRow [ 3 ].Value = xUnit.xName;
                                    }
                                    xRow [ 4 ].Value = xComps [ s ];
                                }
                            }
                        }
                    }
                }
                // Column 0 holds IDs that the grid readers need but users do not, so it is hidden
                // rather than removed.
                xWS.DefaultColumnWidth = 300;
                xWS.Columns [ 0 ].Visible = false;    //ID
                xWS.Columns [ 1 ].Width = 600; //Resource Name
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the phase-rate grid on the active worksheet: item rows from PopWSItems plus one
        /// column per phase from column 5 on. Each cell shows the cached rate, or is left empty.
        /// The columns cover phases checked in the tree together with phases that already have
        /// cached rates.
        /// </summary>
        public static void PopWSByPhase ( TreeView TV , IWorkbook xWB , string xFlagLinOrNonLin )
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                // The next statements read Styles["BOLD"], so this call has to come first.
                DevExp.CheckWBStyle ( xWB , "BOLD" );
                //Cleanup
                xWS.GetUsedRange().Clear();

                xWS.Rows [ 0 ].Style = xWB.Styles [ "BOLD" ];
                xWS.FreezeRows ( 0 );

                // Item rows are written before the phase columns, because the fill loop below
                // reads the ID and composition back from the sheet.
                PopWSItems ( xWS , xFlagLinOrNonLin );

                //Get Distinct Phases
                List<string> xLstPhases = new List<string>();
                // A phase counts when it is checked itself or when its top-level node is checked.
                // Phase.Name is used as the phase ID.
                foreach ( TreeNode Nd in TV.Nodes )
                {
                    foreach ( TreeNode Phase in Nd.Nodes )
                    {
                        if ( Nd.Checked || Phase.Checked )
                        {
                            xLstPhases.Add ( Phase.Name );
                        }
                    }
                }
                // Phases that already have rates are added even if unchecked, so that saving the
                // grid does not lose them. Distinct removes the overlap.
                xLstPhases.AddRange ( xGetDistPhases() );
                xLstPhases = xLstPhases.Distinct().ToList();

                int mCol = 5;
                //Set Captions
                for ( int p = 0 ; p < xLstPhases.Count ; p++ )
                {
                    // The captions show phase names, and xSaveForPhase maps them back to IDs
                    // through Phases.xGetByName.
                    xWS.Rows [ 0 ] [ ( mCol + p ) ].Value = Phases.xGetNameFromID ( xLstPhases [ p ] );
                }

                //Get List
                var xRates = xGetListForPhases();
                // The scan starts at row 0, the caption row, and goes through every used row. Only
                // rows whose column-0 ID resolves to a resource and whose composition exists get
                // phase values.
                for ( int r = 0 ; r < xWS.GetUsedRange().RowCount ; r++ )
                {
                    Row xRow = xWS.Rows [ r ];
                    // This reads the ID from column 0 and the composition from column 4, matching
                    // the layout written by PopWSItems.
                    string xResName = xRow [ 0 ].Value.ToString();
                    string xCompName = xRow [ 4 ].Value.ToString();
                    CQBClasses.Resource xItem = new CQBClasses.Resource();
                    if ( Resources.xGetByID ( xResName , out xItem ) )
                    {
                        if ( ResCompositions.xCompExists ( xItem.xID , xCompName , false ) )
                        {
                            for ( int p = 0 ; p < xLstPhases.Count ; p++ )
                            {
                                // If the cache holds duplicates, the first matching row supplies
                                // the value.
                                int xIndex = xRates.FindIndex ( p1 =>
                               p1.PhaseID == xLstPhases [ p ]
                               && p1.CompName == xCompName
                               && p1.ItemID == xItem.xID );
                                if ( xIndex == -1 )
                                {
                                    xRow [ ( mCol + p ) ].Value = "";
                                }
                                else
                                {
                                    xRow [ ( mCol + p ) ].Value = xRates [ xIndex ].Rate;
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                // Unlike the month and processor versions, this one reports errors to the user
                // instead of swallowing them.
                MessageBox.Show ( ex.Message );
            }
            finally
            {
                // EndUpdate sits in finally, so it always pairs with the BeginUpdate above, even
                // when filling fails.
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Builds the month-rate grid in the same way as PopWSByPhase. Its columns come from
        /// checked top-level tree nodes plus the months that already have cached rates.
        /// </summary>
        public static void PopWSByMonth ( TreeView TV , IWorkbook xWB , string xFlagLinOrNonLin )
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExp.CheckWBStyle ( xWB , "BOLD" );
                //Cleanup
                xWS.GetUsedRange().Clear();

                xWS.Rows [ 0 ].Style = xWB.Styles [ "BOLD" ];
                xWS.FreezeRows ( 0 );

                PopWSItems ( xWS , xFlagLinOrNonLin );

                //Get Distinct Months
                List<string> xLstMonths = new List<string>();
                // Months are top-level nodes, and Nd.Name is the month key compared with the
                // cached values.
                foreach ( TreeNode Nd in TV.Nodes )
                {
                    if ( Nd.Checked )
                    {
                        xLstMonths.Add ( Nd.Name );
                    }
                }
                xLstMonths.AddRange ( xGetDistMonths() );
                xLstMonths = xLstMonths.Distinct().ToList();

                int mCol = 5;
                //Set Captions
                for ( int p = 0 ; p < xLstMonths.Count ; p++ )
                {
                    string xMonth = "";
                    // The caption holds the dashed month form. xSaveForMonth converts it back with
                    // DashToDBMonth.
                    CalenderDays.DBToDashMonth ( xLstMonths [ p ] , out xMonth );
                    xWS.Rows [ 0 ] [ ( mCol + p ) ].Value = xMonth;
                }

                //Get List
                var xRates = xGetListForMonth();
                for ( int r = 0 ; r < xWS.GetUsedRange().RowCount ; r++ )
                {
                    Row xRow = xWS.Rows [ r ];
                    string xID = xRow [ 0 ].Value.ToString();
                    string xCompName = xRow [ 4 ].Value.ToString();

                    // No resource lookup is done here. The raw column-0 ID goes straight to the
                    // composition check.
                    if ( ResCompositions.xCompExists ( xID , xCompName , false ) )
                    {
                        for ( int p = 0 ; p < xLstMonths.Count ; p++ )
                        {
                            // This compares the whole Date with the month key. xGetDistMonths
                            // supplies six-character keys, so only rows whose Date is exactly that
                            // key are shown.
                            int xIndex = xRates.FindIndex ( p1 =>
                           p1.Date == xLstMonths [ p ]
                           && p1.CompName == xCompName
                           && p1.ItemID == xID );
                            if ( xIndex == -1 )
                            {
                                xRow [ ( mCol + p ) ].Value = "";
                            }
                            else
                            {
                                xRow [ ( mCol + p ) ].Value = xRates [ xIndex ].Rate;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Builds the processor-rate grid in the same way as PopWSByPhase. Its columns come from
        /// the tree's third-level nodes plus the processors that already have cached rates.
        /// </summary>
        public static void PopWSByProcessor ( TreeView TV , IWorkbook xWB , string xFlagLinOrNonLin )
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExp.CheckWBStyle ( xWB , "BOLD" );
                //Cleanup
                xWS.GetUsedRange().Clear();

                xWS.Rows [ 0 ].Style = xWB.Styles [ "BOLD" ];
                xWS.FreezeRows ( 0 );

                PopWSItems ( xWS , xFlagLinOrNonLin );

                //Get Distinct Processors
                List<string> xLstProcessor = new List<string>();
                // A processor counts when it, its phase or its top-level node is checked.
                foreach ( TreeNode Nd in TV.Nodes )
                {
                    foreach ( TreeNode Phase in Nd.Nodes )
                    {
                        foreach ( TreeNode Processor in Phase.Nodes )
                        {
                            if ( Nd.Checked || Phase.Checked || Processor.Checked )
                            {
                                xLstProcessor.Add ( Processor.Name );
                            }
                        }
                    }
                }
                xLstProcessor.AddRange ( xGetDistProcessor() );
                xLstProcessor = xLstProcessor.Distinct().ToList();

                int mCol = 5;
                //Set Captions
                for ( int p = 0 ; p < xLstProcessor.Count ; p++ )
                {
                    // The captions show processor names, which xSaveForProcessor resolves back to
                    // IDs by name.
                    xWS.Rows [ 0 ] [ ( mCol + p ) ].Value = Processors.xGetNameFromID ( xLstProcessor [ p ] );
                }

                //Get List
                var xRates = xGetListForProcessor();
                for ( int r = 0 ; r < xWS.GetUsedRange().RowCount ; r++ )
                {
                    Row xRow = xWS.Rows [ r ];
                    string xResName = xRow [ 0 ].Value.ToString();
                    string xCompName = xRow [ 4 ].Value.ToString();
                    CQBClasses.Resource xItem = new CQBClasses.Resource();
                    if ( Resources.xGetByID ( xResName , out xItem ) )
                    {
                        if ( ResCompositions.xCompExists ( xItem.xID , xCompName , false ) )
                        {
                            for ( int p = 0 ; p < xLstProcessor.Count ; p++ )
                            {
                                int xIndex = xRates.FindIndex ( p1 =>
                                p1.RPID == xLstProcessor [ p ]
                                && p1.CompName == xCompName
                                && p1.ItemID == xItem.xID
                                );
                                if ( xIndex == -1 )
                                {
                                    xRow [ ( mCol + p ) ].Value = "";
                                }
                                else
                                {
                                    xRow [ ( mCol + p ) ].Value = xRates [ xIndex ].Rate;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Checks the tree nodes that already have cached rates for the chosen category, and
        /// expands their parents so they are visible. The flag "101" means phases, "201" months and
        /// "301" processors. Any other flag leaves the tree untouched. Nodes are only ever checked
        /// here, never unchecked.
        /// </summary>
        public static void xPopCheckTV ( TreeView TV , string xFlag )
        {
            try
            {
                TV.BeginUpdate();

                if ( xFlag == "101" )
                {
                    bool xExpand = false;
                    var xLstPhases = xGetDistPhases();
                    for ( int P = 0 ; P < xLstPhases.Count ; P++ )
                    {
                        // Each second-level node whose Name is a cached phase ID is checked, and
                        // its top-level node is expanded.
                        foreach ( TreeNode Node in TV.Nodes )
                        {
                            xExpand = false;
                            foreach ( TreeNode N in Node.Nodes )
                            {
                                if ( xLstPhases.Contains ( N.Name ) )
                                {
                                    N.Checked = true;
                                    xExpand = true;
                                }
                            }

                            if ( xExpand )
                            {
                                Node.Expand();
                            }
                        }
                    }
                }
                else if ( xFlag == "201" )
                {
                    // Months are matched against top-level node names, using the six-character
                    // keys from xGetDistMonths.
                    var xLstMonths = xGetDistMonths();
                    for ( int P = 0 ; P < xLstMonths.Count ; P++ )
                    {
                        foreach ( TreeNode Nd in TV.Nodes )
                        {
                            if ( xLstMonths.Contains ( Nd.Name ) )
                            {
                                Nd.Checked = true;
                            }
                        }
                    }
                }
                else if ( xFlag == "301" )
                {
                    // Processors sit at the third level. A match expands both its phase node and
                    // its top-level node.
                    bool xExpand = false;
                    bool xExpand1 = false;
                    var xLstProcessor = xGetDistProcessor();
                    foreach ( TreeNode Node in TV.Nodes )
                    {
                        xExpand = false;
                        foreach ( TreeNode Node1 in Node.Nodes )
                        {
                            xExpand1 = false;
                            foreach ( TreeNode N in Node1.Nodes )
                            {
                                if ( xLstProcessor.Contains ( N.Name ) )
                                {
                                    N.Checked = true;
                                    xExpand = true;
                                    xExpand1 = true;
                                }
                            }

                            if ( xExpand1 )
                            {
                                Node1.Expand();
                            }
                        }

                        if ( xExpand )
                        {
                            Node.Expand();
                        }
                    }
                }

                // The finally block still runs EndUpdate after this return.
                return;
            }
            catch
            {

            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Replaces all cached phase rates with the numeric cells of the active phase grid, then
        /// rewrites that category in the table. Phase rows that are not on the sheet are dropped
        /// from both the cache and the table.
        /// </summary>
        public static void xSaveForPhase ( SqlConnection DBConn , IWorkbook xWB )
        {
            try
            {
                List<CQBClasses.ItemRate> xLst = new List<CQBClasses.ItemRate> ();

                var xWS = xWB.Worksheets.ActiveWorksheet;
                var xUR = xWS.GetUsedRange();
                // Row 0 holds the captions, so data starts at row 1.
                for ( int R = 1 ; R <= xUR.BottomRowIndex ; R++ )
                {
                    if ( xWS [ R , 0 ].Value == null || xWS [ R , 0 ].Value.ToString() == "" ) continue;
                    // An empty Rate column marks a heading row from PopWSItems, and such rows are
                    // skipped.
                    if ( xWS [ R , 2 ].Value == null || xWS [ R , 2 ].Value.ToString() == "" ) continue;

                    CQBClasses.Resource xItem = new CQBClasses.Resource();
                    if ( !Resources.xGetByID ( xWS [ R , 0 ].Value.ToString() , out xItem ) ) continue;
                    // Only IDs of nine or more characters are saved, which excludes any shorter
                    // IDs that reach this point.
                    if ( xItem.xID.Length < 9 ) continue;
                    string xComp = xWS [ R , 4 ].Value.ToString();
                    if ( !ResCompositions.xCompExists ( xItem.xID , xComp , false ) ) continue;

                    // A column is used only when its caption resolves to a phase by name. Any
                    // other column is skipped.
                    for ( int C = 3 ; C <= xUR.RightColumnIndex ; C++ )
                    {
                        if ( xWS [ 0 , C ].Value == null || xWS [ 0 , C ].Value.ToString() == "" ) continue;
                        CQBClasses.Phase xP = new CQBClasses.Phase();
                        if ( !Phases.xGetByName ( xWS [ 0 , C ].Value.ToString() , out xP ) ) continue;

                        double xR9 = 0;
                        if ( xWS [ R , C ].Value == null || xWS [ R , C ].Value.ToString() == "" ) continue;
                        // Blank or non-numeric cells are skipped, which means clearing a cell
                        // removes that rate on save.
                        if ( !double.TryParse ( xWS [ R , C ].Value.ToString() , out xR9 ) ) continue;

                        // The new row carries the phase ID, with "-" for processor and month, so
                        // it falls into the phase category that UpLoadForPhase filters on.
                        xLst.Add ( new CQBClasses.ItemRate ( xItem.xID , xP.xID , "-" , "-" , xComp , xR9 ) );
                    }
                }

                // The cache is changed before the upload, so it keeps the sheet's values even if
                // UpLoadForPhase returns false. That result is ignored.
                mLst.RemoveAll ( p => p.PhaseID != "-" && p.RPID == "-" && p.Date == "-" );
                mLst.AddRange ( xLst );
                UpLoadForPhase ( DBConn );
            }
            catch
            {
            }
        }
        /// <summary>
        /// Processor counterpart of xSaveForPhase. It replaces every cached processor rate with the
        /// grid's numeric cells, matching column captions through Processors.xGetByName.
        /// </summary>
        public static void xSaveForProcessor ( SqlConnection DBConn , IWorkbook xWB )
        {
            try
            {
                List<CQBClasses.ItemRate> xLst = new List<CQBClasses.ItemRate> ();

                var xWS = xWB.Worksheets.ActiveWorksheet;
                var xUR = xWS.GetUsedRange();
                for ( int R = 1 ; R <= xUR.BottomRowIndex ; R++ )
                {
                    if ( xWS [ R , 0 ].Value == null || xWS [ R , 0 ].Value.ToString() == "" ) continue;
                    if ( xWS [ R , 2 ].Value == null || xWS [ R , 2 ].Value.ToString() == "" ) continue;

                    CQBClasses.Resource xItem = new CQBClasses.Resource();
                    if ( !Resources.xGetByID ( xWS [ R , 0 ].Value.ToString() , out xItem ) ) continue;
                    if ( xItem.xID.Length < 9 ) continue;
                    string xComp = xWS [ R , 4 ].Value.ToString();
                    if ( !ResCompositions.xCompExists ( xItem.xID , xComp , false ) ) continue;

                    for ( int C = 3 ; C <= xUR.RightColumnIndex ; C++ )
                    {
                        if ( xWS [ 0 , C ].Value == null || xWS [ 0 , C ].Value.ToString() == "" ) continue;
                        CQBClasses.Processor xP = new CQBClasses.Processor();
                        if ( !Processors.xGetByName ( xWS [ 0 , C ].Value.ToString() , out xP ) ) continue;

                        double xR9 = 0;
                        if ( xWS [ R , C ].Value == null || xWS [ R , C ].Value.ToString() == "" ) continue;
                        if ( !double.TryParse ( xWS [ R , C ].Value.ToString() , out xR9 ) ) continue;

                        xLst.Add ( new CQBClasses.ItemRate ( xItem.xID , "-" , xP.xID , "-" , xComp , xR9 ) );
                    }
                }

                mLst.RemoveAll ( p => p.PhaseID == "-" && p.RPID != "-" && p.Date == "-" );
                mLst.AddRange ( xLst );
                UpLoadForProcessor ( DBConn );
            }
            catch
            {

            }
        }
        /// <summary>
        /// Month counterpart of xSaveForPhase. Its captions must convert to a month that
        /// CalenderDays.xGetMonths lists, and its IDs are checked only by length and composition,
        /// not looked up as resources.
        /// </summary>
        public static void xSaveForMonth ( SqlConnection DBConn , IWorkbook xWB )
        {
            try
            {
                var xMonths = CalenderDays.xGetMonths();

                List<CQBClasses.ItemRate> xLst = new List<CQBClasses.ItemRate> ();

                var xWS = xWB.Worksheets.ActiveWorksheet;
                var xUR = xWS.GetUsedRange();
                const int mRCol = 5;
                for ( int R = 1 ; R <= xUR.BottomRowIndex ; R++ )
                {
                    if ( xWS [ R , 0 ].Value == null || xWS [ R , 0 ].Value.ToString() == "" ) continue;
                    if ( xWS [ R , 2 ].Value == null || xWS [ R , 2 ].Value.ToString() == "" ) continue;

                    var xID = xWS [ R , 0 ].Value.ToString();
                    // Unlike the phase and processor saves, this requires exactly nine characters
                    // and skips the resource lookup.
                    if ( xID.Length != 9 ) continue;    //!Last Resource Type

                    var xComp = xWS [ R , 4 ].Value.ToString();
                    if ( !ResCompositions.xCompExists ( xID , xComp , false ) ) continue;

                    // Month columns start at 5, where PopWSByMonth places them, so the Unit and
                    // Composition columns are never read as months.
                    for ( int C = mRCol ; C <= xUR.RightColumnIndex ; C++ )
                    {
                        if ( xWS [ 0 , C ].Value == null || xWS [ 0 , C ].Value.ToString() == "" ) continue;

                        string xDBMonth = "-";
                        // A caption that does not convert to one of the known months fails the
                        // Exists test below, and its column is skipped.
                        CalenderDays.DashToDBMonth ( xWS [ 0 , C ].Value.ToString() , out xDBMonth );
                        if ( !xMonths.Exists ( p => p == xDBMonth ) ) continue;

                        double xR9 = 0;
                        if ( xWS [ R , C ].Value == null || xWS [ R , C ].Value.ToString() == "" ) continue;
                        if ( !double.TryParse ( xWS [ R , C ].Value.ToString() , out xR9 ) ) continue;

                        xLst.Add ( new CQBClasses.ItemRate ( xID , "-" , "-" , xDBMonth , xComp , xR9 ) );
                    }
                }

                // All month rows are replaced, so months left off the sheet are removed from the
                // cache and, through UpLoadForMonth, from the table.
                mLst.RemoveAll ( p => p.PhaseID == "-" && p.RPID == "-" && p.Date != "-" );
                mLst.AddRange ( xLst );
                UpLoadForMonth ( DBConn );
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the cached phase rates to a CSV file with a caption line and the columns item
        /// name, composition, phase name and rate, then optionally opens it. xReadFilePhase reads
        /// this layout back.
        /// </summary>
        public static void WritetoFilePhase ( string xFileName , bool xOpen = true )
        {
            try
            {
                List<CQBClasses.ItemRate> xList = xGetListForPhases();

                // Any existing file is deleted first, so the output never includes leftover lines.
                if ( File.Exists ( xFileName ))
                {
                    File.Delete ( xFileName );
                }

                StringBuilder xSB = new StringBuilder();
                //Caption
                xSB.AppendLine ( $"Item,CompName,Phase,Rate" );
                for ( int p = 0 ; p < xList.Count ; p++ )
                {
                    // Fields are joined with bare commas and no quoting. For the file to read back
                    // through xReadFilePhase, names must not contain commas. The rate uses the
                    // current culture's number format.
                    xSB.AppendLine ( Resources.xGetNameFromID ( xList [ p ].ItemID ) + "," +
                        xList [ p ].CompName + "," +
                        Phases.xGetNameFromID ( xList [ p ].PhaseID ) + "," +
                        xList [ p ].Rate.ToString() );
                }

                //Write
                StreamWriter OurStream = new StreamWriter ( xFileName );
                OurStream.Write ( xSB );
                OurStream.Close();

                //Open
                if ( xOpen )
                {
                    // UseShellExecute hands the file to the program the system associates with its
                    // extension.
                    Process.Start ( new ProcessStartInfo ( xFileName ) { UseShellExecute = true } );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show ( ex.Message );
            }
        }
        /// <summary>
        /// Writes the cached month rates to CSV. The month column holds the first six characters of
        /// each Date, which is the form xReadFileMonth stores back.
        /// </summary>
        public static void WritetoFileMonth ( string xFileName , bool xOpen = true )
        {
            try
            {
                List<CQBClasses.ItemRate> xList = xGetListForMonth();

                if ( File.Exists ( xFileName ) )
                {
                    File.Delete ( xFileName );
                }

                StringBuilder xSB = new StringBuilder();
                //Caption
                xSB.AppendLine ( $"Item,CompName,Month,Rate" );
                for ( int p = 0 ; p < xList.Count ; p++ )
                {
                    // A month row whose Date is shorter than six characters makes Substring throw.
                    // The catch then shows the message, and nothing is written, because the file
                    // is opened only after this loop.
                    xSB.AppendLine ( Resources.xGetNameFromID ( xList [ p ].ItemID ) + "," +
                        xList [ p ].CompName + "," +
                        xList [ p ].Date.Substring(0,6) + "," +
                        xList [ p ].Rate.ToString() );
                }

                //Write
                StreamWriter OurStream = new StreamWriter ( xFileName );
                OurStream.Write ( xSB );
                OurStream.Close();

                //Open
                if ( xOpen )
                {
                    Process.Start ( new ProcessStartInfo ( xFileName ) { UseShellExecute = true } );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show ( ex.Message );
            }
        }
        /// <summary>
        /// Writes the cached processor rates to CSV with processor names, in the layout that
        /// xReadFileProcessor expects.
        /// </summary>
        public static void WritetoFileProcessor ( string xFileName , bool xOpen = true )
        {
            try
            {
                List<CQBClasses.ItemRate> xList = xGetListForProcessor();

                if ( File.Exists ( xFileName ) )
                {
                    File.Delete ( xFileName );
                }

                StringBuilder xSB = new StringBuilder();
                //Caption
                xSB.AppendLine ( $"Item,CompName,Processor,Rate" );
                for ( int p = 0 ; p < xList.Count ; p++ )
                {
                    xSB.AppendLine ( Resources.xGetNameFromID ( xList [ p ].ItemID ) + "," +
                        xList [ p ].CompName + "," +
                        Processors.xGetNameFromID ( xList [ p ].RPID ) + "," +
                        xList [ p ].Rate.ToString() );
                }

                //Write
                StreamWriter OurStream = new StreamWriter ( xFileName );
                OurStream.Write ( xSB );
                OurStream.Close();

                //Open
                if ( xOpen )
                {
                    Process.Start ( new ProcessStartInfo ( xFileName ) { UseShellExecute = true } );
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show ( ex.Message );
            }
        }

        /// <summary>
        /// Loads phase rates from a CSV in the layout WritetoFilePhase produces and replaces every
        /// cached phase rate with them. It then rewrites that category in the table. The first
        /// invalid line shows a message and returns false, and the cache is left unchanged.
        /// </summary>
        public static bool xReadFilePhase ( SqlConnection DBConn , string xFileName )
        {
            int mRecNo = 0;
            try
            {
                StreamReader OurStream = new StreamReader ( xFileName );

                List<CQBClasses.ItemRate> xList = new List<CQBClasses.ItemRate> ();

                //Caption
                string xS = OurStream.ReadLine();
                // The first line is the caption and is discarded. An empty file returns false.
                if ( xS == null ) return false;

                string xItem = "";
                string xCompName = "";
                string xPhase = "";
                double xRate = 0;
                do
                {
                    // mRecNo counts data lines, so the first line after the caption is reported as
                    // LineNo 1.
                    mRecNo++;
                    xS = OurStream.ReadLine();
                    if ( xS == null ) break;

                    string [] xArr = xS.Split ( ',' );
                    // Lines with fewer than three fields, blank lines for example, are skipped
                    // without a message.
                    if ( xArr.Length < 3 ) continue;

                    xItem = xArr [ 0 ].Trim();
                    xCompName = xArr [ 1 ].Trim();
                    xPhase = xArr [ 2 ].Trim();

                    string xItemID = "";
                    // Names are resolved back to IDs. An unknown name, or an ID shorter than nine
                    // characters, rejects the whole file.
                    if ( !Resources.xGetIDFromName ( xItem , out xItemID ) || xItemID.Length < 9 )
                    {
                        MessageBox.Show ( "Invalid Resource : " + xItem + $"LineNo : " + mRecNo.ToString() );
                        return false;
                    }
                    if ( !ResCompositions.xCompExists ( xItemID , xCompName , false ) )
                    {
                        MessageBox.Show ( "Invalid Resource Composition : " + xItem + "-" + xCompName + $" LineNo : " + mRecNo.ToString() );
                        return false;
                    }

                    string xPhaseID = "";
                    if ( !Phases.xGetIDFromName ( xPhase , out xPhaseID ) )
                    {
                        MessageBox.Show ( "Invalid Phase : " + xPhase + $"LineNo : " + mRecNo.ToString() );
                        return false;
                    }
                    // A rate that does not parse is stored as 0 rather than rejecting the line.
                    if ( !double.TryParse ( xArr [ 3 ].Trim() , out xRate ) ) xRate = 0;

                    xList.Add ( new CQBClasses.ItemRate ( xItemID , xPhaseID , "-" , "-" , xCompName , xRate ) );
                }
                while ( xS != null );

                // The cache is changed only after every line has passed validation.
                OurStream.Close();
                mLst.RemoveAll(p=>p.PhaseID != "-" && p.Date == "-" && p.RPID == "-");
                mLst.AddRange ( xList );
                // The upload result is ignored, so true means the file was read, not that the
                // table was written.
                UpLoadForPhase(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month counterpart of xReadFilePhase. It validates each month with
        /// CalenderDays.xIsValidMonth and stores the month text as given.
        /// </summary>
        public static bool xReadFileMonth ( SqlConnection DBConn , string xFileName )
        {
            int mRecNo = 0;
            try
            {
                StreamReader OurStream = new StreamReader ( xFileName );

                List<CQBClasses.ItemRate> xList = new List<CQBClasses.ItemRate> ();

                //Caption
                string xS = OurStream.ReadLine();
                if ( xS == null ) return false;

                string xItem = "";
                string xCompName = "";
                string xMonth = "";
                double xRate = 0;
                do
                {
                    mRecNo++;
                    xS = OurStream.ReadLine();
                    if ( xS == null ) break;

                    string [] xArr = xS.Split ( ',' );
                    if ( xArr.Length < 3 ) continue;

                    xItem = xArr [ 0 ].Trim();
                    xCompName = xArr [ 1 ].Trim();
                    xMonth = xArr [ 2 ].Trim();

                    string xItemID = "";
                    if ( !Resources.xGetIDFromName ( xItem , out xItemID ) || xItemID.Length < 9 )
                    {
                        MessageBox.Show ( "Invalid Resource : " + xItem + $"LineNo : " + mRecNo.ToString() );
                        return false;
                    }
                    if ( !ResCompositions.xCompExists ( xItemID , xCompName , false ) )
                    {
                        MessageBox.Show ( "Invalid Resource Composition : " + xItem + "-" + xCompName + $" LineNo : " + mRecNo.ToString() );
                        return false;
                    }
                    if ( !CalenderDays.xIsValidMonth ( xMonth ) )
                    {
                        MessageBox.Show ( "Invalid Month : " + xMonth + $"LineNo : " + mRecNo.ToString() );
                        return false;
                    }
                    if ( !double.TryParse ( xArr [ 3 ].Trim() , out xRate ) ) xRate = 0;
                    // The month string from the file becomes the Date key directly, so the
                    // six-character form written by WritetoFileMonth comes back unchanged.
                    xList.Add ( new CQBClasses.ItemRate ( xItemID , "-" , "-" , xMonth , xCompName , xRate ) );
                }
                while ( xS != null );

                OurStream.Close();
                mLst.RemoveAll ( p => p.PhaseID == "-" && p.Date != "-" && p.RPID == "-" );
                mLst.AddRange ( xList );
                UpLoadForMonth ( DBConn );
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Processor counterpart of xReadFilePhase. It resolves processor names to IDs with
        /// Processors.xGetIDFromName.
        /// </summary>
        public static bool xReadFileProcessor ( SqlConnection DBConn , string xFileName )
        {
            int mRecNo = 0;
            try
            {
                StreamReader OurStream = new StreamReader ( xFileName );

                List<CQBClasses.ItemRate> xList = new List<CQBClasses.ItemRate> ();

                //Caption
                string xS = OurStream.ReadLine();
                if ( xS == null ) return false;

                string xItem = "";
                string xCompName = "";
                string xProcessor = "";
                double xRate = 0;
                do
                {
                    mRecNo++;
                    xS = OurStream.ReadLine();
                    if ( xS == null ) break;

                    string [] xArr = xS.Split ( ',' );
                    if ( xArr.Length < 3 ) continue;

                    xItem = xArr [ 0 ].Trim();
                    xCompName = xArr [ 1 ].Trim();
                    xProcessor = xArr [ 2 ].Trim();

                    string xItemID = "";
                    if ( !Resources.xGetIDFromName ( xItem , out xItemID ) || xItemID.Length < 9 )
                    {
                        MessageBox.Show ( "Invalid Resource : " + xItem + $"LineNo : " + mRecNo.ToString() );
                        return false;
                    }
                    if ( !ResCompositions.xCompExists ( xItemID , xCompName , false ) )
                    {
                        MessageBox.Show ( "Invalid Resource Composition : " + xItem + "-" + xCompName + $" LineNo : " + mRecNo.ToString() );
                        return false;
                    }

                    string xProcID = "";
                    if ( !Processors.xGetIDFromName ( xProcessor , out xProcID ) )
                    {
                        MessageBox.Show ( "Invalid Processor : " + xProcessor + $"LineNo : " + mRecNo.ToString() );
                        return false;
                    }
                    if ( !double.TryParse ( xArr [ 3 ].Trim() , out xRate ) ) xRate = 0;

                    xList.Add ( new CQBClasses.ItemRate ( xItemID , "-" , xProcID , "-" , xCompName , xRate ) );
                }
                while ( xS != null );

                OurStream.Close();
                mLst.RemoveAll ( p => p.PhaseID == "-" && p.Date == "-" && p.RPID != "-" );
                mLst.AddRange ( xList );
                UpLoadForProcessor ( DBConn );
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Computes a rate from the resource data for one item and composition, and returns 0 if
        /// that throws.
        /// </summary>
        public static double xCalcRateByItemIDAndComp ( string xResID , string xCompName )
        {
            try
            {
                return ResRates.xGetResRate ( xResID , xCompName , "U" );
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Produces one rate per distinct composition of an item for a phase. If the cache already
        /// holds a rate for that phase and item, the same value is used for every composition;
        /// otherwise each composition's rate is computed. An unknown item gives an empty list.
        /// </summary>
        public static List<CQBClasses.ItemRate> xCalcRateByComp ( string xPhaseID , string xItemId )
        {
            try
            {
                CQBClasses.Resource xRes = new CQBClasses.Resource();
                if ( !Resources.xGetByID ( xItemId , out xRes ) ) return new List<CQBClasses.ItemRate> ();

                List<CQBClasses.ItemRate> xList = new List<CQBClasses.ItemRate> ();
                List<string> xComps = ResCompositions.xGetDistComp ( xRes.xID );

                // This match ignores CompName, RPID and Date, so the first cached row for the
                // phase and item decides the value for every composition.
                CQBClasses.ItemRate xItem1 = mLst.Find ( p => p.PhaseID == xPhaseID && p.ItemID == xItemId );
                if ( xItem1 != null )
                {
                    for ( int p = 0 ; p < xComps.Count ; p++ )
                    {
                        xList.Add ( new CQBClasses.ItemRate ( xItemId , xPhaseID , xComps [ p ] , xItem1.Rate ) );
                    }
                }
                else 
                {
                    for ( int p = 0 ; p < xComps.Count ; p++ )
                    {
                        double xValue = ResRates.xGetResRate ( xItemId , xComps [ p ] , "U" );
                        xList.Add ( new CQBClasses.ItemRate ( xItemId , xPhaseID , xComps [ p ] , xValue ) );
                    }
                }

                return xList;

            }
            catch
            {
                return new List<CQBClasses.ItemRate> ();
            }
        }
        /// <summary>
        /// Rebuilds the general rates in the cache from the resource data, with one row per
        /// resource and distinct composition. Nothing is written to the table here; UpLoad or
        /// AddRange is needed to persist the result.
        /// </summary>
        public static bool xCalcItemCompGenRates ()
        {
            try
            {
                // Existing general rows are removed first, so repeated calls do not duplicate
                // them. If a later step throws, the general rows are left partly rebuilt and the
                // method returns false.
                mLst.RemoveAll ( p => p.PhaseID == "-" && p.RPID == "-" && p.Date == "-" );

                var xRes = Resources.xGetList9or12();
                for ( int r = 0 ; r < xRes.Count ; r++ )
                {
                    var xComp = ResCompositions.xGetDistComp ( xRes [ r ].xID );
                    for ( int c = 0 ; c < xComp.Count ; c++ )
                    {
                        double xR = ResRates.xGetResRate ( xRes [ r ].xID , xComp [ c ] , "U" );
                        mLst.Add ( new CQBClasses.ItemRate ( xRes [ r ].xID , xComp [ c ] , xR ) );
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the combo with three fixed choices, clearing it first so that repeated calls do
        /// not duplicate the entries.
        /// </summary>
        public static void PopCmbForDashBoard ( ComboBox Cmb )
        {
            try
            {
                Cmb.Items.Clear();
                Cmb.Items.Add ( "BOQ" );
                Cmb.Items.Add ( "By Month" );
                Cmb.Items.Add ( "Last Month" );
            }
            catch
            {

            }
        }
    }
}
