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
    /// CompoundTaxesTaxRate Client
    /// </summary>
    public class CompoundTaxesTaxRateClientLocal : ICompoundTaxesTaxRateClient
	{
		#region LocalClient
		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// CompoundTaxesTaxRate Client constructor
		/// </summary>
		public CompoundTaxesTaxRateClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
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
            // The manager is created for this call only and disposed when the using block ends,
            // even if Get throws.
            using (var compoundtaxestaxratemanager = CompoundTaxesTaxRateManager.CreateInstance)
            {
                // The serialized expression is forwarded as received, with no parsing or checking
                // here.
                var parameters = new Schema.GetCompoundTaxesTaxRateParams
                {
                    SerializedExpression = serializedLamdaExpression,
                    IdentityWorkID = identityWorkID
                };

                // The return is inside using, so the manager is disposed only after the result has
                // been obtained.
                var result = compoundtaxestaxratemanager.Get(parameters);
                return result;
            }
		}
		#endregion //ICompoundTaxesTaxRateClient
	}
}
