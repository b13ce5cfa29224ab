/*
 * Acts as an HTTP client for an elastic scale service whose base address comes from the
 * URIElasticScaleService config value. The static constructor builds the endpoints once. Each
 * public method then fills a CallServiceParams with the stored token, JSON format, endpoint and
 * verb, sends it through ServiceHelper.CallRestService, and reads the response string with
 * Json.NET. Location lookups use GET with values put into the path, while create, move and delete
 * POST their parameter object.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonApp.Schema;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LanvoDor.CommonApp.Core
{
    public class ElasticScaleManager
    {
        /// <summary>
        /// Sent as the AuthorizationHeader on every request this class makes.
        /// </summary>
        private string authorizationToken;
        private const string REGISTRATION_SOURCE = "Registration/CreateRegistration";
        static Uri AssingRepositoryUri;
        static Uri OfflineRepositoryUri;
        static Uri MoveRepositoryUri;
        static string LocationUri;
        static string LocationsUri;
        
        static private volatile ElasticScaleManager instance;
        static private object syncRoot = new Object();

        static ElasticScaleManager()
        {
            AssingRepositoryUri = new Uri(ConfigManager.GetValue("URIElasticScaleService") + "ElasticScale/AssingRepository");
            OfflineRepositoryUri = new Uri(ConfigManager.GetValue("URIElasticScaleService") + "ElasticScale/OfflineRepository");
            MoveRepositoryUri = new Uri(ConfigManager.GetValue("URIElasticScaleService") + "SplitMerge/MoveInfo");
            // The location endpoints stay strings because their placeholders are filled on each
            // call.
            LocationUri = ConfigManager.GetValue("URIElasticScaleService") + "ElasticScale/L/{suscriptionName}/{identityWork}";
            LocationsUri = ConfigManager.GetValue("URIElasticScaleService") + "ElasticScale/L/{suscriptionName}";

        }

        /// <summary>
        /// Double-checked locking: the volatile field and the second null test inside the lock keep
        /// racing first callers to a single shared instance. The public constructor still allows
        /// other instances.
        /// </summary>
        public static ElasticScaleManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ElasticScaleManager();
                    }
                }

                return instance;
            }
        }

        public ElasticScaleManager()
        {
        }

        public GetElasticScaleLocationResult GetLocation(GetElasticScaleLocationParam param)
        {
            // Turns the named placeholders into composite-format slots; subscription s1 and
            // identity work 7 give a URI ending in ElasticScale/L/s1/7.
            var formatString = LocationUri.Replace("{suscriptionName}", "{0}").Replace("{identityWork}", "{1}");
            var uriRequest = new Uri(string.Format(formatString, param.SubscriptionName, param.IdentityWork));
            var callService = new CallServiceParams()
            {
                AuthorizationHeader = this.authorizationToken,
                Format = Format.Json,
                RequestUri = uriRequest,
                RestMethod = RestMethod.Get

            };
            var contentString = ServiceHelper.CallRestService(callService);
            return JsonConvert.DeserializeObject<GetElasticScaleLocationResult>(contentString);
        }
        public List<GetElasticScaleLocationResult> GetLocations(string susbscriptionName)
        {
            // Puts the name straight in with Replace, so acme gives a URI ending in
            // ElasticScale/L/acme.
            var uriRequest = new Uri(LocationsUri.Replace("{suscriptionName}", susbscriptionName));
            var callService = new CallServiceParams()
            {
                AuthorizationHeader = this.authorizationToken,
                Format = Format.Json,
                RequestUri = uriRequest,
                RestMethod = RestMethod.Get

            };
            var contentString = ServiceHelper.CallRestService(callService);
            // The response is read as a JSON array of locations.
            return JsonConvert.DeserializeObject<List<GetElasticScaleLocationResult>>(contentString);
        }

        public CreateElasticScaleResult CreateRepository(CreateElasticScaleParams param)
        {
            var callService = new CallServiceParams()
            {
                AuthorizationHeader = this.authorizationToken,
                Format = Format.Json,
                RequestUri = AssingRepositoryUri,
                RestMethod = RestMethod.Post,
                Parameters = new object[] { param }
            };

            var contentString = ServiceHelper.CallRestService(callService);
            return JsonConvert.DeserializeObject<CreateElasticScaleResult>(contentString);
        }

        public Guid MoveRepository(UpdateElasticScaleParams param)
        {
            var callService = new CallServiceParams()
            {
                AuthorizationHeader = this.authorizationToken,
                Format = Format.Json,
                RequestUri = MoveRepositoryUri,
                RestMethod = RestMethod.Post,
                Parameters = new object[] { param }
            };

            var contentString = ServiceHelper.CallRestService(callService);
            // The response body has to be JSON that Json.NET can read as a Guid.
            return JsonConvert.DeserializeObject<Guid>(contentString);
        }

        public void DeleteRepository(DeleteElasticScaleParams param)
        {
            var callService = new CallServiceParams()
            {
                AuthorizationHeader = this.authorizationToken,
                Format = Format.Json,
                RequestUri = OfflineRepositoryUri,
                RestMethod = RestMethod.Post,
                Parameters = new object[] { param }
            };

            // The response content is stored but not used or returned.
            var contentString = ServiceHelper.CallRestService(callService);
        }
    }
}
