/*
 * Asks the location service for the location of one postal code, or for all locations, and returns
 * null when the reply is empty. The base address comes from the LocationService setting, read on
 * each call, instead of from serviceUri.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using NetStandard = LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonApp.Client
{
    // Rest of LocationClientProxy: its two calls to the setting LocationService.
    public partial class LocationClientProxy
    {
        private const string GETBYZIPCODEENDPOINT = "GetByZipCode";
        private const string GETALLENDPOINT = "GetAll";

        public CommonApp.Schema.LocationResult GetByZipCode(string zipCode)
        {
            // If ConfigManager gives null for the setting, the string becomes just the endpoint
            // name, which new Uri rejects as not absolute.
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(ConfigManager.GetValue("LocationService") + GETBYZIPCODEENDPOINT), Guid.NewGuid(), zipCode);
            string result = ServiceHelper.CallRestService(callParams);
            return string.IsNullOrEmpty(result) ? null : NetStandard.JsonSerializer.DeserializeObject<CommonApp.Schema.LocationResult>(result);
        }

        public List<CommonApp.Schema.LocationResult> GetAll()
        {
            // GetAll has no arguments, so the request carries null as its parameters.
            var callParams = new CallServiceParams(_authorizationHeader, new Uri(ConfigManager.GetValue("LocationService") + GETALLENDPOINT), Guid.NewGuid(), null);
            string result = ServiceHelper.CallRestService(callParams);
            return string.IsNullOrEmpty(result) ? null : NetStandard.JsonSerializer.DeserializeObject<List<CommonApp.Schema.LocationResult>>(result);
        }
    }
}
