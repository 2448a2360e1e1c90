using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;

namespace RALNONO.Tests
{
    /// <summary>
    /// Makes one file database for the test run from RALNONO.DAO/schema.sql and writes the
    /// connection string "Entities" for it into the config file this process reads. EF keeps the
    /// connection strings it first reads, so a test calls this before anything touches the DAO.
    /// </summary>
    static class TestDatabase
    {
        private static readonly object locker = new object();
        private static bool made;

        internal static void Make()
        {
            lock (locker)
            {
                if (made) return;
                string file = Path.Combine(Path.GetTempPath(), "ralnono-tests-" + Guid.NewGuid().ToString("N") + ".db");
                string connectionString = "data source=" + file;
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    using (SQLiteCommand command = new SQLiteCommand(File.ReadAllText(FindSchema()), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.ConnectionStrings.ConnectionStrings.Remove("Entities");
                config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("Entities", connectionString, "System.Data.SQLite.EF6"));
                config.Save();
                ConfigurationManager.RefreshSection("connectionStrings");
                made = true;
            }
        }

        private static string FindSchema()
        {
            for (DirectoryInfo folder = new DirectoryInfo(AppContext.BaseDirectory); folder != null; folder = folder.Parent)
            {
                string schema = Path.Combine(folder.FullName, "RALNONO.DAO", "schema.sql");
                if (File.Exists(schema)) return schema;
            }
            throw new FileNotFoundException("RALNONO.DAO/schema.sql is not above " + AppContext.BaseDirectory);
        }
    }
}
