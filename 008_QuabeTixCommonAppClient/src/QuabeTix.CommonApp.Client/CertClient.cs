/*
 * Wraps an ICertClient chosen by ClientAdapterFactory at construction and forwards create, update,
 * get and delete to it unchanged. It also builds a sample Cert filled with fixed demo values.
 */
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client {
    public class CertClient : ICertClient {
        ICertClient clientAdapter = null;
        /// <summary>
        /// Local is the default adapter kind here, unlike BaseContactClient.
        /// </summary>
        public CertClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local) {
            clientAdapter = ClientAdapterFactory.GetInstance<ICertClient>(this.GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Each call gives a new ID, a new user Guid and the current UTC time. All other fields are
        /// fixed, with company taken from ClientConfiguration.IDENTITYWORKID, so two generated
        /// objects differ only in ID, user and CreationDate.
        /// </summary>
        public Cert GenerateCertObject() {
            var certToCreate = new Cert {
                ID = Guid.NewGuid(),
                CreationDate = DateTime.UtcNow,
                Description = "Company demo",
                Name = "AAA010101AAA",
                company = ClientConfiguration.IDENTITYWORKID,
                user = Guid.NewGuid(),
                ServiceId = new Guid("202C7C2B-F6FA-4E35-A909-FA09F56910C0"),
                StatusID = 1,
                Active = true,
            };

            return certToCreate;
        }

        public CreateCertResult Create(List<Cert> toCreate, Guid identityWorkID) {
            return clientAdapter.Create(toCreate, identityWorkID);
        }

        public UpdateCertResult Update(List<Cert> toUpdate, Guid identityWorkID) {
            return clientAdapter.Update(toUpdate, identityWorkID);
        }

        public GetCertResult Get(Expression<Func<Cert, bool>> expression, Guid identityWorkID) {
            return clientAdapter.Get(expression, identityWorkID);
        }

        public DeleteCertResult Delete(List<Guid> toDelete, Guid identityWorkID) {
            return clientAdapter.Delete(toDelete, identityWorkID);
        }
    }
}
