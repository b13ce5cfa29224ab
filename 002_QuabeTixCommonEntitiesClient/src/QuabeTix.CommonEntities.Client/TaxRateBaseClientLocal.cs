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
    /// TaxRateBase Client
    /// </summary>
    public class TaxRateBaseClientLocal : ITaxRateBaseClient
	{
		#region LocalClient
		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// TaxRateBase Client constructor
		/// </summary>
		public TaxRateBaseClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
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
            // The manager is created for this call only and disposed when the using block ends,
            // also on exceptions.
            using (var taxratebasemanager = TaxRateBaseManager.CreateInstance)
            {
                // The expression is forwarded as an object, unchanged and unchecked.
                var parameters = new Schema.GetTaxRateBaseParams
                {
                    Expression = expression,
                    IdentityWorkID = identityWorkID
                };

                // The result is obtained inside the using block, before the manager is disposed.
                var result = taxratebasemanager.Get(parameters);
                return result;
            }
		}

		/// <summary>
		/// Obtiene una taxratebase obtener en base al codigo y al tipo de impuesto
		/// </summary>
		/// <param name="arguments">Los argumentos de busqueda</param>
		/// <returns>Retorna la taxratebase </returns>
		public Schema.GetTaxRateBaseResult GetByTaxCodeAndTaxType(Schema.GetByTaxCodeAndTaxTypeParams arguments)
		{
			// A separate manager is created for this call; instances are never shared between
			// methods or calls.
			using (var taxratebasemanager = TaxRateBaseManager.CreateInstance)
			{
				// The arguments go to the manager untouched; returning from inside using still
				// disposes the manager afterwards.
				return taxratebasemanager.GetByTaxCodeAndTaxType(arguments);
			}
		}
		#endregion //ITaxRateBaseClient
	}
}
