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
	/// CompoundTaxesTaxRate Client
	/// </summary>
	public class CompoundTaxesTaxRateClient : ICompoundTaxesTaxRateClient
	{
		#region Private Members
		
		/// <summary>
		/// Set once in the constructor; every call on this class goes to it.
		/// </summary>
		private ICompoundTaxesTaxRateClient clientAdapter = null;
		
		#endregion
		#region Public Methods
		/// <summary>
		/// CompoundTaxesTaxRate Client constructor
		/// </summary>
		public CompoundTaxesTaxRateClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
		{
			// The adapter kind defaults to Proxy, so a caller that passes only the header gets the
			// remote variant.
			clientAdapter = ClientAdapterFactory.GetInstance<ICompoundTaxesTaxRateClient>(GetType(), authorizationHeader, clientadapter);
		}
		/// <summary>
		/// CompoundTaxesTaxRate GenerateObject method
		/// </summary>
		public Schema.CompoundTaxesTaxRate GenerateCompoundTaxesTaxRateObject()
		{
			// Only ID is filled in; all other properties keep their default values.
			Schema.CompoundTaxesTaxRate compoundTaxesTaxRate = new Schema.CompoundTaxesTaxRate();
			
			// A new Guid on every call, so two generated objects never share an ID.
			compoundTaxesTaxRate.ID = Guid.NewGuid();
			
			return compoundTaxesTaxRate;
		}

		/// <summary>
		/// Obtener los impuestos base dependiendo de los argumentos de busqueda
		/// </summary>
		/// <param name="serializedLamdaExpression">La expresion de los argumetnos de busqueda</param>
		/// <param name="identityWorkID">El id del usaurio que hace el request</param>
		/// <returns></returns>
		[Cache.Cache]
		public Schema.GetCompoundTaxesTaxRateResult Get(string serializedLamdaExpression, Guid identityWorkID)
		{
			// No logic of its own; the adapter's result, null included, reaches the caller
			// unchanged.
			return clientAdapter.Get(serializedLamdaExpression, identityWorkID);
		}
		#endregion //Public Methods
	}
}
