/*
 * Facade that asks ClientAdapterFactory for an ILocationClient implementation once, at
 * construction, and then forwards each call to it unchanged. Unlike the other facades here, it
 * defaults to the Local adapter.
 */
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Client
{
    public class LocationClient : ILocationClient
    {
        ILocationClient clientAdapter;

        public LocationClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ILocationClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        public List<Schema.LocationResult> GetAll()
        {
            return clientAdapter.GetAll();
        }

        public Schema.LocationResult GetByZipCode(string zipCode)
        {
            return clientAdapter.GetByZipCode(zipCode);
        }
    }
}
