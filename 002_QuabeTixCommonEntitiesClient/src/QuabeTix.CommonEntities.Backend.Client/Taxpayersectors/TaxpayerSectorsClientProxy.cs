using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Class to manipulate TaxpayerSectors from proxy.
    /// Implements the <see cref="ITaxpayerSectorsClient" />
    /// </summary>
    /// <seealso cref="ITaxpayerSectorsClient" />
    public class TaxpayerSectorsClientProxy : ITaxpayerSectorsClient
    {
        /// <summary>
        /// The createendpoint
        /// </summary>
        private const string CREATEENDPOINT = "Create";
        /// <summary>
        /// The updateendpoint
        /// </summary>
        private const string UPDATEENDPOINT = "Update";
        /// <summary>
        /// The findendpoint
        /// </summary>
        private const string FINDENDPOINT = "Get";
        /// <summary>
        /// The deleteendpoint
        /// </summary>
        private const string DELETEENDPOINT = "Delete";

        /// <summary>
        /// The authorization header
        /// </summary>
        private string _authorizationHeader = string.Empty;
        /// <summary>
        /// The service URI
        /// </summary>
        private string serviceUri = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaxpayerSectorsClientProxy"/> class.
        /// </summary>
        /// <param name="authorizationHeader">The authorization header.</param>
        public TaxpayerSectorsClientProxy(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
            // Endpoint names are appended by plain concatenation, so the configured value must end
            // with its separator: a base ending in "TaxpayerSectors/" plus "Create" gives
            // "TaxpayerSectors/Create". If the setting is null or empty, only "Create" remains,
            // and the Uri constructor throws for that relative string.
            serviceUri = LanvoDor.Common.Config.ConfigManager.GetValue("TaxpayerSectorsService");
        }

        /// <summary>
        /// Manages the CreateTaxpayerSectors operation and determines the response
        /// </summary>
        /// <param name="toCreate">to create.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param> <returns>Response according to input</returns>
        public CreateTaxpayerSectorsResult Create(List<TaxpayerSectors> toCreate, Guid identityWorkID)
        {
            // Create, Update and Delete all wrap their list together with the IdentityWorkID. The
            // list is passed as given, so a null, empty or duplicate-holding list reaches the
            // service unchanged.
            CreateTaxpayerSectorsParams parameter = new CreateTaxpayerSectorsParams();
            parameter.TaxpayerSectors = toCreate;
            parameter.IdentityWorkID = identityWorkID;
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + CREATEENDPOINT), Guid.NewGuid(), parameter);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            // A null or empty body is returned as null instead of a result object, so callers must
            // check for null before reading it.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<CreateTaxpayerSectorsResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Manages the UpdateTaxpayerSectors operation and determines the response
        /// </summary>
        /// <param name="toUpdate">to update.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param> <returns>Response according to input</returns>
        public UpdateTaxpayerSectorsResult Update(List<TaxpayerSectors> toUpdate, Guid identityWorkID)
        {
            // Update follows the same request pattern as Create and differs only in its endpoint
            // and result type.
            UpdateTaxpayerSectorsParams parameter = new UpdateTaxpayerSectorsParams();
            parameter.TaxpayerSectors = toUpdate;
            parameter.IdentityWorkID = identityWorkID;
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + UPDATEENDPOINT), Guid.NewGuid(),
                parameter);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<UpdateTaxpayerSectorsResult>(result);
            }

            return null;
        }
        /// <summary>
        /// Manages the GetTaxpayerSectors operation and determines the response
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param>
        /// <returns>Response according to input</returns>
        public GetTaxpayerSectorsResult Get(System.Linq.Expressions.Expression<Func<TaxpayerSectors, bool>> expression, Guid identityWorkID)
        {
            // The expression and IdentityWorkID are sent together in one parameter object.
            GetTaxpayerSectorsParams parameter = new GetTaxpayerSectorsParams();
            parameter.Expression = expression;
            parameter.IdentityWorkID = identityWorkID;
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(),
                parameter);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<GetTaxpayerSectorsResult>(result);
            }

            return null;
        }

        /// <summary>
        /// Manages the DeleteTaxpayerSectors operation and determines the response
        /// </summary>
        /// <param name="toDelete">to delete.</param>
        /// <param name="identityWorkID">the IdentityWorkID</param> <returns>Response according to input</returns>
        public DeleteTaxpayerSectorsResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            // Delete takes only the IDs, not whole entities, so callers need no loaded records to
            // remove them.
            DeleteTaxpayerSectorsParams parameter = new DeleteTaxpayerSectorsParams();
            parameter.TaxpayerSectorsIds = toDelete;
            parameter.IdentityWorkID = identityWorkID;
            var serviceCallParams = new CallServiceParams(_authorizationHeader,
                new Uri(serviceUri + DELETEENDPOINT), Guid.NewGuid(),
                parameter);
            string result = ServiceHelper.CallRestService(serviceCallParams);

            // As with the other operations, an empty body yields null rather than an empty result.
            if (!string.IsNullOrEmpty(result))
            {
                return JsonSerializer.DeserializeObject<DeleteTaxpayerSectorsResult>(result);
            }

            return null;
        }
    }
}
