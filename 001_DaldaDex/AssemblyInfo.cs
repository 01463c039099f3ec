// The tests reach the program's internal classes (LabTests, ...) the way its own screens do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DaldaDex.Tests")]
