/*
 * Gives callers read access to PaymentMethod records. PaymentMethodClient gets an
 * IPaymentMethodClient from ClientAdapterFactory and forwards Get, GetAll and GetByID to it
 * unchanged. PaymentMethodClientLocal answers each call through PaymentMethodManager.Instance; for
 * Get, it first wraps the predicate and work id in a GetPaymentMethodParams object.
 */
using Cache;
using System;
using System.Linq.Expressions;
using Serialize.Linq.Extensions;


using LanvoDor.Common.Proxy;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using LanvoDor.CommonEntities.Schema;
using LanvoDor.CommonEntities.Core;

namespace QuabeTix.CommonEntities.Client
{
    public class PaymentMethodClient : IPaymentMethodClient
    {
		/// <summary>
		/// Assigned once in the constructor, so the adapter stays the same for this object's
		/// lifetime.
		/// </summary>
		private IPaymentMethodClient clientAdapter = null;

		public PaymentMethodClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// Passes this type, the header and the adapter kind (Local when omitted) to the
			// factory; its result handles every query below.
			clientAdapter = ClientAdapterFactory.GetInstance<IPaymentMethodClient>(this.GetType(), authorizationHeader, clientadapter);
		}


	
		/// <summary>
		/// Builds a new, unsaved PaymentMethod with a fresh ID, Code "Ex" and one literal used for
		/// both Description and Name; other properties keep their defaults.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.PaymentMethod GeneratePaymentMethodObject()
		{
			QuabeTix.CommonEntities.Schema.PaymentMethod PaymentMethod = new QuabeTix.CommonEntities.Schema.PaymentMethod();
			
			PaymentMethod.ID = System.Guid.NewGuid();
			PaymentMethod.Code = "Ex";
			PaymentMethod.Description = "Ex69553d0d312d47e5ac74ca24979a5a25";
			PaymentMethod.Name = "Ex69553d0d312d47e5ac74ca24979a5a25";
			return PaymentMethod;
		}

		/// <summary>
		/// Only the Cache attribute sits on top of the adapter call; the result is returned
		/// unchanged.
		/// </summary>
		[Cache]
		public QuabeTix.CommonEntities.Schema.GetPaymentMethodResult Get(System.Linq.Expressions.Expression<Func<QuabeTix.CommonEntities.Schema.PaymentMethod, bool>> predicate, System.Guid identityWorkID)
		{
			return clientAdapter.Get(predicate, identityWorkID);
		}

		[Cache]
		public QuabeTix.CommonEntities.Schema.GetPaymentMethodResult GetAll()
		{
			return clientAdapter.GetAll();
		}

		[Cache]
		public QuabeTix.CommonEntities.Schema.PaymentMethod GetByID(string code)
		{
			return clientAdapter.GetByID(code);
		}

	}

	public class PaymentMethodClientLocal : IPaymentMethodClient
    {
		string _authorizationHeader = string.Empty;
		public PaymentMethodClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }


        public QuabeTix.CommonEntities.Schema.GetPaymentMethodResult Get(System.Linq.Expressions.Expression<Func<QuabeTix.CommonEntities.Schema.PaymentMethod, bool>> predicate, System.Guid identityWorkID)
        {

			// The manager is taken from the Instance property and is not disposed after the call.
			QuabeTix.CommonEntities.Core.PaymentMethodManager manager = QuabeTix.CommonEntities.Core.PaymentMethodManager.Instance;
				QuabeTix.CommonEntities.Schema.GetPaymentMethodParams getParams = new QuabeTix.CommonEntities.Schema.GetPaymentMethodParams();
				getParams.predicate = predicate;
				getParams.IdentityWorkID = identityWorkID;
				QuabeTix.CommonEntities.Schema.GetPaymentMethodResult getParamsResult = manager.Get(getParams);
				return getParamsResult;
			
		}

		/// <summary>
		/// Asks the manager for every record; no filter or params object is involved.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.GetPaymentMethodResult GetAll()
		{
			QuabeTix.CommonEntities.Core.PaymentMethodManager manager = QuabeTix.CommonEntities.Core.PaymentMethodManager.Instance;
			QuabeTix.CommonEntities.Schema.GetPaymentMethodResult getAllResult = manager.GetAll();
			return getAllResult;

		}

		/// <summary>
		/// Looks up by the string code and returns the manager's PaymentForm-style single object,
		/// or whatever the manager yields when nothing matches.
		/// </summary>
		public QuabeTix.CommonEntities.Schema.PaymentMethod GetByID(string code)
		{
			QuabeTix.CommonEntities.Core.PaymentMethodManager manager = QuabeTix.CommonEntities.Core.PaymentMethodManager.Instance;
			QuabeTix.CommonEntities.Schema.PaymentMethod PaymentMethod = manager.GetByID(code);
			return PaymentMethod;
		}

	}
}
