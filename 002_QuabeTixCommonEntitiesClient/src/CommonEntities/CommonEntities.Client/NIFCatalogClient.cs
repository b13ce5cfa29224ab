/*
 * Gives callers read access to NIFCatalog records through one interface with three interchangeable
 * implementations. NIFCatalogClient asks ClientAdapterFactory for an INIFCatalogClient and
 * forwards Get, GetAll and GetById to it unchanged. NIFCatalogClientInternal and
 * NIFCatalogClientLocal answer each call in process: they open a NIFCatalogManager, call the
 * matching method and dispose the manager. NIFCatalogClientProxy sends the same request objects to
 * a REST service and deserializes the JSON reply. In every implementation, Get first wraps the
 * expression and work id in a GetNIFCatalogParams object, while GetAll and GetById pass their
 * params object through as given.
 */
using Cache;
using System;
using Serialize.Linq.Extensions;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;
using LanvoDor.CommonEntities.Core;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonEntities.Client
{
	public class NIFCatalogClient : INIFCatalogClient
	{
		/// <summary>
		/// Set once in the constructor and never reassigned, so every call on this wrapper reaches
		/// the same adapter for the object's lifetime.
		/// </summary>
		private INIFCatalogClient clientAdapter = null;

		public NIFCatalogClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// Passes this type, the header and the adapter kind (Local when the caller omits it)
			// to the factory; the instance it returns serves all three query methods.
			clientAdapter = ClientAdapterFactory.GetInstance<INIFCatalogClient>(this.GetType(),authorizationHeader, clientadapter);
		}


		/// <summary>
		/// Builds an in-memory NIFCatalog with a fresh ID, the current UTC time, fixed literal text
		/// fields and StatusID 1. Nothing is stored or sent, and two calls differ only in ID and
		/// CreationDate.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.NIFCatalog GenerateNIFCatalogObject()
		{
			QuabeTix.CommonEntities.Schema.NIFCatalog NIFCatalog = new QuabeTix.CommonEntities.Schema.NIFCatalog();
			NIFCatalog.ID = System.Guid.NewGuid();
			NIFCatalog.CreationDate = System.DateTime.UtcNow;
			NIFCatalog.Description = "Ex587e1f9467a74d80aff509665e3414b9";
			NIFCatalog.Name = "Exac882cf5afe141dcbc10928d8be02d42";
			NIFCatalog.Code = "Ex63f6161a602848809a8ec9eecb5eedff";
			NIFCatalog.StatusID = 1;
			return NIFCatalog;
		}

		/// <summary>
		/// The only thing this method adds to the adapter call is the Cache attribute. The result,
		/// including a null from the proxy, is handed back exactly as the adapter returned it.
		/// </summary>
		[Cache]
		public QuabeTix.CommonEntities.Schema.GetNIFCatalogResult Get(System.Linq.Expressions.Expression<Func<QuabeTix.CommonEntities.Schema.NIFCatalog, bool>> expression, System.Guid identityWorkID)
		{
			return clientAdapter.Get(expression, identityWorkID);
		}
	
		[Cache]
		public QuabeTix.CommonEntities.Schema.GetAllNIFCatalogResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFCatalogParams getAllParams)
		{
			return clientAdapter.GetAll(getAllParams);
		}

		[Cache]
		public QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogParams getByIdParams)
		{
			return clientAdapter.GetById(getByIdParams);
		}
	}

	/// <summary>
	/// Serves requests in process; its three method bodies are the same as those of
	/// NIFCatalogClientLocal.
	/// </summary>
	public class NIFCatalogClientInternal : INIFCatalogClient
	{
		string _authorizationHeader = string.Empty;
		public NIFCatalogClientInternal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
		}
	
		public QuabeTix.CommonEntities.Schema.GetNIFCatalogResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.NIFCatalog, bool>> expression, System.Guid identityWorkID)
		{
			// CreateInstance is read on each call, and the manager is disposed when the using
			// block ends, even if Get throws. The result is returned after disposal, so it must
			// not rely on the manager staying open.
			using (LanvoDor.CommonEntities.Core.NIFCatalogManager manager = LanvoDor.CommonEntities.Core.NIFCatalogManager.CreateInstance)
			{
				// The manager takes a params object rather than the raw expression, so the
				// expression and work id are placed into one here.
				QuabeTix.CommonEntities.Schema.GetNIFCatalogParams getParams = new QuabeTix.CommonEntities.Schema.GetNIFCatalogParams();
				getParams.Expression = expression;
				getParams.IdentityWorkID = identityWorkID;
				QuabeTix.CommonEntities.Schema.GetNIFCatalogResult getParamsResult = manager.Get(getParams);
				return getParamsResult;
			}
		}


		/// <summary>
		/// getAllParams goes to the manager as received; a null value is not checked at this level.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.GetAllNIFCatalogResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFCatalogParams getAllParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFCatalogManager manager = LanvoDor.CommonEntities.Core.NIFCatalogManager.CreateInstance)
			{
				return manager.GetAll(getAllParams);
			}
		}

		public QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogParams getByIdParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFCatalogManager manager = LanvoDor.CommonEntities.Core.NIFCatalogManager.CreateInstance)
			{
				return manager.GetById(getByIdParams);
			}
		}
	}

	public class NIFCatalogClientLocal : INIFCatalogClient
	{
		string _authorizationHeader = string.Empty;
		public NIFCatalogClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
		}
	
		public QuabeTix.CommonEntities.Schema.GetNIFCatalogResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.NIFCatalog, bool>> expression, System.Guid identityWorkID)
		{
			using (LanvoDor.CommonEntities.Core.NIFCatalogManager manager = LanvoDor.CommonEntities.Core.NIFCatalogManager.CreateInstance)
			{
				QuabeTix.CommonEntities.Schema.GetNIFCatalogParams getParams = new QuabeTix.CommonEntities.Schema.GetNIFCatalogParams();
				getParams.Expression = expression;
				getParams.IdentityWorkID = identityWorkID;
				QuabeTix.CommonEntities.Schema.GetNIFCatalogResult getParamsResult = manager.Get(getParams);
				return getParamsResult;
			}
		}
		public QuabeTix.CommonEntities.Schema.GetAllNIFCatalogResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFCatalogParams getAllParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFCatalogManager manager = LanvoDor.CommonEntities.Core.NIFCatalogManager.CreateInstance)
			{
				return manager.GetAll(getAllParams);
			}
		}

		public QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogParams getByIdParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFCatalogManager manager = LanvoDor.CommonEntities.Core.NIFCatalogManager.CreateInstance)
			{
				return manager.GetById(getByIdParams);
			}
		}
	}

	/// <summary>
	/// Carries the three calls over HTTP. Each builds a CallServiceParams from the stored header,
	/// the base URI plus the endpoint name, a new Guid and the request object, then turns a
	/// non-empty reply into the result type.
	/// </summary>
	public class NIFCatalogClientProxy : INIFCatalogClient
	{
		private const string FINDENDPOINT = "Get";
		private const string FINDALLENDPOINT = "GetAll";

		private const string FINDBYIDENDPOINT = "GetById";
		string _authorizationHeader = string.Empty;
		/// <summary>
		/// Read once from the NIFCatalogService setting in the constructor; this instance keeps
		/// that value for all later calls.
		/// </summary>
		string serviceUri = null;
		public NIFCatalogClientProxy(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
			serviceUri = ConfigManager.GetValue("NIFCatalogService");

		}

		public QuabeTix.CommonEntities.Schema.GetNIFCatalogResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.NIFCatalog, bool>> expression, System.Guid identityWorkID)
		{
			QuabeTix.CommonEntities.Schema.GetNIFCatalogParams getNIFCatalogParams = new GetNIFCatalogParams();
			getNIFCatalogParams.Expression = expression;
			getNIFCatalogParams.IdentityWorkID = identityWorkID;

			// The endpoint name is joined by plain string concatenation, so the setting must end
			// with its separator. A base ending in "catalog/" gives "catalog/Get", while one
			// without the slash gives "catalogGet". If the setting is null, the string is just
			// "Get", and the Uri constructor rejects it as not absolute.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getNIFCatalogParams);
			var json = ServiceHelper.CallRestService(callServiceParams);
			// A null or empty reply returns null instead of being deserialized, so callers of the
			// proxy must check for null.
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetNIFCatalogResult>(json);
			}
			else return null;
		}


		public QuabeTix.CommonEntities.Schema.GetAllNIFCatalogResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFCatalogParams getAllParams)
		{
			// Same call shape as Get, except that getAllParams is sent as given, without a wrapper
			// object.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDALLENDPOINT), Guid.NewGuid(), getAllParams);
			var json = ServiceHelper.CallRestService(callServiceParams);
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetAllNIFCatalogResult>(json);
			}
			else return null;
		}

		public QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogParams getByIdParams)
		{
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDBYIDENDPOINT), Guid.NewGuid(), getByIdParams);
			var json = ServiceHelper.CallRestService(callServiceParams);
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetByIdNIFCatalogResult>(json);
			}
			else return null;
		}
	}

}
