/*
 * Declares synchronous catalog operations scoped by instanceID and companyID rather than
 * identityWorkID. Codes are passed as strings and ids as Guids.
 */
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Client
{
    public interface ISATProductServiceCatalogClient
    {
        /// <summary>
        /// Only this write method also takes a user Guid. The reads share
        /// GetSATProductServiceCatalogResult.
        /// </summary>
        CreateSATProductServiceCatalogResult CreateIfNotExist(List<String> codes, Guid instanceID, Guid companyID, Guid user);

        GetSATProductServiceCatalogResult GetAll(Guid instanceID, Guid companyID);

        GetSATProductServiceCatalogResult GetByIds(List<Guid> ids, Guid instanceID, Guid companyID);

        GetSATProductServiceCatalogResult GetByCodes(List<String> codes, Guid instanceID, Guid companyID);
    }
}
