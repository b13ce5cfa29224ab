/*
 * Sends address operations to a remote REST service whose base address comes from the
 * "AddressService" config entry. Create and Update post the caller's own parameter objects as they
 * are, while Get and Delete first build GetAddressParams and DeleteAddressParams from their
 * arguments. Every reply is a JSON string deserialized into the matching result type, and an empty
 * or null reply is returned as null instead of raising an error.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public class BaseAddressClientProxy : IBaseAddressClient
    {
        #region Constantes

        /// <summary>
        /// Appended to serviceUri by plain concatenation, so the configured value must already end
        /// with its own separator.
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        private const string DELETEENDPOINT = "Delete";

        #endregion

        #region Propiedades

        //Se utilizará para agregar el header de autorización (jwt) en el proxy.
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// If the config lookup gives null, each call builds a string from the endpoint name alone
        /// and new Uri throws because it is not absolute.
        /// </summary>
        private string serviceUri = null;

        #endregion

        #region Constructor

        public BaseAddressClientProxy(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
            // Read once per instance at construction; the header is also fixed here for every
            // later call.
            this.serviceUri = ConfigManager.GetValue("AddressService");
        }

        #endregion

        #region Métodos Heredados

        public CreateAddressResult Create(CreateAddressParams toCreate)
        {
            // The caller's CreateAddressParams is sent as given, with nothing added, as a
            // one-element array; a new Guid is made per request.
            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + CREATEENDPOINT), Guid.NewGuid(), new object[] { toCreate });
            string result = ServiceHelper.CallRestService(callServices);

            // A null or empty body gives null; a malformed non-empty body is left to the
            // deserializer to fail on.
            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<CreateAddressResult>(result);
            else
                return null;
        }

        public UpdateAddressResult Update(UpdateAddressParams toUpdate)
        {
            // Same path as Create: the caller's UpdateAddressParams is posted unchanged to the
            // update route.
            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + UPDATEENDPOINT), Guid.NewGuid(), new object[] { toUpdate });
            string result = ServiceHelper.CallRestService(callServices);

            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<UpdateAddressResult>(result);
            else
                return null;
        }

        public GetAddressResult Get(Expression<Func<BaseAddress, bool>> expression, Guid identityWorkID)
        {
            GetAddressParams getParams = new GetAddressParams();
            // The filter stays an expression tree inside GetAddressParams, so it must be one the
            // transport can carry.
            getParams.Expression = expression;
            getParams.IdentityWorkID = identityWorkID;

            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + FINDENDPOINT), Guid.NewGuid(), new object[] { getParams });
            string result = ServiceHelper.CallRestService(callServices);

            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<GetAddressResult>(result);
            else
                return null;
        }

        public DeleteAddressResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            DeleteAddressParams deleteParams = new DeleteAddressParams();
            // The id list is sent as AddressIds; an empty list is still posted.
            deleteParams.AddressIds = toDelete;
            deleteParams.IdentityWorkID = identityWorkID;

            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + DELETEENDPOINT), Guid.NewGuid(), new object[] { deleteParams });
            string result = ServiceHelper.CallRestService(callServices);

            // As in the other methods, an empty reply becomes null rather than an empty
            // DeleteAddressResult.
            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<DeleteAddressResult>(result);
            else
                return null;
        }
        #endregion
    }
}
