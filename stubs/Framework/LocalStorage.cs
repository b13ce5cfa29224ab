// Stand-in for the maker's LanvoDor.LocalStorage (RecordBase2, IRepository3, LocalRepository, LocalStorageException),
// not available anywhere: storage over EF Core on the caller's own DbContext; the SQL Server context runs on SQLite
// (see SqlServerOnSqlite.cs). The connection string is the setting "LocalStorageConnectionString" (a store's own database:
// "<Store>StorageConnectionString", e.g. CommonAppStorageConnectionString); the schema is created on first use.
// identityWorkID is accepted and not used: every company shares the one database of the setting.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Config;
using LanvoDor.LocalStorage.ManageException;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace LanvoDor.LocalStorage.ManageException
{
    /// <summary>Error of the local storage: 202 update of a missing row, 209 delete of a missing row.</summary>
    [Serializable]
    public class LocalStorageException : LanvoDor.Common.ManageException.BaseException
    {
        public LocalStorageException(string message, int errorCode) : base(errorCode.ToString(), message, errorCode) { }

        public LocalStorageException(string message, int errorCode, Exception innerException) : base(errorCode, errorCode.ToString(), message, innerException) { }
    }
}

namespace LanvoDor.LocalStorage.Schema { internal static class Placeholder { } }

namespace LanvoDor.LocalStorage
{
    public interface IRepository3<T> where T : class
    {
        List<T> Find(Expression<Func<T, bool>> expression, string[] objectsToInclude = null, int pageNumber = 0, int pageSize = 0, string orderParams = null, Guid identityWorkID = default(Guid));

        List<TEntity> Find<TEntity>(Expression<Func<TEntity, bool>> expression, string[] objectsToInclude, int pageNumber, int pageSize, string orderParams, Guid identityWorkID) where TEntity : class;

        List<TEntity> Find<TEntity>(Expression<Func<TEntity, bool>> expression, string[] objectsToInclude, Guid identityWorkID) where TEntity : class;

        List<TEntity> Find<TEntity>(Expression<Func<TEntity, bool>> expression, string[] objectsToInclude) where TEntity : class;

        List<T> FindAll(string[] objectsToInclude = null, int pageNumber = 0, int pageSize = 0, string orderParams = null, Guid identityWorkID = default(Guid));

        Task<List<T>> FindAsync(Expression<Func<T, bool>> expression, int maxDocuments = 0);

        Task<List<T>> FindAsync(Expression<Func<T, bool>> expression, string[] objectsToInclude = null, int pageNumber = 0, int pageSize = 0, string orderParams = null, Guid identityWorkID = default(Guid));

        T GetById(Guid id, string[] objectsToInclude = null);

        void Create(List<T> objectsToCreate, Guid identityWorkID = default(Guid));

        void Update(List<T> objectsToUpdate, Guid identityWorkID = default(Guid));

        void Delete(List<Guid> ids, Guid identityWorkID = default(Guid));

        Task CreateAsync(List<T> objectsToCreate);

        Task UpdateAsync(List<T> objectsToUpdate);
    }

    /// <summary>Repository of the entity T in the EF Core context TContext (a new context for each operation).</summary>
    public class LocalRepository<T, TContext> : IRepository3<T> where T : class where TContext : DbContext
    {
        private static readonly HashSet<string> created = new HashSet<string>();

        public LocalRepository()
        {
            // Each store (LanvoDor.Storage.<Store>.Provider) is its own database, as on SQL Server: the setting <Store>StorageConnectionString if given.
            string[] store = (typeof(TContext).Namespace ?? "").Split('.');
            ConnectionString = (store.Length > 2 ? ConfigManager.GetValue(store[2] + "StorageConnectionString") : null)
                ?? ConfigManager.GetValue("LocalStorageConnectionString");
            if (string.IsNullOrEmpty(ConnectionString))
                throw new LocalStorageException("No se especificó en configuración LocalStorageConnectionString.", 201);
            lock (created)
            {
                string key = typeof(TContext).FullName + "|" + ConnectionString;
                if (!created.Contains(key))
                {
                    using (TContext context = NewContext()) CreateSchema(context);
                    created.Add(key);
                }
            }
        }

        public string ConnectionString { get; }

        public TContext NewContext() => (TContext)Activator.CreateInstance(typeof(TContext), ConnectionString);

        /// <summary>Creates the tables, indexes and seed rows (HasData) of the context that the database does not have yet.</summary>
        private static void CreateSchema(TContext context)
        {
            string script = context.Database.GenerateCreateScript()
                .Replace("CREATE TABLE \"", "CREATE TABLE IF NOT EXISTS \"")
                .Replace("CREATE INDEX \"", "CREATE INDEX IF NOT EXISTS \"")
                .Replace("CREATE UNIQUE INDEX \"", "CREATE UNIQUE INDEX IF NOT EXISTS \"")
                .Replace("INSERT INTO \"", "INSERT OR IGNORE INTO \"");
            DbConnection connection = context.Database.GetDbConnection();
            connection.Open();
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = script;
                command.ExecuteNonQuery();
            }
            connection.Close();
        }

