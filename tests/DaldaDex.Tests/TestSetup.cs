using System;
using System.IO;
using CQBClasses;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace DaldaDex.Tests
{
    // The Rate-Analysis classes fix their file paths from BaseVar.FolderName when first used, and the
    // SQL Server stand-in keeps its databases in DALDADEX_DATA: both point at a fresh folder before any
    // test class runs.
    internal static class TestSetup
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            string xRoot = Path.Combine(Path.GetTempPath(), "daldadex-tests-" + Path.GetRandomFileName());
            BaseVar.FolderName = Path.Combine(xRoot, "RateAnalysis") + "/";
            Directory.CreateDirectory(BaseVar.FolderName);
            Environment.SetEnvironmentVariable("DALDADEX_DATA", Path.Combine(xRoot, "SqlData"));
        }
    }
}
