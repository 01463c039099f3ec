using System.Linq;
using CQBClasses;
using DaldaDex;
using Xunit;

namespace DaldaDex.Tests
{
    // The Rate-Analysis window's jobs, through the classes it calls: units, resources and compositions
    // are kept in XML files in BaseVar.FolderName, and a production batch expands into resource quantities.
    public class RateAnalysisTests
    {
        [Fact]
        public void UnitResourceAndCompositionSurviveARestartAndABatchExpands()
        {
            Units.xDeserialize();
            Resources.xDeserialize();
            ResCompositions.xDeserialize();
            Productions.xDeserialize();

            string xUnit = Units.xAdd6(Units.xAdd3("RA Weight", "RA Weight"), "RA KGS", "Kilogram");
            string xGroup = Resources.xAdd6("BIN", "RA Binders", "101", "Binders", "-", 0);
            string xCement = Resources.xAdd9("C1", "RA Cement", xGroup, "Cement", xUnit, 5);
            string xSand = Resources.xAdd9("S1", "RA Sand", xGroup, "Sand", xUnit, 1);
            string xMortar = Resources.xAdd9("M1", "RA Mortar", xGroup, "Mortar", xUnit, 0);
            ResCompositions.xAdd(xMortar, xCement, 2);
            ResCompositions.xAdd(xMortar, xSand, 3);

            // A restart reads every list back from its file.
            Units.xDeserialize();
            Resources.xDeserialize();
            ResCompositions.xDeserialize();
            Assert.Equal("RA KGS", Units.xGetNameFromID(xUnit));
            Assert.True(Resources.xGetByID(xCement, out Resource xRes) && xRes.xName == "RA Cement");
            Assert.Equal(2, ResCompositions.xGetCompForRes(xMortar).SelectMany(p => p.xLstResQty).Count());

            string xBatch = Productions.AddBatch("Batch 1");
            Productions.AddRes(xBatch, xMortar, "10");
            var xLst = CalcResQty.Calculate(xBatch).Where(p => p.xLast).ToList();
            Assert.Equal(20, xLst.Single(p => p.xCResID == xCement).xCQuantity);
            Assert.Equal(30, xLst.Single(p => p.xCResID == xSand).xCQuantity);
        }

        // A resource whose name holds half of a character pair (as a cut-off paste leaves it) cannot be
        // written: the file keeps the resources saved before it, and a restart reads them back.
        [Fact]
        public void ResourceThatCannotBeWrittenKeepsTheSavedFile()
        {
            Resources.xDeserialize();
            string xGroup = Resources.xAdd6("BRK", "RA Bricks", "101", "Bricks", "-", 0);
            string xBrick = Resources.xAdd9("B1", "RA Fly Ash Brick", xGroup, "Brick", "-", 8);
            Resources.xAdd9("B2", "RA Red Brick \uD83E", xGroup, "Brick", "-", 9);

            Resources.xDeserialize();
            Assert.True(Resources.xGetByID(xBrick, out Resource xRes) && xRes.xName == "RA Fly Ash Brick");
        }

        // File > Load Demo Data: the HMP material shifting tipper takes its rent and diesel once, and the
        // water tanker, listed in three variants, those of its first variant (WT-2516) alone.
        [Fact]
        public void DemoTipperTakesItsRentAndDieselOnce()
        {
            Assert.Equal(new[] { "107102103", "101121101" }, ResCompositions.xGetDemoCompositions().Single(p => p.xPResID == "104102910").xLstResQty.Select(p => p.xResID));
            Assert.Equal(new[] { "101121101", "107102135", "101119137" }, ResCompositions.xGetDemoCompositions().Single(p => p.xPResID == "104103101").xLstResQty.Select(p => p.xResID));
        }
    }
}
