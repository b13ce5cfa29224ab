/*
 * Looks up PaymentPeriod records by expression without a work identity, all at once, or singly by
 * string code through GetByCode.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface IPaymentPeriodClient
    {
        GetPaymentPeriodResult Get(Expression<Func<PaymentPeriod, bool>> predicate);
        GetPaymentPeriodResult GetAll();
        PaymentPeriod GetByCode(string code);
    }
}
