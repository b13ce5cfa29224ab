/*
 * Single entry point for ZipPostal lookups. The constructor asks ClientAdapterFactory for an
 * IZipPostalClient matching the chosen adapter, Local by default. Get, GetAll and GetByID hand
 * their arguments to that instance and return its answer as is. GenerateZipPostalObject builds a
 * filled-in ZipPostal without calling the adapter.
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

    public class ZipPostalClient : IZipPostalClient
    {
        #region Members

        /// <summary>
        /// Shared by all lookups and set only by the constructor.
        /// </summary>
        private IZipPostalClient clientAdapter = null;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor que hace la asignación del cliente que estará consumindo el servicio.
        /// </summary>
        /// <param name="authorizationHeader">Header de autorización</param>
        /// <param name="clientadapter">Models.Client
        /// El valor por defecto es Local. Local,Proxy</param>
        public ZipPostalClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The adapter is chosen here, so switching between Local and Proxy later requires a
            // new ZipPostalClient.
            clientAdapter = ClientAdapterFactory.GetInstance<IZipPostalClient>(GetType(), authorizationHeader, clientadapter);
        }

        #endregion

        #region Public Class implementation
        public ZipPostal GenerateZipPostalObject()
        {
            #region Create

            var ZipPostalObject = new ZipPostal ();
            // Only the ID varies between calls; ZipCode, CodeState, CodeDelegation, CodeLocality,
            // Name and Description are fixed literals.
            ZipPostalObject.ID = Guid.NewGuid();
            ZipPostalObject.ZipCode = "Ex43";
            ZipPostalObject.CodeState = "Ex6";
            ZipPostalObject.CodeDelegation = "Exe";
            ZipPostalObject.CodeLocality = "Ex";
                   
            ZipPostalObject.Name = "Ex62afe27394ba48";            
            ZipPostalObject.Description = "Ex62afe2739";
            #endregion

            return ZipPostalObject;
        }


        [Cache.Cache()]
        public GetZipPostalResult Get(Expression<Func<ZipPostal, bool>> predicate,Guid identityWorkID)
        {
            return clientAdapter.Get(predicate, identityWorkID);
        }

        [Cache.Cache()]
        public GetZipPostalResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        [Cache.Cache()]
        public ZipPostal GetByID(string code)
        {
            // The code argument is forwarded unchanged, so a null code reaches the adapter as
            // null.
            return clientAdapter.GetByID(code);
        }

        #endregion
    }
}
