/*
 * An Entity Framework Core context for SQL Server that exposes one DbSet per table and seeds the
 * status catalog. Each constructor fills at most one of two private fields, and OnConfiguring
 * reads them to pick the connection source. A supplied DbConnection object takes precedence over a
 * connection string. The parameterless constructor leaves both fields null, so in that case
 * OnConfiguring configures no SQL Server provider.
 */
using QuabeTix.CommonApp.Schema;
using Microsoft.EntityFrameworkCore;
using System;
using System.Reflection;
using System.Data.Common;
using System.Data.SqlClient;

namespace LanvoDor.Storage.CommonApp.Provider
{
    public class BritevexContext : DbContext
    {
        #region Private Properties

        /// <summary>
        /// Set only by the DbConnection constructor. When it is non-null, OnConfiguring uses it and
        /// ignores _connectionString.
        /// </summary>
        private DbConnection _connection;
        /// <summary>
        /// Set only by the string constructor. It is read only when _connection is null, and a null
        /// or empty value is skipped entirely.
        /// </summary>
        private string _connectionString;

        #endregion Private Properties

        #region Constructors

        public BritevexContext(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Detailed errors are switched off before the base call. Then exactly one of the two
        /// UseSqlServer branches runs, or neither if no connection was given. Both branches set the
        /// same command timeout: TimeSpan.FromMinutes(10).TotalSeconds is 600.0, and the int cast
        /// gives 600 seconds.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder builder)
        {
            builder.EnableDetailedErrors(false);
            base.OnConfiguring(builder);
            if (_connection != null)
            {
                builder.UseSqlServer(_connection, opts => opts.CommandTimeout((int)TimeSpan.FromMinutes(10).TotalSeconds));
            }
            else if (!string.IsNullOrEmpty(_connectionString))
            {
                builder.UseSqlServer(_connectionString, opts => opts.CommandTimeout((int)TimeSpan.FromMinutes(10).TotalSeconds));
            }
        }

        public BritevexContext()
        {

        }

        public BritevexContext(DbConnection connection)
        {
            _connection = connection;
        }

        #endregion Constructors

        // Catálogo de estatus al que refieren las entidades (1 = Activo).
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // HasData puts this row into the model, so EF Core migrations insert it. Changing its
            // ID or Name changes the generated migration, and rows that point to StatusID 1 depend
            // on it.
            modelBuilder.Entity<LanvoDor.Common.Base.Schema.Status>().HasData(new LanvoDor.Common.Base.Schema.Status { ID = 1, Name = "Activo" });
        }

        public DbSet<Config> Config { get; set; }
        public DbSet<CultureFieldRelationship> CultureFieldRelationship { get; set; }
        public DbSet<CurrencyCustomConfiguration> CurrencyCustomConfiguration { get; set; }
        public DbSet<Instance> Instance { get; set; }
        public DbSet<LanvoDor.Common.Base.Schema.Status> Status { get; set; }
        public DbSet<Snapshot> Snapshot { get; set; }
        public DbSet<SnapshotDocument> SnapshotDocument { get; set; }
        public DbSet<Tag> Tag { get; set; }
        public DbSet<TagEntityFields> TagEntityFields { get; set; }
        public DbSet<TagRelationships> TagRelationships { get; set; }
        public DbSet<Bank> Bank { get; set; }
        public DbSet<ExchangeRate> ExchangeRate { get; set; }
        public DbSet<Supplier> Supplier { get; set; }
        public DbSet<Customer> Customer { get; set; }

        public DbSet<CustomUserSetting> CustomUserSetting { get; set; }

        public DbSet<ThirdParty> ThirdParty { get; set; }
        public DbSet<ThirdPartyRelationships> ThirdPartyRelationships { get; set; }
        public DbSet<SATProductServiceCatalog> SATProductServiceCatalog { get; set; }
        public DbSet<Cert> Cert { get; set; }
        public DbSet<BranchOffice> BranchOffice { get; set; }
        public DbSet<CustomerEntity> CustomerEntity { get; set; }
        /// <summary>
        /// By EF Core convention the table name comes from the property name, not the entity type.
        /// So BaseCustomCompoundTaxes maps to CustomCompoundTaxes, and the same applies to the two
        /// properties below.
        /// </summary>
        public DbSet<BaseCustomCompoundTaxes> CustomCompoundTaxes { get; set; }
        public DbSet<BaseCustomCompoundTaxesTaxRate> CustomCompoundTaxesTaxRate { get; set; }
        public DbSet<BaseCustomTaxRate> CustomTaxRate { get; set; }
        public DbSet<ThirdPartyBankAccount> ThirdPartyBankAccount { get; set; }
        public DbSet<BaseAddress> BaseAddress { get; set; }
        public DbSet<BaseContact> BaseContact { get; set; }
        public DbSet<CustomerRelationship> CustomerRelationship { get; set; }
        public DbSet<SupplierRelationship> SupplierRelationship { get; set; }
        public DbSet<SATProductServiceCatalogRelationship> SATProductServiceCatalogRelationship { get; set; }
        public DbSet<CommonAppAccountSegment> CommonAppAccountSegment { get; set; }

        public string PluginID => "C8206160-5F06-4882-A907-186894D7A309";
        private static Assembly assembly = Assembly.GetAssembly(typeof(Instance));
    }
}
