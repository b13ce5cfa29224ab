/*
 * Lookup contract shared by the repository adapters and by StaticRepository, which forwards every
 * call to one adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.CatalogReader
{
    internal interface IStaticRepository<T> where T : class
    {
        List<T> Find(Expression<Func<T, bool>> predicate);
        T Get(string code);
        List<T> GetAll();
    }
}
