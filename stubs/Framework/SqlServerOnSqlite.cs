// Stand-in for the provider Microsoft.EntityFrameworkCore.SqlServer (SQL Server can't be had here): the
// UseSqlServer forms that the contexts call hand on to Microsoft.EntityFrameworkCore.Sqlite. A context may run inside an
// ambient TransactionScope, as on SQL Server; SQLite can't enlist in it, so its statements run outside it.
using System.Data.Common;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString)
            => optionsBuilder.UseSqlite(connectionString).Ambient();

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, DbConnection connection)
            => optionsBuilder.UseSqlite(connection).Ambient();

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString, System.Action<Microsoft.EntityFrameworkCore.Infrastructure.SqliteDbContextOptionsBuilder> options)
            => optionsBuilder.UseSqlite(connectionString, options).Ambient();

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, DbConnection connection, System.Action<Microsoft.EntityFrameworkCore.Infrastructure.SqliteDbContextOptionsBuilder> options)
            => optionsBuilder.UseSqlite(connection, options).Ambient();

        private static DbContextOptionsBuilder Ambient(this DbContextOptionsBuilder optionsBuilder)
            => optionsBuilder.ConfigureWarnings(w => w.Ignore(RelationalEventId.AmbientTransactionWarning));
    }
}
