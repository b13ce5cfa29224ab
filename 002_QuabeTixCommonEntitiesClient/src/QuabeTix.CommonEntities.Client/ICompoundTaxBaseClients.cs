/*
 * Queries compound tax bases using a serialized lambda string as the filter and a work identity
 * Guid.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;

namespace QuabeTix.CommonEntities.Client
{
    public interface ICompoundTaxBaseClient
    {
        GetCompoundTaxBaseResult Get(string serializedLamdaExpression, Guid identityWorkID);
    }
}
