/*
 * Builds a fixed set of dashboard definitions for one demo project and hands them, together with
 * the caller's SQL connection, to DashBoardDefs.AddRange in a single call. Four sheet-level
 * entries come first: a root entry and three sheets whose ids extend it. Cell entries for each
 * sheet follow, each one given a position, a span, a style name, an id, optional Excel formula
 * text, display text and a font/style string. Binding entries then reuse the position of a "Calc"
 * placeholder cell and extend that cell's id, adding query codes and a period label such as "Till
 * Date" or "This Month". Everything is gathered into one local list before anything is passed on,
 * so the whole set is handed over in one call or, if building it throws, not at all.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        #region "Import - For Excel Shape Programming"
        /// <summary>
        /// Takes an open SqlConnection from the caller and uses it only for the final AddRange
        /// call; the method does no reading of its own. Every definition is a literal, so any
        /// change to layout, labels, formulas or bindings means editing these constructor calls by
        /// hand. The id, position and formula rules noted below must be kept in step.
        /// </summary>
        public static void ReadDashBoardDefs(SqlConnection DBConn)
        {
            // The try has an empty catch, so an exception from any DashBoardDef constructor or
            // from AddRange ends the method without rethrowing and without logging. The caller
            // gets back no signal of whether the definitions were handed over.
            try
            {
                // The one list that every Add below appends to, in source order; it is passed
                // whole to AddRange at the end. Nothing touches DBConn before that call.
                List<DashBoardDef> Defs = new List<DashBoardDef>();
                // Root entry. It uses -1, -1 in the first two arguments, as do the three sheet
                // entries after it, rather than a cell position. Its id "102" is the prefix that
                // every other id in this method begins with. Its last argument is "-", where the
                // sheet entries carry size lists.
                Defs.Add(new DashBoardDef(-1, -1, 1, 1, "Default", "102", 102, "-", "Dashboard Sheet", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "-"));
                // The last argument holds two semicolon lists joined by "-". Here there are 21
                // values before the dash and 12 after it. The 102101 cells below use first
                // arguments 0 to 20 (21 rows) and second arguments 0 to 11 (12 columns). Adding a
                // row or column to this sheet means extending the matching list as well.
                Defs.Add(new DashBoardDef(-1, -1, 1, 1, "Default", "102101", 101, "-", "DPR Sheet", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5-296.875;781.25;128.125;259.375;303.125;281.25;318.75;331.25;350;387.5;431.25;371.875"));
                // Same two-list form: 8 values, then 4. The 102103 cells below occupy first
                // arguments 0 to 7 and second arguments 0 to 3, so the counts match the rows and
                // columns that sheet uses.
                Defs.Add(new DashBoardDef(-1, -1, 1, 1, "Default", "102103", 102103, "-", "Res_Tracking", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5-815.625;340.625;275;275"));
                // 8 values before the dash and 12 after. The 102104 cells below use rows up to 7
                // and columns 0 to 11. Rows 0 and 1 carry no entries for this sheet but still fall
                // inside the 8 counted.
                Defs.Add(new DashBoardDef(-1, -1, 1, 1, "Default", "102104", 102104, "-", "DPR vs SubCon Vs Client", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "62.5;62.5;62.5;62.5;62.5;62.5;62.5;62.5-171.875;125;331.25;331.25;331.25;256.25;331.25;331.25;256.25;331.25;331.25;331.25"));



                // First DPR sheet cell. Its id is the sheet id "102101" plus six digits, the
                // pattern all cells on that sheet follow. Its seventh argument is 101, where most
                // cells pass 1. The style string begins with a font name and a size; the numeric
                // fields after them are passed through unchanged by this method.
                Defs.Add(new DashBoardDef(0, 0, 1, 1, "Default", "102101340252", 101, "-", "Date :", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Label/value pairs sit in columns 0 and 1 of rows 1 and 2. The value on the next
                // line is literal display text rather than a binding, so it changes only when this
                // source changes.
                Defs.Add(new DashBoardDef(1, 0, 1, 1, "Default", "102101566577", 1, "-", "Project Code", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(1, 1, 1, 1, "Default", "102101850799", 1, "-", "DMPRJ-1018", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(2, 0, 1, 1, "Default", "102101891165", 1, "-", "Project Name", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(2, 1, 1, 1, "Default", "102101931530", 1, "-", "Demo Project By PelbeLia", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Third and fourth arguments read as row and column spans: 1 and 12 here cover
                // columns 0 to 11, exactly the 12 column widths on the DPR sheet entry. Rows 3 and
                // 4 have no cells on this sheet, yet they still count toward its 21 row widths.
                // The last style field differs from that of the header rows around it.
                Defs.Add(new DashBoardDef(5, 0, 1, 12, "Default", "102101565995", 1, "-", "Linear Progress", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-3745296"));
                // Row 6 holds the grid headers. In every DPR formula the referenced row is the
                // entry's first argument plus one, and the letters match the second argument as a
                // zero-based column (A = 0). On that reading column 3 is D (Total Scope), 5 is F
                // (Planned FTM), 7 is H (Achieved - FTM) and 9 is J (Cum Qty Achieved). All
                // formulas below depend on these four columns staying where they are.
                Defs.Add(new DashBoardDef(6, 0, 1, 1, "Default", "102101606360", 1, "-", "Code", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(6, 1, 1, 1, "Default", "102101296744", 1, "-", "Name", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(6, 2, 1, 1, "Default", "102101176544", 1, "-", "Unit", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Column 3 (D) is where the EstQty binding of each item row is placed. The % of
                // Work Complete and Balance Quantity formulas divide by or subtract from it.
                Defs.Add(new DashBoardDef(6, 3, 1, 1, "Default", "102101216909", 1, "-", "Total Scope", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Column 4 gets the "Till Month" DPRQty binding on each item row.
                Defs.Add(new DashBoardDef(6, 4, 1, 1, "Default", "102101687091", 1, "-", "Achieved TLM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Column 5 (F) is the divisor of every % Achieved FTM formula. No binding in this
                // method sits at a column 5 position. The one PlanMonthQty entry extends the id of
                // the row-17 column-5 cell but is placed at -1, -1.
                Defs.Add(new DashBoardDef(6, 5, 1, 1, "Default", "102101949118", 1, "-", "Planned FTM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Column 6 pairs with the "This Date" DPRQty bindings below.
                Defs.Add(new DashBoardDef(6, 6, 1, 1, "Default", "102101767822", 1, "-", "Achieved - FTD", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Column 7 (H) pairs with the "This Month" DPRQty bindings and is the numerator of
                // % Achieved FTM.
                Defs.Add(new DashBoardDef(6, 7, 1, 1, "Default", "102101338006", 1, "-", "Achieved - FTM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Column 8 (I) carries a formula on each item row, never a binding: (H/F)*100 on
                // the same Excel row.
                Defs.Add(new DashBoardDef(6, 8, 1, 1, "Default", "102101185643", 1, "-", "% Achieved FTM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Column 9 (J) gets the "All" DPRQty binding. It feeds both the % of Work Complete
                // and Balance Quantity formulas.
                Defs.Add(new DashBoardDef(6, 9, 1, 1, "Default", "102101378371", 1, "-", "Cum Qty Achieved", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(6, 10, 1, 1, "Default", "102101933446", 1, "-", "% of Work Complete", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(6, 11, 1, 1, "Default", "102101741705", 1, "-", "Balance Quantity", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Group rows put a code in column 0 and a title in column 1 and reuse the header
                // style string. Item rows beneath them use a different third style field.
                Defs.Add(new DashBoardDef(7, 0, 1, 1, "Default", "102101888918", 1, "-", "SCW", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(7, 1, 1, 1, "Default", "102101393819", 1, "-", "Road Work : Site Cleaning Work", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // Item row layout, repeated for every item through row 20: column 0 code, 1 name,
                // 2 unit; columns 3 to 7 and 9 hold "Calc" placeholders; 8, 10 and 11 hold
                // formulas. Binding entries later in the method attach to the placeholder
                // positions.
                Defs.Add(new DashBoardDef(8, 0, 1, 1, "Default", "102101459102", 1, "-", "SCW 1.01", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(8, 1, 1, 1, "Default", "102101499468", 1, "-", "SCW-CnG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                // The unit cell switches to the plain style string ("Calibri;11;0;0;0;2;-1") that
                // the rest of the item row also uses.
                Defs.Add(new DashBoardDef(8, 2, 1, 1, "Default", "102101969649", 1, "-", "SQM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Placeholder at row 8, column 3. The EstQty binding O0 uses the same position and
                // its id is this id, "102101803506", with "102" appended.
                Defs.Add(new DashBoardDef(8, 3, 1, 1, "Default", "102101803506", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(8, 4, 1, 1, "Default", "102101900581", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(8, 5, 1, 1, "Default", "102101959813", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(8, 6, 1, 1, "Default", "102101501588", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(8, 7, 1, 1, "Default", "102101874714", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Row 8 maps to Excel row 9, so the formula reads H9 and F9. For example, H9 = 50
                // and F9 = 200 give (50/200)*100 = 25. If F9 is 0, Excel yields a division error.
                // The ninth argument holds "#VALUE!" here, where non-formula cells hold their
                // label.
                Defs.Add(new DashBoardDef(8, 8, 1, 1, "Default", "102101216122", 1, "=(H9/F9)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(8, 9, 1, 1, "Default", "102101313196", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Work-complete percentage rounded to 2 places. For example, J9 = 123.456 and D9 =
                // 400 give 123.456/400 = 0.30864, times 100 = 30.864, rounded to 30.86.
                Defs.Add(new DashBoardDef(8, 10, 1, 1, "Default", "102101461349", 1, "=ROUND(((J9/D9)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Balance as Total Scope minus Cum Qty, rounded to 2 places. For example, 400 -
                // 123.456 = 276.544, which rounds to 276.54. This is the only item cell whose
                // fifth argument is "Default (No border, fill)" instead of "Default".
                Defs.Add(new DashBoardDef(8, 11, 1, 1, "Default (No border, fill)", "102101351038", 1, "=ROUND((D9-J9),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // The second group row (row 9) follows the same code/title pattern as row 7.
                Defs.Add(new DashBoardDef(9, 0, 1, 1, "Default", "102101110017", 1, "-", "EXC", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(9, 1, 1, 1, "Default", "102101150382", 1, "-", "Road Work : EW Excavation", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // The item row at index 10 maps to Excel row 11, so every formula on this row
                // names row 11.
                Defs.Add(new DashBoardDef(10, 0, 1, 1, "Default", "102101620564", 1, "-", "EXC 1.01", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 1, 1, 1, "Default", "102101970508", 1, "-", "EXC-Excavation for Road", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 2, 1, 1, "Default", "102101660930", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 3, 1, 1, "Default", "102101485264", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 4, 1, 1, "Default", "102101311844", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 5, 1, 1, "Default", "102101730728", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 6, 1, 1, "Default", "102101364167", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 7, 1, 1, "Default", "102101560820", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Moving an item to another row requires rewriting its three formulas to the new
                // Excel row (index plus one). They are literal strings and do not adjust on their
                // own.
                Defs.Add(new DashBoardDef(10, 8, 1, 1, "Default", "102101399499", 1, "=(H11/F11)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 9, 1, 1, "Default", "102101525629", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Rounded percentage on row 11: J11/D11*100 to 2 places.
                Defs.Add(new DashBoardDef(10, 10, 1, 1, "Default", "102101612871", 1, "=ROUND(((J11/D11)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(10, 11, 1, 1, "Default", "102101335913", 1, "=ROUND((D11-J11),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // The EW group header sits at row 11, with three item rows (12, 13, 14) beneath
                // it.
                Defs.Add(new DashBoardDef(11, 0, 1, 1, "Default", "102101231113", 1, "-", "EW", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(11, 1, 1, 1, "Default", "102101271479", 1, "-", "Road Work : Earth Work", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                // EW 1.01 on row 12 refers to Excel row 13 in its formulas.
                Defs.Add(new DashBoardDef(12, 0, 1, 1, "Default", "102101741660", 1, "-", "EW 1.01", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 1, 1, 1, "Default", "102101782026", 1, "-", "EW-Embankment", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 2, 1, 1, "Default", "102101822391", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 3, 1, 1, "Default", "102101116591", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 4, 1, 1, "Default", "102101190748", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 5, 1, 1, "Default", "102101108352", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 6, 1, 1, "Default", "102101299887", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 7, 1, 1, "Default", "102101453051", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // (H13/F13)*100, left unrounded on this row.
                Defs.Add(new DashBoardDef(12, 8, 1, 1, "Default", "102101360141", 1, "=(H13/F13)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 9, 1, 1, "Default", "102101143915", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 10, 1, 1, "Default", "102101100135", 1, "=ROUND(((J13/D13)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(12, 11, 1, 1, "Default", "102101394275", 1, "=ROUND((D13-J13),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // EW 1.02 at row 13 → Excel row 14.
                Defs.Add(new DashBoardDef(13, 0, 1, 1, "Default", "102101392575", 1, "-", "EW 1.02", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 1, 1, 1, "Default", "102101275354", 1, "-", "EW-Subgrade", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 2, 1, 1, "Default", "102101432941", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 3, 1, 1, "Default", "102101352210", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 4, 1, 1, "Default", "102101136178", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 5, 1, 1, "Default", "102101587967", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 6, 1, 1, "Default", "102101199670", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 7, 1, 1, "Default", "102101146194", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 8, 1, 1, "Default", "102101973941", 1, "=(H14/F14)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 9, 1, 1, "Default", "102101420983", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 10, 1, 1, "Default", "102101430774", 1, "=ROUND(((J14/D14)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(13, 11, 1, 1, "Default", "102101195009", 1, "=ROUND((D14-J14),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // EW 1.03 at row 14 → Excel row 15.
                Defs.Add(new DashBoardDef(14, 0, 1, 1, "Default", "102101903122", 1, "-", "EW 1.03", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 1, 1, 1, "Default", "102101943488", 1, "-", "EW-Earthen Shoulder", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 2, 1, 1, "Default", "102101513672", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 3, 1, 1, "Default", "102101695737", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 4, 1, 1, "Default", "102101873434", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 5, 1, 1, "Default", "102101140438", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 6, 1, 1, "Default", "102101782116", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 7, 1, 1, "Default", "102101263802", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Unlike the other item rows, this % Achieved FTM wraps the ratio in ROUND(...,2).
                // For example, H15 = 1 and F15 = 3 give 33.33 here, where the unrounded form
                // elsewhere gives 33.333….
                Defs.Add(new DashBoardDef(14, 8, 1, 1, "Default", "102101525247", 1, "=ROUND(((H15/F15)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 9, 1, 1, "Default", "102101594403", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 10, 1, 1, "Default", "102101980261", 1, "=ROUND(((J15/D15)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(14, 11, 1, 1, "Default", "102101138305", 1, "=ROUND((D15-J15),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // The SBC group header sits at row 15, with items at rows 16 and 17.
                Defs.Add(new DashBoardDef(15, 0, 1, 1, "Default", "102101554037", 1, "-", "SBC", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(15, 1, 1, 1, "Default", "102101124221", 1, "-", "Road Work : Sub Base and Base Course", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 0, 1, 1, "Default", "102101852043", 1, "-", "SBC 1.01", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 1, 1, 1, "Default", "102101164586", 1, "-", "SBC-GSB", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 2, 1, 1, "Default", "102101204952", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 3, 1, 1, "Default", "102101323802", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 4, 1, 1, "Default", "102101834349", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 5, 1, 1, "Default", "102101520309", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 6, 1, 1, "Default", "102101406779", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 7, 1, 1, "Default", "102101539833", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Row 16 → Excel row 17: H17/F17.
                Defs.Add(new DashBoardDef(16, 8, 1, 1, "Default", "102101284005", 1, "=(H17/F17)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 9, 1, 1, "Default", "102101668590", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 10, 1, 1, "Default", "102101779290", 1, "=ROUND(((J17/D17)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(16, 11, 1, 1, "Default", "102101276954", 1, "=ROUND((D17-J17),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // SBC 1.02 at row 17 → Excel row 18.
                Defs.Add(new DashBoardDef(17, 0, 1, 1, "Default", "102101675133", 1, "-", "SBC 1.02", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 1, 1, 1, "Default", "102101715499", 1, "-", "SBC-WMM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 2, 1, 1, "Default", "102101285683", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 3, 1, 1, "Default", "102101378393", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 4, 1, 1, "Default", "102101808187", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 5, 1, 1, "Default", "102101444898", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 6, 1, 1, "Default", "102101257275", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 7, 1, 1, "Default", "102101862757", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 8, 1, 1, "Default", "102101920100", 1, "=(H18/F18)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 9, 1, 1, "Default", "102101571144", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 10, 1, 1, "Default", "102101383870", 1, "=ROUND(((J18/D18)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(17, 11, 1, 1, "Default", "102101940844", 1, "=ROUND((D18-J18),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // The FP group header sits at row 18. Its items come in the order FP 1.02 (row
                // 19), then FP 1.01 (row 20), as written.
                Defs.Add(new DashBoardDef(18, 0, 1, 1, "Default", "102101326048", 1, "-", "FP", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(18, 1, 1, 1, "Default", "102101796230", 1, "-", "Road Work : Flexible Pavement", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;3;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 0, 1, 1, "Default", "102101836595", 1, "-", "FP 1.02", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 1, 1, 1, "Default", "102101685042", 1, "-", "FP-DBM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 2, 1, 1, "Default", "102101876961", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 3, 1, 1, "Default", "102101219156", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 4, 1, 1, "Default", "102101998057", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 5, 1, 1, "Default", "102101501714", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 6, 1, 1, "Default", "102101568241", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 7, 1, 1, "Default", "102101929284", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Row 19 → Excel row 20.
                Defs.Add(new DashBoardDef(19, 8, 1, 1, "Default", "102101597750", 1, "=(H20/F20)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 9, 1, 1, "Default", "102101237512", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 10, 1, 1, "Default", "102101891479", 1, "=ROUND(((J20/D20)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(19, 11, 1, 1, "Default", "102101648004", 1, "=ROUND((D20-J20),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // FP 1.01 on row 20, the last row index of the 21 counted in the DPR sheet's
                // widths.
                Defs.Add(new DashBoardDef(20, 0, 1, 1, "Default", "102101447145", 1, "-", "FP 1.01", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 1, 1, 1, "Default", "102101487510", 1, "-", "FP-BC", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-11235884;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 2, 1, 1, "Default", "102101957692", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 3, 1, 1, "Default", "102101689337", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 4, 1, 1, "Default", "102101598662", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 5, 1, 1, "Default", "102101562036", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 6, 1, 1, "Default", "102101188975", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 7, 1, 1, "Default", "102101810434", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 8, 1, 1, "Default", "102101568157", 1, "=(H21/F21)*100", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 9, 1, 1, "Default", "102101955445", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(20, 10, 1, 1, "Default", "102101673479", 1, "=ROUND(((J21/D21)*100),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Last DPR cell at (20, 11), the highest row and column this sheet uses.
                Defs.Add(new DashBoardDef(20, 11, 1, 1, "Default", "102101221754", 1, "=ROUND((D21-J21),2)", "#VALUE!", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));



                // Res_Tracking cells use the "102103" prefix. Row 0 holds period headers in
                // columns 1 to 3. This header has 101 as its seventh argument, like the "Date :"
                // cell on the DPR sheet.
                Defs.Add(new DashBoardDef(0, 1, 1, 1, "Default", "102103233360", 101, "-", "Till Date", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16689640;0;0;2;-1"));
                // The binding entries for column 2 carry "This Month", matching this header.
                Defs.Add(new DashBoardDef(0, 2, 1, 1, "Default", "102103401561", 1, "-", "This Month", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16689640;0;0;2;-1"));
                // The header reads "This Day", while the column 3 bindings below carry the period
                // label "This Date".
                Defs.Add(new DashBoardDef(0, 3, 1, 1, "Default", "102103977396", 1, "-", "This Day", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16689640;0;0;2;-1"));
                // Resource rows: a label in column 0 and "Calc" placeholders in 1 to 3. Binding
                // entries O5159 to O5161 take these three positions with ids extended by "101".
                Defs.Add(new DashBoardDef(1, 0, 1, 1, "Default", "102103673380", 1, "-", "Cement - FromVendor", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16570436;0;0;2;-1"));
                Defs.Add(new DashBoardDef(1, 1, 1, 1, "Default", "102103855715", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(1, 2, 1, 1, "Default", "102103209938", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(1, 3, 1, 1, "Default", "102103494390", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // The Fuel row's three placeholders are matched by O5169 to O5171 at row 2,
                // columns 1 to 3.
                Defs.Add(new DashBoardDef(2, 0, 1, 1, "Default", "102103838328", 1, "-", "Fuel - From Vendors", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16570436;0;0;2;-1"));
                Defs.Add(new DashBoardDef(2, 1, 1, 1, "Default", "102103461116", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(2, 2, 1, 1, "Default", "102103686648", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(2, 3, 1, 1, "Default", "102103785864", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Row 3 placeholders are matched by O5179 to O5181.
                Defs.Add(new DashBoardDef(3, 0, 1, 1, "Default", "102103569248", 1, "-", "Fuel -Issued To Vehicles", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16570436;0;0;2;-1"));
                Defs.Add(new DashBoardDef(3, 1, 1, 1, "Default", "102103753174", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(3, 2, 1, 1, "Default", "102103842025", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(3, 3, 1, 1, "Default", "102103330893", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Rows 4 and 6 pass "-" as the tenth argument of both their cells; row 5 passes it
                // only on the column 1 cell, and rows 0 to 3 and 7 pass "".
                Defs.Add(new DashBoardDef(4, 0, 1, 1, "Default", "102103363724", 1, "-", "Aggregate - Production", "-", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16570436;0;0;2;-1"));
                Defs.Add(new DashBoardDef(4, 1, 1, 1, "Default", "102103174579", 1, "-", "Calc", "-", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Row 5 has a single placeholder (column 1), whose text "ACons" differs from
                // "Calc". Binding O5199 takes its position.
                Defs.Add(new DashBoardDef(5, 0, 1, 1, "Default", "102103845863", 1, "-", "AutoConsumption", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16570436;0;0;2;-1"));
                Defs.Add(new DashBoardDef(5, 1, 1, 1, "Default", "102103825201", 1, "-", "ACons", "-", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                Defs.Add(new DashBoardDef(6, 0, 1, 1, "Default", "102103416561", 1, "-", "Concrete - Site Issue", "-", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16570436;0;0;2;-1"));
                // Empty display text at (6, 1). Binding O5209 at the same position extends this id
                // with "102".
                Defs.Add(new DashBoardDef(6, 1, 1, 1, "Default", "102103733097", 1, "-", "", "-", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-1"));
                // Row 7 has only a label and no placeholders, and no binding in this method
                // targets it. It is still one of the 8 rows counted in Res_Tracking's widths.
                Defs.Add(new DashBoardDef(7, 0, 1, 1, "Default", "102103611931", 1, "-", "StockRecordedStockCalc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-16570436;0;0;2;-1"));

                #region "Dash Board Pie / Bar Chart"
                {
                    // The braces after each #region form separate blocks, which is what lets the
                    // next region reuse local names such as O2 and O11. This 31-argument overload
                    // spans 20 rows and 3 columns from (8, 3). Its id is only the DPR sheet id
                    // plus "101", it passes "Pie" as the tenth argument, and it ends with the
                    // A1-style strings "E2" and "G5".
                    DashBoardDef O1 = new DashBoardDef(8, 3, 20, 3, "Default", "102101101", 1, "-", "abcd", "Pie", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "-", 1d, true, "-", false, "E2", "G5");
                    Defs.Add(O1);

                    // EstQty binding: same position as the row-8 column-3 placeholder, id = that
                    // cell's id + "102". It uses the 25-argument form without the trailing number,
                    // flag and period label that DPRQty bindings add. Arguments 11 to 13
                    // ("105101", "111101101", "102101") and the ints 1, 2, 1 repeat on every
                    // binding in this row.
                    DashBoardDef O0 = new DashBoardDef(8, 3, 1, 1, "Default", "102101803506102", 1, "-", "WF : SS:RoadWorkAll : Items : SCW-CnG", "EstQty", "105101", "111101101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O0);

                    // DPRQty with "Till Month" at column 4 (Achieved TLM). The item code
                    // "111101101" is shared by every binding for SCW-CnG, so renaming or swapping
                    // the item means changing it on all of them.
                    DashBoardDef O2 = new DashBoardDef(8, 4, 1, 1, "Default", "102101900581102", 1, "-", "WF : SS:RoadWorkAll : Items : SCW-CnG", "DPRQty", "105101", "111101101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O2);

                    // Column 6, under Achieved - FTD, uses the "This Date" period.
                    DashBoardDef O3 = new DashBoardDef(8, 6, 1, 1, "Default", "102101501588102", 1, "-", "WF : SS:RoadWorkAll : Items : SCW-CnG", "DPRQty", "105101", "111101101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O3);

                    // Column 7 (H), under Achieved - FTM, uses "This Month". It is the numerator
                    // of the row's % Achieved FTM formula.
                    DashBoardDef O4 = new DashBoardDef(8, 7, 1, 1, "Default", "102101874714102", 1, "-", "WF : SS:RoadWorkAll : Items : SCW-CnG", "DPRQty", "105101", "111101101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O4);

                    // Three bindings share position (8, 9) and differ only in id suffix (103, 104,
                    // 105) and period label ("This Date", "Till Date", "All"). Their ids stay
                    // distinct although their positions repeat. The other item rows bind column 9
                    // once, with "All".
                    DashBoardDef O52 = new DashBoardDef(8, 9, 1, 1, "Default", "102101313196103", 1, "-", "WF : SS:RoadWorkAll : Items : SCW-CnG", "DPRQty", "105101", "111101101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O52);

                    DashBoardDef O51 = new DashBoardDef(8, 9, 1, 1, "Default", "102101313196104", 1, "-", "WF : SS:RoadWorkAll : Items : SCW-CnG", "DPRQty", "105101", "111101101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O51);

                    // The "All" entry for row 8, column 9.
                    DashBoardDef O5 = new DashBoardDef(8, 9, 1, 1, "Default", "102101313196105", 1, "-", "WF : SS:RoadWorkAll : Items : SCW-CnG", "DPRQty", "105101", "111101101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O5);


                    // EXC item row (10). The item code "111102101" is shared by all five bindings
                    // in this row. Here the EstQty suffix is "103", so id suffixes do not follow
                    // the column.
                    DashBoardDef O11 = new DashBoardDef(10, 3, 1, 1, "Default", "102101485264103", 1, "-", "WF : SS:RoadWorkAll : Items : EXC-Excavation for Road", "EstQty", "105101", "111102101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O11);

                    DashBoardDef O21 = new DashBoardDef(10, 4, 1, 1, "Default", "102101311844102", 1, "-", "WF : SS:RoadWorkAll : Items : EXC-Excavation for Road", "DPRQty", "105101", "111102101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O21);

                    DashBoardDef O31 = new DashBoardDef(10, 6, 1, 1, "Default", "102101364167103", 1, "-", "WF : SS:RoadWorkAll : Items : EXC-Excavation for Road", "DPRQty", "105101", "111102101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O31);

                    // Column 7, "This Month", for EXC.
                    DashBoardDef O41 = new DashBoardDef(10, 7, 1, 1, "Default", "102101560820102", 1, "-", "WF : SS:RoadWorkAll : Items : EXC-Excavation for Road", "DPRQty", "105101", "111102101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O41);

                    // Only the "All" binding is placed at column 9 in this row; its id suffix is
                    // "104".
                    DashBoardDef O5011 = new DashBoardDef(10, 9, 1, 1, "Default", "102101525629104", 1, "-", "WF : SS:RoadWorkAll : Items : EXC-Excavation for Road", "DPRQty", "105101", "111102101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O5011);

                    // EW-Embankment row 12. Code "111103101" is shared by its five bindings.
                    DashBoardDef O12 = new DashBoardDef(12, 3, 1, 1, "Default", "102101116591102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Embankment", "EstQty", "105101", "111103101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O12);

                    DashBoardDef O22 = new DashBoardDef(12, 4, 1, 1, "Default", "102101190748102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Embankment", "DPRQty", "105101", "111103101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O22);

                    DashBoardDef O32 = new DashBoardDef(12, 6, 1, 1, "Default", "102101299887102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Embankment", "DPRQty", "105101", "111103101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O32);

                    DashBoardDef O42 = new DashBoardDef(12, 7, 1, 1, "Default", "102101453051102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Embankment", "DPRQty", "105101", "111103101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O42);

                    // Column 9 "All" for row 12.
                    DashBoardDef O51n1 = new DashBoardDef(12, 9, 1, 1, "Default", "102101143915102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Embankment", "DPRQty", "105101", "111103101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O51n1);

                    // EW-Subgrade row 13. Code "111103102" is the Embankment code with its last
                    // digit stepped.
                    DashBoardDef O12n1 = new DashBoardDef(13, 3, 1, 1, "Default", "102101352210102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Subgrade", "EstQty", "105101", "111103102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O12n1);

                    DashBoardDef O22n1 = new DashBoardDef(13, 4, 1, 1, "Default", "102101136178102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Subgrade", "DPRQty", "105101", "111103102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O22n1);

                    DashBoardDef O32n1 = new DashBoardDef(13, 6, 1, 1, "Default", "102101199670102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Subgrade", "DPRQty", "105101", "111103102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O32n1);

                    DashBoardDef O42n1 = new DashBoardDef(13, 7, 1, 1, "Default", "102101146194102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Subgrade", "DPRQty", "105101", "111103102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O42n1);

                    DashBoardDef O51n2 = new DashBoardDef(13, 9, 1, 1, "Default", "102101420983102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Subgrade", "DPRQty", "105101", "111103102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O51n2);

                    // EW-Earthen Shoulder row 14, code "111103103".
                    DashBoardDef O12n2 = new DashBoardDef(14, 3, 1, 1, "Default", "102101695737102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Earthen Shoulder", "EstQty", "105101", "111103103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O12n2);

                    DashBoardDef O22n2 = new DashBoardDef(14, 4, 1, 1, "Default", "102101873434102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Earthen Shoulder", "DPRQty", "105101", "111103103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O22n2);

                    // The "This Date" binding here takes suffix "103", while its row neighbours
                    // use "102".
                    DashBoardDef O32n2 = new DashBoardDef(14, 6, 1, 1, "Default", "102101782116103", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Earthen Shoulder", "DPRQty", "105101", "111103103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O32n2);

                    DashBoardDef O42n2 = new DashBoardDef(14, 7, 1, 1, "Default", "102101263802102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Earthen Shoulder", "DPRQty", "105101", "111103103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O42n2);

                    DashBoardDef O51n3 = new DashBoardDef(14, 9, 1, 1, "Default", "102101594403102", 1, "-", "WF : SS:RoadWorkAll : Items : EW-Earthen Shoulder", "DPRQty", "105101", "111103103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O51n3);

                    // SBC-GSB row 16, code "111104101".
                    DashBoardDef O12n3 = new DashBoardDef(16, 3, 1, 1, "Default", "102101323802102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "EstQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O12n3);

                    // The Till Month id suffix here is "103".
                    DashBoardDef O22n3 = new DashBoardDef(16, 4, 1, 1, "Default", "102101834349103", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O22n3);

                    DashBoardDef O32n3 = new DashBoardDef(16, 6, 1, 1, "Default", "102101406779102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O32n3);

                    DashBoardDef O42n3 = new DashBoardDef(16, 7, 1, 1, "Default", "102101539833102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O42n3);

                    DashBoardDef O51n3n1 = new DashBoardDef(16, 9, 1, 1, "Default", "102101668590102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O51n3n1);

                    // SBC-WMM row 17, code "111104102". This item gets six binding entries, one
                    // more than its siblings.
                    DashBoardDef O12n3n1 = new DashBoardDef(17, 3, 1, 1, "Default", "102101378393102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "EstQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O12n3n1);

                    DashBoardDef O22n3n1 = new DashBoardDef(17, 4, 1, 1, "Default", "102101808187103", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O22n3n1);

                    // The first two arguments are -1, -1 and the seventh is 101, yet the id
                    // extends that of the row-17 column-5 placeholder (Planned FTM). It asks for
                    // "PlanMonthQty" with the "This Date" label, and it is the only entry in this
                    // method that asks for that quantity.
                    DashBoardDef O31n3n1 = new DashBoardDef(-1, -1, 1, 1, "Default", "102101444898101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "PlanMonthQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O31n3n1);

                    // Back to the normal row-17 placement for the column 6 "This Date" binding.
                    DashBoardDef O32n3n1 = new DashBoardDef(17, 6, 1, 1, "Default", "102101257275102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O32n3n1);

                    DashBoardDef O42n3n1 = new DashBoardDef(17, 7, 1, 1, "Default", "102101862757102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O42n3n1);

                    // Column 9 "All" for SBC-WMM.
                    DashBoardDef O51n3n1n1 = new DashBoardDef(17, 9, 1, 1, "Default", "102101571144102", 1, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O51n3n1n1);

                    // FP-DBM row 19, code "111105103". The File Activity region reuses this code
                    // for its DBM row.
                    DashBoardDef O12n4 = new DashBoardDef(19, 3, 1, 1, "Default", "102101219156102", 1, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "EstQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O12n4);

                    DashBoardDef O22n4 = new DashBoardDef(19, 4, 1, 1, "Default", "102101998057103", 1, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O22n4);

                    // Suffix "104" on both this entry and the next.
                    DashBoardDef O32n4 = new DashBoardDef(19, 6, 1, 1, "Default", "102101568241104", 1, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O32n4);

                    DashBoardDef O42n4 = new DashBoardDef(19, 7, 1, 1, "Default", "102101929284104", 1, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O42n4);

                    DashBoardDef O51n3n2 = new DashBoardDef(19, 9, 1, 1, "Default", "102101237512102", 1, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O51n3n2);

                    // FP-BC row 20, code "111105105". The File Activity region reuses it for its
                    // BC row.
                    DashBoardDef O12n5 = new DashBoardDef(20, 3, 1, 1, "Default", "102101689337102", 1, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "EstQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O12n5);

                    DashBoardDef O22n5 = new DashBoardDef(20, 4, 1, 1, "Default", "102101598662103", 1, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O22n5);

                    DashBoardDef O32n5 = new DashBoardDef(20, 6, 1, 1, "Default", "102101188975102", 1, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Date");
                    Defs.Add(O32n5);

                    DashBoardDef O42n5 = new DashBoardDef(20, 7, 1, 1, "Default", "102101810434102", 1, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O42n5);

                    // Last DPR binding: column 9 "All" on row 20.
                    DashBoardDef O51n3n3 = new DashBoardDef(20, 9, 1, 1, "Default", "102101955445102", 1, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "All");
                    Defs.Add(O51n3n3);

                    // Resource bindings use a different argument layout. Arguments 11 to 13 are
                    // empty, arguments 14, 16 and 17 carry codes, and the ints read 0, 0, 0, 1, 0,
                    // 2, 1. The seventh argument is 101. The periods across columns 1 to 3 follow
                    // the headers as "Till Date", "This Month", "This Date".
                    DashBoardDef O5159 = new DashBoardDef(1, 1, 1, 1, "Default", "102103855715101", 101, "-", "Res1 : Cement-43 Grade OPC : Proc1 : SS:Cement Suppliers : Proc2 : CBMP-45 CUMPH", "Supply", "", "", "", "101103101", "", "104119", "121101101", 0, 0, 0, 1, 0, 2, 1, "-", 1d, true, "Till Date");
                    Defs.Add(O5159);

                    // Same query as the previous entry but with the "This Month" label, at column
                    // 2.
                    DashBoardDef O5160 = new DashBoardDef(1, 2, 1, 1, "Default", "102103209938101", 101, "-", "Res1 : Cement-43 Grade OPC : Proc1 : SS:Cement Suppliers : Proc2 : CBMP-45 CUMPH", "Supply", "", "", "", "101103101", "", "104119", "121101101", 0, 0, 0, 1, 0, 2, 1, "-", 1d, true, "This Month");
                    Defs.Add(O5160);

                    DashBoardDef O5161 = new DashBoardDef(1, 3, 1, 1, "Default", "102103494390101", 101, "-", "Res1 : Cement-43 Grade OPC : Proc1 : SS:Cement Suppliers : Proc2 : CBMP-45 CUMPH", "Supply", "", "", "", "101103101", "", "104119", "121101101", 0, 0, 0, 1, 0, 2, 1, "-", 1d, true, "This Date");
                    Defs.Add(O5161);

                    // Diesel row 2, with "Transfer" in the tenth argument and a final int of 2.
                    // This first entry has seventh argument 1 and id suffix "104", while the next
                    // two use 101 and "101".
                    DashBoardDef O5169 = new DashBoardDef(2, 1, 1, 1, "Default", "102103461116104", 1, "-", "Res1 : DIESEL : Proc1 : SS:Fuel Suppliers : Proc2 : SS:Store", "Transfer", "", "", "", "101121101", "", "104118", "104112", 0, 0, 0, 1, 0, 2, 2, "-", 1d, true, "Till Date");
                    Defs.Add(O5169);

                    DashBoardDef O5170 = new DashBoardDef(2, 2, 1, 1, "Default", "102103686648101", 101, "-", "Res1 : DIESEL : Proc1 : SS:Fuel Suppliers : Proc2 : SS:Store", "Transfer", "", "", "", "101121101", "", "104118", "104112", 0, 0, 0, 1, 0, 2, 2, "-", 1d, true, "This Month");
                    Defs.Add(O5170);

                    DashBoardDef O5171 = new DashBoardDef(2, 3, 1, 1, "Default", "102103785864101", 101, "-", "Res1 : DIESEL : Proc1 : SS:Fuel Suppliers : Proc2 : SS:Store", "Transfer", "", "", "", "101121101", "", "104118", "104112", 0, 0, 0, 1, 0, 2, 2, "-", 1d, true, "This Date");
                    Defs.Add(O5171);

                    // Row 3 keeps the Transfer form but changes the fourth int to 2. It uses codes
                    // "103101", "104112", "104110". As on row 2, the first entry has 1 and "103"
                    // where the rest have 101 and "101".
                    DashBoardDef O5179 = new DashBoardDef(3, 1, 1, 1, "Default", "102103753174103", 1, "-", "Res1 : SS:FUELS : Proc1 : SS:Store : Proc2 : SS:Tippers", "Transfer", "", "", "", "103101", "", "104112", "104110", 0, 0, 0, 2, 0, 2, 2, "-", 1d, true, "Till Date");
                    Defs.Add(O5179);

                    DashBoardDef O5180 = new DashBoardDef(3, 2, 1, 1, "Default", "102103842025101", 101, "-", "Res1 : SS:FUELS : Proc1 : SS:Store : Proc2 : SS:Tippers", "Transfer", "", "", "", "103101", "", "104112", "104110", 0, 0, 0, 2, 0, 2, 2, "-", 1d, true, "This Month");
                    Defs.Add(O5180);

                    DashBoardDef O5181 = new DashBoardDef(3, 3, 1, 1, "Default", "102103330893101", 101, "-", "Res1 : SS:FUELS : Proc1 : SS:Store : Proc2 : SS:Tippers", "Transfer", "", "", "", "103101", "", "104112", "104110", 0, 0, 0, 2, 0, 2, 2, "-", 1d, true, "This Date");
                    Defs.Add(O5181);

                    // Aggregate row 4 has a single "Till Date" binding. Argument 17 is empty and
                    // the last int is 0, where the transfer rows use 1 or 2.
                    DashBoardDef O5189 = new DashBoardDef(4, 1, 1, 1, "Default", "102103174579101", 101, "-", "Res : SS:Aggregate : Proc : SS:Crusher", "Production", "", "", "", "103102", "", "104114", "", 0, 0, 0, 2, 0, 2, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O5189);

                    // AutoConsumption at row 5: seventh argument 102, codes in arguments 14 and 15
                    // ("103106", "103108"), and "121101101" in argument 16.
                    DashBoardDef O5199 = new DashBoardDef(5, 1, 1, 1, "Default", "102103825201102", 102, "-", "Res1 : SS:CEMENT : Res2 : SS:CONCRETE : Proc : CBMP-45 CUMPH", "AutoConsumption", "", "", "", "103106", "103108", "121101101", "", 0, 0, 0, 2, 2, 1, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O5199);

                    // SiteIssue at row 6 fills arguments 11 and 12 ("105113", "102108") as well as
                    // 14 and 16, with ints 0, 2, 2, 2, 0, 1, 0. It is the only resource binding
                    // that mixes both code groups.
                    DashBoardDef O5209 = new DashBoardDef(6, 1, 1, 1, "Default", "102103733097102", 1, "-", "WF : SS:Str-All : Items : SS:Structure All : Proc : CBMP-45 CUMPH", "SiteIssue", "105113", "102108", "", "103108", "", "121101101", "", 0, 2, 2, 2, 0, 1, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O5209);
                }
                #endregion "Dash Board Pie / Bar Chart"


                #region "Dash Board File Activity"
                {
                    // This block declares O2, O3 and so on again. That compiles only because the
                    // previous region's declarations live in a sibling block. The three "." cells
                    // at row 2, columns 0 to 2, use a style string whose last field equals its
                    // third.
                    DashBoardDef O2 = new DashBoardDef(2, 0, 1, 1, "Default", "102104788765", 1, "-", ".", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;2;0;2;-14726787");
                    Defs.Add(O2);
                    DashBoardDef O3 = new DashBoardDef(2, 1, 1, 1, "Default", "102104362551", 1, "-", ".", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;2;0;2;-14726787");
                    Defs.Add(O3);
                    DashBoardDef O4 = new DashBoardDef(2, 2, 1, 1, "Default", "102104476250", 1, "-", ".", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-14726787;2;0;2;-14726787");
                    Defs.Add(O4);

                    // Three 3-column spans start at columns 3, 6 and 9, so together they cover
                    // columns 3 to 11 without overlap. Combined with the single cells at 0 to 2,
                    // this fills the 12 column widths declared for the "102104" sheet. Only this
                    // first header has 101 as its seventh argument.
                    DashBoardDef O5 = new DashBoardDef(2, 3, 1, 3, "Default", "102104172917", 101, "-", "Work Done", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;2;2;-14726787");
                    Defs.Add(O5);
                    DashBoardDef O6 = new DashBoardDef(2, 6, 1, 3, "Default", "102104139291", 1, "-", "Sub Contractor Billing", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;2;2;-14726787");
                    Defs.Add(O6);
                    DashBoardDef O7 = new DashBoardDef(2, 9, 1, 3, "Default", "102104357569", 1, "-", "Client Billing", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;2;2;-14726787");
                    Defs.Add(O7);

                    // Header row 3 names the columns. Under each 3-wide header the pattern is Till
                    // Last Month, This Month, Total.
                    DashBoardDef O8 = new DashBoardDef(3, 0, 1, 1, "Default", "102104575847", 1, "-", "Items", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O8);
                    DashBoardDef O9 = new DashBoardDef(3, 1, 1, 1, "Default", "102104364308", 1, "-", "Unit", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O9);
                    DashBoardDef O10 = new DashBoardDef(3, 2, 1, 1, "Default", "102104324651", 1, "-", "BOQ Qty", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O10);
                    // Headers say "Till Last Month", while the bindings for these columns pass
                    // "Till Month". The "Total" columns pair with "Till Date".
                    DashBoardDef O11 = new DashBoardDef(3, 3, 1, 1, "Default", "102104582586", 1, "-", "Till Last Month", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O11);
                    DashBoardDef O12 = new DashBoardDef(3, 4, 1, 1, "Default", "102104800864", 1, "-", "This Month", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O12);
                    DashBoardDef O13 = new DashBoardDef(3, 5, 1, 1, "Default", "102104337421", 1, "-", "Total", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O13);
                    DashBoardDef O14 = new DashBoardDef(3, 6, 1, 1, "Default", "102104655353", 1, "-", "Till Last Month", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O14);
                    DashBoardDef O15 = new DashBoardDef(3, 7, 1, 1, "Default", "102104555699", 1, "-", "This Month", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O15);
                    DashBoardDef O16 = new DashBoardDef(3, 8, 1, 1, "Default", "102104773977", 1, "-", "Total", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O16);
                    DashBoardDef O17 = new DashBoardDef(3, 9, 1, 1, "Default", "102104992255", 1, "-", "Till Last Month", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O17);
                    DashBoardDef O18 = new DashBoardDef(3, 10, 1, 1, "Default", "102104740351", 1, "-", "This Month", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O18);
                    DashBoardDef O19 = new DashBoardDef(3, 11, 1, 1, "Default", "102104528812", 1, "-", "Total", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;-1;2;0;2;-11566659");
                    Defs.Add(O19);

                    // Item rows 4 to 7 share one layout: code, unit "CUM", a "Calc" cell at column
                    // 2 for EstQty, and "SG" placeholders in columns 3 to 11 that the bindings
                    // below take over. All cells on these rows use the same style string.
                    DashBoardDef O20 = new DashBoardDef(4, 0, 1, 1, "Default", "102104747090", 1, "-", "BC", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O20);
                    DashBoardDef O21 = new DashBoardDef(4, 1, 1, 1, "Default", "102104951446", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O21);
                    DashBoardDef O22 = new DashBoardDef(4, 2, 1, 1, "Default", "102104209072", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O22);
                    DashBoardDef O23 = new DashBoardDef(4, 3, 1, 1, "Default", "102104776878", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O23);
                    DashBoardDef O24 = new DashBoardDef(4, 4, 1, 1, "Default", "102104341330", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O24);
                    DashBoardDef O25 = new DashBoardDef(4, 5, 1, 1, "Default", "102104353801", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O25);
                    DashBoardDef O26 = new DashBoardDef(4, 6, 1, 1, "Default", "102104276535", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O26);
                    DashBoardDef O27 = new DashBoardDef(4, 7, 1, 1, "Default", "102104644317", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O27);
                    DashBoardDef O28 = new DashBoardDef(4, 8, 1, 1, "Default", "102104579614", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O28);
                    DashBoardDef O29 = new DashBoardDef(4, 9, 1, 1, "Default", "102104499538", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O29);
                    DashBoardDef O30 = new DashBoardDef(4, 10, 1, 1, "Default", "102104780273", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O30);
                    DashBoardDef O31 = new DashBoardDef(4, 11, 1, 1, "Default", "102104606712", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O31);

                    // DBM row 5 follows the same 12-cell layout as BC.
                    DashBoardDef O32 = new DashBoardDef(5, 0, 1, 1, "Default", "102104701406", 1, "-", "DBM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O32);
                    DashBoardDef O33 = new DashBoardDef(5, 1, 1, 1, "Default", "102104488003", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O33);
                    DashBoardDef O34 = new DashBoardDef(5, 2, 1, 1, "Default", "102104758604", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O34);
                    DashBoardDef O35 = new DashBoardDef(5, 3, 1, 1, "Default", "102104998550", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O35);
                    DashBoardDef O36 = new DashBoardDef(5, 4, 1, 1, "Default", "102104271035", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O36);
                    DashBoardDef O37 = new DashBoardDef(5, 5, 1, 1, "Default", "102104914636", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O37);
                    DashBoardDef O38 = new DashBoardDef(5, 6, 1, 1, "Default", "102104298506", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O38);
                    DashBoardDef O39 = new DashBoardDef(5, 7, 1, 1, "Default", "102104569178", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O39);
                    DashBoardDef O40 = new DashBoardDef(5, 8, 1, 1, "Default", "102104789843", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O40);
                    DashBoardDef O41 = new DashBoardDef(5, 9, 1, 1, "Default", "102104644902", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O41);
                    DashBoardDef O42 = new DashBoardDef(5, 10, 1, 1, "Default", "102104592720", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O42);
                    DashBoardDef O43 = new DashBoardDef(5, 11, 1, 1, "Default", "102104753618", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O43);

                    // WMM row 6.
                    DashBoardDef O44 = new DashBoardDef(6, 0, 1, 1, "Default", "102104965368", 1, "-", "WMM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O44);
                    DashBoardDef O45 = new DashBoardDef(6, 1, 1, 1, "Default", "102104454377", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O45);
                    DashBoardDef O46 = new DashBoardDef(6, 2, 1, 1, "Default", "102104436990", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O46);
                    DashBoardDef O47 = new DashBoardDef(6, 3, 1, 1, "Default", "102104729259", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O47);
                    DashBoardDef O48 = new DashBoardDef(6, 4, 1, 1, "Default", "102104466637", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O48);
                    DashBoardDef O49 = new DashBoardDef(6, 5, 1, 1, "Default", "102104301831", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O49);
                    DashBoardDef O50 = new DashBoardDef(6, 6, 1, 1, "Default", "102104400322", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O50);
                    DashBoardDef O51 = new DashBoardDef(6, 7, 1, 1, "Default", "102104134143", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O51);
                    DashBoardDef O52 = new DashBoardDef(6, 8, 1, 1, "Default", "102104363794", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O52);
                    DashBoardDef O53 = new DashBoardDef(6, 9, 1, 1, "Default", "102104585185", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O53);
                    DashBoardDef O54 = new DashBoardDef(6, 10, 1, 1, "Default", "102104811511", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O54);
                    DashBoardDef O55 = new DashBoardDef(6, 11, 1, 1, "Default", "102104407131", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O55);

                    // GSB row 7 is the last row, making rows 0 to 7 the 8 rows declared for this
                    // sheet.
                    DashBoardDef O56 = new DashBoardDef(7, 0, 1, 1, "Default", "102104283648", 1, "-", "GSB", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O56);
                    DashBoardDef O57 = new DashBoardDef(7, 1, 1, 1, "Default", "102104672655", 1, "-", "CUM", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O57);
                    DashBoardDef O58 = new DashBoardDef(7, 2, 1, 1, "Default", "102104304520", 1, "-", "Calc", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O58);
                    DashBoardDef O59 = new DashBoardDef(7, 3, 1, 1, "Default", "102104685338", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O59);
                    DashBoardDef O60 = new DashBoardDef(7, 4, 1, 1, "Default", "102104996163", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O60);
                    DashBoardDef O61 = new DashBoardDef(7, 5, 1, 1, "Default", "102104760921", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O61);
                    DashBoardDef O62 = new DashBoardDef(7, 6, 1, 1, "Default", "102104499961", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O62);
                    DashBoardDef O63 = new DashBoardDef(7, 7, 1, 1, "Default", "102104816145", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O63);
                    DashBoardDef O64 = new DashBoardDef(7, 8, 1, 1, "Default", "102104718753", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O64);
                    DashBoardDef O65 = new DashBoardDef(7, 9, 1, 1, "Default", "102104571565", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O65);
                    DashBoardDef O66 = new DashBoardDef(7, 10, 1, 1, "Default", "102104244944", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O66);
                    DashBoardDef O67 = new DashBoardDef(7, 11, 1, 1, "Default", "102104133770", 1, "-", "SG", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0, 0, "Calibri;11;0;0;0;2;-3745296");
                    Defs.Add(O67);

                    // EstQty binding on this sheet: argument 13 is empty and the first int is 0,
                    // where the DPR sheet's EstQty entries pass "102101" and 1. The id is the
                    // column-2 placeholder's id plus "101".
                    DashBoardDef O400 = new DashBoardDef(4, 2, 1, 1, "Default", "102104209072101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "EstQty", "105101", "111105105", "", "", "", "", "", 0, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O400);

                    // Columns 3 to 5 (Work Done) use "102101" in argument 13. The first binding
                    // alone has seventh argument 102 and suffix "102"; the rest use 101 and "101".
                    DashBoardDef O430 = new DashBoardDef(4, 3, 1, 1, "Default", "102104776878102", 102, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O430);

                    DashBoardDef O24011 = new DashBoardDef(4, 4, 1, 1, "Default", "102104341330101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O24011);

                    // The Total column under Work Done carries "Till Date".
                    DashBoardDef O25011 = new DashBoardDef(4, 5, 1, 1, "Default", "102104353801101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O25011);

                    // From column 6 (Sub Contractor Billing) argument 13 switches to "102109".
                    // Each 3-column header therefore maps to one code, and moving a header span
                    // means moving the code with it.
                    DashBoardDef O26011 = new DashBoardDef(4, 6, 1, 1, "Default", "102104276535101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O26011);

                    DashBoardDef O27011 = new DashBoardDef(4, 7, 1, 1, "Default", "102104644317101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O27011);

                    DashBoardDef O28011 = new DashBoardDef(4, 8, 1, 1, "Default", "102104579614101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O28011);

                    // Columns 9 to 11 (Client Billing) use "102110".
                    DashBoardDef O29011 = new DashBoardDef(4, 9, 1, 1, "Default", "102104499538101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O29011);

                    DashBoardDef O30011 = new DashBoardDef(4, 10, 1, 1, "Default", "102104780273101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O30011);

                    DashBoardDef O31011 = new DashBoardDef(4, 11, 1, 1, "Default", "102104606712101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-BC", "DPRQty", "105101", "111105105", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O31011);

                    // DBM row 5 repeats the BC pattern with item code "111105103".
                    DashBoardDef O320 = new DashBoardDef(5, 2, 1, 1, "Default", "102104758604101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "EstQty", "105101", "111105103", "", "", "", "", "", 0, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O320);

                    DashBoardDef O33011 = new DashBoardDef(5, 3, 1, 1, "Default", "102104998550101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O33011);

                    DashBoardDef O34011 = new DashBoardDef(5, 4, 1, 1, "Default", "102104271035101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O34011);

                    DashBoardDef O35011 = new DashBoardDef(5, 5, 1, 1, "Default", "102104914636101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O35011);

                    // DBM's Sub Contractor Billing group takes "102109", as in row 4.
                    DashBoardDef O36011 = new DashBoardDef(5, 6, 1, 1, "Default", "102104298506101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O36011);

                    DashBoardDef O37011 = new DashBoardDef(5, 7, 1, 1, "Default", "102104569178101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O37011);

                    DashBoardDef O38011 = new DashBoardDef(5, 8, 1, 1, "Default", "102104789843101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O38011);

                    DashBoardDef O39011 = new DashBoardDef(5, 9, 1, 1, "Default", "102104644902101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O39011);

                    DashBoardDef O40011 = new DashBoardDef(5, 10, 1, 1, "Default", "102104592720101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O40011);

                    DashBoardDef O41011 = new DashBoardDef(5, 11, 1, 1, "Default", "102104753618101", 101, "-", "WF : SS:RoadWorkAll : Items : FP-DBM", "DPRQty", "105101", "111105103", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O41011);

                    // WMM row 6, code "111104102", same nine-binding pattern plus EstQty.
                    DashBoardDef O440 = new DashBoardDef(6, 2, 1, 1, "Default", "102104436990101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "EstQty", "105101", "111104102", "", "", "", "", "", 0, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O440);

                    DashBoardDef O47013 = new DashBoardDef(6, 3, 1, 1, "Default", "102104729259101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O47013);

                    DashBoardDef O48011 = new DashBoardDef(6, 4, 1, 1, "Default", "102104466637101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O48011);

                    DashBoardDef O49011 = new DashBoardDef(6, 5, 1, 1, "Default", "102104301831101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O49011);

                    // WMM's Sub Contractor Billing group starts at column 6.
                    DashBoardDef O500 = new DashBoardDef(6, 6, 1, 1, "Default", "102104400322101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O500);

                    DashBoardDef O51011 = new DashBoardDef(6, 7, 1, 1, "Default", "102104134143101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O51011);

                    DashBoardDef O52011 = new DashBoardDef(6, 8, 1, 1, "Default", "102104363794101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O52011);

                    DashBoardDef O53011 = new DashBoardDef(6, 9, 1, 1, "Default", "102104585185101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O53011);

                    DashBoardDef O54011 = new DashBoardDef(6, 10, 1, 1, "Default", "102104811511101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O54011);

                    DashBoardDef O55011 = new DashBoardDef(6, 11, 1, 1, "Default", "102104407131101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-WMM", "DPRQty", "105101", "111104102", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O55011);

                    // GSB row 7, code "111104101".
                    DashBoardDef O560 = new DashBoardDef(7, 2, 1, 1, "Default", "102104304520101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "EstQty", "105101", "111104101", "", "", "", "", "", 0, 2, 1, 0, 0, 0, 0, "-");
                    Defs.Add(O560);

                    DashBoardDef O59011 = new DashBoardDef(7, 3, 1, 1, "Default", "102104685338101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O59011);

                    DashBoardDef O60011 = new DashBoardDef(7, 4, 1, 1, "Default", "102104996163101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O60011);

                    DashBoardDef O61011 = new DashBoardDef(7, 5, 1, 1, "Default", "102104760921101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102101", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O61011);

                    // GSB's "102109" group.
                    DashBoardDef O620 = new DashBoardDef(7, 6, 1, 1, "Default", "102104499961101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O620);

                    DashBoardDef O63011 = new DashBoardDef(7, 7, 1, 1, "Default", "102104816145101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O63011);

                    DashBoardDef O64011 = new DashBoardDef(7, 8, 1, 1, "Default", "102104718753101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102109", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O64011);

                    DashBoardDef O65011 = new DashBoardDef(7, 9, 1, 1, "Default", "102104571565101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Month");
                    Defs.Add(O65011);

                    DashBoardDef O66011 = new DashBoardDef(7, 10, 1, 1, "Default", "102104244944101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "This Month");
                    Defs.Add(O66011);

                    // Last binding: GSB, Client Billing, "Till Date" at (7, 11).
                    DashBoardDef O67011 = new DashBoardDef(7, 11, 1, 1, "Default", "102104133770101", 101, "-", "WF : SS:RoadWorkAll : Items : SBC-GSB", "DPRQty", "105101", "111104101", "102110", "", "", "", "", 1, 2, 1, 0, 0, 0, 0, "-", 1d, true, "Till Date");
                    Defs.Add(O67011);
                }
                #endregion "Dash Board File Activity"


                // One call hands over every entry gathered above, in the order added, with the
                // caller's connection and a true flag. A throw during construction happens before
                // this point, so AddRange is then not reached at all.
                DashBoardDefs.AddRange(DBConn, Defs, true);
            }
            catch { }
        }
        #endregion "Import - For Excel Shape Programming"
    }
}
