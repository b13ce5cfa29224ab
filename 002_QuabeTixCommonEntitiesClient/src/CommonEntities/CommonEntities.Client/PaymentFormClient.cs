/*
 * Gives callers read access to PaymentForm records through one interface with two implementations
 * and a wrapper. PaymentFormClient obtains an IPaymentFormClient from ClientAdapterFactory and
 * forwards Get, GetAll and GetByID to it. PaymentFormClientLocal calls PaymentFormManager.Instance
 * directly, without a using block. PaymentFormClientProxy sends requests to the URI from the
 * PaymentFormService setting and deserializes JSON replies. In both implementations, only Get
 * takes an expression, and GetByID looks a record up by a string code and returns a bare
 * PaymentForm rather than a result wrapper.
 */
using Cache;
using System;
using System.Linq.Expressions;
using Serialize.Linq.Extensions;
using LanvoDor.CommonEntities.Core;
using LanvoDor.CommonEntities.Schema;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonEntities.Client
{
	public class PaymentFormClient : IPaymentFormClient
    {

		/// <summary>
		/// Set only by the constructor, so all calls use the adapter picked at construction.
		/// </summary>
		private IPaymentFormClient clientAdapter = null;

		public PaymentFormClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// Sends this type, the header and the adapter kind, Local by default, to the factory,
			// which supplies the adapter used below.
			clientAdapter = ClientAdapterFactory.GetInstance<IPaymentFormClient>(this.GetType(), authorizationHeader, clientadapter);
		}


	
		/// <summary>
		/// Returns a new, unsaved PaymentForm with a fresh ID, Code "Ex" and the same literal for
		/// Description and Name. No other property is set here, so the rest keep their defaults.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.PaymentForm GeneratePaymentFormObject()
		{
			QuabeTix.CommonEntities.Schema.PaymentForm PaymentForm = new QuabeTix.CommonEntities.Schema.PaymentForm();
			
			PaymentForm.ID = System.Guid.NewGuid();
			PaymentForm.Code = "Ex";
			PaymentForm.Description = "Ex69553d0d312d47e5ac74ca24979a5a25";
			PaymentForm.Name = "Ex69553d0d312d47e5ac74ca24979a5a25";
			return PaymentForm;
		}

		/// <summary>
		/// Adds only the Cache attribute; whatever the adapter returns, null included, passes
		/// straight back.
		/// </summary>
		[Cache]
		public QuabeTix.CommonEntities.Schema.GetPaymentFormResult Get(System.Linq.Expressions.Expression<Func<QuabeTix.CommonEntities.Schema.PaymentForm, bool>> predicate, System.Guid identityWorkID)
		{
			return clientAdapter.Get(predicate, identityWorkID);
		}

		[Cache]
		public QuabeTix.CommonEntities.Schema.GetPaymentFormResult GetAll()
		{
			return clientAdapter.GetAll();
		}

		[Cache]
		public QuabeTix.CommonEntities.Schema.PaymentForm GetByID(string code)
		{
			return clientAdapter.GetByID(code);
		}

	}

	public class PaymentFormClientLocal : IPaymentFormClient
    {
		string _authorizationHeader = string.Empty;
		public PaymentFormClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }


        public QuabeTix.CommonEntities.Schema.GetPaymentFormResult Get(System.Linq.Expressions.Expression<Func<QuabeTix.CommonEntities.Schema.PaymentForm, bool>> predicate, System.Guid identityWorkID)
        {

			// The manager comes from the Instance property and is not disposed here, unlike the
			// using pattern in the NIF clients.
			QuabeTix.CommonEntities.Core.PaymentFormManager manager = QuabeTix.CommonEntities.Core.PaymentFormManager.Instance;
				QuabeTix.CommonEntities.Schema.GetPaymentFormParams getParams = new QuabeTix.CommonEntities.Schema.GetPaymentFormParams();
				// The predicate and work id are handed to the manager inside one
				// GetPaymentFormParams object.
				getParams.predicate = predicate;
				getParams.IdentityWorkID = identityWorkID;
				QuabeTix.CommonEntities.Schema.GetPaymentFormResult getParamsResult = manager.Get(getParams);
				return getParamsResult;
			
		}

		public QuabeTix.CommonEntities.Schema.GetPaymentFormResult GetAll()
		{
			QuabeTix.CommonEntities.Core.PaymentFormManager manager = QuabeTix.CommonEntities.Core.PaymentFormManager.Instance;
			QuabeTix.CommonEntities.Schema.GetPaymentFormResult getAllResult = manager.GetAll();
			return getAllResult;

		}

		public QuabeTix.CommonEntities.Schema.PaymentForm GetByID(string code)
		{
			QuabeTix.CommonEntities.Core.PaymentFormManager manager = QuabeTix.CommonEntities.Core.PaymentFormManager.Instance;
			QuabeTix.CommonEntities.Schema.PaymentForm PaymentForm = manager.GetByID(code);
			return PaymentForm;
		}

	}

	/// <summary>
	/// Sends calls over HTTP with the stored header, a fresh Guid per request and the request
	/// payload, then turns a non-empty JSON reply into the return type.
	/// </summary>
	public class PaymentFormClientProxy : IPaymentFormClient
    {
		private const string FINDENDPOINT = "Get";
		private const string GETALLENDPOINT = "GetAll";
		private const string GETBYIDENDPOINT = "GetByID";
		string _authorizationHeader = string.Empty;
		string serviceUri = null;
		public PaymentFormClientProxy(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
			serviceUri = ConfigManager.GetValue("PaymentFormService");
		}

        public QuabeTix.CommonEntities.Schema.GetPaymentFormResult Get(System.Linq.Expressions.Expression<Func<QuabeTix.CommonEntities.Schema.PaymentForm, bool>> predicate, System.Guid identityWorkID)
        {
			QuabeTix.CommonEntities.Schema.GetPaymentFormParams getPaymentFormParams = new QuabeTix.CommonEntities.Schema.GetPaymentFormParams();
			getPaymentFormParams.predicate = predicate;
			getPaymentFormParams.IdentityWorkID = identityWorkID;

			// The endpoint name is appended by string concatenation, so the configured URI needs
			// its own trailing separator. If the setting is null, only "Get" remains, and the Uri
			// constructor throws.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getPaymentFormParams);

			var json = ServiceHelper.CallRestService(callServiceParams);
			// A null or empty reply gives null rather than a deserialization attempt.
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetPaymentFormResult>(json);
			}
			else return null;
		}

		public QuabeTix.CommonEntities.Schema.GetPaymentFormResult GetAll()
		{
			// GetAll has no parameters, so null is passed as the request payload.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), null);

			var json = ServiceHelper.CallRestService(callServiceParams);
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.GetPaymentFormResult>(json);
			}
			else return null;
		}

		public QuabeTix.CommonEntities.Schema.PaymentForm GetByID(string code)
		{
			// The raw code string is the payload here, and the reply is read as a single
			// PaymentForm, not as a result object.
			CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), code);

			var json = ServiceHelper.CallRestService(callServiceParams);
			if (!string.IsNullOrEmpty(json))
			{
				return JsonSerializer.DeserializeObject<QuabeTix.CommonEntities.Schema.PaymentForm>(json);
			}
			else return null;
		}

	}
}
