/*
 * An Entity Framework 6 context over the SQLite database, set up by EntitiesConfiguration through
 * the attribute below. It never creates or alters tables, so each set needs a table or view of the
 * same shape already made by schema.sql. A row class gets its columns from its public properties.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// The database named by the connection string "Entities" in the running program's config.
    /// Each set maps to the table or view of its own name.
    /// </summary>
    [DbConfigurationType(typeof(EntitiesConfiguration))]
    public partial class Entities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF look only in the config file, so a missing Entities entry
        /// throws rather than falling back to a database named Entities.
        /// </summary>
        public Entities()
            : base("name=Entities")
        {
        }

        /// <summary>
        /// No keys or relations are set here, so each row class shown takes its ID property as key
        /// by EF's naming convention, and DbSet.Find looks rows up by it.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Table names are the class names as they are, not their plurals.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }

        public virtual DbSet<RALNONO_ACTIVITY_LOG> RALNONO_ACTIVITY_LOG { get; set; }
        public virtual DbSet<RALNONO_ACTIVITY_TYPE> RALNONO_ACTIVITY_TYPE { get; set; }
        public virtual DbSet<RALNONO_APP_OTP_TYPE> RALNONO_APP_OTP_TYPE { get; set; }
        public virtual DbSet<RALNONO_APPLICATION> RALNONO_APPLICATION { get; set; }
        public virtual DbSet<RALNONO_APPLICATION_ROLE> RALNONO_APPLICATION_ROLE { get; set; }
        public virtual DbSet<RALNONO_AUTHEN_REQUEST> RALNONO_AUTHEN_REQUEST { get; set; }
        public virtual DbSet<RALNONO_AUTHOR_SYSTEM> RALNONO_AUTHOR_SYSTEM { get; set; }
        public virtual DbSet<RALNONO_CONTROL> RALNONO_CONTROL { get; set; }
        public virtual DbSet<RALNONO_CONTROL_ROLE> RALNONO_CONTROL_ROLE { get; set; }
        public virtual DbSet<RALNONO_CREDENTIAL_DATA> RALNONO_CREDENTIAL_DATA { get; set; }
        public virtual DbSet<RALNONO_MODULE> RALNONO_MODULE { get; set; }
        public virtual DbSet<RALNONO_MODULE_GROUP> RALNONO_MODULE_GROUP { get; set; }
        public virtual DbSet<RALNONO_MODULE_ROLE> RALNONO_MODULE_ROLE { get; set; }
        public virtual DbSet<RALNONO_OTP> RALNONO_OTP { get; set; }
        public virtual DbSet<RALNONO_OTP_TYPE> RALNONO_OTP_TYPE { get; set; }
        public virtual DbSet<RALNONO_ROLE> RALNONO_ROLE { get; set; }
        public virtual DbSet<RALNONO_ROLE_AUTHOR> RALNONO_ROLE_AUTHOR { get; set; }
        public virtual DbSet<RALNONO_ROLE_BASE> RALNONO_ROLE_BASE { get; set; }
        public virtual DbSet<RALNONO_ROLE_USER> RALNONO_ROLE_USER { get; set; }
        public virtual DbSet<RALNONO_TOKEN> RALNONO_TOKEN { get; set; }
        public virtual DbSet<RALNONO_USER> RALNONO_USER { get; set; }
        public virtual DbSet<V_RALNONO_APPLICATION_ROLE> V_RALNONO_APPLICATION_ROLE { get; set; }
        public virtual DbSet<V_RALNONO_CONTROL_ROLE> V_RALNONO_CONTROL_ROLE { get; set; }
        public virtual DbSet<V_RALNONO_MODULE> V_RALNONO_MODULE { get; set; }
        public virtual DbSet<V_RALNONO_MODULE_ROLE> V_RALNONO_MODULE_ROLE { get; set; }
        public virtual DbSet<V_RALNONO_ROLE_BASE> V_RALNONO_ROLE_BASE { get; set; }
        public virtual DbSet<V_RALNONO_ROLE_USER> V_RALNONO_ROLE_USER { get; set; }
    }
}
