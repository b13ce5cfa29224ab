/*
 * Prepares a proxy ITaxRateClient. The constructor keeps the authorization header and reads the
 * service base address from the "TaxRateService" setting, alongside the "Get" endpoint name held
 * in FINDENDPOINT.
 */
using System.Linq.Expressions;
using Serialize.Linq.Nodes;
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using Serialize.Linq.Serializers;
using Serialize.Linq.Interfaces;
using LanvoDor.LocalStorage.Common;

namespace QuabeTix.CommonEntities.Client
{
    public partial class TaxRateClientProxy : ITaxRateClient
    {
        #region ProxyClient

        private const string FINDENDPOINT = "Get";

        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        public TaxRateClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = ConfigManager.GetValue("TaxRateService");
        }
        #endregion
    }
}
