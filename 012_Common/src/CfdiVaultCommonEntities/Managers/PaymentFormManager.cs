/*
 * Serves payment form catalog entries from a StaticRepository initialised with the SAT repository
 * type, wrapping search and list results in GetPaymentFormResult. Each read of Instance builds and
 * initialises a new manager.
 */
using System.Collections.Generic;

using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.CatalogReader;
namespace QuabeTix.CommonEntities.Core
{
    public class PaymentFormManager : StaticRepository<PaymentForm>
    {
        private static object syncRoot = new object();
        private static volatile PaymentFormManager instance;
        public static PaymentFormManager Instance
        {
            get
            {
                return new PaymentFormManager();
            }
        }
        private PaymentFormManager() :
                    base()
        {
            this.Initialize(RepositoryConfiguration.RepositoryType.SAT);
        }

        /// <summary>
        /// The predicate carried by the params object is passed unchanged to Find, and an empty
        /// match list is still wrapped.
        /// </summary>
        public GetPaymentFormResult Get(GetPaymentFormParams searchParams)
        {
            List<PaymentForm> PaymentForm = this.Find(searchParams.predicate);
            return new GetPaymentFormResult() { PaymentForm = PaymentForm };
        }

        public GetPaymentFormResult GetAll()
        {
            List<PaymentForm> PaymentForm = base.GetAll();
            return new GetPaymentFormResult() { PaymentForm = PaymentForm }; ;
        }

        /// <summary>
        /// Returns the entry the base class's Get finds for this code.
        /// </summary>
        public PaymentForm GetByID(string code)
        {
            PaymentForm PaymentForm = this.Get(code);
            return PaymentForm;
        }
    }
}
