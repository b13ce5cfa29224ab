/*
 * Sends compound-tax rate queries to a remote REST service. The base address comes from the
 * "CompoundTaxesTaxRateService" setting, read once when the object is built. Get wraps the
 * serialized expression and identity ID in GetCompoundTaxesTaxRateParams, then calls that base
 * plus "Get" with the stored authorization header.
 */
using System;
using System.Linq.Expressions;
using Serialize.Linq.Nodes;
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using Serialize.Linq.Serializers;
using Serialize.Linq.Interfaces;
using LanvoDor.LocalStorage.Common;
using JsonSerializer = LanvoDor.Common.Library.Public.JsonSerializer;

namespace QuabeTix.CommonEntities.Client
{
    public class CompoundTaxesTaxRateClientProxy : ICompoundTaxesTaxRateClient
    {
        #region ProxyClient

        private const string FINDENDPOINT = "Get";

        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        public CompoundTaxesTaxRateClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // The setting is read only here, so a value changed later is seen only by new
            // instances.
            serviceUri = ConfigManager.GetValue("CompoundTaxesTaxRateService");
        }
        #endregion

        #region ICompoundTaxesTaxRateClient
        /// <summary>
        /// Obtener los impuestos base dependiendo de los argumentos de busqueda
        /// </summary>
        /// <param name="serializedLamdaExpression">La expresion de los argumetnos de busqueda</param>
        /// <param name="identityWorkID">El id del usaurio que hace el request</param>
        /// <returns></returns>
        public Schema.GetCompoundTaxesTaxRateResult Get(string serializedLamdaExpression, Guid identityWorkID)
		{
			var parameters = new Schema.GetCompoundTaxesTaxRateParams
			{
                SerializedExpression = serializedLamdaExpression,
				IdentityWorkID = identityWorkID
			};

			// A fresh Guid is generated on every call, and the endpoint name is appended directly,
			// so a base of "/rates/" yields "/rates/Get".
			CallServiceParams serviceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameters);

			string contextReadable = ServiceHelper.CallRestService(serviceParams);
			if (!string.IsNullOrEmpty(contextReadable))
				return JsonSerializer.DeserializeObject<Schema.GetCompoundTaxesTaxRateResult>(contextReadable);

			// Reached when the service returns null or an empty string.
			return null;
		}
        #endregion //ICompoundTaxesTaxRateClient
    }
}
