/*
 * Entry point for Unit lookups that hides whether data comes from the in-process manager or the
 * remote service. The constructor obtains an IUnitClient from ClientAdapterFactory for the chosen
 * adapter, which is Proxy unless told otherwise. Get, GetAll and GetByID pass their arguments to
 * that instance and return its result unchanged. GenerateUnitObject builds a Unit locally without
 * the adapter.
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
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using Cache;

#endregion

namespace QuabeTix.CommonEntities.Client
{
    #region

    #endregion

    public class UnitClient : IUnitClient
    {
        #region Members

        /// <summary>
        /// Assigned only in the constructor, and every lookup below dereferences it.
        /// </summary>
        private IUnitClient clientAdapter = null;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor que hace la asignación del cliente que estará consumindo el servicio.
        /// </summary>
        /// <param name="authorizationHeader">Header de autorización</param>
        /// <param name="clientadapter">Models.Client
        /// El valor por defecto es Proxy. Local,Proxy</param>
        public UnitClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IUnitClient>(GetType(), authorizationHeader, clientadapter);
        }

        #endregion

        #region Public Class implementation
        public Unit GenerateUnitObject()
        {
            #region Create

            var UnitObject = new Unit ();
            // A fresh Guid is made on each call, while Name and Description are fixed literals, so
            // generated units differ only in ID.
            UnitObject.ID = Guid.NewGuid();
            UnitObject.Name = "Ex62afe27394ba48";            
            UnitObject.Description = "Ex62afe2739";
            #endregion

            return UnitObject;
        }


        [Cache.Cache()]
        public GetUnitResult Get(Expression<Func<Unit, bool>> predicate,Guid identityWorkID)
        {
            return clientAdapter.Get(predicate, identityWorkID);
        }

        [Cache.Cache()]
        public GetUnitResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        [Cache.Cache()]
        public Unit GetByID(string code)
        {
            // The code argument is forwarded as is; with the Proxy adapter it becomes the request
            // payload.
            return clientAdapter.GetByID(code);
        }

        #endregion
    }
}
