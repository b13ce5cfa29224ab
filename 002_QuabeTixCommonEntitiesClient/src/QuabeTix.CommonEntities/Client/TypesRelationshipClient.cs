/*
 * Front end for TypeRelationship lookups, so that callers do not choose a transport themselves.
 * The constructor asks ClientAdapterFactory for an ITypesRelationshipClient matching the chosen
 * adapter (Local by default). Get, GetAll and GetByID each forward unchanged to that one instance,
 * so the constructor must finish before any lookup. GenerateTypesRelationshipObject stands apart:
 * it builds an object in memory without touching the adapter.
 */
#region

using System;
using System.Linq.Expressions;
using LanvoDor.Auth.Client;
using LanvoDor.Auth.Schema;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using Cache;

#endregion

namespace QuabeTix.CommonEntities.Client
{
    #region

    #endregion

    public class TypesRelationshipClient : ITypesRelationshipClient
    {
        #region Members

        /// <summary>
        /// Set once in the constructor and shared by all three lookups; it is null until then.
        /// </summary>
        private ITypesRelationshipClient clientAdapter = null;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor que hace la asignación del cliente que estará consumindo el servicio.
        /// </summary>
        /// <param name="authorizationHeader">Header de autorización</param>
        /// <param name="clientadapter">Models.Client
        /// El valor por defecto es Local. Local,Proxy</param>
        public TypesRelationshipClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // GetType() passes the runtime type, so a subclass would reach the factory with its
            // own type rather than TypesRelationshipClient.
            clientAdapter = ClientAdapterFactory.GetInstance<ITypesRelationshipClient>(GetType(), authorizationHeader, clientadapter);
        }

        #endregion

        #region Public Class implementation
        public TypeRelationship GenerateTypesRelationshipObject()
        {
            #region Create

            var TypesRelationshipObject = new TypeRelationship ();
            // Each call gets a new Guid, so generated objects differ in ID while Code, Description
            // and Name stay fixed literals.
            TypesRelationshipObject.ID = Guid.NewGuid(); 
            TypesRelationshipObject.Code = "Ex";
            TypesRelationshipObject.Description = "Ex69553d0d312d47e5ac74ca24979a5a25";
            TypesRelationshipObject.Name = "Ex69553d0d312d47e5ac74ca24979a5a25";
            #endregion

            return TypesRelationshipObject;
        }


        [Cache.Cache()]
        public GetTypesRelationshipResult Get(Expression<Func<TypeRelationship, bool>> predicate,Guid identityWorkID)
        {
            return clientAdapter.Get(predicate, identityWorkID);
        }

        [Cache.Cache()]
        public GetTypesRelationshipResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        [Cache.Cache()]
        public TypeRelationship GetByID(string code)
        {
            return clientAdapter.GetByID(code);
        }

        #endregion
    }
}
