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
	/// Tax Client
	/// </summary>
	public class TaxClient : ITaxClient
	{
		#region Private Members
		
		/// <summary>
		/// Set once in the constructor; every call on this class goes to it.
		/// </summary>
		private ITaxClient clientAdapter = null;
		
		#endregion
		#region Public Methods

		/// <summary>
		/// Tax Client constructor
		/// </summary>
		public TaxClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
		{
			// The adapter kind defaults to Proxy, so passing only the header selects the remote
			// variant.
			clientAdapter = ClientAdapterFactory.GetInstance<ITaxClient>(GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// Tax GenerateObject method
		/// </summary>
		public Schema.Tax GenerateTaxObject()
		{
			// Each call gives a new instance with a fresh ID; Description is a fixed literal
			// shared by every generated object.
			Schema.Tax tax = new Schema.Tax();
			tax.ID = Guid.NewGuid();
			tax.Description = "Ex62afe2739";
			return tax;
		}

		/// <summary>
		/// Obtener impuesto en base a los parametros de busqueda
		/// </summary>
		/// <param name="expression">Los parametros de busqueda</param>
		/// <param name="identityWorkID">El id del usuario que esta haciendo el request</param>
		/// <returns>El impuesto requerido</returns>
		[Cache.Cache]
		public Schema.GetTaxResult Get(Expression<Func<Schema.Tax, bool>> expression, Guid identityWorkID)
		{
			// No logic here; the adapter's result, null included, is returned unchanged.
			return clientAdapter.Get(expression, identityWorkID);
		}
		#endregion //Public Methods
	}
}
