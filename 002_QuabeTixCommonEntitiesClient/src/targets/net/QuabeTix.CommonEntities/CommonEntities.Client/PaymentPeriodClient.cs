/*
 * Forwards payment-period queries to an IPaymentPeriodClient implementation that
 * ClientAdapterFactory picks at construction, and adds only the CacheAttribute marker on each
 * read. The adapter kind defaults to Local unless the caller passes another value. The
 * authorization header is handed to the factory and not kept here.
 */
using System;
using Cache;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Results.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;


namespace QuabeTix.CommonEntities.Client
{
    public class PaymentPeriodClient : IPaymentPeriodClient
    {
        /// <summary>
        /// Set once in the constructor and used by every method; all results come from it
        /// unchanged.
        /// </summary>
        private IPaymentPeriodClient clientAdapter = null;

        public PaymentPeriodClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IPaymentPeriodClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        [CacheAttribute]
        public GetPaymentPeriodResult Get(System.Linq.Expressions.Expression<Func<PaymentPeriod,bool>> predicate)
        {
            return clientAdapter.Get(predicate);
        }
        [CacheAttribute]
        public GetPaymentPeriodResult GetAll()
        {
            return clientAdapter.GetAll();
        }
        [CacheAttribute]
        public PaymentPeriod GetByCode(string code)
        {
            return clientAdapter.GetByCode(code);
        }
    }
}
