/*
 * Runs fiscal product and service queries against a remote REST service and turns the JSON replies
 * into schema objects. The constructor reads the base address from configuration once. Each method
 * appends its endpoint name to that address, bundles the authorization header, a new Guid and its
 * argument into CallServiceParams, calls ServiceHelper.CallRestService and deserializes a
 * non-empty reply. An empty or null reply becomes a null result instead of an error.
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
	public class FiscalProductServiceClientProxy : IFiscalProductServiceClient
	{
		#region Declarations

		/// <summary>
		/// Endpoint names are appended verbatim to serviceUri, so changing one changes the request
		/// address.
		/// </summary>
		private const string FINDENDPOINT = "Get";
		private const string GETALLENDPOINT = "GetAll";
		private const string GETBYIDENDPOINT = "GetByID";
		private const string FINDBYPARENTENDPOINT = "GetByParent";
		private const string FINDBYDESCRIPTIONENDPOINT = "GetByDescriptionOrCode";
		private const string FINDGROUPSENDPOINT = "GetGroups";

		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// Base address read from the FiscalProductServiceService setting. Because the address is
		/// built by plain string concatenation, the separator must come from the setting: a base
		/// ending in '/api/' plus 'GetAll' gives '/api/GetAll', while a base ending in '/api' gives
		/// '/apiGetAll'.
		/// </summary>
		string serviceUri = null;
		#endregion
		#region Constructor
		public FiscalProductServiceClientProxy(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
			serviceUri = ConfigManager.GetValue("FiscalProductServiceService");
		}
		#endregion Constructor
		#region Public Methods
		public GetFiscalProductServiceResult Get(Expression<Func<FiscalProductService, bool>> predicate, Guid identityWorkID)
		{
			var v_getParams = new GetFiscalProductServiceParams();
			v_getParams.predicate = predicate;
			v_getParams.IdentityWorkID = identityWorkID;
			// A fresh Guid is generated for each request, so two identical calls never share that
			// value.
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), v_getParams);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			// An empty or null reply yields null rather than an exception, so callers need a null
			// check.
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<GetFiscalProductServiceResult>(v_jsonResult);
			}

			return null;

		}

		public GetFiscalProductServiceResult GetAll()
		{
			// GetAll has no argument, so null goes as the request payload.
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), null);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<GetFiscalProductServiceResult>(v_jsonResult);
			}

			return null;
		}

		public FiscalProductService GetByID(string code)
		{
			// The code string itself is the payload, and the reply is read as a single
			// FiscalProductService rather than a result wrapper.
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<FiscalProductService>(v_jsonResult);
			}

			return null;
		}

		public GetFiscalProductServiceResult GetByParent(GetFiscalProductServiceByParentParams getParams)
		{
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDBYPARENTENDPOINT), Guid.NewGuid(), getParams);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<GetFiscalProductServiceResult>(v_jsonResult);
			}

			return null;
		}

		public GetTreeFiscalProductServiceResult GetByDescriptionOrCode(GetTreeFiscalProductServiceParams getParams)
		{
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDBYDESCRIPTIONENDPOINT), Guid.NewGuid(), getParams);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<GetTreeFiscalProductServiceResult>(v_jsonResult);
			}

			return null;
		}

		public GetGroupsFiscalProductServiceResult GetGroups(GetFiscalProductServiceByParentParams getParams)
		{
			var v_callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDGROUPSENDPOINT), Guid.NewGuid(), getParams);
			var v_jsonResult = ServiceHelper.CallRestService(v_callServiceParams);
			if (!string.IsNullOrEmpty(v_jsonResult))
			{
				return JsonSerializer.DeserializeObject<GetGroupsFiscalProductServiceResult>(v_jsonResult);
			}

			return null;
		}

		#endregion Public Methods

	}
}
