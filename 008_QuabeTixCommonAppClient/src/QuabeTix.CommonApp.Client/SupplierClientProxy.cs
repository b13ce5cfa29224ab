/*
 * Forwards supplier operations to a remote REST service whose base address is read from
 * configuration under "SupplierListService". Each method builds or takes a parameter object and
 * appends an operation name to the base address. It then passes the authorization header, that
 * address, a fresh Guid and the parameters to ServiceHelper.CallRestService. A non-empty response
 * string is deserialized into the method's result type, and a null or empty response makes the
 * method return null, so callers must check for null. The header and base address are fixed at
 * construction and shared by every call.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public partial class SupplierClientProxy : ISupplierClient
    {
        /// <summary>
        /// Each operation name is appended straight onto serviceUri with no separator. A base
        /// ending in "…/Supplier/" plus "Create" therefore yields "…/Supplier/Create", so the
        /// configured value must already end with the path separator.
        /// </summary>
        private const string CREATE_ENDPOINT = "Create";
        private const string TRY_CREATE_ENDPOINT = "TryCreate";
        private const string CREATE_IF_NOT_EXISTS_ENDPOINT = "CreateIfNotExists";
        private const string UPDATE_ENDPOINT = "Update";
        private const string FIND_ENDPOINT = "Get";
        private const string FIND_ALL_ENDPOINT = "GetAll";
        private const string DELETE_ENDPOINT = "Delete";
        private const string GET_BY_IDS_ENDPOINT = "GetByIds";
        private string _authorizationHeader = string.Empty;

        string serviceUri;

        public SupplierClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            // The address is read once here, so configuration changes after construction do not
            // affect this instance.
            serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("SupplierListService");
        }

        public CreateSupplierListResult Create(List<Supplier> toCreate, Guid identityWorkID, Guid instanceId)
        {

            CreateSupplierParams supplierParams = new CreateSupplierParams()
            {
                SupplierList = toCreate,
                IdentityWorkID = identityWorkID,
                InstanceID = instanceId
            };
            // Every request gets its own new Guid from Guid.NewGuid(), so two calls with identical
            // parameters still carry different identifiers.
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATE_ENDPOINT), Guid.NewGuid(), supplierParams);
            var strResult = ServiceHelper.CallRestService(callParams);
            // A null or empty reply is treated as no result. The method returns null rather than
            // throwing or returning an empty result object.
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<CreateSupplierListResult>(strResult);
            }
            return null;
        }

        /// <summary>
        /// Unlike Create, this method takes a ready-built CreateSupplierParams and sends it as is,
        /// so the caller must fill in the supplier list and both IDs.
        /// </summary>
        public CreateSupplierListResult TryCreate(CreateSupplierParams supplierToCreate)
        {
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + TRY_CREATE_ENDPOINT), Guid.NewGuid(), supplierToCreate);
            var strResult = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<CreateSupplierListResult>(strResult);
            }
            return null;
        }

        /// <summary>
        /// The argument order here is instanceId before identityWorkId, the reverse of Create,
        /// Update and Delete. Callers passing positional Guids must keep that order or the two IDs
        /// get swapped.
        /// </summary>
        public CreateIfNotExistsSupplierResult CreateIfNotExists(Supplier supplier, Guid instanceId, Guid identityWorkId)
        {
            CreateIfNotExistsSupplierParams paramsIIfNoExist = new CreateIfNotExistsSupplierParams()
            {
                Supplier = supplier,
                InstanceID = instanceId,
                IdentityWorkID = identityWorkId
            };
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATE_IF_NOT_EXISTS_ENDPOINT), Guid.NewGuid(), paramsIIfNoExist);
            var strResult = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<CreateIfNotExistsSupplierResult>(strResult);
            }
            return null;
        }

        public UpdateSupplierListResult Update(List<Supplier> toUpdate, Guid identityWorkID, Guid instanceId)
        {
            UpdateSupplierListParams updateParams = new UpdateSupplierListParams()
            {
                SupplierList = toUpdate,
                IdentityWorkID = identityWorkID,
                InstanceID = instanceId
            };
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATE_ENDPOINT), Guid.NewGuid(), updateParams);
            var strResult = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<UpdateSupplierListResult>(strResult);
            }
            return null;
        }

        /// <summary>
        /// Like CreateIfNotExists, Get takes instanceId before identityWorkID, unlike Create,
        /// Update and Delete.
        /// </summary>
        public GetSupplierListResult Get(Expression<Func<Supplier, bool>> expression, Guid instanceId, Guid identityWorkID)
        {
            GetSupplierListParams getParams = new GetSupplierListParams()
            {
                IdentityWorkID = identityWorkID,
                Expression = expression,
                InstanceID = instanceId
            };
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FIND_ENDPOINT), Guid.NewGuid(), getParams);
            var strResult = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<GetSupplierListResult>(strResult);
            }
            return null;
        }

        /// <summary>
        /// GetAll returns the same result type as Get, GetSupplierListResult, so both can be
        /// handled by the same consumer code.
        /// </summary>
        public GetSupplierListResult GetAll(GetAllSupplierParams getAllSupplierParams)
        {
            GetAllSupplierParams findAllParams = new GetAllSupplierParams();
            findAllParams = getAllSupplierParams;
            // The request carries the caller's GetAllSupplierParams object exactly as it was
            // passed in.
            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FIND_ALL_ENDPOINT), Guid.NewGuid(), findAllParams);
            var strResult = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<GetSupplierListResult>(strResult);
            }
            return null;
        }

        public DeleteSupplierListResult Delete(List<Guid> toDelete, Guid identityWorkID, Guid instanceId)
        {
            // The IDs to remove travel in SupplierListIDS. The result reports whatever the service
            // returns for them.
            DeleteSupplierListParams deleteParams = new DeleteSupplierListParams()
            {
                SupplierListIDS = toDelete,
                IdentityWorkID = identityWorkID,
                InstanceID = instanceId
            };

            CallServiceParams callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETE_ENDPOINT), Guid.NewGuid(), deleteParams);
            var strResult = ServiceHelper.CallRestService(callParams);
            if (!string.IsNullOrEmpty(strResult))
            {
                return JsonSerializer.DeserializeObject<DeleteSupplierListResult>(strResult);
            }
            return null;
        }
    }
}
