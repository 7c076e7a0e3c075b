using System;
using System.IO;
using CompoundDatabaseClassLibrary;
using Xunit;

// Some tests read standard error, which every test shares: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CompoundDatabaseClassLibrary.Tests
{
    /// <summary>
    /// A database in a temporary file of its own, deleted when disposed.
    /// </summary>
    public sealed class TempDatabase : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        public CompoundDatabase Db { get; private set; }

        public TempDatabase()
        {
            Db = new CompoundDatabase(Path);
        }

        public CompoundDatabase Reopen()
        {
            Db.Dispose();
            Db = new CompoundDatabase(Path);
            return Db;
        }

        public object[,] Query(string sql)
        {
            object[,] results;
            Assert.True(Db.ExecuteSqlQuery(sql, out results), Db.LastError);
            return results;
        }

        public void Dispose()
        {
            Db.Dispose();
            File.Delete(Path);
        }
    }
}
