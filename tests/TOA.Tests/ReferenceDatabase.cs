using GarlaDor;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// Starts the add-in once for the run with no document open, as Word starts it: it builds the
    /// reference database from the shipped table data files (the run's data folder is new, so the
    /// database is missing) and opens it and the settings database.
    /// </summary>
    public class ReferenceDatabase
    {
        public StatusCode StartStatus { get; }

        public ReferenceDatabase()
        {
            StartStatus = new BenchlyTOA(new Application(), new CustomTaskPaneCollection()).Startup().Result;
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<ReferenceDatabase> { }
}
