/*
 * Provides a single entry point for locality lookups and forwards each query to an adapter from
 * ClientAdapterFactory. Unlike the fiscal product and invoice purpose clients, this one defaults
 * to the Local adapter kind, so queries run in process unless Proxy is passed.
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
	public class LocalityClient : ILocalityClient
	{

		private ILocalityClient clientAdapter = null;

		public LocalityClient(string authorizationHeader,
			ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local) {
			clientAdapter =
				ClientAdapterFactory.GetInstance<ILocalityClient>(
					this.GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// Builds an in-memory sample locality with a fresh random ID and fixed placeholder codes
		/// and names; no adapter call is made.
		/// </summary>
		public Locality GenerateLocalityObject()
		{
			return new Locality()
			{
				ID = Guid.NewGuid(),
				Code = "Ex",
				CodeState = "Exb",
				Description = "Ex69553d0d312d47e5ac74ca24979a5a25",
				Name = "Ex69553d0d312d47e5ac74ca24979a5a25",
			};
		}

		#region Interface methods

		[Cache.Cache]
		public GetLocalityResult Get(Expression<Func<Locality, bool>> predicate, Guid identityWorkID)
		{
			return clientAdapter.Get(predicate, identityWorkID);
		}

		[Cache.Cache]
		public GetLocalityResult GetAll()
		{
			return clientAdapter.GetAll();
		}

		[Cache.Cache]
		public Locality GetByID(string code)
		{
			return clientAdapter.GetByID(code);
		}

		#endregion

	}
}
