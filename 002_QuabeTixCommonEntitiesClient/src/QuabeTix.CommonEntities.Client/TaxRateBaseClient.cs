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
	/// TaxRateBase Client
	/// </summary>
	public class TaxRateBaseClient : ITaxRateBaseClient
	{
		#region Private Members
		
		/// <summary>
		/// Set once in the constructor; both Get and GetByTaxCodeAndTaxType go to it.
		/// </summary>
		private ITaxRateBaseClient clientAdapter = null;
		
		#endregion
		#region Public Methods

		/// <summary>
		/// TaxRateBase Client constructor
		/// </summary>
		public TaxRateBaseClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
		{
			// Defaults to Proxy, so a caller passing only the header gets the remote variant.
			clientAdapter = ClientAdapterFactory.GetInstance<ITaxRateBaseClient>(GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// TaxRateBase GenerateObject method
		/// </summary>
		public Schema.TaxRateBase GenerateTaxRateBaseObject()
		{
			// Each call gives a new ID; Description is a fixed literal, so generated objects
			// differ only by ID.
			Schema.TaxRateBase taxRateBase = new Schema.TaxRateBase();
			taxRateBase.ID = Guid.NewGuid();
			taxRateBase.Description = "Ex62afe2739";
			return taxRateBase;
		}

		/// <summary>
		/// Obtener la taxratebase a partir de la expresi칩n solicitada
		/// </summary>
		/// <param name="expression">La expresion con loq ue se desea filtrar</param>
		/// <param name="identityWorkID">El id del usuario que hace el request</param>
		/// <returns>Retorna la taxratebase </returns>
		[Cache.Cache]
		public Schema.GetTaxRateBaseResult Get(Expression<Func<Schema.TaxRateBase, bool>> expression, Guid identityWorkID)
		{
			// The adapter's result, null included, is returned unchanged.
			return clientAdapter.Get(expression, identityWorkID);
		}

		/// <summary>
		/// Obtiene una taxratebase obtener en base al codigo y al tipo de impuesto
		/// </summary>
		/// <param name="arguments">Los argumentos de busqueda</param>
		/// <returns>Retorna la taxratebase </returns>
		[Cache.Cache]
		public Schema.GetTaxRateBaseResult GetByTaxCodeAndTaxType(Schema.GetByTaxCodeAndTaxTypeParams arguments)
		{
			// The arguments object is forwarded as given; null or incomplete arguments are not
			// checked here.
			return clientAdapter.GetByTaxCodeAndTaxType(arguments);
		}
		#endregion //Public Methods
	}
}
