using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    /// <summary>
    /// The console's SQLite database. Tables carry the names of their classes and are created by
    /// the schema script, not by EF.
    /// </summary>
    [DbConfigurationType(typeof(SyveZaDbConfiguration))]
    public class SyveZaContext : DbContext
    {
        public static string ConnectionString = string.Empty;

        /// <summary>
        /// Left empty: the SQLite build in use has no encryption, so no password is sent.
        /// </summary>
        public static string SQLitePassword = string.Empty;

        static SyveZaContext()
        {
            Database.SetInitializer<SyveZaContext>(null);
        }

        public SyveZaContext() : base(openConnection(), true)
        {
        }

        /// <summary>
        /// An empty Password key is left out, and the Data Source takes this platform's directory
        /// separator.
        /// </summary>
        private static DbConnection openConnection()
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder(ConnectionString);
            if (builder.ContainsKey("Password") && string.IsNullOrEmpty(builder.Password))
                builder.Remove("Password");
            builder.DataSource = builder.DataSource.Replace('\\', Path.DirectorySeparatorChar);
            return new SQLiteConnection(builder.ConnectionString);
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }

        public DbSet<License> Licenses { get; set; }
        public DbSet<LicenseContent> LicenseContents { get; set; }
        public DbSet<LicenseTerminal> LicenseTerminals { get; set; }
        public DbSet<Patch> Patches { get; set; }
        public DbSet<PatchLog> PatchLogs { get; set; }
        public DbSet<Profile> Profiles { get; set; }
        public DbSet<ProfileTemplate> ProfileTemplates { get; set; }
        public DbSet<RDPParameter> RDPParameters { get; set; }
        public DbSet<SyveZaConfiguration> SyveZaConfigurations { get; set; }
        public DbSet<Terminal> Terminals { get; set; }
        public DbSet<TerminalCommand> TerminalCommands { get; set; }
    }

    /// <summary>
    /// The SQLite build in use gives no provider factory from its connection, so EF is told the
    /// factory here; other connections, EF's own among them, keep theirs.
    /// </summary>
    public class SyveZaDbConfiguration : DbConfiguration
    {
        public SyveZaDbConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new SQLiteFactoryResolver());
        }

        private class SQLiteFactoryResolver : System.Data.Entity.Infrastructure.IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                    return SQLiteFactory.Instance;
                return DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
