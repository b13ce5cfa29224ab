/*
 * Declares CurrencyConfiguration queries: a Get filtered by expression and a GetAll paged through
 * PagingParams, both returning result wrapper types rather than bare entities.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICurrencyConfigurationClient
    {
        GetCurrencyConfigurationResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.CurrencyConfiguration, bool>> expression);
        GetAllCurrencyConfigurationResult GetAll(PagingParams pagingParams);
    }
}
