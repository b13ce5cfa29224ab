/*
 * Looks up PaymentForm records by expression with a work identity Guid, all at once through
 * GetAll, or singly by string code.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IPaymentFormClient
    {
        GetPaymentFormResult Get(Expression<Func<PaymentForm, bool>> predicate, Guid identityWorkID);
        GetPaymentFormResult GetAll();
        PaymentForm GetByID(string code);
    }
}
