using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;
using LanvoDor.Common.Config;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Implementacion del api proxy del service.
    /// </summary>
    public partial class CustomerEntityClientProxy : ICustomerEntityClient
    {
        /// <summary>
        /// Registro del auth header.
        /// </summary>
        private string _authorizationHeader = string.Empty;

        /// <summary>
        /// Registro de la URI del servicio.
        /// </summary>
        private string serviceUri = null;

        /// <summary>
        /// Constructor de la clase CustomerEntityClientProxy
        /// </summary>
        /// <param name="authorizationHeader">Header de autorizacion.</param>
        public CustomerEntityClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // The service address is read once here from the CustomerService configuration key.
            // Each proxy keeps the address it was built with for its whole lifetime.
            serviceUri = ConfigManager.GetValue("CustomerService");
        }
    }
}
