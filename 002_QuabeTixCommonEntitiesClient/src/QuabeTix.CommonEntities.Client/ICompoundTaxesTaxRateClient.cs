/*
 * Queries compound taxes tax rates using a serialized lambda string filter and a work identity
 * Guid.
 */
using System;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICompoundTaxesTaxRateClient
    {
        GetCompoundTaxesTaxRateResult Get(string serializedLamdaExpression, Guid identityWorkID);
    }
}
