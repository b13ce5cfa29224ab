/*
 * Gives callers a single entry point for invoice purpose lookups. Each query goes to an adapter
 * picked in the constructor through ClientAdapterFactory, with Proxy as the default kind. The
 * three query methods carry the Cache attribute and return the adapter's result unchanged.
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
	public class InvoicePurposeClient : IInvoicePurposeClient
	{

		private IInvoicePurposeClient clientAdapter = null;

		public InvoicePurposeClient(string authorizationHeader,
			ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy) {
			clientAdapter =
				ClientAdapterFactory.GetInstance<IInvoicePurposeClient>(
					this.GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// Builds an in-memory sample with only a fresh random ID set; every other property keeps
		/// its default.
		/// </summary>
		public InvoicePurpose GenerateInvoicePurposeObject()
		{
			return new InvoicePurpose()
			{
				ID = Guid.NewGuid(),
			};
		}

		#region Interface methods

		[Cache.Cache]
		public GetInvoicePurposeResult Get(Expression<Func<InvoicePurpose, bool>> predicate, Guid identityWorkID)
		{
			return clientAdapter.Get(predicate, identityWorkID);
		}

		[Cache.Cache]
		public GetInvoicePurposeResult GetAll()
		{
			return clientAdapter.GetAll();
		}

		[Cache.Cache]
		public InvoicePurpose GetByID(string code)
		{
			return clientAdapter.GetByID(code);
		}

		#endregion

	}
}