        private static IQueryable<TEntity> Query<TEntity>(TContext context, string[] objectsToInclude) where TEntity : class
        {
            IQueryable<TEntity> query = context.Set<TEntity>().AsNoTracking();
            foreach (string path in objectsToInclude ?? new string[0])
                query = query.Include(path);
            return query;
        }

        /// <summary>Rows of TEntity that meet the expression, with the dotted include paths, ordered by a property, page 1-based.</summary>
        public List<TEntity> Find<TEntity>(Expression<Func<TEntity, bool>> expression, string[] objectsToInclude, int pageNumber, int pageSize, string orderParams, Guid identityWorkID) where TEntity : class
        {
            using (TContext context = NewContext())
            {
                IQueryable<TEntity> query = Query<TEntity>(context, objectsToInclude);
                if (expression != null) query = query.Where(expression);
                if (!string.IsNullOrEmpty(orderParams)) query = query.OrderBy(e => EF.Property<object>(e, orderParams));
                if (pageNumber > 0 && pageSize > 0) query = query.Skip((pageNumber - 1) * pageSize).Take(pageSize);
                return query.ToList();
            }
        }

        public List<TEntity> Find<TEntity>(Expression<Func<TEntity, bool>> expression, string[] objectsToInclude, Guid identityWorkID) where TEntity : class
            => Find(expression, objectsToInclude, 0, 0, null, identityWorkID);

        public List<TEntity> Find<TEntity>(Expression<Func<TEntity, bool>> expression, string[] objectsToInclude) where TEntity : class
            => Find(expression, objectsToInclude, 0, 0, null, default(Guid));

        public List<T> Find(Expression<Func<T, bool>> expression, string[] objectsToInclude = null, int pageNumber = 0, int pageSize = 0, string orderParams = null, Guid identityWorkID = default(Guid))
            => Find<T>(expression, objectsToInclude, pageNumber, pageSize, orderParams, identityWorkID);

        public List<T> FindAll(string[] objectsToInclude = null, int pageNumber = 0, int pageSize = 0, string orderParams = null, Guid identityWorkID = default(Guid))
            => Find(null, objectsToInclude, pageNumber, pageSize, orderParams, identityWorkID);

        public async Task<List<T>> FindAsync(Expression<Func<T, bool>> expression, int maxDocuments = 0)
        {
            using (TContext context = NewContext())
            {
                IQueryable<T> query = context.Set<T>().AsNoTracking().Where(expression);
                if (maxDocuments > 0) query = query.Take(maxDocuments);
                return await query.ToListAsync();
            }
        }

        public Task<List<T>> FindAsync(Expression<Func<T, bool>> expression, string[] objectsToInclude = null, int pageNumber = 0, int pageSize = 0, string orderParams = null, Guid identityWorkID = default(Guid))
            => Task.Run(() => Find(expression, objectsToInclude, pageNumber, pageSize, orderParams, identityWorkID));

        public T GetById(Guid id, string[] objectsToInclude = null)
        {
            using (TContext context = NewContext())
            {
                string key = context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties[0].Name;
                return Query<T>(context, objectsToInclude).FirstOrDefault(e => EF.Property<Guid>(e, key) == id);
            }
        }

        /// <summary>Saves the entities with the given state; the entities they reference are taken as stored.</summary>
        private void Save(IEnumerable<T> entities, EntityState state, int missingErrorCode)
        {
            using (TContext context = NewContext())
            {
                foreach (T entity in entities)
                {
                    if (missingErrorCode != 0 && !Exists(context, context.Entry(entity)))
                        throw new LocalStorageException("El registro no existe.", missingErrorCode);
                    context.ChangeTracker.TrackGraph(entity, node =>
                        node.Entry.State = node.Entry.Entity == (object)entity ? state : node.Entry.IsKeySet ? EntityState.Unchanged : EntityState.Added);
                }
                try { context.SaveChanges(); }
                catch (DbUpdateException e) when (DuplicateKey.From(context, e) is LocalStorageException duplicate) { throw duplicate; }
            }
        }

        private static bool Exists(TContext context, Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry entry)
        {
            object[] key = entry.Metadata.FindPrimaryKey().Properties.Select(p => entry.Property(p.Name).CurrentValue).ToArray();
            bool exists = context.Find(typeof(T), key) != null;
            context.ChangeTracker.Clear();
            return exists;
        }

        public void Create(List<T> objectsToCreate, Guid identityWorkID = default(Guid)) => Save(objectsToCreate, EntityState.Added, 0);

        public void Update(List<T> objectsToUpdate, Guid identityWorkID = default(Guid)) => Save(objectsToUpdate, EntityState.Modified, 202);

        public void Delete(List<Guid> ids, Guid identityWorkID = default(Guid))
        {
            using (TContext context = NewContext())
            {
                foreach (Guid id in ids)
                {
                    object entity = context.Find(typeof(T), id);
                    if (entity == null)
                        throw new LocalStorageException("El registro no existe.", 209);
                    context.Remove(entity);
                }
                context.SaveChanges();
            }
        }

