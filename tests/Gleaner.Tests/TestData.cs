using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Gleaner.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gleaner.Tests
{
    /// <summary>
    /// Empties the program's database file in the test output before each test.
    /// </summary>
    public abstract class TestData
    {
        protected TestData()
        {
            using (var connection = new SQLiteConnection("data source=" + SysInfo.ConvertToFullPath("DataBase/Gleaner.db")))
            {
                connection.Open();
                using (var command = new SQLiteCommand("DELETE FROM GNContent; DELETE FROM GNCategory;", connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        protected static string AccessoriesFolder(Guid contentID)
        {
            return SysInfo.ConvertToFullPath("DataBase/Accessories/" + contentID);
        }

        /// <summary>Folder removal runs in the background; waits up to five seconds for it.</summary>
        protected static bool WaitUntilGone(string folder)
        {
            for (int i = 0; i < 50 && Directory.Exists(folder); i++)
            {
                Thread.Sleep(100);
            }
            return !Directory.Exists(folder);
        }
    }
}
