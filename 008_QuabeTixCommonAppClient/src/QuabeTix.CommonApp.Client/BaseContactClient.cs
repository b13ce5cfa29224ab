/*
 * Exposes contact create, update, get and delete by forwarding every call unchanged to an
 * IBaseContactClient. That client is obtained from ClientAdapterFactory once, at construction,
 * from this object's type, the authorization header and the requested adapter kind. The choice is
 * then fixed for the object's lifetime.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Schema;
using System.Linq.Expressions;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonApp.Client {
    public class BaseContactClient : IBaseContactClient {
        IBaseContactClient clientAdapter = null;
        /// <summary>
        /// The adapter kind defaults to ClientAdapter.Proxy here, unlike CertClient, which defaults
        /// to Local.
        /// </summary>
        public BaseContactClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Proxy) {
            clientAdapter = ClientAdapterFactory.GetInstance<IBaseContactClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        public CreateContactResult Create(List<BaseContact> toCreate, Guid identityWorkID) {
            return clientAdapter.Create(toCreate, identityWorkID);
        }

        public UpdateContactResult Update(List<BaseContact> toUpdate, Guid identityWorkID) {
            return clientAdapter.Update(toUpdate, identityWorkID);
        }

        public GetContactResult Get(Expression<Func<BaseContact, bool>> expression, Guid identityWorkID) {
            return clientAdapter.Get(expression, identityWorkID);
        }

        public DeleteContactResult Delete(List<Guid> toDelete, Guid identityWorkID) {
            return clientAdapter.Delete(toDelete, identityWorkID);
        }
    }
}
