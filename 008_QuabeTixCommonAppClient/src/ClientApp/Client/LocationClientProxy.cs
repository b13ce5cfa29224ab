/*
 * Declares the location proxy as a partial class whose constructor keeps the caller's
 * authorization header in a field.
 */
using System;
using CommonApp = QuabeTix.CommonApp;
using LanvoDor.Common.Config;
using LanvoDor.Common.Proxy;
using NetStandard = LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonApp.Client
{
    public partial class LocationClientProxy : ILocationClient
    {
        private string _authorizationHeader = String.Empty;

        public LocationClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
    }
}
