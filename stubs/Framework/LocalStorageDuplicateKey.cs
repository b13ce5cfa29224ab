// Stand-in for SQL Server's duplicate-key errors in the local storage (LocalStorage.cs): SQLite reports
// "UNIQUE constraint failed: T.c1, T.c2"; the managers read SQL Server's wording, which names the primary key (error
// 2627) or the unique index (error 2601) of the table, so the error becomes a LocalStorageException with that text, whose
// inner exception is the provider's error with the same text (SQL Server's SqlException carries it), for the readers of either.
using System.Linq;
using LanvoDor.LocalStorage.ManageException;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace LanvoDor.LocalStorage
{
    internal static class DuplicateKey
    {
        private const string Failed = "UNIQUE constraint failed: ";

        /// <summary>SQL Server's error for a SaveChanges that broke a primary key or a unique index; null for any other error.</summary>
        public static LocalStorageException From(DbContext context, DbUpdateException exception)
        {
            var sqlite = exception.InnerException as SqliteException;
            int at = sqlite == null || sqlite.SqliteErrorCode != 19 ? -1 : sqlite.Message.IndexOf(Failed);
            if (at < 0) return null;
            string[] columns = sqlite.Message.Substring(at + Failed.Length).TrimEnd('.', '\'').Split(", ");
            string table = columns[0].Split('.')[0];
            var names = columns.Select(c => c.Substring(table.Length + 1)).ToList();
            IEntityType entity = context.Model.GetEntityTypes().FirstOrDefault(e => e.GetTableName() == table);
            IKey key = entity?.FindPrimaryKey();
            bool primary = key != null && key.Properties.Select(p => p.GetColumnName()).SequenceEqual(names);
            IIndex index = entity?.GetIndexes().FirstOrDefault(i => i.IsUnique && i.Properties.Select(p => p.GetColumnName()).SequenceEqual(names));
            string message = primary ? $"Violation of PRIMARY KEY constraint '{key.GetName()}'. Cannot insert duplicate key in object 'dbo.{table}'."
                : $"Cannot insert duplicate key row in object 'dbo.{table}' with unique index '{index?.GetDatabaseName()}'.";
            return new LocalStorageException(message, primary ? 2627 : 2601, new SqliteException(message, sqlite.SqliteErrorCode, sqlite.SqliteExtendedErrorCode));
        }
    }
}
