/*
 * Runs locality queries in process against the LocalityManager singleton, fetching Instance on
 * each call and returning the manager's result as is.
 */
using System;
using LanvoDor.Common.Library.Public;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
	public class LocalityClientLocal : ILocalityClient
	{

		/// <summary>
		/// Stored, but no method here passes it to the manager.
		/// </summary>
		private string _authorizationHeader = string.Empty;

		public LocalityClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
		}

		public GetLocalityResult Get(Expression<Func<Locality, bool>> predicate, Guid identityWorkID)
		{
			var manager = LocalityManager.Instance;
			// Get alone builds a GetLocalityParams from the predicate and identity work ID.
			var getParams = new GetLocalityParams();
			getParams.predicate = predicate;
			getParams.IdentityWorkID = identityWorkID;
			var result = manager.Get(getParams);
			return result;
		}

		public GetLocalityResult GetAll()
		{
			var manager = LocalityManager.Instance;
			var result = manager.GetAll();
			return result;
		}

		public Locality GetByID(string code)
		{
			var manager = LocalityManager.Instance;
			var result = manager.GetByID(code);
			return result;
		}
		
	}
}
