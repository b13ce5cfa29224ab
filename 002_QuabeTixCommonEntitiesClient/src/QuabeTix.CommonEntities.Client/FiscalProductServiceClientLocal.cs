/*
 * Answers fiscal product and service queries in process by calling the FiscalProductServiceManager
 * singleton directly, with no HTTP round trip. Each method reads Instance anew and returns the
 * manager's result as is, so any null or exception comes straight from the manager.
 */
using System;
using LanvoDor.Common.Library.Public;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
	public class FiscalProductServiceClientLocal : IFiscalProductServiceClient
	{

		/// <summary>
		/// Stored from the constructor; none of the query methods pass it to the manager.
		/// </summary>
		private string _authorizationHeader = string.Empty;

		public FiscalProductServiceClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
		}

		public GetFiscalProductServiceResult Get(Expression<Func<FiscalProductService, bool>> predicate, Guid identityWorkID)
		{
			var manager = FiscalProductServiceManager.Instance;
			// Get is the only method that builds a params object: it copies the predicate and
			// identity work ID into GetFiscalProductServiceParams before the call, while the
			// others pass their argument straight through.
			var getParams = new GetFiscalProductServiceParams();
			getParams.predicate = predicate;
			getParams.IdentityWorkID = identityWorkID;
			var result = manager.Get(getParams);
			return result;
		}

		public GetFiscalProductServiceResult GetAll()
		{
			var manager = FiscalProductServiceManager.Instance;
			var result = manager.GetAll();
			return result;
		}

		public FiscalProductService GetByID(string code)
		{
			var manager = FiscalProductServiceManager.Instance;
			var result = manager.GetByID(code);
			return result;
		}

		public GetFiscalProductServiceResult GetByParent(GetFiscalProductServiceByParentParams getParams)
		{
			var manager = FiscalProductServiceManager.Instance;
			var result = manager.GetByParent(getParams);
			return result;
		}

		public GetTreeFiscalProductServiceResult GetByDescriptionOrCode(GetTreeFiscalProductServiceParams getParams)
		{
			var manager = FiscalProductServiceManager.Instance;
			var result = manager.GetByDescriptionOrCode(getParams);
			return result;
		}

		public GetGroupsFiscalProductServiceResult GetGroups(GetFiscalProductServiceByParentParams getParams)
		{
			var manager = FiscalProductServiceManager.Instance;
			var result = manager.GetGroups(getParams);
			return result;
		}
		
	}
}
