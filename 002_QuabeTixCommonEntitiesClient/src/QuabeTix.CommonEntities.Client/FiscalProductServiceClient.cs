/*
 * Gives callers one entry point for fiscal product and service lookups, and forwards every query
 * to an adapter chosen at construction. The constructor asks ClientAdapterFactory for an
 * IFiscalProductServiceClient, passing this type, the authorization header and the adapter kind,
 * which defaults to Proxy here. The six query methods carry the Cache attribute and return the
 * adapter's result unchanged.
 */
using System;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using Cache;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonEntities.Client
{
	public class FiscalProductServiceClient : IFiscalProductServiceClient
	{

		/// <summary>
		/// Set once in the constructor and read by every query method; no method checks it for
		/// null.
		/// </summary>
		private IFiscalProductServiceClient clientAdapter = null;

		public FiscalProductServiceClient(string authorizationHeader,
			ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy) {
			clientAdapter =
				ClientAdapterFactory.GetInstance<IFiscalProductServiceClient>(
					this.GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// Builds a sample record in memory with a fresh random ID and fixed text values; nothing
		/// is sent to the adapter.
		/// </summary>
		public FiscalProductService GenerateFiscalProductServiceObject()
		{
			return new FiscalProductService()
			{
				ID = Guid.NewGuid(),
				Name = "Ex62afe27394ba48",
				Description = "Ex62afe2739",
			};
		}

		#region Interface methods

		[Cache.Cache]
		public GetFiscalProductServiceResult Get(Expression<Func<FiscalProductService, bool>> predicate, Guid identityWorkID)
		{
			return clientAdapter.Get(predicate, identityWorkID);
		}

		[Cache.Cache]
		public GetFiscalProductServiceResult GetAll()
		{
			return clientAdapter.GetAll();
		}

		[Cache.Cache]
		public FiscalProductService GetByID(string code)
		{
			return clientAdapter.GetByID(code);
		}

		[Cache.Cache]
		public GetTreeFiscalProductServiceResult GetByDescriptionOrCode(GetTreeFiscalProductServiceParams getParams)
		{
			return clientAdapter.GetByDescriptionOrCode(getParams);
		}

		[Cache.Cache]
		public GetFiscalProductServiceResult GetByParent(GetFiscalProductServiceByParentParams getParams)
		{
			return clientAdapter.GetByParent(getParams);
		}

		[Cache.Cache]
		public GetGroupsFiscalProductServiceResult GetGroups(GetFiscalProductServiceByParentParams getParams)
		{
			return clientAdapter.GetGroups(getParams);
		}

		#endregion

	}
}
