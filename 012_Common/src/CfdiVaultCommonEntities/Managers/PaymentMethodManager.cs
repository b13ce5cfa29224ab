/*
 * Serves payment method catalog entries from a StaticRepository initialised with the SAT
 * repository type, wrapping search and list results in GetPaymentMethodResult. Each read of
 * Instance builds and initialises a new manager.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using QuabeTix.CommonEntities.Schema;



using QuabeTix.CommonEntities.CatalogReader;
namespace QuabeTix.CommonEntities.Core
{
    public class PaymentMethodManager : StaticRepository<PaymentMethod>
    {
        private static object syncRoot = new object();
        private static volatile PaymentMethodManager instance;
        public static PaymentMethodManager Instance
        {
            get
            {
                return new PaymentMethodManager();
            }
        }
        private PaymentMethodManager() :
                    base()
        {
            this.Initialize(RepositoryConfiguration.RepositoryType.SAT);
        }

        /// <summary>
        /// The predicate carried by the params object is passed unchanged to Find, and the
        /// resulting list, possibly empty, is wrapped for the caller.
        /// </summary>
        public GetPaymentMethodResult Get(GetPaymentMethodParams searchParams)
        {
            List<PaymentMethod> PaymentMethod = this.Find(searchParams.predicate);
            return new GetPaymentMethodResult() { PaymentMethod = PaymentMethod };
        }

        /// <summary>
        /// Calls base.GetAll explicitly, because this class's own GetAll hides the base method with
        /// a different return type.
        /// </summary>
        public GetPaymentMethodResult GetAll()
        {
            List<PaymentMethod> PaymentMethod = base.GetAll();
            return new GetPaymentMethodResult() { PaymentMethod = PaymentMethod }; ;
        }

        /// <summary>
        /// Returns the entry the base class's Get finds for this code.
        /// </summary>
        public PaymentMethod GetByID(string code)
        {
            PaymentMethod PaymentMethod = this.Get(code);
            return PaymentMethod;
        }
    }
}
