/*
 * Sets the static drive and project name and lets CheckProjFolderStructure build the project
 * folders under a random temp root. It then round-trips a composition list through PTMFunctions'
 * XML serializer into the data folder that those settings define.
 */
using System.Collections.Generic;
using System.IO;
using CQBClasses;
using DaldaDex;
using Xunit;

namespace DaldaDex.Tests
{
    public class PTMFunctionsTests
    {
        // Project selection builds the project's folders; a selective backup object written to XML
        // reads back with its tables.
        [Fact]
        public void ProjectFoldersAndXmlBackupRoundTrip()
        {
            // A random root keeps each run's folders apart; it ends in a separator.
            string xRoot = Path.Combine(Path.GetTempPath(), "ptmf-" + Path.GetRandomFileName()) + "/";
            GVar.Path.Drive = xRoot;
            GVar.PTM.Prj.Name = "P1";
            PTMFunctions.CheckProjFolderStructure(new MiviTro.Professional.vdObjects.vdDocument());
            Assert.True(Directory.Exists(GVar.Path.DataFile) && Directory.Exists(GVar.Path.Settings));

            List<ResComposition> xLst = new List<ResComposition> { new ResComposition { xPResID = "R1", xPCompName = "Default", xCResID = "R2", xQuantity = 2.5 } };
            string xFile = GVar.Path.Data + "MyBook-test.CQD";
            PTMFunctions.xXmlSerialize(xLst, xFile);
            // The empty list only tells the deserializer which type to read, and the object it
            // returns is cast back.
            List<ResComposition> xBack = (List<ResComposition>)PTMFunctions.xXmlDeserialize(new List<ResComposition>(), xFile);
            Assert.Equal(2.5, xBack[0].xQuantity);
            Assert.Equal("R2", xBack[0].xCResID);
        }
    }
}
