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
	/// CompoundTaxBase Client
	/// </summary>
	public class CompoundTaxBaseClient : ICompoundTaxBaseClient
	{
		#region Private Members
		
		/// <summary>
		/// Set once in the constructor and never replaced; every call on this class goes to it.
		/// </summary>
		private ICompoundTaxBaseClient clientAdapter = null;
		
		#endregion
		#region Public Methods

		/// <summary>
		/// CompoundTaxBase Client constructor
		/// </summary>
		public CompoundTaxBaseClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
		{
			// The adapter kind defaults to Proxy, so a caller that passes only the header gets the
			// remote variant.
			clientAdapter = ClientAdapterFactory.GetInstance<ICompoundTaxBaseClient>(GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// CompoundTaxBase GenerateObject method
		/// </summary>
		public Schema.CompoundTaxBase GenerateCompoundTaxesObject()
		{
			// Each call gives a new instance with a fresh ID. Name is a fixed literal, so
			// generated objects differ only by ID.
			Schema.CompoundTaxBase compoundTaxBase = new Schema.CompoundTaxBase();
			compoundTaxBase.ID = Guid.NewGuid();
			compoundTaxBase.Name = "Ex62afe27394ba48";
			return compoundTaxBase;
		}

		/// <summary>
		/// Obtener los impuestos base dependiendo de los argumentos de busqueda
		/// </summary>
		/// <param name="serializedLamdaExpression">La expresion de los argumetnos de busqueda</param>
		/// <param name="identityWorkID">El id del usaurio que hace el request</param>
		/// <returns></returns>
		[Cache.Cache]
		public Schema.GetCompoundTaxBaseResult Get(string serializedLamdaExpression, Guid identityWorkID)
		{
			// No logic of its own; whatever the adapter returns, null included, reaches the caller
			// unchanged.
			return clientAdapter.Get(serializedLamdaExpression, identityWorkID);
		}
		#endregion //Public Methods
	}
}
