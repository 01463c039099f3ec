/*
 * Turns a report screen's choice of phase, items, work fronts, dates, chainage window or structure
 * into one parameterised SELECT over dbo.PTM_PrjTask1, and maps the rows into Task objects. Each
 * public query in DL_A_Tasks creates a fresh TaskSqlFilter, chains one builder call per chosen
 * dimension, and hands it to the private xRead. xRead asks the filter for a command and reads it
 * row by row through MultiTasks.CreateTaskDPR. A filter's condition texts and parameters grow
 * together in call order, so the text from Where and the objects from Params agree on every @p
 * name. No filter is shared between calls, and a failing query becomes an empty list, false or
 * null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    /// <summary>
    /// Builds the WHERE clause of the task queries in DL_A_Tasks and of the DBDel/DBDL steps in
    /// MultiTasks, over the columns PTM_PrjTask1 and PTM_PrjTaskPlanning share. Each method adds
    /// one AND condition and every value goes in as a parameter. The conditions mirror the
    /// in-memory filters of MultiTasks (MTDL_*, MTDel_*): items by their 9-character ID, work
    /// fronts by xWFID9, a day by xDateFrom, a month by the yyyyMM of xDateFrom, structures by
    /// the full xSTId (STID9/STId) or its first 3 characters (STID3/STType).
    /// </summary>
    internal sealed class TaskSqlFilter
    {
        /// <summary>
        /// Condition texts in the order the builder calls were made. Where joins them with AND, so
        /// the call order changes only the SQL text and the parameter numbering, never which rows
        /// match.
        /// </summary>
        private readonly List<string> mConds = new List<string>();
        private readonly List<SqlParameter> mParams = new List<SqlParameter>();

        /// <summary>
        /// A filter with no phase condition. The ID, reference and GetQty paths start from this, so
        /// their queries span every phase unless a later condition narrows them.
        /// </summary>
        public TaskSqlFilter() { }

        /// <summary>Every task query is kept to one phase.</summary>
        public TaskSqlFilter(string xPhaseID)
        {
            // As the first condition of a phase filter, the phase value always becomes @p0. It
            // goes through Eq and not through xKey, so even a numeric-looking phase is sent as a
            // string parameter.
            Eq("xPhaseID", xPhaseID);
        }

        /// <summary>" WHERE ..." with the conditions joined by AND; "1 = 1" when there is none, so
        /// a caller's " AND ..." suffix can always follow.</summary>
        public string Where
        {
            // The getter builds a new string on each read and leaves both lists untouched, so it
            // can be read before or after Params and the two stay in step.
            get { return " WHERE " + (mConds.Count == 0 ? "1 = 1" : string.Join(" AND ", mConds)); }
        }

        /// <summary>New parameter objects on each call, since a SqlParameter belongs to one
        /// command.</summary>
        public SqlParameter[] Params
        {
            // Only the name and value are carried over, and the SQL type is inferred again from
            // the value: a long from xKey becomes a bigint, a double from xNum a float, a string
            // an nvarchar. The names must stay as they are because the placeholders are already
            // written into the condition texts.
            get { return mParams.Select(p => new SqlParameter(p.ParameterName, p.Value)).ToArray(); }
        }

        /// <summary>
        /// Builds a ready-to-run text command from the caller's head (a statement with no WHERE of
        /// its own), then this filter's WHERE, then the suffix. The connection is only attached
        /// here and is never opened. ExecuteReader on a closed connection throws, and the readers
        /// in DL_A_Tasks turn that into an empty result.
        /// </summary>
        public SqlCommand Command(SqlConnection DBConn, string xSqlHead, string xSQL_Suffix)
        {
            // A null suffix adds nothing. A non-null suffix is pasted straight after the last
            // condition, so it must bring its own leading space and connector. With a phase filter
            // and no suffix the text is "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @p0".
            SqlCommand xCmd = new SqlCommand(xSqlHead + Where + (xSQL_Suffix ?? ""), DBConn);
            xCmd.CommandType = System.Data.CommandType.Text;
            // Fresh copies come from Params, so the same filter could build several commands
            // without one parameter object being claimed by two of them.
            xCmd.Parameters.AddRange(Params);
            return xCmd;
        }

        /// <summary>
        /// Registers one value and returns the placeholder to splice into a condition. Every value
        /// the filter uses passes through here, so the values themselves never become part of the
        /// SQL text.
        /// </summary>
        private string xParam(object xValue)
        {
            // The name is taken from the count before the add: the first call gives @p0 and the
            // second @p1. In a phase filter the phase is therefore @p0, and the first builder call
            // after the constructor starts at @p1.
            string xName = "@p" + mParams.Count;
            // A null value is stored as an empty string. A null argument is therefore compared
            // with stored empty strings instead of being tested with IS NULL, and rows whose
            // column is NULL are not matched by it.
            mParams.Add(new SqlParameter(xName, xValue ?? ""));
            return xName;
        }

        /// <summary>xID and xRefDPRId are int columns: a numeric text goes in as a number.</summary>
        private static object xKey(string xValue)
        {
            // Example: "1024" parses and goes in as the long 1024, and "-5" as -5. "A-7" fails and
            // is sent as the text itself. A null fails as well and is sent as an empty string.
            long xNum;
            if (long.TryParse(xValue, out xNum)) return xNum;
            return xValue ?? "";
        }

        /// <summary>Dates are stored as yyyyMMdd numbers in the float column xDateFrom. An
        /// unreadable value gives NaN, which the callers turn into a condition that matches
        /// nothing, so a query gives an empty list rather than throwing at its caller.</summary>
        private static double xNum(string xText)
        {
            double xRes;
            // Parsing ignores the machine's culture and any surrounding spaces. Example: "
            // 20240315 " gives 20240315.0, while "2024-03-15" and "15/03/2024" fail and give NaN.
            // A null skips the parse and gives NaN.
            if (xText != null && double.TryParse(xText.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out xRes)) return xRes;
            return double.NaN;
        }

        /// <summary>
        /// Adds a condition no row meets. All conditions are ANDed, so one such call empties the
        /// result whatever else the filter holds; the query still runs and simply returns no rows.
        /// </summary>
        private TaskSqlFilter xNone()
        {
            mConds.Add("1 = 0");
            return this;
        }

        public TaskSqlFilter Eq(string xCol, object xValue)
        {
            mConds.Add(xCol + " = " + xParam(xValue));
            return this;
        }

        /// <summary>
        /// Matches rows whose column equals any one of the values. Values go in unchanged, so
        /// strings stay strings; IDs reach here already converted by xKey.
        /// </summary>
        public TaskSqlFilter In(string xCol, IEnumerable<object> xValues)
        {
            // A null sequence is treated like an empty one and matches nothing, instead of
            // dropping the condition and widening the query.
            if (xValues == null) return xNone();
            // ToList runs the Select at once, so the parameters are registered here, in list
            // order, before the condition text is added. A duplicate value gets its own parameter
            // and does not change the match.
            List<string> xNames = xValues.Select(v => xParam(v)).ToList();
            // An empty list selects nothing, as the in-memory Contains would.
            mConds.Add(xNames.Count == 0 ? "1 = 0" : xCol + " IN (" + string.Join(", ", xNames) + ")");
            return this;
        }

        public TaskSqlFilter ID(string xID) { return Eq("xID", xKey(xID)); }
        public TaskSqlFilter IDs(List<string> xLstID) { return xLstID == null ? xNone() : In("xID", xLstID.Select(xKey)); }
        /// <summary>
        /// Uses the same numeric conversion as ID, but tests the xRefDPRId column, so it finds the
        /// rows that point at the given entry rather than the entry itself.
        /// </summary>
        public TaskSqlFilter RefDPRID(string xRefDPRID) { return Eq("xRefDPRId", xKey(xRefDPRID)); }
        /// <summary>
        /// The user ID is compared as text, whatever its form, because it does not pass through
        /// xKey.
        /// </summary>
        public TaskSqlFilter User(string xUserID) { return Eq("xUserId", xUserID); }

        /// <summary>An item is given by its 9-character ID (the stored ID may be longer) or by
        /// its full ID.</summary>
        public TaskSqlFilter Item(string xItemID)
        {
            // One parameter serves both tests, so the condition uses a single @p name twice and
            // the count goes up by one only.
            string xName = xParam(xItemID);
            // Example: "101000001" matches a stored "101000001" through the first test and a
            // stored "101000001-02" through LEFT(xItemID, 9). An argument longer than nine
            // characters can match only through the first test, since a nine-character prefix
            // cannot equal it.
            mConds.Add("(xItemID = " + xName + " OR LEFT(xItemID, 9) = " + xName + ")");
            return this;
        }

        /// <summary>
        /// The list form of Item. Each ID gets one parameter, and the same placeholder list is
        /// written into both IN tests.
        /// </summary>
        public TaskSqlFilter Items(List<string> xLstItemID)
        {
            // A null list matches nothing, the same as an empty one below.
            if (xLstItemID == null) return xNone();
            List<string> xNames = xLstItemID.Select(v => xParam(v)).ToList();
            string xIn = " IN (" + string.Join(", ", xNames) + ")";
            // Example: ["A", "B"] with the phase at @p0 gives "(xItemID IN (@p1, @p2) OR
            // LEFT(xItemID, 9) IN (@p1, @p2))". An empty list gives "1 = 0", and since nothing
            // went through xParam, no parameter is added.
            mConds.Add(xNames.Count == 0 ? "1 = 0" : "(xItemID" + xIn + " OR LEFT(xItemID, 9)" + xIn + ")");
            return this;
        }

        /// <summary>
        /// Exact match on the stored work-front code. Unlike items, there is no prefix test, so a
        /// longer or shorter code matches nothing.
        /// </summary>
        public TaskSqlFilter WF(string xWFID9) { return Eq("xWFID9", xWFID9); }
        /// <summary>
        /// A List&lt;string&gt; passes as IEnumerable&lt;object&gt; by covariance, so the codes are
        /// sent as strings. A null or empty list returns nothing rather than every work front.
        /// </summary>
        public TaskSqlFilter WFs(List<string> xLstWFID) { return In("xWFID9", xLstWFID); }

        /// <summary>"1" linear, "2" non-linear, "9" IDC: the first character of the item ID.</summary>
        public TaskSqlFilter LinOrNonLin(string xLinOrNonLin)
        {
            // Example: "2" keeps the rows whose xItemID starts with 2. The argument is compared
            // whole against a one-character prefix, so only a one-character argument selects by
            // type.
            mConds.Add("LEFT(xItemID, 1) = " + xParam(xLinOrNonLin));
            return this;
        }

        public TaskSqlFilter Day(string xDate)
        {
            double xDay = xNum(xDate);
            // An unreadable day empties the result. It does not leave the query unfiltered by
            // date.
            return double.IsNaN(xDay) ? xNone() : Eq("xDateFrom", xDay);
        }

        /// <summary>The month is the first 6 characters (yyyyMM) of xMonth; its days lie strictly
        /// between yyyyMM00 and (yyyyMM + 1)00.</summary>
        public TaskSqlFilter Month(string xMonth)
        {
            // Only the first six characters after trimming are parsed, so "20240315" and "202403"
            // both mean March 2024. Null, or a text shorter than six characters after trimming,
            // gives NaN.
            double xMo = xMonth != null && xMonth.Trim().Length >= 6 ? xNum(xMonth.Trim().Substring(0, 6)) : double.NaN;
            if (double.IsNaN(xMo)) return xNone();
            // Example: 202403 gives the bounds 20240300 and 20240400, and 20240315 lies between
            // them. For December, 202412 gives 20241200 and 20241300, so 20250101 is above the
            // upper bound and stays out. Because both bounds are exclusive, a value ending in 00
            // never matches.
            mConds.Add("xDateFrom > " + xParam(xMo * 100.0) + " AND xDateFrom < " + xParam((xMo + 1.0) * 100.0));
            return this;
        }

        /// <summary>Both days included.</summary>
        public TaskSqlFilter Dates(string xDateFrom, string xDateTo)
        {
            // Both ends are parsed the same way. The column holds whole yyyyMMdd numbers, so an
            // inclusive test on them covers every day from the first to the last.
            double xFrom = xNum(xDateFrom);
            double xTo = xNum(xDateTo);
            // If either end is unreadable, the range matches nothing instead of becoming open at
            // that end.
            if (double.IsNaN(xFrom) || double.IsNaN(xTo)) return xNone();
            // Example: "20240301" and "20240331" keep every day from 20240301 through 20240331. A
            // reversed pair, such as "20240331" then "20240301", passes the NaN check, but no
            // value can be both at least the first and at most the second, so nothing is returned.
            mConds.Add("xDateFrom >= " + xParam(xFrom) + " AND xDateFrom <= " + xParam(xTo));
            return this;
        }

        /// <summary>Tasks that overlap the chainage window; the same test as the DBFunctions
        /// queries.</summary>
        public TaskSqlFilter CH(double xRDFrom, double xRDTo)
        {
            // Two parameters, the window start and then the end, each used twice in the condition
            // below.
            string xF = xParam(xRDFrom);
            string xT = xParam(xRDTo);
            // A task is dropped when it lies wholly at or before the window start, or wholly at or
            // after the window end. Example with a window of 100 to 200: tasks 50–150, 150–250 and
            // 120–180 are kept. A task 50–100, which only touches the start, is dropped, and so is
            // 200–300, which only touches the end.
            mConds.Add("NOT ((xRDFrom <= " + xF + " AND xRDTo <= " + xF + ") OR (xRDFrom >= " + xT + " AND xRDTo >= " + xT + "))");
            return this;
        }

        /// <summary>
        /// Exact match on the whole structure ID. The 9 in the name does not shorten or pad the
        /// value.
        /// </summary>
        public TaskSqlFilter STID9(string xSTID9) { return Eq("xSTId", xSTID9); }

        /// <summary>
        /// Selects by structure type, that is by the first three characters of xSTId.
        /// </summary>
        public TaskSqlFilter STID3(string xSTID3)
        {
            // As in MTDel/MTDL, only the first 3 characters count; a shorter code matches nothing.
            if (xSTID3 == null || xSTID3.Length < 3) return xNone();
            // Example: "ABC12" keeps rows whose xSTId starts with "ABC"; characters after the
            // third are ignored.
            mConds.Add("LEFT(xSTId, 3) = " + xParam(xSTID3.Substring(0, 3)));
            return this;
        }
    }

    /// <summary>
    /// The progress-report (DPR) task queries over PTM_PrjTask1. The names read
    /// [NonLin_]Items_WorkFronts_Dates_Chainage|Structure[_User]:
    /// SI/MI/AI one item, a list of items or all items; SWF/MWF/AWF one work front, a list or
    /// all (AllAln: every alignment, that is no work-front filter); Day/Date one day, Month the
    /// yyyyMM month, DateFromTo a day range, DateAll any day; CHAll any chainage, CHFromTo
    /// tasks overlapping the chainage window; STAll any structure, STId one structure (xSTId),
    /// STType the structures whose xSTId starts with the given 3-character type. The phase picks
    /// linear, non-linear or IDC work. xSQL_Suffix is the caller's " AND ..." filter text
    /// (approval, field) and is appended to the WHERE clause as it is. A failing query gives an
    /// empty list; rows MultiTasks.CreateTaskDPR rejects are left out.
    /// </summary>
    public static class DL_A_Tasks
    {
        /// <summary>
        /// Runs a filtered SELECT * over PTM_PrjTask1. The catch covers building the command,
        /// opening the reader and converting every row, so any failure gives an empty list. This
        /// includes a closed connection, a malformed suffix and a server-side conversion error, and
        /// to the caller it looks the same as no matching rows.
        /// </summary>
        private static List<Task> xRead(SqlConnection DBConn, TaskSqlFilter xFilter, string xSQL_Suffix = "")
        {
            try
            {
                // The suffix defaults to "" here, and Command also turns null into "", so a null
                // suffix from a caller adds nothing.
                return xRead(xFilter.Command(DBConn, "SELECT * FROM dbo.PTM_PrjTask1", xSQL_Suffix));
            }
            catch
            {
                // Rows already read before a failure are thrown away too: the list being filled
                // inside the failed call is lost, and a new empty one is returned.
                return new List<Task>();
            }
        }

        /// <summary>
        /// Reads every row of the command's result into a list. It has no catch of its own, so each
        /// caller wraps it in one.
        /// </summary>
        private static List<Task> xRead(SqlCommand xCmd)
        {
            List<Task> xRes = new List<Task>();
            // The command and the reader are both disposed when the loop ends or throws. The
            // connection is not disposed and stays with its owner for later queries.
            using (xCmd)
            using (SqlDataReader Rd = xCmd.ExecuteReader())
            {
                while (Rd.Read())
                {
                    Task xTask;
                    // CreateTaskDPR fills xTask from the current row. A row it rejects by
                    // returning false is skipped and reading goes on, so the list can hold fewer
                    // entries than the query returned rows.
                    if (MultiTasks.CreateTaskDPR(Rd, out xTask)) xRes.Add(xTask);
                }
            }
            return xRes;
        }

        /// <summary>Runs a SELECT over PTM_PrjTask1 written by the caller and returns its
        /// rows as tasks.</summary>
        public static List<Task> ExecuteCmd(SqlConnection DBConn, string xSql)
        {
            // Runs the SQL text as given, with no parameters and no filter added; ExecuteCmd
            // itself adds no WHERE clause. As with the filtered queries, any failure gives an
            // empty list.
            try
            {
                return xRead(new SqlCommand(xSql, DBConn));
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>One entry by its xID; null when there is no such entry.</summary>
        public static Task DL_By_ID(SqlConnection DBConn, string xID)
        {
            // Returns null when no row matches, when the only matching row is rejected by
            // CreateTaskDPR, and when the query fails. If several rows share the xID, the first
            // one read is returned.
            return xRead(DBConn, new TaskSqlFilter().ID(xID)).FirstOrDefault();
        }

        public static List<Task> DL_By_LstID(SqlConnection DBConn, List<string> xLstID)
        {
            // No phase condition is added, so entries from any phase come back. The SELECT has no
            // ORDER BY, so the order of the result need not follow the order of the list.
            return xRead(DBConn, new TaskSqlFilter().IDs(xLstID));
        }

        /// <summary>The entries that refer to the entry xRefDPRID (their xRefDPRId).</summary>
        public static List<Task> ByLstRefID(SqlConnection DBConn, string xRefDPRID)
        {
            // Entries are found through their xRefDPRId column with no phase limit. A non-numeric
            // reference is sent as text.
            return xRead(DBConn, new TaskSqlFilter().RefDPRID(xRefDPRID));
        }

        /// <summary>Gives every entry of the phase (assign ID) to the user.</summary>
        public static bool UpdateUserID(SqlConnection DBConn, string str_AssignID, string str_UserID)
        {
            // The filter holds only the phase condition, so it supplies @p0 for the UPDATE's WHERE
            // clause and nothing else.
            TaskSqlFilter xFilter = new TaskSqlFilter(str_AssignID);
            List<SqlParameter> xParams = xFilter.Params.ToList();
            // The user parameter has a name outside the @pN series, so it cannot clash with the
            // filter's placeholders. A null user is written as an empty string.
            xParams.Add(new SqlParameter("@xUserId", str_UserID ?? ""));
            // The filter's WHERE follows the SET clause directly, giving "UPDATE dbo.PTM_PrjTask1
            // SET xUserId = @xUserId WHERE xPhaseID = @p0". Whatever CQSQL.ExeNonQuery returns is
            // passed back unchanged.
            return CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjTask1 SET xUserId = @xUserId" + xFilter.Where, false, xParams.ToArray());
        }

        #region GetQty_3
        // Three filters, each a column (xPhaseID, xWFID9 or xItemID) with one ID or a list of
        // IDs, and a day range (both days included). xLst gets the entries; xQty their summed
        // xQuantity when xQtyFlag is set, else their number.

        public static bool GetQty_3(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xCol3, string xVal3,
            string xDateFrom, string xDateTo, bool xQtyFlag, out double xQty, out List<Task> xLst)
        {
            // All three values are single IDs, each wrapped into a one-element list, so every
            // column gets an IN test with one parameter. A null value becomes a list holding null,
            // which xParam sends as an empty string.
            return xGetQty(DBConn, xQtyFlag, out xQty, out xLst, xDateFrom, xDateTo,
                xQtyCol(xCol1, new List<string> { xVal1 }), xQtyCol(xCol2, new List<string> { xVal2 }), xQtyCol(xCol3, new List<string> { xVal3 }));
        }

        /// <summary>
        /// The third filter is a list and the first two are wrapped singles. A null xLst3 adds a 1
        /// = 0 condition, so the call still returns true, with no entries and a total of 0.
        /// </summary>
        public static bool GetQty_3(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, string xVal2, string xCol3, List<string> xLst3,
            string xDateFrom, string xDateTo, bool xQtyFlag, out double xQty, out List<Task> xLst)
        {
            return xGetQty(DBConn, xQtyFlag, out xQty, out xLst, xDateFrom, xDateTo,
                xQtyCol(xCol1, new List<string> { xVal1 }), xQtyCol(xCol2, new List<string> { xVal2 }), xQtyCol(xCol3, xLst3));
        }

        /// <summary>
        /// The second and third filters are lists. Naming the same column in two places ANDs the
        /// two conditions. For example, xWFID9 with "W01" first and ["W01", "W02"] second keeps
        /// only W01.
        /// </summary>
        public static bool GetQty_3(SqlConnection DBConn, string xCol1, string xVal1, string xCol2, List<string> xLst2, string xCol3, List<string> xLst3,
            string xDateFrom, string xDateTo, bool xQtyFlag, out double xQty, out List<Task> xLst)
        {
            return xGetQty(DBConn, xQtyFlag, out xQty, out xLst, xDateFrom, xDateTo,
                xQtyCol(xCol1, new List<string> { xVal1 }), xQtyCol(xCol2, xLst2), xQtyCol(xCol3, xLst3));
        }

        /// <summary>
        /// All three filters are lists. An empty list for any one column makes the whole query
        /// match nothing.
        /// </summary>
        public static bool GetQty_3(SqlConnection DBConn, string xCol1, List<string> xLst1, string xCol2, List<string> xLst2, string xCol3, List<string> xLst3,
            string xDateFrom, string xDateTo, bool xQtyFlag, out double xQty, out List<Task> xLst)
        {
            return xGetQty(DBConn, xQtyFlag, out xQty, out xLst, xDateFrom, xDateTo,
                xQtyCol(xCol1, xLst1), xQtyCol(xCol2, xLst2), xQtyCol(xCol3, xLst3));
        }

        /// <summary>
        /// Pairs a column name with its ID list for the params array of xGetQty. No checking
        /// happens here; the column name is checked in xGetQty.
        /// </summary>
        private static KeyValuePair<string, List<string>> xQtyCol(string xCol, List<string> xValues)
        {
            return new KeyValuePair<string, List<string>>(xCol, xValues);
        }

        /// <summary>
        /// Builds one filter from all column pairs plus the day range, reads the matching entries
        /// and totals them. It returns false for an unknown column or any exception, and true
        /// otherwise, even when nothing matched.
        /// </summary>
        private static bool xGetQty(SqlConnection DBConn, bool xQtyFlag, out double xQty, out List<Task> xLst,
            string xDateFrom, string xDateTo, params KeyValuePair<string, List<string>>[] xCols)
        {
            // Both outs are set before any work, so a false return leaves xQty at 0 and xLst as an
            // empty list.
            xQty = 0;
            xLst = new List<Task>();
            try
            {
                // Built without a phase, so the phase is filtered only when one of the pairs names
                // xPhaseID.
                TaskSqlFilter xFilter = new TaskSqlFilter();
                // Columns are applied in the order given. An unknown column returns false before
                // any query runs, even if earlier columns were already added to the filter.
                foreach (KeyValuePair<string, List<string>> xCol in xCols)
                {
                    // Only these three columns are filters; the column name is part of the SQL text.
                    if (xCol.Key == "xPhaseID" || xCol.Key == "xWFID9") xFilter.In(xCol.Key, xCol.Value);
                    else if (xCol.Key == "xItemID") xFilter.Items(xCol.Value);
                    else return false;
                }
                // Unlike the other filters of this method, the date range is always applied. An
                // unreadable date adds 1 = 0, so the call returns true with a total of 0 and no
                // entries.
                xFilter.Dates(xDateFrom, xDateTo);
                // This calls Command and the row reader directly, not the catching wrapper, so a
                // failing query reaches this method's catch and shows up as false rather than as
                // true with an empty list.
                xLst = xRead(xFilter.Command(DBConn, "SELECT * FROM dbo.PTM_PrjTask1", ""));
                // Example: three entries with xQuantity 2.5, 4 and 1 give 7.5 when xQtyFlag is set
                // and 3 when it is not. No entries give 0 either way.
                xQty = xQtyFlag ? xLst.Sum(p => p.xQuantity) : xLst.Count;
                return true;
            }
            catch
            {
                // Any exception from building the filter or from reading lands here. xLst is
                // assigned only after the row reader returns, so at this point it is still the
                // empty list created at the start.
                return false;
            }
        }
        #endregion
        #region Chainage queries (linear, IDC and all-phase screens)
        /// <summary>
        /// Only the phase and the caller's suffix apply: every item, work front, day and chainage
        /// of the phase.
        /// </summary>
        public static List<Task> AI_AWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID), xSQL_Suffix);
        }

        /// <summary>
        /// Phase and user only. The _User methods take no suffix and pass the wrapper's default "".
        /// </summary>
        public static List<Task> AI_AWF_DateAll_CHAll_User(SqlConnection DBConn, string xPhaseID, string xUserID)
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).User(xUserID));
        }

        public static List<Task> AI_AWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        /// <summary>
        /// An inclusive day range. An unreadable date at either end returns an empty list rather
        /// than the whole phase.
        /// </summary>
        public static List<Task> AI_AWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// The date range and the chainage overlap are independent conditions, and a row must meet
        /// both. For 20240301–20240331 with 100 to 200, a task dated 20240310 spanning 150–250 is
        /// kept.
        /// </summary>
        public static List<Task> AI_AWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_AWF_Date_CHAll_User(SqlConnection DBConn, string xPhaseID, string xUserID, string xDate)
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).User(xUserID).Day(xDate));
        }

        /// <summary>
        /// A single day, matched exactly on xDateFrom.
        /// </summary>
        public static List<Task> AI_AWF_Day_CHAll(SqlConnection DBConn, string xPhaseID, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> AI_AWF_Day_CHFromTo(SqlConnection DBConn, string xPhaseID, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        /// <summary>
        /// Month filter: the first six characters of xMonth pick the month, so a full date string
        /// selects its whole month.
        /// </summary>
        public static List<Task> AI_AWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// User and month together with the phase. A short month text empties the result even if
        /// the user has entries.
        /// </summary>
        public static List<Task> AI_AWF_Month_CHAll_User(SqlConnection DBConn, string xPhaseID, string xUserID, string xMonth)
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).User(xUserID).Month(xMonth));
        }

        /// <summary>
        /// Month and chainage window: "202403" with 100 to 200 keeps March 2024 tasks that overlap
        /// that window.
        /// </summary>
        public static List<Task> AI_AWF_Month_CHFromTo(SqlConnection DBConn, string xPhaseID, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        /// <summary>
        /// Builds exactly the same filter as AI_AWF_Day_CHAll; no alignment or work-front condition
        /// is added.
        /// </summary>
        public static List<Task> AI_AllAln_Day_CHAll(SqlConnection DBConn, string xPhaseID, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// Any listed work front. A null or empty list returns nothing rather than all work fronts.
        /// </summary>
        public static List<Task> AI_MWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9), xSQL_Suffix);
        }

        public static List<Task> AI_MWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // The work-front IN list takes one parameter per code, so with three codes the window
            // ends become @p4 and @p5.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_MWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // Work fronts and an inclusive date range. Duplicate codes in the list do not
            // duplicate rows, because IN matches each row once.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> AI_MWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Four conditions ANDed: phase, work-front list, date range and chainage overlap.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_MWF_Date_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDate, string xSQL_Suffix = "")
        {
            // A single day for the listed work fronts; like the other Date methods, it matches
            // xDateFrom exactly.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> AI_MWF_Date_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One day for the listed work fronts, limited further to tasks that overlap the
            // chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_MWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xMonth, string xSQL_Suffix = "")
        {
            // A month for the listed work fronts.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> AI_MWF_Month_CHFromto(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Named CHFromto, but it builds the same kind of month-plus-window filter as the
            // CHFromTo methods.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xSQL_Suffix = "")
        {
            // One work front, matched exactly on xWFID9. A null code becomes an empty string, so
            // it matches only entries stored with an empty code.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, string xWFID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One work front and a chainage window; a window from and to the same value keeps only
            // tasks that span across it.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // One work front and an inclusive date range.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One work front, a date range and a chainage window, in that parameter order after
            // the phase.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_Date_CHAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDate, string xSQL_Suffix = "")
        {
            // One work front on one day.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_Date_CHFromTo(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One work front, one day and the chainage overlap.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xMonth, string xSQL_Suffix = "")
        {
            // One work front for the month picked by xMonth.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> AI_SWF_Month_CHFromto(SqlConnection DBConn, string xPhaseID, string xWFID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One work front, the month and the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSQL_Suffix = "")
        {
            // Listed items, each matched on the full xItemID or its first nine characters. A null
            // or empty list returns nothing.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items that overlap the chainage window. The item IN lists share their
            // parameters, so with two items the window ends are @p3 and @p4.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // Listed items within an inclusive date range.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items, a date range and a chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_Day_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSQL_Suffix = "")
        {
            // Listed items on a single day.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_Day_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items on a single day within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSQL_Suffix = "")
        {
            // Listed items for the month.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> MI_AWF_Month_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items for the month within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xSQL_Suffix = "")
        {
            // Both lists must match: an entry needs one of the items and one of the work fronts,
            // and an empty list on either side returns nothing.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Item and work-front lists plus the chainage overlap.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // Item and work-front lists with an inclusive date range.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // The widest list query: phase, items, work fronts, date range and chainage window,
            // all ANDed.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_Date_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDate, string xSQL_Suffix = "")
        {
            // Item and work-front lists on one day.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_Date_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Item and work-front lists on one day within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xMonth, string xSQL_Suffix = "")
        {
            // Item and work-front lists for the month.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> MI_MWF_Month_CHFromto(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Item and work-front lists for the month within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xSQL_Suffix = "")
        {
            // Listed items within one work front.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items in one work front, overlapping the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // Listed items in one work front within a date range.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items in one work front, a date range and the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_Date_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDate, string xSQL_Suffix = "")
        {
            // Listed items in one work front on one day.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_Date_CHFromTo(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items in one work front on one day within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xMonth, string xSQL_Suffix = "")
        {
            // Listed items in one work front for the month.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> MI_SWF_Month_CHFromto(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // Listed items in one work front for the month within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSQL_Suffix = "")
        {
            // One item, by its nine-character ID or its full ID, across all work fronts, dates and
            // chainages of the phase.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item overlapping the chainage window; the item uses @p1 once, even though it
            // appears twice in the text.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // One item within an inclusive date range.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item, a date range and the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_Day_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSQL_Suffix = "")
        {
            // One item on one day.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_Day_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item on one day within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSQL_Suffix = "")
        {
            // One item for the month.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> SI_AWF_Month_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item for the month within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xSQL_Suffix = "")
        {
            // One item in any of the listed work fronts.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in the listed work fronts within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // One item in the listed work fronts within a date range.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in the listed work fronts, a date range and the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_Date_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDate, string xSQL_Suffix = "")
        {
            // One item in the listed work fronts on one day.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_Date_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in the listed work fronts on one day within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xMonth, string xSQL_Suffix = "")
        {
            // One item in the listed work fronts for the month.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> SI_MWF_Month_CHFromto(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in the listed work fronts for the month within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_DateAll_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xSQL_Suffix = "")
        {
            // One item in one work front, with no date or chainage limit.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_DateAll_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in one work front within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_DateFromTo_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            // One item in one work front within a date range.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_DateFromTo_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in one work front, a date range and the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_Date_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDate, string xSQL_Suffix = "")
        {
            // One item in one work front on one day.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Day(xDate), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_Date_CHFromTo(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDate, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in one work front on one day within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Day(xDate).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_Month_CHAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xMonth, string xSQL_Suffix = "")
        {
            // One item in one work front for the month.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Month(xMonth), xSQL_Suffix);
        }

        public static List<Task> SI_SWF_Month_CHFromto(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xMonth, double xRDFrom, double xRDTo, string xSQL_Suffix = "")
        {
            // One item in one work front for the month within the chainage window.
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Month(xMonth).CH(xRDFrom, xRDTo), xSQL_Suffix);
        }

        #endregion

        #region Structure queries (non-linear screens)
        /// <summary>
        /// Builds the same filter as AI_AWF_DateAll_CHAll. No item-type condition such as
        /// LinOrNonLin is added here, and no chainage test applies.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID), xSQL_Suffix);
        }

        /// <summary>
        /// One structure, matched on the whole xSTId with no prefix rule.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// A structure type: the first three characters of xSTType against the first three of
        /// xSTId. A null type, or one shorter than three characters, returns nothing.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// All structures within an inclusive date range.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// One structure within a date range.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One structure type within a date range.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// All structures on one day.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_Date_STAll(SqlConnection DBConn, string xPhaseID, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// One structure on one day.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_Date_STId(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One structure type on one day.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_Date_STType(SqlConnection DBConn, string xPhaseID, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// All structures for the month.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_Month_STAll(SqlConnection DBConn, string xPhaseID, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// One structure for the month.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_Month_STId(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One structure type for the month: "202403" with "ABC" keeps March 2024 entries whose
        /// xSTId starts with ABC.
        /// </summary>
        public static List<Task> NonLin_AI_AWF_Month_STType(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts, any structure.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts, one structure.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts, one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts within a date range.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts on one day.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_Date_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_Date_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_Date_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts for the month.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_Month_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_Month_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// The listed work fronts for the month, one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_MWF_Month_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WFs(xLstWFID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One work front, any structure.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9), xSQL_Suffix);
        }

        /// <summary>
        /// One work front, one structure.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, string xWFID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One work front, one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, string xWFID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One work front within a date range.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// One work front, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One work front, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One work front on one day.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_Date_STAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// One work front on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_Date_STId(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One work front on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_Date_STType(SqlConnection DBConn, string xPhaseID, string xWFID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One work front for the month.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_Month_STAll(SqlConnection DBConn, string xPhaseID, string xWFID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// One work front for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_Month_STId(SqlConnection DBConn, string xPhaseID, string xWFID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One work front for the month, one structure type.
        /// </summary>
        public static List<Task> NonLin_AI_SWF_Month_STType(SqlConnection DBConn, string xPhaseID, string xWFID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).WF(xWFID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items of any structure; as elsewhere, each item matches on its full ID or its
        /// first nine characters.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items within a date range.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items on one day.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_Date_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_Date_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_Date_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items for the month.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_Month_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_Month_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items for the month, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_AWF_Month_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists, any structure; an empty list on either side returns nothing.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists within a date range.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists on one day.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_Date_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_Date_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_Date_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists for the month.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_Month_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_Month_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Item and work-front lists for the month, one structure type; a type shorter than three
        /// characters returns nothing.
        /// </summary>
        public static List<Task> NonLin_MI_MWF_Month_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WFs(xLstWFID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front, any structure.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front within a date range.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front on one day.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_Date_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_Date_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_Date_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front for the month.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_Month_STAll(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_Month_STId(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// Listed items in one work front for the month, one structure type.
        /// </summary>
        public static List<Task> NonLin_MI_SWF_Month_STType(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Items(xLstItemID9).WF(xWFID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item of any structure, across all work fronts and dates of the phase.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item within a date range.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// One item, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item on one day.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_Date_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// One item on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_Date_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_Date_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item for the month.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_Month_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// One item for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_Month_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item for the month, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_AWF_Month_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts, any structure.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts within a date range.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts on one day.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_Date_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_Date_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_Date_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts for the month.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_Month_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_Month_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in the listed work fronts for the month, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_MWF_Month_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WFs(xLstWFID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front, any structure.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_DateAll_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_DateAll_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_DateAll_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front within a date range.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_DateFromTo_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front, a date range and one structure.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_DateFromTo_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front, a date range and one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_DateFromTo_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDateFrom, string xDateTo, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Dates(xDateFrom, xDateTo).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front on one day.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_Date_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDate, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Day(xDate), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front on one day, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_Date_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDate, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Day(xDate).STID9(xSTID9), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front on one day, one structure type.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_Date_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xDate, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Day(xDate).STID3(xSTType), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front for the month.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_Month_STAll(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xMonth, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Month(xMonth), xSQL_Suffix);
        }

        /// <summary>
        /// One item in one work front for the month, one structure.
        /// </summary>
        public static List<Task> NonLin_SI_SWF_Month_STId(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xMonth, string xSTID9, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Month(xMonth).STID9(xSTID9), xSQL_Suffix);
        }

        public static List<Task> NonLin_SI_SWF_Month_STType(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID9, string xMonth, string xSTType, string xSQL_Suffix = "")
        {
            return xRead(DBConn, new TaskSqlFilter(xPhaseID).Item(xItemID9).WF(xWFID9).Month(xMonth).STID3(xSTType), xSQL_Suffix);
        }

        #endregion
    }
}
