/*
 * Serves location lookups in-process, without a service call: each method builds a new
 * LocationManager and returns its result directly.
 */
using System;
using System.Collections.Generic;
using LanvoDor.CommonApp.Core;
using CommonApp = QuabeTix.CommonApp;

namespace QuabeTix.CommonApp.Client
{
    public class LocationClientLocal : ILocationClient
    {
        private string _authorizationHeader = String.Empty;

        public LocationClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public CommonApp.Schema.LocationResult GetByZipCode(string zipCode)
        {
            // A fresh manager per call means no manager state carries over from one lookup to the
            // next.
            var manager = new LocationManager();

            return manager.GetByZipCode(zipCode);
        }

        public List<Schema.LocationResult> GetAll()
        {
            var manager = new LocationManager();

            return manager.GetAll();
        }
    }
}
