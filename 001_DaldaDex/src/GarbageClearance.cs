/*
 * Routes a garbage-clearing request for one named table or sheet to the matching class's
 * xDelGarbage routine, passing along the DevExpress worksheet and the open SQL connection. The
 * name is compared against a fixed chain of string literals. A few names return at once without
 * deleting anything, and a name outside the chain raises a "UnDefined." message box. Any exception
 * thrown inside a handler is caught and discarded, so the caller gets no signal of success or
 * failure.
 */
using System.Collections.Generic;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    /// <summary>
    /// Static helpers only; no state is kept between calls, so each call depends solely on its
    /// arguments.
    /// </summary>
    public class GarbageClearance
    {
        public static void xClearGarbageAll(DevExpress.Spreadsheet.Worksheet xWS, SqlConnection dbConn,
            List<string> xTBName)
        {
        }

        /// <summary>
        /// Matching uses C# string equality, which is exact and case-sensitive, so "item" or "Item
        /// " falls through to the message box rather than to Resources.
        /// </summary>
        public static void xClearGarbage(DevExpress.Spreadsheet.Worksheet xWS, SqlConnection dbConn,
            string xTBName)
        {
            // The empty catch below covers the whole dispatch, so SQL or worksheet errors raised
            // by any xDelGarbage routine stop that routine and are then lost.
            try
            {
                // These three names leave their data untouched; the same early return is used
                // further down for ResQtys, RepSchGMajor, WFCH and BreakCH.
                if (xTBName == "ItemQuantity" || xTBName == "ItemQuantityByLBD" || xTBName == "StQuants")
                    return;

                // Some targets are shared: "Item" and "Resource" both go to Resources, "StyleRT"
                // and "StyleDERT" both go to RTFormDef912s, and "MonthlyPercentPlanning" passes
                // only the connection, without the worksheet.
                if (xTBName == "AnnoSetups")
                    AnnoSetups.xDelGarbage(xWS, dbConn);
                else if (xTBName == "AnnoContentSetup")
                    AnnoContentSetups.xDelGarbage(xWS, dbConn);
                else if (xTBName == "Phase")
                    Phases.xDelGarbage(xWS, dbConn);
                else if (xTBName == "PhaseDetails")
                    PhaseDetails.xDelGarbage(xWS, dbConn);
                else if (xTBName == "Structures")
                    Structures.xDelGarbage(xWS, dbConn);
                else if (xTBName == "Item")
                    Resources.xDelGarbage(xWS, dbConn);
                else if (xTBName == "ItemRate")
                    ItemRates.xDelGarbage(xWS, dbConn);
                else if (xTBName == "WorkFront")
                    WorkFronts.xDelGarbage(xWS, dbConn);
                else if (xTBName == "Units")
                    Units.xDelGarbage(xWS, dbConn);
                else if (xTBName == "WFItem")
                    WFItems.xDelGarbage(xWS, dbConn);
                else if (xTBName == "Resource")
                    Resources.xDelGarbage(xWS, dbConn);
                else if (xTBName == "ResourceComposition")
                    ResCompositions.xDelGarbage(xWS, dbConn);
                else if (xTBName == "ResQtys")
                    return;
                else if (xTBName == "Processors")
                    Processors.xDelGarbage(xWS, dbConn);
                else if (xTBName == "RPLBD")
                    ProcLBDs.xDelGarbage(xWS, dbConn);
                else if (xTBName == "Subsets")
                    SSs.xDelGarbage(xWS, dbConn);
                else if (xTBName == "StWF")
                    STWFs.xDelGarbage(xWS, dbConn);
                else if (xTBName == "WorkComplete")
                    WorkCompletes.xDelGarbage(xWS, dbConn);
                else if (xTBName == "MonthlyPercentPlanning")
                    MoPlanWSs.xDelGarbage(dbConn);
                else if (xTBName == "RepSchGMajor")
                    return;
                else if (xTBName == "RepSchGMinor")
                    ItemMajorMinors.xDelGarbage(xWS, dbConn);
                else if (xTBName == "WFCH")
                    return;
                else if (xTBName == "BreakCH")
                    return;
                else if (xTBName == "ResRates")
                    ResRates.xDelGarbage(xWS, dbConn);
                else if (xTBName == "StockYard")
                    Locations.xDelGarbage(xWS, dbConn);
                else if (xTBName == "StockYard-Res")
                    SYRess.xDelGarbage(xWS, dbConn);
                else if (xTBName == "PrjIDC")
                    PrjIDCs.xDelGarbage(xWS, dbConn);
                else if (xTBName == "BaseCHS")
                    BaseCHS.xDelGarbage(xWS, dbConn);

                else if (xTBName == "ReportDefs")
                    ReportDefs.xDelGarbage(xWS, dbConn);

                else if (xTBName == "ResTraForms")
                    RTFormDef36s.xDelGarbage(xWS, dbConn);

                else if (xTBName == "STParam")
                    STParams.xDelGarbage(xWS, dbConn);

                else if (xTBName == "InDirectCostMasters")
                    PrjIDCMonthlys.xDelGarbage(xWS, dbConn);

                else if (xTBName == "StyleRT")
                    RTFormDef912s.xDelGarbage(xWS, dbConn);

                else if (xTBName == "StyleDERT")
                    RTFormDef912s.xDelGarbage(xWS, dbConn);

                else if (xTBName == "ResTransfer")
                    ResTransfers.xDelGarbage(xWS, dbConn);

                else if (xTBName == "RepDefCustom")
                    RepDefCustoms.xDelGarbage(xWS, dbConn);

                else
                    System.Windows.Forms.MessageBox.Show("UnDefined.");
            }
            catch
            {
            }
        }
    }
}
