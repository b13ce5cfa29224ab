/*
 * Runs SAT catalog operations in-process. Each method packs its arguments into a schema params
 * object and hands it to the shared SATProductServiceCatalogManager.Instance. In every method the
 * caller's companyID is stored as IdentityWorkID, so the manager sees the company under that name.
 * The authorization header is stored at construction but not passed to the manager.
 */
using CommonApp = QuabeTix.CommonApp;
using LanvoDor.CommonApp.Core;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Client
{
    public class SATProductServiceCatalogClientLocal : ISATProductServiceCatalogClient
    {
        private string _authorizationHeader = String.Empty;

        public SATProductServiceCatalogClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        public CommonApp.Schema.CreateSATProductServiceCatalogResult CreateIfNotExist(List<string> codes, Guid instanceID, Guid companyID, Guid user)
        {
            // companyID goes into IdentityWorkID, and the user Guid goes into the lower-case user
            // property, unchanged.
            var schemaPatametersCreate = new CommonApp.Schema.CreateSATProductServiceIfNotExist()
            {
                Codes = codes,
                IdentityWorkID = companyID,
                InstanceID = instanceID,
                user = user
            };

            // The shared Instance is used rather than a new manager, so every client object calls
            // the same manager.
            return SATProductServiceCatalogManager.Instance.CreateIfNotExist(schemaPatametersCreate);
        }

        public CommonApp.Schema.GetSATProductServiceCatalogResult GetAll(Guid instanceID, Guid companyID)
        {
            // Only the instance and company are set; no codes or IDs narrow the request.
            var schemaPatametersGetAll = new CommonApp.Schema.GetAllSATProductService()
            {
                IdentityWorkID = companyID,
                InstanceID = instanceID,
            };

            return SATProductServiceCatalogManager.Instance.GetAll(schemaPatametersGetAll);
        }

        public CommonApp.Schema.GetSATProductServiceCatalogResult GetByCodes(List<string> codes,Guid instanceID, Guid companyID)
        {
            var schemaPatametersGetByCode = new CommonApp.Schema.GetByCodeSATProductService()
            {
                Codes = codes,
                IdentityWorkID = companyID,
                InstanceID = instanceID
            };

            // The manager is always called here with a fixed true as its second argument; callers
            // of GetByCodes cannot change it.
            return SATProductServiceCatalogManager.Instance.
                GetByCodes(schemaPatametersGetByCode, true);
        }

        public CommonApp.Schema.GetSATProductServiceCatalogResult GetByIds(List<Guid> ids, Guid instanceID, Guid companyID)
        {
            var schemaPatametersGetById = new CommonApp.Schema.GetByIDsSATProductService()
            {
                IDs = ids,
                IdentityWorkID = companyID,
                InstanceID = instanceID
            };

            // The IDs list goes into IDs unchanged, with no check for null or empty.
            return SATProductServiceCatalogManager.Instance.
                GetByIds(schemaPatametersGetById);
        }
    }
}
