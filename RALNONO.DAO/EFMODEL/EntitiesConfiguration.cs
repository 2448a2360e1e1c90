using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// Registers the SQLite provider in code, so the config file needs only the connection string
    /// (providerName "System.Data.SQLite"). The schema file makes the database, so EF never creates
    /// or checks it.
    /// </summary>
    public class EntitiesConfiguration : DbConfiguration
    {
        public EntitiesConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetDatabaseInitializer<Entities>(null);
            SetDatabaseInitializer<RALNONO.DAO.Base.AppContext>(null);
        }
    }
}
