/*
 * Looks up PaymentMethod records by expression with a work identity Guid, all at once through
 * GetAll, or singly by string code.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IPaymentMethodClient
    {
        GetPaymentMethodResult Get(Expression<Func<PaymentMethod, bool>> predicate, Guid identityWorkID);
        GetPaymentMethodResult GetAll();
        PaymentMethod GetByID(string code);
    }
}
