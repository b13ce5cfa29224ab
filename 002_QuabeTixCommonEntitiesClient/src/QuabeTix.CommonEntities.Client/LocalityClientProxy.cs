/*
 * Fetches localities from a remote REST service configured under LocalityService. Each call
 * concatenates the base address with its endpoint name, packs the header, a new Guid and its
 * argument into CallServiceParams, and calls ServiceHelper.CallRestService. A non-empty reply is
 * deserialized; an empty reply gives null.
 */
using System;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
	public class LocalityClientProxy : ILocalityClient
	{
		#region Declarations

		private const string FINDENDPOINT = "Get";
		private const string GETALLENDPOINT = "GetAll";
		private const string GETBYIDENDPOINT = "GetByID";

		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// Plain concatenation needs the configured base to end with a separator. A base ending in
		/// '/' plus 'GetByID' gives '/GetByID', while a base without it merges the name into its
		/// last segment.
		/// </summary>
		string serviceUri = null;
		#endregion
		#region Constructor
		public LocalityClientProxy(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
			serviceUri = ConfigManager.GetValue("LocalityService");
		}
		#endregion Constructor
		#region Public Methods
		public GetLocalityResult Get(Expression<Func<Locality, bool>> predicate, Guid identityWorkID)
		{
			var v_getParams = new GetLocalityParams();
			v_getParams.predicate = predicate;
			v_getParams.IdentityWorkID = identityWorkID;
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), v_getParams);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<GetLocalityResult>(v_jsonResult);
			}

			return null;

		}

		public GetLocalityResult GetAll()
		{
			// GetAll sends null as the payload.
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), null);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<GetLocalityResult>(v_jsonResult);
			}

			return null;
		}

		public Locality GetByID(string code)
		{
			// The code string is sent as the payload, and the reply is read as one Locality.
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<Locality>(v_jsonResult);
			}

			return null;
		}

		#endregion Public Methods
		
	}
}
