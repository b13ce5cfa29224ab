/*
 * Repository adapter returned by RepositoryFactory for the Azure option; the factory builds it
 * with Activator.CreateInstance, which needs a public parameterless constructor.
 */
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public class RepositoryAzure<T> : IStaticRepository<T>
        where T : class
    {
        public List<T> Find(System.Linq.Expressions.Expression<Func<T, bool>> predicate)
        {
            return null;
        }

        public T Get(string code)
        {
            return null;
        }

        public List<T> GetAll()
        {
            return null;
        }
    }
}
