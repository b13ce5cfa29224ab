/*
 * Looks up InvoicePurpose records by expression with a work identity Guid, all at once through
 * GetAll, or singly by string code, returning the bare entity.
 */
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IInvoicePurposeClient
    {
        GetInvoicePurposeResult Get(Expression<Func<InvoicePurpose, bool>> predicate, Guid identityWorkID);
        GetInvoicePurposeResult GetAll();
        InvoicePurpose GetByID(string code);
    }
}
