/*
 * Sends bank operations to a remote REST service whose base address is read from the "BankService"
 * config entry. Each supported method packs its arguments into the matching parameter object,
 * posts it with the stored authorization header to the base address plus an endpoint name, and
 * deserializes the JSON reply into the result type. A null or empty reply becomes a null result
 * rather than an error, so callers have to check for null. CreateBulk and UpdateImport throw, so
 * those two work only through BankClientLocal.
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
    public class BankClientProxy : IBankClient
    {
        #region Constantes

        /// <summary>
        /// Endpoint names are appended to serviceUri with no separator added, so a base ending in a
        /// slash plus "Create" yields the create route.
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        /// <summary>
        /// GetAll has its own route, distinct from Get, and takes paging instead of a filter
        /// expression.
        /// </summary>
        private const string FINDALLENDPOINT = "GetAll";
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

        public BankClientProxy(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
            this.serviceUri = ConfigManager.GetValue("BankService");
        }

        #endregion

        #region Métodos Heredados

        public CreateBankResult Create(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID)
        {
            CreateBankParams createParams = new CreateBankParams();
            createParams.Bank = toCreate;
            createParams.IdentityWorkID = identityWorkID;

            // The parameters travel as a one-element object array, a fresh Guid is generated for
            // each request, and the header captured at construction is used on every call.
            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + CREATEENDPOINT), Guid.NewGuid(), new object[] { createParams });
            string result = ServiceHelper.CallRestService(callServices);

            // A null or empty body yields null instead of an exception; errors while deserializing
            // a non-empty body are not caught here.
            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<CreateBankResult>(result);
            else
                return null;
        }

        public CreateBankResult CreateBulk(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID)
        {
            // Bulk creation exists only in the local client; calling it in proxy mode always
            // throws.
            throw new NotSupportedException();
        }

        public UpdateBankResult Update(List<QuabeTix.CommonApp.Schema.Bank> toUpdate, Guid identityWorkID)
        {
            UpdateBankParams updateParams = new UpdateBankParams();
            updateParams.Bank = toUpdate;
            updateParams.IdentityWorkID = identityWorkID;

            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + UPDATEENDPOINT), Guid.NewGuid(), new object[] { updateParams });
            string result = ServiceHelper.CallRestService(callServices);

            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<UpdateBankResult>(result);
            else
                return null;
        }

        public GetBankResult Get(Expression<Func<QuabeTix.CommonApp.Schema.Bank, bool>> expression, Guid identityWorkID)
        {
            GetBankParams getParams = new GetBankParams();
            // The expression tree travels inside GetBankParams to the service, so the filter has
            // to be one the transport can carry.
            getParams.Expression = expression;
            getParams.IdentityWorkID = identityWorkID;

            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + FINDENDPOINT), Guid.NewGuid(), new object[] { getParams });
            string result = ServiceHelper.CallRestService(callServices);

            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<GetBankResult>(result);
            else
                return null;
        }

        public GetBankResult GetAll(PagingParams paging, Guid identityWorkID)
        {
            GetAllBankParams getParams = new GetAllBankParams();
            getParams.Paging = paging;
            // Paging is sent exactly as the caller gave it, null included.
            getParams.IdentityWorkID = identityWorkID;

            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + FINDALLENDPOINT), Guid.NewGuid(), new object[] { getParams });
            string result = ServiceHelper.CallRestService(callServices);

            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<GetBankResult>(result);
            else
                return null;
        }

        public DeleteBankResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            DeleteBankParams deleteParams = new DeleteBankParams();
            // The id list is sent as BankIds; an empty list is still posted.
            deleteParams.BankIds = toDelete;
            deleteParams.IdentityWorkID = identityWorkID;

            CallServiceParams callServices = new CallServiceParams(this._authorizationHeader, new Uri(this.serviceUri + DELETEENDPOINT), Guid.NewGuid(), new object[] { deleteParams });
            string result = ServiceHelper.CallRestService(callServices);

            if (!string.IsNullOrEmpty(result))
                return JsonSerializer.DeserializeObject<DeleteBankResult>(result);
            else
                return null;
        }

        public QuabeTix.CommonApp.Schema.UpdateBankResult UpdateImport(System.Collections.Generic.List<QuabeTix.CommonApp.Schema.Bank> toUpdate, System.Guid identityWorkID)
        {
            // Like CreateBulk, import updates exist only in the local client and always throw
            // here.
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