        public Task CreateAsync(List<T> objectsToCreate) => Task.Run(() => Create(objectsToCreate));

        public Task UpdateAsync(List<T> objectsToUpdate) => Task.Run(() => Update(objectsToUpdate));
    }
}

namespace LanvoDor.LocalStorage.Common
{
    /// <summary>Base of the managers: CRUD of T through its repository, with hooks before and after.</summary>
    public abstract class RecordBase2<T> : IDisposable where T : class
    {
        protected LanvoDor.LocalStorage.IRepository3<T> repository;

        private string connectionString;

        /// <summary>The repository of T in TContext on the database of the setting; a context handed in is not used (each operation makes its own).</summary>
        protected void InitializeContext<TContext>(TContext context = null) where TContext : DbContext
        {
            var local = new LanvoDor.LocalStorage.LocalRepository<T, TContext>();
            this.connectionString = local.ConnectionString;
            repository = local;
        }

        /// <summary>A new (closed) connection to the database of the manager.</summary>
        protected DbConnection GetConnection() => new SqliteConnection(connectionString ?? ConfigManager.GetValue("LocalStorageConnectionString"));

        /// <summary>A SQL Server connection for the raw SQL paths (SQL-Server-only: they fail on the SQLite database).</summary>
        protected System.Data.SqlClient.SqlConnection GetConnection(Guid identityWorkID) => new System.Data.SqlClient.SqlConnection(connectionString);

        public List<T> Find(Expression<Func<T, bool>> expression, PagingParams paging = null, List<OrderParams> orderParams = null, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
            => repository.Find(expression, objectsToInclude, paging?.PageNumber ?? 0, paging?.PageSize ?? 0, null, identityWorkID);

        public List<T> Find(Expression<Func<T, bool>> expression, int page, int limit, Guid identityWorkID = default(Guid))
            => repository.Find(expression, null, page, limit, null, identityWorkID);

        public Task<List<T>> FindAsync(Expression<Func<T, bool>> expression, PagingParams paging = null, List<OrderParams> orderParams = null, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
            => repository.FindAsync(expression, objectsToInclude, paging?.PageNumber ?? 0, paging?.PageSize ?? 0, null, identityWorkID);

        public int GetCount(Expression<Func<T, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
            => repository.Find(expression, objectsToInclude, identityWorkID).Count;

        public virtual List<T> GetById(List<Guid> IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
            => IdEntity.Select(id => repository.GetById(id, objectsToInclude)).Where(e => e != null).ToList();

        public virtual Task CreateAsync(List<T> objectsToCreate, Guid identityWorkID = default(Guid)) => Task.Run(() => Create(objectsToCreate, identityWorkID));

        public virtual Task UpdateAsync(List<T> objectsToUpdate, Guid identityWorkID = default(Guid)) => Task.Run(() => Update(objectsToUpdate, identityWorkID));

        public virtual Task DeleteAsync(List<Guid> IdEntity, Guid identityWorkID = default(Guid)) => Task.Run(() => Delete(IdEntity, identityWorkID));

        protected virtual string GetRepositoryName() => typeof(T).Name + "Repository";

        public virtual T GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
            => repository.GetById(IdEntity, objectsToInclude);

        public virtual List<T> GetAll(string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
            => repository.FindAll(objectsToInclude, 0, 0, null, identityWorkID);

        public virtual List<T> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
            => repository.FindAll(objectsToInclude, paging?.PageNumber ?? 0, paging?.PageSize ?? 0, null, identityWorkID);

        public virtual void Create(List<T> objectsToCreate, Guid identityWorkID = default(Guid))
        {
            BeforeCreateUpdate(objectsToCreate);
            repository.Create(objectsToCreate, identityWorkID);
            AfterCreateUpdateRecord(objectsToCreate);
            AfterCreateUpdate(objectsToCreate);
        }

        public virtual void Update(List<T> objectsToUpdate, Guid identityWorkID = default(Guid))
        {
            BeforeCreateUpdate(objectsToUpdate);
            repository.Update(objectsToUpdate, identityWorkID);
            AfterCreateUpdateRecord(objectsToUpdate);
            AfterCreateUpdate(objectsToUpdate);
        }

        public virtual void Delete(List<Guid> IdEntity, Guid identityWorkID = default(Guid))
        {
            BeforeDelete(IdEntity);
            repository.Delete(IdEntity, identityWorkID);
            AfterDelete(IdEntity);
        }

        protected virtual void BeforeCreateUpdate(List<T> objectsToCreate) { }

        protected virtual void AfterCreateUpdateRecord(List<T> objectToCreate) { }

        protected virtual void AfterCreateUpdate(List<T> objectToCreate) { }

        protected virtual void BeforeDelete(List<Guid> IdEntity) { }

        protected virtual void AfterDelete(List<Guid> IdEntity) { }

        public void Dispose() { }
    }
}
