// Stand-in for the provider Microsoft.EntityFrameworkCore.SqlServer (SQL Server can't be had here): the two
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
    }
}
