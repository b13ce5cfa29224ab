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
    /// <summary>
    /// Remote variant: both methods call the address configured under TaxRateBaseService, each with
    /// its own endpoint name.
    /// </summary>
    public class TaxRateBaseClientProxy : ITaxRateBaseClient
    {
        #region ProxyClient

        /// <summary>
        /// Both endpoint names are appended directly to the base with no '/', so the configured
        /// value must end in a separator.
        /// </summary>
        private const string FINDENDPOINT = "Get";
        private const string GETBYTAXCODEANDTYPE = "GetByTaxCodeAndTaxType";

        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        public TaxRateBaseClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // Read once per instance and shared by both methods.
            serviceUri = ConfigManager.GetValue("TaxRateBaseService");
        }
        #endregion

        #region ITaxRateBaseClient
        /// <summary>
        /// Obtener la taxratebase a partir de la expresi칩n solicitada
        /// </summary>
        /// <param name="expression">La expresion con loq ue se desea filtrar</param>
        /// <param name="identityWorkID">El id del usuario que hace el request</param>
        /// <returns>Retorna la taxratebase </returns>
        public Schema.GetTaxRateBaseResult Get(Expression<Func<Schema.TaxRateBase, bool>> expression, Guid identityWorkID)
		{
			var parameters = new Schema.GetTaxRateBaseParams
			{
                Expression = expression,
				IdentityWorkID = identityWorkID
			};

			// A fresh Guid with each request; the payload wraps the expression together with the
			// identity ID.
			CallServiceParams serviceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameters);

			string contextReadable = ServiceHelper.CallRestService(serviceParams);
			if (!string.IsNullOrEmpty(contextReadable))
				return JsonSerializer.DeserializeObject<Schema.GetTaxRateBaseResult>(contextReadable);

			return null;
		}

		/// <summary>
		/// Obtiene una taxratebase obtener en base al codigo y al tipo de impuesto
		/// </summary>
		/// <param name="arguments">Los argumentos de busqueda</param>
		/// <returns>Retorna la taxratebase </returns>
		public Schema.GetTaxRateBaseResult GetByTaxCodeAndTaxType(Schema.GetByTaxCodeAndTaxTypeParams arguments)
		{		
			// The caller's arguments object is sent as the payload directly, with no wrapping.
			CallServiceParams serviceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYTAXCODEANDTYPE), Guid.NewGuid(), arguments);

			string contextReadable = ServiceHelper.CallRestService(serviceParams);
			// A null or empty body gives null rather than an exception, the same as in Get.
			if (!string.IsNullOrEmpty(contextReadable))
				return JsonSerializer.DeserializeObject<Schema.GetTaxRateBaseResult>(contextReadable);

			return null;
		} 
		#endregion //ITaxRateBaseClient
	}
}
