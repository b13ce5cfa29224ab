/*
 * Answers invoice purpose queries in process through the InvoicePurposeManager singleton, reading
 * Instance again on every call and returning whatever the manager gives.
 */
using System;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
	public class InvoicePurposeClientLocal : IInvoicePurposeClient
	{

		/// <summary>
		/// Kept from the constructor but never handed to the manager.
		/// </summary>
		private string _authorizationHeader = string.Empty;

		public InvoicePurposeClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
		}

		public GetInvoicePurposeResult Get(Expression<Func<InvoicePurpose, bool>> predicate, Guid identityWorkID)
		{
			var manager = InvoicePurposeManager.Instance;
			// Only Get wraps its inputs, copying the predicate and identity work ID into
			// GetInvoicePurposeParams.
			var getParams = new GetInvoicePurposeParams();
			getParams.predicate = predicate;
			getParams.IdentityWorkID = identityWorkID;
			var result = manager.Get(getParams);
			return result;
		}

		public GetInvoicePurposeResult GetAll()
		{
			var manager = InvoicePurposeManager.Instance;
			var result = manager.GetAll();
			return result;
		}

		public InvoicePurpose GetByID(string code)
		{
			var manager = InvoicePurposeManager.Instance;
			var result = manager.GetByID(code);
			return result;
		}
		
	}
}
