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
    /// Tax Client
    /// </summary>
    public class TaxClientLocal : ITaxClient
	{
		#region LocalClient
		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// Tax Client constructor
		/// </summary>
		public TaxClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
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
            // The manager is created for this call only and disposed when the using block ends,
            // including on exceptions.
            using (var taxmanager = TaxManager.CreateInstance)
            {
                // The expression is passed through as an object, not serialized, with no checking
                // here.
                var parameters = new Schema.GetTaxParams
                {
                    Expression = expression,
                    IdentityWorkID = identityWorkID
                };

                // The result is obtained before the using block exits, so disposal happens after
                // Get returns.
                var result = taxmanager.Get(parameters);
                return result;
            }
		}
		#endregion //ITaxClient
	}
}
