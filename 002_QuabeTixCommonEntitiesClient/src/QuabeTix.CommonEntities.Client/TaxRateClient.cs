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

namespace QuabeTix.CommonEntities.Client
{
	/// <summary>
	/// TaxRate Client
	/// </summary>
	public class TaxRateClient : ITaxRateClient
	{
		#region Private Members
		
		/// <summary>
		/// Set once in the constructor; every call on this class goes to it.
		/// </summary>
		private ITaxRateClient clientAdapter = null;
		
		#endregion
		#region Public Methods
		/// <summary>
		/// TaxRate Client constructor
		/// </summary>
		public TaxRateClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
		{
			// Defaults to Proxy, so passing only the header selects the remote variant.
			clientAdapter = ClientAdapterFactory.GetInstance<ITaxRateClient>(GetType(), authorizationHeader, clientadapter);
		}
		/// <summary>
		/// TaxRate GenerateObject method
		/// </summary>
		public Schema.TaxRate GenerateTaxRateObject()
		{
			// Only ID is filled in; every other property keeps its default.
			Schema.TaxRate taxRate = new Schema.TaxRate();
			
			taxRate.ID = Guid.NewGuid();
			
			return taxRate;
		}

		/// <summary>
		/// Obtener la tasa de impusto
		/// </summary>
		/// <param name="expression">La expresion que contiene los parametros de busqueda</param>
		/// <param name="identityWorkID">El id del usuario que hace el request</param>
		/// <returns>La tasa de impusto</returns>
		[Cache.Cache]
		public Schema.GetTaxRateResult Get(Expression<Func<Schema.TaxRate, bool>> expression, Guid identityWorkID)
		{
			// No logic here; the adapter's result, null included, is returned unchanged.
			return clientAdapter.Get(expression, identityWorkID);
		}
		#endregion //Public Methods
	}
}
