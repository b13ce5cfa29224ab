/*
 * Talks to the remote snapshot-subscription service over REST. Every method follows one path: it
 * builds the operation's parameters object and wraps it in CallServiceParams with the stored
 * authorization header, a new Guid and the endpoint URI, which is the configured base address plus
 * the endpoint name. The request is sent through ServiceHelper.CallRestService, and the JSON text
 * that comes back is deserialized into the operation's result type. The query methods return null
 * on an empty or null reply; the write methods deserialize whatever text comes back. Get is the
 * one method that serializes an expression tree before sending it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Results.Base;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Schema;
using Serialize.Linq.Extensions;

namespace QuabeTix.CommonEntities.Client
{
    public class SnapshotSuscriptionClientProxy : ISnapshotSuscriptionClient
    {
       
        /// <summary>
        /// Endpoint names are joined to serviceUri by string concatenation, so the configured base
        /// must already end with its separator: a base ending in "/" plus "Delete" gives
        /// ".../Delete".
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        private const string UPDATEENDPOINT = "Update";
        private const string FINDENDPOINT = "Get";
        private const string DELETEENDPOINT = "Delete";
        private const string GETALLENDPOINT = "GetAll";
        private string _authorizationHeader = string.Empty;
        private string serviceUri = null;

        
        /// <summary>
        /// These two endpoint names are appended exactly like the constants above, and nothing in
        /// the class reassigns them.
        /// </summary>
        private string GETBYIDENDPOINT = "GetById";
        private string GETBYTYPEENDPOINT = "GetByType";

        /// <summary>
        /// The single argument is stored as the authorization header sent with every request; the
        /// base address is read from configuration once, here.
        /// </summary>
        public SnapshotSuscriptionClientProxy(string parameters)
        {
            _authorizationHeader = parameters;
            serviceUri = ConfigManager.GetValue("SnapshotSuscriptionService");
        }


        public CreateSnapshotSuscriptionResult Create(List<SnapshotSuscription> entityToCreate)
        {
            CreateSnapshotSuscriptionParams parameters = new CreateSnapshotSuscriptionParams();
            parameters.SnapshotSuscription = entityToCreate;
            // Each request gets a new Guid as its third argument, so no two calls share that
            // value.
            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), new object[]
                {
                    parameters
                });

            var result = ServiceHelper.CallRestService(peticionParams);
            // The reply text goes straight into DeserializeObject; what an empty reply yields
            // depends on that serializer.
            return JsonSerializer.DeserializeObject<CreateSnapshotSuscriptionResult>(result);
        }

        public UpdateSnapshotSuscriptionResult Update(List<SnapshotSuscription> entityToUpdate)
        {
            UpdateSnapshotSuscriptionParams parameters = new UpdateSnapshotSuscriptionParams();
            parameters.SnapshotSuscription = entityToUpdate;
            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(), new object[]
                {
                    parameters
                });

            var result = ServiceHelper.CallRestService(peticionParams);
            return JsonSerializer.DeserializeObject<UpdateSnapshotSuscriptionResult>(result);
        }

        public DeleteSnapshotSuscriptionResult Delete(List<Guid> idsToDelete)
        {
            DeleteSnapshotSuscriptionParams parameters = new DeleteSnapshotSuscriptionParams();
            parameters.SnapshotSuscriptionIds = idsToDelete;
            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(), new object[]
                {
                    parameters
                });

            var result = ServiceHelper.CallRestService(peticionParams);
            return JsonSerializer.DeserializeObject<DeleteSnapshotSuscriptionResult>(result);

        }
    
        public GetSnapshotSuscriptionResult Get(Expression<Func<SnapshotSuscription, bool>> query)
        {
            // Expression trees are not plain data. The query is first turned into a Serialize.Linq
            // expression node and then into JSON text with Newtonsoft, and the service receives
            // that string in SerializedExpression, not the expression itself.
            var serializedExpression = JsonSerializer.SerializeObjectNewtonsoft(query.ToExpressionNode());
            GetSnapshotSuscriptionParams parameters = new GetSnapshotSuscriptionParams();
            parameters.SerializedExpression = serializedExpression;


            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), new object[]
                {
                    parameters
                });

            var result = ServiceHelper.CallRestService(peticionParams);

            // An empty or null reply yields null rather than a deserialization attempt, so callers
            // must check for null before reading the result.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetSnapshotSuscriptionResult>(result);
            }
            return null;
        }

        public GetAllSnapshotSuscriptionResult GetAll(PagingParams paging, bool includeDetail)
        {
            GetAllSnapshotSuscriptionParams parameters = new GetAllSnapshotSuscriptionParams();
            // Paging and the includeDetail flag are both copied onto the parameters object that is
            // sent as the request's only element.
            parameters.paging = paging;
            parameters.IncludeDetail = includeDetail;
            CallServiceParams peticionParams =
                new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETALLENDPOINT), Guid.NewGuid(), new object[]
                {
                    parameters
                });

            var result = ServiceHelper.CallRestService(peticionParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetAllSnapshotSuscriptionResult>(result);
            }
            return null;
        }

        public GetSnapshotSuscriptionByIdResult GetById(Guid IdEntity, bool includeDetail)
        {
            GetSnapshotSuscriptionByIdParams parameters = new GetSnapshotSuscriptionByIdParams();
            parameters.IdEntity = IdEntity;
            parameters.IncludeDetail = includeDetail;

            CallServiceParams peticionParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYIDENDPOINT), Guid.NewGuid(), new object[]
            {
                parameters
            });

            var result = ServiceHelper.CallRestService(peticionParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetSnapshotSuscriptionByIdResult>(result);
            }
            return null;
        }

        public GetSnapshotSuscriptionByTypeResult GetByType(string type)
        {
            GetSnapshotSuscriptionByTypeParams parameters = new GetSnapshotSuscriptionByTypeParams();
            parameters.Type = type;

            // The type string is sent inside GetSnapshotSuscriptionByTypeParams as the only array
            // element, like the other operations' parameter objects.
            CallServiceParams peticionParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + GETBYTYPEENDPOINT), Guid.NewGuid(), new object[]
            {
                parameters
            });

            var result = ServiceHelper.CallRestService(peticionParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetSnapshotSuscriptionByTypeResult>(result);
            }
            return null;
        }
     
    }
}
