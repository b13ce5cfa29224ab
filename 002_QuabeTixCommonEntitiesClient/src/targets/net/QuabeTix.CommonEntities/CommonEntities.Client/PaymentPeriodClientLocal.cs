/*
 * Answers payment-period queries in process through the shared PaymentPeriodManager.Instance, with
 * no request sent over the network. Each method fetches that instance again and does not dispose
 * it, unlike the clients in this document that create managers with CreateInstance inside a using
 * block.
 */
using Cache;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Knowledge;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Results.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class PaymentPeriodClientLocal : IPaymentPeriodClient
    {
        private string _authorizationHeader = string.Empty;

        public PaymentPeriodClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public GetPaymentPeriodResult Get(System.Linq.Expressions.Expression<Func<PaymentPeriod, bool>> predicate)
        {
            var manager = PaymentPeriodManager.Instance;
            // The predicate travels inside a GetPaymentPeriodParams object because the manager's
            // Get takes a parameters object, not a bare expression.
            var parameters = new GetPaymentPeriodParams();
            parameters.predicate = predicate;
            var results = manager.Get(parameters);
            return results;
        }

        public GetPaymentPeriodResult GetAll()
        {
            var manager = PaymentPeriodManager.Instance;
            var results = manager.GetAll();
            return results;
        }

        public PaymentPeriod GetByCode(string code)
        {
            var manager = PaymentPeriodManager.Instance;
            var results = manager.GetByCode(code);
            return results;
        }
    }
}
