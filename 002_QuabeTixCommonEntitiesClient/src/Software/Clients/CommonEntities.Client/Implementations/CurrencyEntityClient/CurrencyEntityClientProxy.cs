/*
 * Sends currency entity queries to a remote REST service whose base address is read once from the
 * CurrencyEntityService configuration key. Get and GetAll each build a params object, append their
 * endpoint constant to the base address, and call ServiceHelper.CallRestService with the
 * authorization header and a new Guid. They deserialize the JSON reply into the result type, and a
 * null or empty reply gives null instead of an exception.
 */
using System;
using System.Linq.Expressions;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Config;
using Cache;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class CurrencyEntityClientProxy : ICurrencyEntityClient
    {
        private string _authorizationHeader = string.Empty;
        private const string FINDENDPOINT = "Get";
        private const string FINDALLENDPOINT = "GetAll";
        /// <summary>
        /// String prefix for both endpoints: "base/" + "Get" gives "base/Get". An empty configured
        /// value leaves just "Get", which System.Uri rejects.
        /// </summary>
        private string serviceUri = null;

        public CurrencyEntityClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = ConfigManager.GetValue("CurrencyEntityService");
        }
        public GetCurrencyEntityResult Get(Expression<Func<CurrencyEntity, bool>> expression)
        {
            GetCurrencyEntityParams getCurrencyEntityParams = new GetCurrencyEntityParams();
            getCurrencyEntityParams.Expression = expression;
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), getCurrencyEntityParams);
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetCurrencyEntityResult>(serviceResponse);
            }
            return null;
        }

        public GetAllCurrencyResult GetAll(PagingParams pagingParams)
        {
            GetAllCurrencyParams getAllCurrencyParams = new GetAllCurrencyParams();
            getAllCurrencyParams.PagingParams = pagingParams;
            CallServiceParams callServiceParams = new CallServiceParams(_authorizationHeader, new System.Uri(serviceUri + FINDALLENDPOINT), Guid.NewGuid(), getAllCurrencyParams);
            // Exceptions thrown by CallRestService or by deserialization are not caught here and
            // reach the caller.
            string serviceResponse = ServiceHelper.CallRestService(callServiceParams);
            if (!string.IsNullOrEmpty(serviceResponse))
            {
                return JsonSerializer.DeserializeObject<GetAllCurrencyResult>(serviceResponse);
            }
            return null;
        }
    }
}
