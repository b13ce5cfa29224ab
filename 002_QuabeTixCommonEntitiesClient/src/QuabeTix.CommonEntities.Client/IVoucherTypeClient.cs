/*
 * Looks up VoucherType records by expression with a work identity Guid, all at once through
 * GetAll, or singly by string code.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IVoucherTypeClient
    {
        GetVoucherTypeResult Get(Expression<Func<VoucherType, bool>> predicate, Guid identityWorkID);
        GetVoucherTypeResult GetAll();
        VoucherType GetByID(string code);
    }
}
