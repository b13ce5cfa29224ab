/*
 * Gives read-only access to the PaymentPeriod catalog through StaticRepository. Get filters by a
 * predicate, GetAll returns the whole set, and GetByCode looks up one entry by code, and each
 * wraps the base results.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using QuabeTix.CommonEntities.CatalogReader;
using LanvoDor.Common.ManageException;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace QuabeTix.CommonEntities.Core
{
    public class PaymentPeriodManager : StaticRepository<PaymentPeriod>
    {
        private static volatile PaymentPeriodManager instance;
        private static object syncRoot = new Object();

        public static PaymentPeriodManager Instance
        {
            get
            {
                // Every read builds a new manager, which runs Initialize again in its constructor.
                return new PaymentPeriodManager();
            }
        }
        private PaymentPeriodManager()
        {
           
            Initialize();

        }

        public GetPaymentPeriodResult Get(GetPaymentPeriodParams searchParams)
        {

            // Hands searchParams.predicate to the base Find, so the filtering rules are the base
            // class's.
            List<PaymentPeriod> result = Find(searchParams.predicate);
            GetPaymentPeriodResult collectionResult = new GetPaymentPeriodResult() { PaymentPeriod = result };
            return collectionResult;
        }

        public GetPaymentPeriodResult GetAll()
        {
            
            var result = base.GetAll();
            // Wraps whatever the base returns, including an empty list, without changing it.
            GetPaymentPeriodResult collectionResult = new GetPaymentPeriodResult() { PaymentPeriod = result };
            return collectionResult;
        }

        public PaymentPeriod GetByCode(string code)
        {
            // The string argument selects the inherited Get(string) overload, not the
            // Get(GetPaymentPeriodParams) method above.
            PaymentPeriod result = Get(code);
            return result;
        }
    }
}
