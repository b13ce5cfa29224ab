/*
 * Gives callers read access to NIFLevel records through one interface with three implementations.
 * NIFLevelClient gets an INIFLevelClient from ClientAdapterFactory and forwards every query to it.
 * NIFLevelClientInternal and NIFLevelClientLocal answer in process, each call creating a
 * NIFLevelManager, running the query and disposing the manager. NIFLevelClientProxy posts the
 * request to the URI configured under NIFLevelService plus an endpoint name and reads back JSON.
 * Only Get builds its own GetNIFLevelParams from an expression and a work id; the other two calls
 * forward a params object supplied by the caller.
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
	public class NIFLevelClient : INIFLevelClient
	{
		/// <summary>
		/// Assigned only in the constructor, so the adapter kind chosen at construction is fixed
		/// for the object's lifetime.
		/// </summary>
		private INIFLevelClient clientAdapter = null;

		public NIFLevelClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// The factory receives this type, the header and the adapter kind, which defaults to
			// Local; all queries below go through the instance it returns.
			clientAdapter = ClientAdapterFactory.GetInstance<INIFLevelClient>(this.GetType(),authorizationHeader, clientadapter);
		}


		/// <summary>
		/// Returns a new, unsaved NIFLevel whose ID and CreationDate (UTC) are fresh on each call.
		/// Description, Name and Level are fixed literals, and StatusID is 1.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.NIFLevel GenerateNIFLevelObject()
		{
			QuabeTix.CommonEntities.Schema.NIFLevel NIFLevel = new QuabeTix.CommonEntities.Schema.NIFLevel();
			NIFLevel.ID = System.Guid.NewGuid();
			NIFLevel.CreationDate = System.DateTime.UtcNow;
			NIFLevel.Description = "Exb44a69ad84a44c18aa065c18b4c3603a";
			NIFLevel.Name = "Ex78e3258a01d54a9abfb082e91dbe34f4";
			NIFLevel.Level = "Exf182ef9a89d64da7a8caa29747f477b9";
			NIFLevel.StatusID = 1;
			return NIFLevel;
		}

		/// <summary>
		/// Carries the Cache attribute and otherwise returns the adapter's result unchanged,
		/// including a null.
		/// </summary>
		[Cache]
		public QuabeTix.CommonEntities.Schema.GetNIFLevelResult Get(System.Linq.Expressions.Expression<Func<QuabeTix.CommonEntities.Schema.NIFLevel, bool>> expression, System.Guid identityWorkID)
		{
			return clientAdapter.Get(expression, identityWorkID);
		}
	
		[Cache]
		public QuabeTix.CommonEntities.Schema.GetAllNIFLevelResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFLevelParams getAllParams)
		{
			return clientAdapter.GetAll(getAllParams);
		}

		[Cache]
		public QuabeTix.CommonEntities.Schema.GetByIdNIFLevelResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFLevelParams getByIdParams)
		{
			return clientAdapter.GetById(getByIdParams);
		}
	}

	/// <summary>
	/// Answers in process; its bodies match NIFLevelClientLocal exactly.
	/// </summary>
	public class NIFLevelClientInternal : INIFLevelClient
	{
		string _authorizationHeader = string.Empty;
		public NIFLevelClientInternal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
		}
	
		public QuabeTix.CommonEntities.Schema.GetNIFLevelResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.NIFLevel, bool>> expression, System.Guid identityWorkID)
		{
			// A manager is obtained from CreateInstance per call and disposed on leaving the
			// block, whether Get returns or throws. The returned result outlives the manager, so
			// it must not depend on it.
			using (LanvoDor.CommonEntities.Core.NIFLevelManager manager = LanvoDor.CommonEntities.Core.NIFLevelManager.CreateInstance)
			{
				// The expression and work id travel to the manager inside this params object, not
				// as separate arguments.
				QuabeTix.CommonEntities.Schema.GetNIFLevelParams getParams = new QuabeTix.CommonEntities.Schema.GetNIFLevelParams();
				getParams.Expression = expression;
				getParams.IdentityWorkID = identityWorkID;
				QuabeTix.CommonEntities.Schema.GetNIFLevelResult getParamsResult = manager.Get(getParams);
				return getParamsResult;
			}
		}


		/// <summary>
		/// getAllParams reaches the manager unchanged; no null check happens here.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.GetAllNIFLevelResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFLevelParams getAllParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFLevelManager manager = LanvoDor.CommonEntities.Core.NIFLevelManager.CreateInstance)
			{
				return manager.GetAll(getAllParams);
			}
		}

		public QuabeTix.CommonEntities.Schema.GetByIdNIFLevelResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFLevelParams getByIdParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFLevelManager manager = LanvoDor.CommonEntities.Core.NIFLevelManager.CreateInstance)
			{
				return manager.GetById(getByIdParams);
			}
		}
	}

	public class NIFLevelClientLocal : INIFLevelClient
	{
		string _authorizationHeader = string.Empty;
		public NIFLevelClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
		}
	
		public QuabeTix.CommonEntities.Schema.GetNIFLevelResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.NIFLevel, bool>> expression, System.Guid identityWorkID)
		{
			using (LanvoDor.CommonEntities.Core.NIFLevelManager manager = LanvoDor.CommonEntities.Core.NIFLevelManager.CreateInstance)
			{
				QuabeTix.CommonEntities.Schema.GetNIFLevelParams getParams = new QuabeTix.CommonEntities.Schema.GetNIFLevelParams();
				getParams.Expression = expression;
				getParams.IdentityWorkID = identityWorkID;
				QuabeTix.CommonEntities.Schema.GetNIFLevelResult getParamsResult = manager.Get(getParams);
				return getParamsResult;
			}
		}
		public QuabeTix.CommonEntities.Schema.GetAllNIFLevelResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFLevelParams getAllParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFLevelManager manager = LanvoDor.CommonEntities.Core.NIFLevelManager.CreateInstance)
			{
				return manager.GetAll(getAllParams);
			}
		}

		public QuabeTix.CommonEntities.Schema.GetByIdNIFLevelResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFLevelParams getByIdParams)
		{
			using (LanvoDor.CommonEntities.Core.NIFLevelManager manager = LanvoDor.CommonEntities.Core.NIFLevelManager.CreateInstance)
			{
				return manager.GetById(getByIdParams);
			}
		}
	}

	/// <summary>
	/// Sends each query to a REST service. The request carries the stored header, the service URI
	/// with an endpoint name appended, a new Guid per call and the params object; a non-empty JSON
	/// reply is deserialized into the result type.
	/// </summary>
	public class NIFLevelClientProxy : INIFLevelClient
	{
		private const string FINDENDPOINT = "Get";
		private const string FINDALLENDPOINT = "GetAll";

		private const string FINDBYIDENDPOINT = "GetById";
		string _authorizationHeader = string.Empty;
		/// <summary>
		/// Filled from the NIFLevelService setting once, in the constructor; all three calls build
		/// their URIs from this value.
		/// </summary>
		string serviceUri = null;
		public NIFLevelClientProxy(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
			serviceUri = ConfigManager.GetValue("NIFLevelService");

		}

		public QuabeTix.CommonEntities.Schema.GetNIFLevelResult Get(System.Linq.Expressions.Expression<System.Func<QuabeTix.CommonEntities.Schema.NIFLevel, bool>> expression, System.Guid identityWorkID)
		{
			QuabeTix.CommonEntities.Schema.GetNIFLevelParams getNIFLevelParams = new GetNIFLevelParams();
			getNIFLevelParams.Expression = expression;
			getNIFLevelParams.IdentityWorkID = identityWorkID;

			// The endpoint name is concatenated straight onto serviceUri. For example, "levels/" +
			// "Get" gives "levels/Get", but "levels" + "Get" gives "levelsGet". A null setting
			// leaves the relative string "Get", which new Uri rejects.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getNIFLevelParams);
			var json = ServiceHelper.CallRestService(callServiceParams);
			// An empty or null reply yields null, not an exception, so callers need a null check.
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetNIFLevelResult>(json);
			}
			else return null;
		}


		public QuabeTix.CommonEntities.Schema.GetAllNIFLevelResult GetAll(QuabeTix.CommonEntities.Schema.GetAllNIFLevelParams getAllParams)
		{
			// Same flow as Get, but getAllParams is serialized as received.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDALLENDPOINT), Guid.NewGuid(), getAllParams);
			var json = ServiceHelper.CallRestService(callServiceParams);
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetAllNIFLevelResult>(json);
			}
			else return null;
		}

		public QuabeTix.CommonEntities.Schema.GetByIdNIFLevelResult GetById(QuabeTix.CommonEntities.Schema.GetByIdNIFLevelParams getByIdParams)
		{
			// The by-id request is built the same way; only the endpoint name and the result type
			// change.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDBYIDENDPOINT), Guid.NewGuid(), getByIdParams);
			var json = ServiceHelper.CallRestService(callServiceParams);
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetByIdNIFLevelResult>(json);
			}
			else return null;
		}
	}

}
