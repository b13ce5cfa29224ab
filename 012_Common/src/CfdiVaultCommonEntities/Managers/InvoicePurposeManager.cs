/*
 * Serves invoice purpose catalog entries from a StaticRepository initialised with the SAT
 * repository type, wrapping search and list results in GetInvoicePurposeResult. Each read of
 * Instance builds and initialises a new manager.
 */
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Core
{
    public class InvoicePurposeManager : StaticRepository<InvoicePurpose>
    {
        private static object syncRoot = new object();
        private static volatile InvoicePurposeManager instance;
        public static InvoicePurposeManager Instance
        {
            get
            {
                return new InvoicePurposeManager();
            }
        }
        private InvoicePurposeManager() :
                    base()
        {
            this.Initialize(RepositoryConfiguration.RepositoryType.SAT);
        }


        /// <summary>
        /// The caller's predicate goes straight to Find, and the matches, possibly none, are
        /// returned in the result wrapper.
        /// </summary>
        public GetInvoicePurposeResult Get(GetInvoicePurposeParams searchParams)
        {
            List<InvoicePurpose> InvoicePurpose = this.Find(searchParams.predicate);
            return new GetInvoicePurposeResult() { InvoicePurpose = InvoicePurpose };
        }

        public GetInvoicePurposeResult GetAll()
        {
            List<InvoicePurpose> InvoicePurpose = base.GetAll();
            return new GetInvoicePurposeResult() { InvoicePurpose = InvoicePurpose }; ;
        }

        /// <summary>
        /// Looks up a single entry by its code through the base class's Get.
        /// </summary>
        public InvoicePurpose GetByID(string code)
        {
            InvoicePurpose InvoicePurpose = this.Get(code);
            return InvoicePurpose;
        }
    }
}
