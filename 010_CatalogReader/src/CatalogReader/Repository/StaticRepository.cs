/*
 * Base for typed catalog repositories: Initialize obtains an adapter from RepositoryFactory, and
 * Find, Get and GetAll forward to it unchanged. Initialize must run first; before it the adapter
 * is null and those calls throw NullReferenceException.
 */
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public abstract class StaticRepository<T> : IStaticRepository<T> where T : class
    {
        private IStaticRepository<T> repositoryAdapter = null;

        public void Initialize() => Initialize(RepositoryConfiguration.RepositoryType.Excel);

        public void Initialize(RepositoryConfiguration.RepositoryType repoType)
        {
            // The as cast leaves the adapter null when the factory's object does not implement
            // IStaticRepository<T>; calling Initialize again replaces the adapter.
            repositoryAdapter = RepositoryFactory<T>.GetInstance(repoType) as IStaticRepository<T>;
        }

        #region Overrides
        public virtual List<T> Find(System.Linq.Expressions.Expression<Func<T, bool>> predicate)
        {
            return repositoryAdapter.Find(predicate);
        }

        public virtual T Get(string code)
        {
            return repositoryAdapter.Get(code);
        }

        public virtual List<T> GetAll()
        {
            return repositoryAdapter.GetAll();
        }
        #endregion
    }
}
