using System;
using System.IO;
using SettingsDAL;
using TOADAL;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// Builds the reference database once for the run from the shipped table data files, as the
    /// add-in does when its database is missing, and opens it and the settings database.
    /// </summary>
    public class ReferenceDatabase
    {
        public static string TableDataFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TableData");

        public StatusCode BuildStatus { get; }
        public StatusCode OpenStatus { get; }

        public ReferenceDatabase()
        {
            var dal = TOADataAccessLayer.Instance;
            BuildStatus = dal.OpenDatabase(true, TableDataFolder).Result;
            OpenStatus = dal.OpenDatabase().Result;
            SettingsDataAccessLayer.Instance.OpenDatabase();
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<ReferenceDatabase> { }
}
