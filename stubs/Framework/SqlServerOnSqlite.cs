// Stand-in for the provider Microsoft.EntityFrameworkCore.SqlServer (SQL Server can't be had here): the
// UseSqlServer forms that the contexts call hand on to Microsoft.EntityFrameworkCore.Sqlite.
using System.Data.Common;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString)
            => optionsBuilder.UseSqlite(connectionString);

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, DbConnection connection)
            => optionsBuilder.UseSqlite(connection);

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString, System.Action<Microsoft.EntityFrameworkCore.Infrastructure.SqliteDbContextOptionsBuilder> options)
            => optionsBuilder.UseSqlite(connectionString, options);

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, DbConnection connection, System.Action<Microsoft.EntityFrameworkCore.Infrastructure.SqliteDbContextOptionsBuilder> options)
            => optionsBuilder.UseSqlite(connection, options);
    }
}
