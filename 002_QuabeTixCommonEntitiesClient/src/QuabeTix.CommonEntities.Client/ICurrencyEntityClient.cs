/*
 * Declares CurrencyEntity queries by expression and a paged GetAll, which returns the
 * GetAllCurrencyResult type.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICurrencyEntityClient
    {
        GetCurrencyEntityResult Get(Expression<Func<CurrencyEntity, bool>> expression);
        GetAllCurrencyResult GetAll(PagingParams PagingParams);
    }
}
