/*
 * Sends CultureFieldRelationship create, update, get and delete calls to a remote REST service.
 * The base address is read from the "CultureFieldRelationshipService" setting once, in the
 * constructor. Each method wraps its arguments in the matching params object, appends its endpoint
 * name to the base address, and passes the header, the Uri, a new Guid and the request to
 * ServiceHelper.CallRestService. A non-empty response string is deserialized into the method's
 * result type; a null or empty one returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Offers the same interface as CultureFieldRelationshipClientLocal. Unlike that class, it
    /// calls no manager and opens no TransactionScope around any operation.
    /// </summary>
    public class CultureFieldRelationshipClientProxy : ICultureFieldRelationshipClient
    {
        #region Constants
        /// <summary>
        /// Names are concatenated straight onto serviceUri, so the configured base must end with a
        /// separator. A base ending in "/" turns "Get" into the final path segment.
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        private const string DELETEENDPOINT = "Delete";
        #endregion

        #region Attributes
        /// <summary>
        /// Stored once and passed unchanged to every CallServiceParams.
        /// </summary>
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// If the setting yields null, null + "Create" is the relative string "Create", and new Uri
        /// throws UriFormatException before any request is sent.
        /// </summary>
        private string serviceUri = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The base address is cached here, so configuration changes after construction do not
        /// reach an existing instance.
        /// </summary>
        public CultureFieldRelationshipClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("CultureFieldRelationshipService");
        }
        #endregion

        #region Interface Method Implementation
        /// <summary>
        /// Metodo para crear uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toCreate">Lista de CultureFieldRelationship a crear</param>
        public CreateCultureFieldRelationshipResult Create(List<CultureFieldRelationship> toCreate, Guid identityWorkID)
        {
            #region Generate CreateRequest
            CreateCultureFieldRelationshipParams createRequest = new CreateCultureFieldRelationshipParams();
            createRequest.CultureFieldRelationship = toCreate;
            createRequest.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            // A fresh Guid is generated per call, so repeated calls with the same arguments still
            // differ in this value.
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), createRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            // A null or empty body skips deserialization and returns null, so callers must check
            // for null before using the result.
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<CreateCultureFieldRelationshipResult>(response);
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Metodo para actualizar uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toUpdate">Lista CultureFieldRelationship a actualizar</param>
        public UpdateCultureFieldRelationshipResult Update(List<CultureFieldRelationship> toUpdate, Guid identityWorkID)
        {
            #region Generate CreateRequest
            // Same shape as Create: the list and identity go into the params object, which is sent
            // to the Update endpoint.
            UpdateCultureFieldRelationshipParams updateRequest = new UpdateCultureFieldRelationshipParams();
            updateRequest.CultureFieldRelationship = toUpdate;
            updateRequest.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), updateRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<UpdateCultureFieldRelationshipResult>(response);
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Metodo para obtener uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="expression">Expresión a cumplir para filtrar CultureFieldRelationship</param>
        public GetCultureFieldRelationshipResult Get(Expression<Func<CultureFieldRelationship, bool>> expression, Guid identityWorkID)
        {
            #region Generate CreateRequest
            // The expression is not evaluated on this side. It is stored on the params object and
            // handed with it to CallRestService.
            GetCultureFieldRelationshipParams searchCultureFieldRelationship = new GetCultureFieldRelationshipParams();
            searchCultureFieldRelationship.Expression = expression;
            searchCultureFieldRelationship.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), searchCultureFieldRelationship);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<GetCultureFieldRelationshipResult>(response);
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Metodo para eliminar uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toDelete">Lista de llaves primarias de CultureFieldRelationship a eliminar</param>
        public DeleteCultureFieldRelationshipResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            #region Generate CreateRequest
            // Only primary keys are sent: the Guid list is placed in CultureFieldRelationshipIds
            // for the Delete endpoint.
            DeleteCultureFieldRelationshipParams deleteRequest = new DeleteCultureFieldRelationshipParams();
            deleteRequest.CultureFieldRelationshipIds = toDelete;
            deleteRequest.IdentityWorkID = identityWorkID;
            #endregion

            #region CallServiceParams
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), deleteRequest);
            string response = ServiceHelper.CallRestService(callParams);
            #endregion

            #region Process Response
            if (!string.IsNullOrEmpty(response))
            {
                return JsonSerializer.DeserializeObject<DeleteCultureFieldRelationshipResult>(response);
            }
            #endregion
            return null;
        }
        #endregion
    }
}
