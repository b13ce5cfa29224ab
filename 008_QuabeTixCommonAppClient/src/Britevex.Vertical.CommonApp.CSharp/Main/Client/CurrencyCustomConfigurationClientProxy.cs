/*
 * Holds what a proxy client for currency custom configuration needs: endpoint names as string
 * constants, the caller's authorization header, and a service address read from configuration when
 * an instance is built.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Result;
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public partial class CurrencyCustomConfigurationClientProxy : ICurrencyCustomConfigurationClient
    {
        const string FINDENDPOINT = "Get";
        const string FINDALLENDPOINT = "GetAllCustom";
        const string FINDALLORDEFAULTENDPOINT = "GetAllCustomOrDefault";
        const string FINDBYPKEYENDPOINT = "GetCustomByPrimaryKey";
        const string FINDBYPKEYORDEFAULTENDPOINT = "GetCustomByPrimaryKeyOrDefault";
        const string ENABLEPOINT = "Enable";
        const string SETENDPOINT = "Set";


        string _authorizationHeader = string.Empty;
        string serviceUri = null;
        public CurrencyCustomConfigurationClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;

            // Read once per instance, in the constructor, under the configuration key
            // CurrencyCustomConfigurationService.
            serviceUri = ConfigManager.GetValue("CurrencyCustomConfigurationService");
        }
    }
}
