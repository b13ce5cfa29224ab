/*
 * Gives callers one VoucherType lookup API whatever the transport. The constructor fetches an
 * IVoucherTypeClient from ClientAdapterFactory for the requested adapter, Proxy by default, and
 * each lookup forwards to it. Unlike the other entity clients, it offers no object generator.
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

    public class VoucherTypeClient : IVoucherTypeClient
    {
        #region Members

        /// <summary>
        /// Null until the constructor runs, and all three methods rely on it being set.
        /// </summary>
        private IVoucherTypeClient clientAdapter = null;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor que hace la asignación del cliente que estará consumindo el servicio.
        /// </summary>
        /// <param name="authorizationHeader">Header de autorización</param>
        /// <param name="clientadapter">Models.Client
        /// El valor por defecto es Proxy. Local,Proxy</param>
        public VoucherTypeClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<IVoucherTypeClient>(GetType(), authorizationHeader, clientadapter);
        }

        #endregion

        #region Public Class implementation
        /// <summary>
        /// Only GetAll and GetByID carry the Cache attribute here; Get forwards without it.
        /// </summary>
        public GetVoucherTypeResult Get(Expression<Func<VoucherType, bool>> predicate,Guid identityWorkID)
        {
            return clientAdapter.Get(predicate, identityWorkID);
        }

        [Cache.Cache()]
        public GetVoucherTypeResult GetAll()
        {
            return clientAdapter.GetAll();
        }

        [Cache.Cache()]
        public VoucherType GetByID(string code)
        {
            // Returns whatever the adapter returns, which for the Proxy adapter is null when the
            // service reply is empty.
            return clientAdapter.GetByID(code);
        }

        #endregion
    }
}
