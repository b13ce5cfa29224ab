using System;
using System.Linq.Expressions;
using Serialize.Linq.Nodes;
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using LanvoDor.CommonEntities.Core;
using Serialize.Linq.Serializers;
using Serialize.Linq.Interfaces;
using LanvoDor.LocalStorage.Common;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// TaxRate Client
    /// </summary>
    public class TaxRateClientLocal : ITaxRateClient
	{
		#region LocalClient
		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// TaxRate Client constructor
		/// </summary>
		public TaxRateClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
 		}
		#endregion

		#region ITaxRateClient
		
		/// <summary>
		/// Obtener la tasa de impusto
		/// </summary>
		/// <param name="expression">La expresion que contiene los parametros de busqueda</param>
		/// <param name="identityWorkID">El id del usuario que hace el request</param>
		/// <returns>La tasa de impusto</returns>
		public Schema.GetTaxRateResult Get(Expression<Func<Schema.TaxRate, bool>> expression, Guid identityWorkID)
		{
            // The manager is created for this call only and disposed when the using block ends,
            // even on exceptions.
            using (var taxratemanager = TaxRateManager.CreateInstance)
            {
                // The expression is forwarded as an object, unchanged and unchecked.
                var parameters = new Schema.GetTaxRateParams
                {
                    Expression = expression,
                    IdentityWorkID = identityWorkID
                };

                // The result is obtained before the using block exits, so disposal follows Get.
                var result = taxratemanager.Get(parameters);
                return result;
            }
		}
		#endregion //ITaxRateClient
	}
}
