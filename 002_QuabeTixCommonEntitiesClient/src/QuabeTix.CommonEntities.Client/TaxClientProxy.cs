/*
 * Runs tax lookups through a remote REST service addressed by the "TaxService" setting. Unlike the
 * compound-tax proxies, Get sends the LINQ expression object itself inside GetTaxParams rather
 * than a pre-serialized string, handing it to CallServiceParams as is. The JSON reply is
 * deserialized into GetTaxResult.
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
    public class TaxClientProxy : ITaxClient
    {
        #region ProxyClient

        private const string FINDENDPOINT = "Get";

        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        public TaxClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = ConfigManager.GetValue("TaxService");
        }
        #endregion

        #region ITaxClient
        /// <summary>
        /// Obtener impuesto en base a los parametros de busqueda
        /// </summary>
        /// <param name="expression">Los parametros de busqueda</param>
        /// <param name="identityWorkID">El id del usuario que esta haciendo el request</param>
        /// <returns>El impuesto requerido</returns>
        public Schema.GetTaxResult Get(Expression<Func<Schema.Tax, bool>> expression, Guid identityWorkID)
		{
			var parameters = new Schema.GetTaxParams
			{
                Expression = expression,
				IdentityWorkID = identityWorkID
			};

			// If the "TaxService" setting is missing, serviceUri is null and the concatenation
			// yields just "Get", so the Uri constructor throws because the address is relative.
			CallServiceParams serviceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameters);

			string contextReadable = ServiceHelper.CallRestService(serviceParams);
			if (!string.IsNullOrEmpty(contextReadable))
				return JsonSerializer.DeserializeObject<Schema.GetTaxResult>(contextReadable);

			// The result is null, not an empty result, when the reply is empty.
			return null;
		}
        #endregion //ITaxClient
    }
}
