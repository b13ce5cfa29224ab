/*
 * Facade for the SAT product/service catalog. At construction it asks ClientAdapterFactory for an
 * implementation, defaulting to the Proxy adapter, and every method forwards its arguments to that
 * adapter unchanged and in the same order. The choice of adapter is fixed for the life of the
 * instance.
 */
using CommonApp = QuabeTix.CommonApp;
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Client
{
    public class SATProductServiceCatalogClient : ISATProductServiceCatalogClient
    {
        ISATProductServiceCatalogClient clientAdapter;

        public SATProductServiceCatalogClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ISATProductServiceCatalogClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// The codes, instance, company and user are passed straight through; any filtering of
        /// codes that already exist is left to the adapter.
        /// </summary>
        public CommonApp.Schema.CreateSATProductServiceCatalogResult CreateIfNotExist(List<string> codes, Guid instanceID, Guid companyID, Guid user)
        {
            return clientAdapter.CreateIfNotExist(codes, instanceID, companyID, user);
        }

        public CommonApp.Schema.GetSATProductServiceCatalogResult GetAll(Guid instanceID, Guid companyID)
        {
            return clientAdapter.GetAll(instanceID, companyID);
        }

        /// <summary>
        /// The argument order is codes, instanceID, companyID. Both IDs are Guids, so swapping them
        /// still compiles.
        /// </summary>
        public CommonApp.Schema.GetSATProductServiceCatalogResult GetByCodes(List<string> codes , Guid instanceID, Guid companyID)
        {
            return clientAdapter.GetByCodes(codes, instanceID, companyID);
        }

        public CommonApp.Schema.GetSATProductServiceCatalogResult GetByIds(List<Guid> ids, Guid instanceID, Guid companyID)
        {
            return clientAdapter.GetByIds(ids, instanceID, companyID);
        }
    }
}
