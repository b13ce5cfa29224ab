/*
 * Entity Framework Core context for the common entities on SQL Server. The connection arrives as a
 * DbConnection, as a connection string, or through DbContextOptions, and OnConfiguring applies the
 * first two, preferring the connection object. OnModelCreating seeds one Status row. The DbSet
 * properties expose the entity sets, including those used by the catalog managers bound to this
 * context.
 */
using System.Data.Common;
using System.Reflection;
using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonEntities.Schema;
using Microsoft.EntityFrameworkCore;

namespace LanvoDor.Storage.CommonEntities.Provider
{
    public class BritevexContext : DbContext
    {
        private string _connectionString;
        private DbConnection _connection;
        private static Assembly assembly = Assembly.GetAssembly(typeof(AccountingAccountType));

        /// <summary>
        /// EF Core does not dispose a DbConnection passed to UseSqlServer this way, so the caller
        /// keeps ownership of it.
        /// </summary>
        public BritevexContext(DbConnection dbConnection)
        {
            _connection = dbConnection;
        }

        public BritevexContext(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// With neither field set, OnConfiguring configures no provider for this form.
        /// </summary>
        public BritevexContext()
        {

        }

        /// <summary>
        /// The provider comes from the caller's options here. Both fields stay null, so
        /// OnConfiguring adds nothing.
        /// </summary>
        public BritevexContext(DbContextOptions options, string connectionString)
            : base(options)
        {
        }

        protected override void OnConfiguring(DbContextOptionsBuilder builder)
        {
            // The connection object wins when both fields could apply. If neither is set, only
            // options given to the base constructor configure the provider.
            base.OnConfiguring(builder);
            if (_connection != null)
            {
                builder.UseSqlServer(_connection);
            }
            else if (!string.IsNullOrEmpty(_connectionString))
            {
                builder.UseSqlServer(_connectionString);
            }
        }

        // Catálogo de estatus al que refieren las entidades (1 = Activo).
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // EF Core applies HasData seed rows through migrations or EnsureCreated, not when a
            // context is constructed.
            modelBuilder.Entity<Status>().HasData(new Status { ID = 1, Name = "Activo" });
        }

        public DbSet<AccountingAccountType> AccountingAccountType { get; set; }
        public DbSet<AccountingNature> AccountingNature { get; set; }
        public DbSet<BritevexApplication> BritevexApplication { get; set; }
        public DbSet<Culture> Culture { get; set; }
        public DbSet<CurrencyConfiguration> CurrencyConfiguration { get; set; }
        public DbSet<CurrencyEntity> CurrencyEntity { get; set; }
        public DbSet<FavoriteCompany> FavoriteCompany { get; set; }
        public DbSet<FiscalAcountingAccount> FiscalAcountingAccount { get; set; }
        public DbSet<SnapshotSuscription> SnapshotSuscription { get; set; }
        public DbSet<AccountingAccountCatalog> AccountingAccountCatalog { get; set; }
        public DbSet<NIFCatalog> NIFCatalog { get; set; }
        public DbSet<NIFLevel> NIFLevel { get; set; }
       public DbSet<Status> Status { get; set; }
        public DbSet<CompanyType> CompanyType { get; set; }
        public DbSet<TaxpayerSectors> TaxpayerSectors { get; set; }
        public DbSet<Tax> Tax { get; set; }
        public DbSet<TaxRate> TaxRate { get; set; }
        public DbSet<TaxRateBase> TaxRateBase { get; set; }
        public DbSet<TaxType> TaxType { get; set; }
        public DbSet<CompoundTaxesTaxRate> CompoundTaxesTaxRate { get; set; }
        public DbSet<CompoundTaxBase> CompoundTaxBase { get; set; }
        public DbSet<DocumentTypeBase> DocumentTypeBase { get; set; }
        public DbSet<DocumentModelCatalog> DocumentModelCatalog { get; set; }
        public DbSet<ProofType> ProofType { get; set; }
        public DbSet<TemplateTag> TemplateTag { get; set; }
        public DbSet<TemplateTagType> TemplateTagType { get; set; }
        public DbSet<TemplateTagDocumentType> TemplateTagDocumentType { get; set; }
        public DbSet<ReportTemplate> ReportTemplate { get; set; }
        /// <summary>
        /// By EF Core convention the table name comes from the property name, ExchangeRate, not
        /// from the type name BaseExchangeRate.
        /// </summary>
        public DbSet<BaseExchangeRate> ExchangeRate { get; set; }
        public DbSet<CurrencyFiscalRelationships> CurrencyFiscalRelationships { get; set; }
        public DbSet<EfosEntity> EfosEntity { get; set; }
        public DbSet<EfosTotals> EfosTotals { get; set; }
        public DbSet<INPC> INPC { get; set; }
        public DbSet<DocumentModelCatalogConfiguration> DocumentModelCatalogConfiguration { get; set; }
    public string PluginID
        {
            // Returns the same fixed GUID string on every read.
            get { return "5BC55283-DD0E-47E0-BE80-45AB8A62A999"; }
        }


    }
}
